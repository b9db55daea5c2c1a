/*
 * Edits one PRIVONEX row in a Windows Forms user control, with 36 typed field controls on a single
 * auto-scrolling panel, each tied to one FIELD_ member of the row. After construction and Init,
 * the protected overrides move the row through its stages: ControlCollectionInit binds and
 * registers each control, ControlCollectionSetValues and ControlCollectionChangeValues load a
 * row's fields into the controls, ControlCollectionValidate checks them in a fixed order, and
 * doControlCollectionClear undoes the bindings. These stages share the field-control members, the
 * FieldControls dictionary that initialization fills and clearing empties, and layoutHelper_,
 * which every Init call replaces. GetFieldControl answers name lookups from a fixed switch,
 * doLocalize passes this control's resources to every field control, and focus entering the panel
 * raises an item-selection event that names this control.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

using BELLERIA.Common;
using BELLERIA.Constants;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.Resources;


namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Edit control for one PRIVONEX row. The same 36 field controls are listed in eight places:
    /// declarations, InitializeComponent, ControlCollectionSetValues, GetFieldControl,
    /// ControlCollectionChangeValues, ControlCollectionInit, ControlCollectionValidate and
    /// doLocalize. Adding, removing or renaming a field means touching every list, or that field is
    /// silently left out of one stage.
    /// </summary>
    public class PRIVONEXRowControl_EDIT : BELLERIA.GUI.Win.Common.PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {

        /// <summary>
        /// Edited through FieldControlString, the same control type as ObjectTypeName and
        /// ControlCode. It is bound to FIELD_Name and comes first in every per-field list, so it is
        /// always the first control validated.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString  fieldControlName;

        /// <summary>
        /// The only FieldControlMemo on the panel. It is loaded, bound, validated and localized by
        /// the same calls as the single-line string controls, with no memo-specific setup in this
        /// class.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlMemo  fieldControlNote;

        /// <summary>
        /// Plain string control for FIELD_ObjectTypeName. GetFieldControl finds it under
        /// "ObjectTypeName", and InitializeComponent places it at (20, 120) in the first column.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString  fieldControlObjectTypeName;

        /// <summary>
        /// One of eight FieldControlEnum members. The other seven are TheIntervalStyle, DayOfWeek,
        /// AutoCreate, IsYearSummary, IsAllowSubReports, IsForceSubReports and IsCalculated, and
        /// all eight go through the same per-field steps.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum  fieldControlIsActive;

        /// <summary>
        /// Edited with FieldControlRow, the control type also used for ReportTypeRef. Its value is
        /// the FIELD_STDAccOwner field object that ControlCollectionSetValues hands over, not a
        /// plain value.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow  fieldControlSTDAccOwner;

        /// <summary>
        /// Enum control for FIELD_TheIntervalStyle, placed at (20, 270). It is the last control
        /// before the base Excel position group in the first column.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum  fieldControlTheIntervalStyle;

        /// <summary>
        /// ExcelPage, ExcelCol and ExcelRow, and the Year, Qarter/Quarter, Date and Month groups
        /// below, each hold a sheet, column and row as integers. The spellings ExcelPageQarter,
        /// ExcelColQarter and ExcelRowQuarter must stay as they are: the switch strings, resource
        /// keys and FIELD_ members all use these exact names.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt  fieldControlExcelPage;

        /// <summary>
        /// InitializeComponent sets AllowNull to true here, as for every field control, while
        /// ControlCollectionInit later passes the field's own AllowDBNull to ControlInit for this
        /// control.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt  fieldControlExcelCol;

        /// <summary>
        /// Third member of the base position group. InitializeComponent places it at (20, 420),
        /// directly below ExcelCol at (20, 370).
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt  fieldControlExcelRow;

        /// <summary>
        /// The only FieldControlFile. It sits at (20, 470), the last slot of the first column,
        /// between the base position group and the Year group that opens the second column.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlFile  fieldControlExcelFile;

        /// <summary>
        /// Opens the second column at (490, 20). The Year group fills the first three slots of that
        /// column, 50 pixels apart.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt  fieldControlExcelPageYear;

        /// <summary>
        /// Bound to FIELD_ExcelColYear. The three Year controls are validated one after another,
        /// right after ExcelFile.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt  fieldControlExcelColYear;

        /// <summary>
        /// Last of the Year group, at (490, 120). The quarter group follows directly below it in
        /// the same column.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt  fieldControlExcelRowYear;

        /// <summary>
        /// The quarter group sits at (490, 170), (490, 220) and (490, 270) for page, column and
        /// row.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt  fieldControlExcelPageQarter;

        /// <summary>
        /// Column control of the quarter group, bound to FIELD_ExcelColQarter in each of the
        /// per-field methods.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt  fieldControlExcelColQarter;

        /// <summary>
        /// Row control of the quarter group. A GetFieldControl lookup with "ExcelRowQarter" returns
        /// null, because the case string uses the Quarter spelling for this one member only.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt  fieldControlExcelRowQuarter;

        /// <summary>
        /// The Date group begins at (490, 320), and its three controls take the slots down to (490,
        /// 420).
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt  fieldControlExcelPageDate;

        /// <summary>
        /// Bound to FIELD_ExcelColDate. It is validated between ExcelPageDate and ExcelRowDate.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt  fieldControlExcelColDate;

        /// <summary>
        /// Last of the Date group. DayOfWeek follows it as the final control of the second column.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt  fieldControlExcelRowDate;

        /// <summary>
        /// Enum control at (490, 470), the last slot of the second column.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum  fieldControlDayOfWeek;

        /// <summary>
        /// Opens the third column at (960, 20).
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum  fieldControlAutoCreate;

        /// <summary>
        /// Forced read-only in ControlCollectionInit regardless of the row's mode.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime  fieldControlLastParsed;

        /// <summary>
        /// A DateTime control like LastParsed, ActiveFrom and ActiveTo. Unlike LastParsed, it
        /// follows the row's ReadOnly mode passed to Init.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime  fieldControlDateProceedFrom;

        /// <summary>
        /// String control for FIELD_ControlCode, placed at (960, 170).
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString  fieldControlControlCode;

        /// <summary>
        /// The second FieldControlRow member, alongside STDAccOwner, bound to FIELD_ReportTypeRef.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow  fieldControlReportTypeRef;

        /// <summary>
        /// Enum control at (960, 270), just above the Month group.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum  fieldControlIsYearSummary;

        /// <summary>
        /// The Year, quarter and Date groups sit in the second column, but the Month group sits in
        /// the third, starting at (960, 320).
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt  fieldControlExcelPageMonth;

        /// <summary>
        /// Column control of the Month group, validated right after ExcelPageMonth.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt  fieldControlExcelColMonth;

        /// <summary>
        /// Row control of the Month group, at (960, 420).
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt  fieldControlExcelRowMonth;

        /// <summary>
        /// Enum control at (960, 470), the last slot of the third column.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum  fieldControlIsAllowSubReports;

        /// <summary>
        /// Opens the fourth column at (1430, 20). That column holds only six controls.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum  fieldControlIsForceSubReports;

        /// <summary>
        /// Enum control at (1430, 70), bound to FIELD_IsCalculated.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum  fieldControlIsCalculated;

        /// <summary>
        /// DateTime control at (1430, 120). ActiveTo sits directly below it.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime  fieldControlActiveFrom;

        /// <summary>
        /// DateTime control at (1430, 170), bound to FIELD_ActiveTo through its own control,
        /// separately from ActiveFrom.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime  fieldControlActiveTo;

        /// <summary>
        /// The previous and next templates are document references, edited through
        /// FieldControlDocument.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDocument  fieldControlPreviouseStatReport;

        /// <summary>
        /// The second FieldControlDocument, placed at (1430, 270), the last occupied slot of the
        /// fourth column.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDocument  fieldControlNextStatReport;

        /// <summary>
        /// Chains with a null manager, so the constructor skips localization and the control starts
        /// with the captions set in InitializeComponent.
        /// </summary>
        public PRIVONEXRowControl_EDIT() : this(null) 
        {
        }

        /// <summary>
        /// Holds the prefix passed to setPropertiesPrefix, and stays empty until that is called.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        /// <summary>
        /// Docked to fill with AutoScroll on. InitializeComponent places the field controls in four
        /// columns at x = 20, 490, 960 and 1430 (450 wide plus a 20 gap), rows 50 apart: 10 + 10 +
        /// 10 + 6 = 36 controls. Content reaches x = 1880 and y = 520 against a 734 x 279 panel, so
        /// both scrollbars appear.
        /// </summary>
        private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
        /// <summary>
        /// Stays null unless components are added to it. Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The mode and struct names are set before anything else, because Init hands them to
        /// LayoutHelper and ControlCollectionSetValues copies them into every field control.
        /// </summary>
        public PRIVONEXRowControl_EDIT(IGUIObjectManager manager) : base(manager)
        {
            // "EDIT" and "PRIVONEX" are passed to LayoutHelper together with the language, so they
            // must match the names the layout and settings files are stored under.
            documentTypeMode_ = "EDIT";
            // Both names are assigned after base(manager) has finished, because C# runs the base
            // constructor first. Anything the base constructor reads through DocumentTypeMode or
            // DocumentStructName therefore sees the values these fields had before this line.
            documentStructName_ = "PRIVONEX";
            // InitializeComponent creates all field controls, so from here on the field members
            // are non-null until disposed.
            InitializeComponent();


            // DesignMode is not yet reliable inside a constructor, because Site is assigned only
            // after construction. The manager null check is what keeps construction through the
            // parameterless constructor from localizing.
            if ((!DesignMode) && (manager != null))
            {
                 // Localization uses Application.CurrentCulture, read once here. Later culture
                 // changes need another Localize call.
                 Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// Builds the layout helper, then hands over to the base class. rowToEdit is null when a
        /// new row is being created, and parentRowCollection is then required.
        /// </summary>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, 
            BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // With no row yet, the language and layout path come from the parent collection's
            // document. parentRowCollection must then be non-null, or this throws
            // NullReferenceException.
            if (rowToEdit == null)
            {
                // Example: adding a new row to a collection whose document language is L builds
                // the helper from RowControl, "PRIVONEX", "EDIT", L and that document manager's
                // layout path. Each Init call replaces any helper built earlier.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                    documentStructName_, documentTypeMode_, parentRowCollection.Document.Language,
                    parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                // For an existing row, the row's own language and manager are used, so a row in
                // another language gets its matching layout.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                    documentStructName_, documentTypeMode_, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            // base.Init runs only after layoutHelper_ exists, because propertiesFileName and
            // propertiesFullFileName read it and throw NullReferenceException while it is null.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Only stores the prefix. Nothing else is updated when it changes.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            // Overwrites any earlier prefix without checks, so passing null stores null rather
            // than string.Empty.
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Valid only after Init has created layoutHelper_. Reading it earlier throws
        /// NullReferenceException.
        /// </summary>
        protected override string propertiesFileName
        {
            // Read-only property. No setter is provided, so the value can change only when Init
            // builds a new layoutHelper_.
            get
            {
                // The name is produced by LayoutHelper.GetSettingsFileName, so it follows the
                // struct name, mode, language and layout path the helper was built with. A later
                // Init for a row in another language can return a different name.
                return layoutHelper_.GetSettingsFileName();
            }
        }

        /// <summary>
        /// Same precondition as propertiesFileName: layoutHelper_ must already exist.
        /// </summary>
        protected override string propertiesFullFileName
        {
            // Read-only. Like propertiesFileName, it follows whichever helper the last Init
            // created.
            get
            {
                // Reads the helper's FileName property, whereas propertiesFileName calls
                // GetSettingsFileName on the same helper. Both values change together when Init
                // replaces layoutHelper_.
                return layoutHelper_.FileName;
            }
        }

        /// <summary>
        /// Copies the row's field objects into the controls and tags each control with this
        /// control's document type mode and struct name. Row must be a PRIVONEX. For any other
        /// type, as returns null and the first member access throws NullReferenceException.
        /// </summary>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            // Each field takes the same three steps: FieldValue from the matching FIELD_ member,
            // then the mode tag and the struct tag. The right-hand side is evaluated before the
            // FieldValue setter runs, so a row of another type fails here before any control has
            // been changed.
            fieldControlName.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_Name;
            // The tag is read through this control's DocumentTypeMode property and written again
            // on every call, so all 36 controls carry whatever that property returns at this
            // moment.
            fieldControlName.DocumentTypeMode = DocumentTypeMode;
            // Set per field rather than once, because every field control keeps its own copy of
            // the struct name.
            fieldControlName.DocumentStructName = DocumentStructName;
            // The memo control receives its field object exactly as the string controls do.
            fieldControlNote.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_Note;
            fieldControlNote.DocumentTypeMode = DocumentTypeMode;
            fieldControlNote.DocumentStructName = DocumentStructName;
            fieldControlObjectTypeName.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ObjectTypeName;
            fieldControlObjectTypeName.DocumentTypeMode = DocumentTypeMode;
            fieldControlObjectTypeName.DocumentStructName = DocumentStructName;
            fieldControlIsActive.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsActive;
            fieldControlIsActive.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsActive.DocumentStructName = DocumentStructName;
            // The row-reference control receives the FIELD_STDAccOwner field object itself. How it
            // shows that reference is left to FieldControlRow.
            fieldControlSTDAccOwner.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_STDAccOwner;
            fieldControlSTDAccOwner.DocumentTypeMode = DocumentTypeMode;
            fieldControlSTDAccOwner.DocumentStructName = DocumentStructName;
            fieldControlTheIntervalStyle.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_TheIntervalStyle;
            fieldControlTheIntervalStyle.DocumentTypeMode = DocumentTypeMode;
            fieldControlTheIntervalStyle.DocumentStructName = DocumentStructName;
            fieldControlExcelPage.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPage;
            fieldControlExcelPage.DocumentTypeMode = DocumentTypeMode;
            fieldControlExcelPage.DocumentStructName = DocumentStructName;
            fieldControlExcelCol.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelCol;
            fieldControlExcelCol.DocumentTypeMode = DocumentTypeMode;
            fieldControlExcelCol.DocumentStructName = DocumentStructName;
            fieldControlExcelRow.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRow;
            fieldControlExcelRow.DocumentTypeMode = DocumentTypeMode;
            fieldControlExcelRow.DocumentStructName = DocumentStructName;
            // The file control is given its field like the others, and nothing here checks the
            // file value.
            fieldControlExcelFile.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelFile;
            fieldControlExcelFile.DocumentTypeMode = DocumentTypeMode;
            fieldControlExcelFile.DocumentStructName = DocumentStructName;
            fieldControlExcelPageYear.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageYear;
            fieldControlExcelPageYear.DocumentTypeMode = DocumentTypeMode;
            fieldControlExcelPageYear.DocumentStructName = DocumentStructName;
            fieldControlExcelColYear.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColYear;
            fieldControlExcelColYear.DocumentTypeMode = DocumentTypeMode;
            fieldControlExcelColYear.DocumentStructName = DocumentStructName;
            fieldControlExcelRowYear.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowYear;
            fieldControlExcelRowYear.DocumentTypeMode = DocumentTypeMode;
            fieldControlExcelRowYear.DocumentStructName = DocumentStructName;
            // The member FIELD_ExcelPageQarter keeps the Qarter spelling, so this assignment
            // compiles only against that exact name on the PRIVONEX type.
            fieldControlExcelPageQarter.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageQarter;
            fieldControlExcelPageQarter.DocumentTypeMode = DocumentTypeMode;
            fieldControlExcelPageQarter.DocumentStructName = DocumentStructName;
            fieldControlExcelColQarter.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColQarter;
            fieldControlExcelColQarter.DocumentTypeMode = DocumentTypeMode;
            fieldControlExcelColQarter.DocumentStructName = DocumentStructName;
            // This line switches to the Quarter spelling, matching FIELD_ExcelRowQuarter on the
            // row type.
            fieldControlExcelRowQuarter.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowQuarter;
            fieldControlExcelRowQuarter.DocumentTypeMode = DocumentTypeMode;
            fieldControlExcelRowQuarter.DocumentStructName = DocumentStructName;
            fieldControlExcelPageDate.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageDate;
            fieldControlExcelPageDate.DocumentTypeMode = DocumentTypeMode;
            fieldControlExcelPageDate.DocumentStructName = DocumentStructName;
            fieldControlExcelColDate.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColDate;
            fieldControlExcelColDate.DocumentTypeMode = DocumentTypeMode;
            fieldControlExcelColDate.DocumentStructName = DocumentStructName;
            fieldControlExcelRowDate.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowDate;
            fieldControlExcelRowDate.DocumentTypeMode = DocumentTypeMode;
            fieldControlExcelRowDate.DocumentStructName = DocumentStructName;
            fieldControlDayOfWeek.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_DayOfWeek;
            fieldControlDayOfWeek.DocumentTypeMode = DocumentTypeMode;
            fieldControlDayOfWeek.DocumentStructName = DocumentStructName;
            fieldControlAutoCreate.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_AutoCreate;
            fieldControlAutoCreate.DocumentTypeMode = DocumentTypeMode;
            fieldControlAutoCreate.DocumentStructName = DocumentStructName;
            // LastParsed receives its value here like any editable field. Its read-only state is
            // set only in ControlCollectionInit, not in this method.
            fieldControlLastParsed.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_LastParsed;
            fieldControlLastParsed.DocumentTypeMode = DocumentTypeMode;
            fieldControlLastParsed.DocumentStructName = DocumentStructName;
            fieldControlDateProceedFrom.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_DateProceedFrom;
            fieldControlDateProceedFrom.DocumentTypeMode = DocumentTypeMode;
            fieldControlDateProceedFrom.DocumentStructName = DocumentStructName;
            fieldControlControlCode.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ControlCode;
            fieldControlControlCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlControlCode.DocumentStructName = DocumentStructName;
            // The second row-reference control, loaded from FIELD_ReportTypeRef in the same way as
            // STDAccOwner.
            fieldControlReportTypeRef.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ReportTypeRef;
            fieldControlReportTypeRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlReportTypeRef.DocumentStructName = DocumentStructName;
            fieldControlIsYearSummary.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsYearSummary;
            fieldControlIsYearSummary.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsYearSummary.DocumentStructName = DocumentStructName;
            fieldControlExcelPageMonth.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageMonth;
            fieldControlExcelPageMonth.DocumentTypeMode = DocumentTypeMode;
            fieldControlExcelPageMonth.DocumentStructName = DocumentStructName;
            fieldControlExcelColMonth.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColMonth;
            fieldControlExcelColMonth.DocumentTypeMode = DocumentTypeMode;
            fieldControlExcelColMonth.DocumentStructName = DocumentStructName;
            fieldControlExcelRowMonth.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowMonth;
            fieldControlExcelRowMonth.DocumentTypeMode = DocumentTypeMode;
            fieldControlExcelRowMonth.DocumentStructName = DocumentStructName;
            fieldControlIsAllowSubReports.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsAllowSubReports;
            fieldControlIsAllowSubReports.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsAllowSubReports.DocumentStructName = DocumentStructName;
            fieldControlIsForceSubReports.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsForceSubReports;
            fieldControlIsForceSubReports.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsForceSubReports.DocumentStructName = DocumentStructName;
            fieldControlIsCalculated.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsCalculated;
            fieldControlIsCalculated.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsCalculated.DocumentStructName = DocumentStructName;
            fieldControlActiveFrom.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ActiveFrom;
            fieldControlActiveFrom.DocumentTypeMode = DocumentTypeMode;
            fieldControlActiveFrom.DocumentStructName = DocumentStructName;
            fieldControlActiveTo.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ActiveTo;
            fieldControlActiveTo.DocumentTypeMode = DocumentTypeMode;
            fieldControlActiveTo.DocumentStructName = DocumentStructName;
            // A document-reference control gets its FIELD_PreviouseStatReport field object,
            // spelled Previouse as on the row type.
            fieldControlPreviouseStatReport.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_PreviouseStatReport;
            fieldControlPreviouseStatReport.DocumentTypeMode = DocumentTypeMode;
            fieldControlPreviouseStatReport.DocumentStructName = DocumentStructName;
            fieldControlNextStatReport.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_NextStatReport;
            fieldControlNextStatReport.DocumentTypeMode = DocumentTypeMode;
            // The last of the 108 assignments (36 fields times three). The base call follows only
            // after this one.
            fieldControlNextStatReport.DocumentStructName = DocumentStructName;
            // base runs after every field control already holds its field, so anything it does
            // across the controls sees the new row's values.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Maps a field name to its control by a case-sensitive switch over the field names. It
        /// does not use FieldControls, so it already works after InitializeComponent and before
        /// ControlCollectionInit has registered anything.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // fc holds the result. Every case assigns it and breaks, so each call makes exactly
            // one assignment before the return.
            IFieldControl fc = null;
            // A switch on a string compares with ordinal equality, and a null fieldName matches no
            // case and goes to the default branch.
            switch (fieldName)
            {
                // Example: "Name" returns fieldControlName, while "NAME" or " Name" with a leading
                // space falls through to default.
                case "Name":
                    fc = fieldControlName;
                    break;
                case "Note":
                    fc = fieldControlNote;
                    break;
                case "ObjectTypeName":
                    fc = fieldControlObjectTypeName;
                    break;
                case "IsActive":
                    fc = fieldControlIsActive;
                    break;
                // Case strings are the member names without the fieldControl prefix, so
                // "STDAccOwner" maps to fieldControlSTDAccOwner.
                case "STDAccOwner":
                    fc = fieldControlSTDAccOwner;
                    break;
                case "TheIntervalStyle":
                    fc = fieldControlTheIntervalStyle;
                    break;
                case "ExcelPage":
                    fc = fieldControlExcelPage;
                    break;
                case "ExcelCol":
                    fc = fieldControlExcelCol;
                    break;
                case "ExcelRow":
                    fc = fieldControlExcelRow;
                    break;
                case "ExcelFile":
                    fc = fieldControlExcelFile;
                    break;
                case "ExcelPageYear":
                    fc = fieldControlExcelPageYear;
                    break;
                case "ExcelColYear":
                    fc = fieldControlExcelColYear;
                    break;
                case "ExcelRowYear":
                    fc = fieldControlExcelRowYear;
                    break;
                // Example: "ExcelPageQarter" finds this control, but "ExcelPageQuarter" returns
                // null. The ExcelRowQuarter case two entries below takes the opposite spelling.
                case "ExcelPageQarter":
                    fc = fieldControlExcelPageQarter;
                    break;
                case "ExcelColQarter":
                    fc = fieldControlExcelColQarter;
                    break;
                case "ExcelRowQuarter":
                    fc = fieldControlExcelRowQuarter;
                    break;
                case "ExcelPageDate":
                    fc = fieldControlExcelPageDate;
                    break;
                case "ExcelColDate":
                    fc = fieldControlExcelColDate;
                    break;
                case "ExcelRowDate":
                    fc = fieldControlExcelRowDate;
                    break;
                case "DayOfWeek":
                    fc = fieldControlDayOfWeek;
                    break;
                case "AutoCreate":
                    fc = fieldControlAutoCreate;
                    break;
                // Returns the same LastParsed instance that ControlCollectionInit configured as
                // read-only.
                case "LastParsed":
                    fc = fieldControlLastParsed;
                    break;
                case "DateProceedFrom":
                    fc = fieldControlDateProceedFrom;
                    break;
                case "ControlCode":
                    fc = fieldControlControlCode;
                    break;
                case "ReportTypeRef":
                    fc = fieldControlReportTypeRef;
                    break;
                case "IsYearSummary":
                    fc = fieldControlIsYearSummary;
                    break;
                case "ExcelPageMonth":
                    fc = fieldControlExcelPageMonth;
                    break;
                case "ExcelColMonth":
                    fc = fieldControlExcelColMonth;
                    break;
                case "ExcelRowMonth":
                    fc = fieldControlExcelRowMonth;
                    break;
                case "IsAllowSubReports":
                    fc = fieldControlIsAllowSubReports;
                    break;
                case "IsForceSubReports":
                    fc = fieldControlIsForceSubReports;
                    break;
                case "IsCalculated":
                    fc = fieldControlIsCalculated;
                    break;
                case "ActiveFrom":
                    fc = fieldControlActiveFrom;
                    break;
                case "ActiveTo":
                    fc = fieldControlActiveTo;
                    break;
                // Matched only with the Previouse spelling, the same as the member and the FIELD_
                // name.
                case "PreviouseStatReport":
                    fc = fieldControlPreviouseStatReport;
                    break;
                case "NextStatReport":
                    fc = fieldControlNextStatReport;
                    break;
                // An unknown or differently cased name returns null, and callers must check for
                // it.
                default:
                    fc = null;
                    break;
            }
            // The result is typed as IFieldControl. A caller that needs FieldControlInt,
            // FieldControlEnum or another concrete type must cast it.
            return fc;
        }

        /// <summary>
        /// Passes each field of the given row to its control via ChangeField, together with the row
        /// itself. It has the same precondition as ControlCollectionSetValues: Row must be a
        /// PRIVONEX, or the first line throws NullReferenceException.
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            // Unlike ControlCollectionSetValues, this method does not rewrite DocumentTypeMode or
            // DocumentStructName, so the controls keep the tags from the last SetValues call.
            fieldControlName.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_Name, Row);
            // ChangeField receives both the field and the owning row, while
            // ControlCollectionSetValues hands each control only the field through FieldValue.
            fieldControlNote.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_Note, Row);
            fieldControlObjectTypeName.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ObjectTypeName, Row);
            fieldControlIsActive.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsActive, Row);
            // The row-reference control gets the new FIELD_STDAccOwner together with the row it
            // belongs to.
            fieldControlSTDAccOwner.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_STDAccOwner, Row);
            fieldControlTheIntervalStyle.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_TheIntervalStyle, Row);
            fieldControlExcelPage.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPage, Row);
            fieldControlExcelCol.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelCol, Row);
            fieldControlExcelRow.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRow, Row);
            // The file control is switched to the new row's FIELD_ExcelFile with no file-specific
            // handling.
            fieldControlExcelFile.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelFile, Row);
            fieldControlExcelPageYear.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageYear, Row);
            fieldControlExcelColYear.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColYear, Row);
            fieldControlExcelRowYear.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowYear, Row);
            // The quarter group goes through ChangeField in the order page, column, row, with the
            // Qarter spelling on the first two.
            fieldControlExcelPageQarter.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageQarter, Row);
            fieldControlExcelColQarter.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColQarter, Row);
            fieldControlExcelRowQuarter.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowQuarter, Row);
            fieldControlExcelPageDate.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageDate, Row);
            fieldControlExcelColDate.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColDate, Row);
            fieldControlExcelRowDate.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowDate, Row);
            fieldControlDayOfWeek.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_DayOfWeek, Row);
            fieldControlAutoCreate.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_AutoCreate, Row);
            // Nothing here touches LastParsed's read-only flag, so whatever ControlCollectionInit
            // set stays in force across row changes.
            fieldControlLastParsed.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_LastParsed, Row);
            fieldControlDateProceedFrom.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_DateProceedFrom, Row);
            fieldControlControlCode.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ControlCode, Row);
            // The second row-reference control, changed the same way as STDAccOwner.
            fieldControlReportTypeRef.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ReportTypeRef, Row);
            fieldControlIsYearSummary.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsYearSummary, Row);
            fieldControlExcelPageMonth.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageMonth, Row);
            fieldControlExcelColMonth.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColMonth, Row);
            fieldControlExcelRowMonth.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowMonth, Row);
            fieldControlIsAllowSubReports.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsAllowSubReports, Row);
            fieldControlIsForceSubReports.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsForceSubReports, Row);
            fieldControlIsCalculated.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsCalculated, Row);
            // ActiveFrom and ActiveTo are changed one after the other as independent fields.
            fieldControlActiveFrom.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ActiveFrom, Row);
            fieldControlActiveTo.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ActiveTo, Row);
            // The two document-reference controls are changed last, in the same order as
            // everywhere else in this class.
            fieldControlPreviouseStatReport.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_PreviouseStatReport, Row);
            // Every ChangeField call above receives the same Row object that is then handed to the
            // base.
            fieldControlNextStatReport.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_NextStatReport, Row);
            // base runs after all 36 fields have been handed to their controls.
            base.ControlCollectionChangeValues(Row);
        }


        /// <summary>
        /// Binds every field control to its field on the current row, in the same fixed sequence
        /// for each field: tooltips from resources, ParentControl, ControlInit, event hookup,
        /// registration in FieldControls, then the optional document subscription. Row must already
        /// be set, which Init arranges before this runs.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // The resource lookups use this control's own resources, keyed by the member names of
            // the field controls.
            System.ComponentModel.ComponentResourceManager strings = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEXRowControl_EDIT));
            string fieldCaption = string.Empty;
            // The two tooltip strings are shared by every block, and each block overwrites both
            // before passing them on. Without its lookups, a block would hand the previous field's
            // tooltips to its control.
            string fieldCaptionToolTip = string.Empty;
            string fieldEditToolTip = string.Empty;
            // A direct cast, so a row that is not a PRIVONEX throws InvalidCastException here at
            // once. The other methods use as and would fail later with a NullReferenceException
            // instead.
            BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX reportRow = (BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX)Row;

            // Keys follow the pattern "<member name>.FieldCaptionToolTip" and "<member
            // name>.FieldEditToolTip", so renaming a member also means renaming its resource keys.
            // ResourceManager.GetString returns null for a missing key, so a missing entry gives a
            // null tooltip rather than an exception.
            fieldCaptionToolTip = strings.GetString("fieldControlName.FieldCaptionToolTip");
            // Both lookups use the same member name with different suffixes, so each member needs
            // two resource entries. The two strings become the last two ControlInit arguments.
            fieldEditToolTip =strings.GetString("fieldControlName.FieldEditToolTip");
            // ParentControl is assigned before ControlInit, so the field control already knows its
            // owner while it initializes.
            fieldControlName.ParentControl =this;
            // Whether the field accepts null comes from the row's field definition (AllowDBNull),
            // and ReadOnly is the mode given to Init, both passed per field.
            fieldControlName.ControlInit(GUIManager, Row, reportRow.FIELD_Name, ReadOnly, 
                    Manager, reportRow.FIELD_Name.AllowDBNull, reportRow.FIELD_Name.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            // Each field reports edits through ctl_OnDataChanged and errors through
            // fieldControl_OnSetError, so both handlers must be able to tell fields apart by the
            // sender or its arguments.
            fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            // OnSetError uses the plain System.EventHandler delegate, while OnDataChanged uses
            // FieldEventHandler. doControlCollectionClear detaches only OnDataChanged, and this
            // handler stays on the control when it is disposed there.
            fieldControlName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            // Registered under the field's own Name. doControlCollectionClear walks this
            // collection to unhook and dispose controls, so a control not added here is never
            // cleaned up by it. IDictionary.Add rejects a duplicate key, so running this method
            // twice without a clear in between fails on the first field.
            FieldControls.Add(reportRow.FIELD_Name.Name, fieldControlName);
            // documentControl_ is null when this row control is not hosted by a document control.
            // The field then works without the document-level subscription.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlName, reportRow.FIELD_Name);

            // Same sequence as the Name block. Only the member name inside the two resource keys
            // and the FIELD_ member change from block to block.
            fieldCaptionToolTip = strings.GetString("fieldControlNote.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlNote.FieldEditToolTip");
            fieldControlNote.ParentControl =this;
            // ControlInit receives the field object together with its AllowDBNull and Caption, so
            // the control also gets the field's own caption besides the FieldCaption set in
            // InitializeComponent.
            fieldControlNote.ControlInit(GUIManager, Row, reportRow.FIELD_Note, ReadOnly, 
                    Manager, reportRow.FIELD_Note.AllowDBNull, reportRow.FIELD_Note.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlNote.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlNote.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            // If FIELD_Note.Name equalled the Name of an earlier field, Add would throw here. The
            // earlier fields would stay registered, and this and every later field would not be.
            FieldControls.Add(reportRow.FIELD_Note.Name, fieldControlNote);
            // The subscription receives the row, the control and the field, so it is tied to this
            // particular row as well as to the field.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlNote, reportRow.FIELD_Note);

            // The resource keys here are built from the member name, while the FieldControls key
            // below comes from FIELD_ObjectTypeName.Name. Renaming the member and renaming the
            // field affect different lookups.
            fieldCaptionToolTip = strings.GetString("fieldControlObjectTypeName.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlObjectTypeName.FieldEditToolTip");
            fieldControlObjectTypeName.ParentControl =this;
            // ReadOnly here is the mode given to Init, passed unchanged, as for every block except
            // LastParsed.
            fieldControlObjectTypeName.ControlInit(GUIManager, Row, reportRow.FIELD_ObjectTypeName, ReadOnly, 
                    Manager, reportRow.FIELD_ObjectTypeName.AllowDBNull, reportRow.FIELD_ObjectTypeName.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlObjectTypeName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlObjectTypeName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_ObjectTypeName.Name, fieldControlObjectTypeName);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlObjectTypeName, reportRow.FIELD_ObjectTypeName);

            // The first enum control to be bound. Enum controls use the same ten-argument
            // ControlInit call as the string controls.
            fieldCaptionToolTip = strings.GetString("fieldControlIsActive.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlIsActive.FieldEditToolTip");
            fieldControlIsActive.ParentControl =this;
            fieldControlIsActive.ControlInit(GUIManager, Row, reportRow.FIELD_IsActive, ReadOnly, 
                    Manager, reportRow.FIELD_IsActive.AllowDBNull, reportRow.FIELD_IsActive.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlIsActive.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsActive.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_IsActive.Name, fieldControlIsActive);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsActive, reportRow.FIELD_IsActive);

            // Row-reference block. The control receives the same GUIManager, Row, field, ReadOnly,
            // Manager, AllowDBNull, Caption, toolTip1 and two tooltip strings as every other
            // block.
            fieldCaptionToolTip = strings.GetString("fieldControlSTDAccOwner.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlSTDAccOwner.FieldEditToolTip");
            fieldControlSTDAccOwner.ParentControl =this;
            // toolTip1 is the same object in every block, so all field controls are handed one
            // shared tooltip object.
            fieldControlSTDAccOwner.ControlInit(GUIManager, Row, reportRow.FIELD_STDAccOwner, ReadOnly, 
                    Manager, reportRow.FIELD_STDAccOwner.AllowDBNull, reportRow.FIELD_STDAccOwner.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlSTDAccOwner.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlSTDAccOwner.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_STDAccOwner.Name, fieldControlSTDAccOwner);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlSTDAccOwner, reportRow.FIELD_STDAccOwner);

            // Enum block for FIELD_TheIntervalStyle. Like every block, it is subscribed to the
            // document control only when documentControl_ is set.
            fieldCaptionToolTip = strings.GetString("fieldControlTheIntervalStyle.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlTheIntervalStyle.FieldEditToolTip");
            fieldControlTheIntervalStyle.ParentControl =this;
            fieldControlTheIntervalStyle.ControlInit(GUIManager, Row, reportRow.FIELD_TheIntervalStyle, ReadOnly, 
                    Manager, reportRow.FIELD_TheIntervalStyle.AllowDBNull, reportRow.FIELD_TheIntervalStyle.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlTheIntervalStyle.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlTheIntervalStyle.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_TheIntervalStyle.Name, fieldControlTheIntervalStyle);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlTheIntervalStyle, reportRow.FIELD_TheIntervalStyle);

            // Start of the base position group. The page, column and row blocks differ only in
            // member and field names.
            fieldCaptionToolTip = strings.GetString("fieldControlExcelPage.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlExcelPage.FieldEditToolTip");
            fieldControlExcelPage.ParentControl =this;
            fieldControlExcelPage.ControlInit(GUIManager, Row, reportRow.FIELD_ExcelPage, ReadOnly, 
                    Manager, reportRow.FIELD_ExcelPage.AllowDBNull, reportRow.FIELD_ExcelPage.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlExcelPage.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlExcelPage.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_ExcelPage.Name, fieldControlExcelPage);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlExcelPage, reportRow.FIELD_ExcelPage);

            // Column block of the base group. Its resource keys start with fieldControlExcelCol.
            fieldCaptionToolTip = strings.GetString("fieldControlExcelCol.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlExcelCol.FieldEditToolTip");
            fieldControlExcelCol.ParentControl =this;
            fieldControlExcelCol.ControlInit(GUIManager, Row, reportRow.FIELD_ExcelCol, ReadOnly, 
                    Manager, reportRow.FIELD_ExcelCol.AllowDBNull, reportRow.FIELD_ExcelCol.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlExcelCol.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlExcelCol.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_ExcelCol.Name, fieldControlExcelCol);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlExcelCol, reportRow.FIELD_ExcelCol);

            // Row block of the base group. It is registered under FIELD_ExcelRow.Name.
            fieldCaptionToolTip = strings.GetString("fieldControlExcelRow.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlExcelRow.FieldEditToolTip");
            fieldControlExcelRow.ParentControl =this;
            fieldControlExcelRow.ControlInit(GUIManager, Row, reportRow.FIELD_ExcelRow, ReadOnly, 
                    Manager, reportRow.FIELD_ExcelRow.AllowDBNull, reportRow.FIELD_ExcelRow.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlExcelRow.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlExcelRow.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_ExcelRow.Name, fieldControlExcelRow);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlExcelRow, reportRow.FIELD_ExcelRow);

            // The FieldControlFile goes through the same steps, and nothing file-specific is
            // configured in this method.
            fieldCaptionToolTip = strings.GetString("fieldControlExcelFile.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlExcelFile.FieldEditToolTip");
            fieldControlExcelFile.ParentControl =this;
            fieldControlExcelFile.ControlInit(GUIManager, Row, reportRow.FIELD_ExcelFile, ReadOnly, 
                    Manager, reportRow.FIELD_ExcelFile.AllowDBNull, reportRow.FIELD_ExcelFile.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlExcelFile.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlExcelFile.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_ExcelFile.Name, fieldControlExcelFile);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlExcelFile, reportRow.FIELD_ExcelFile);

            // Start of the Year group. Its blocks follow the base group's pattern with the Year
            // suffix on member, keys and fields.
            fieldCaptionToolTip = strings.GetString("fieldControlExcelPageYear.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlExcelPageYear.FieldEditToolTip");
            fieldControlExcelPageYear.ParentControl =this;
            fieldControlExcelPageYear.ControlInit(GUIManager, Row, reportRow.FIELD_ExcelPageYear, ReadOnly, 
                    Manager, reportRow.FIELD_ExcelPageYear.AllowDBNull, reportRow.FIELD_ExcelPageYear.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlExcelPageYear.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlExcelPageYear.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_ExcelPageYear.Name, fieldControlExcelPageYear);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlExcelPageYear, reportRow.FIELD_ExcelPageYear);

            // Column block of the Year group.
            fieldCaptionToolTip = strings.GetString("fieldControlExcelColYear.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlExcelColYear.FieldEditToolTip");
            fieldControlExcelColYear.ParentControl =this;
            fieldControlExcelColYear.ControlInit(GUIManager, Row, reportRow.FIELD_ExcelColYear, ReadOnly, 
                    Manager, reportRow.FIELD_ExcelColYear.AllowDBNull, reportRow.FIELD_ExcelColYear.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlExcelColYear.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlExcelColYear.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_ExcelColYear.Name, fieldControlExcelColYear);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlExcelColYear, reportRow.FIELD_ExcelColYear);

            // Row block of the Year group, the last before the quarter group.
            fieldCaptionToolTip = strings.GetString("fieldControlExcelRowYear.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlExcelRowYear.FieldEditToolTip");
            fieldControlExcelRowYear.ParentControl =this;
            fieldControlExcelRowYear.ControlInit(GUIManager, Row, reportRow.FIELD_ExcelRowYear, ReadOnly, 
                    Manager, reportRow.FIELD_ExcelRowYear.AllowDBNull, reportRow.FIELD_ExcelRowYear.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlExcelRowYear.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlExcelRowYear.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_ExcelRowYear.Name, fieldControlExcelRowYear);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlExcelRowYear, reportRow.FIELD_ExcelRowYear);

            // The keys here must use the Qarter spelling of the member name. A key written with
            // Quarter would not be found, and this control's tooltips would be null.
            fieldCaptionToolTip = strings.GetString("fieldControlExcelPageQarter.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlExcelPageQarter.FieldEditToolTip");
            fieldControlExcelPageQarter.ParentControl =this;
            fieldControlExcelPageQarter.ControlInit(GUIManager, Row, reportRow.FIELD_ExcelPageQarter, ReadOnly, 
                    Manager, reportRow.FIELD_ExcelPageQarter.AllowDBNull, reportRow.FIELD_ExcelPageQarter.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlExcelPageQarter.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlExcelPageQarter.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_ExcelPageQarter.Name, fieldControlExcelPageQarter);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlExcelPageQarter, reportRow.FIELD_ExcelPageQarter);

            // Column block of the quarter group, also spelled Qarter in both keys and field.
            fieldCaptionToolTip = strings.GetString("fieldControlExcelColQarter.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlExcelColQarter.FieldEditToolTip");
            fieldControlExcelColQarter.ParentControl =this;
            fieldControlExcelColQarter.ControlInit(GUIManager, Row, reportRow.FIELD_ExcelColQarter, ReadOnly, 
                    Manager, reportRow.FIELD_ExcelColQarter.AllowDBNull, reportRow.FIELD_ExcelColQarter.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlExcelColQarter.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlExcelColQarter.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_ExcelColQarter.Name, fieldControlExcelColQarter);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlExcelColQarter, reportRow.FIELD_ExcelColQarter);

            // This block uses the Quarter spelling in both the keys and FIELD_ExcelRowQuarter,
            // unlike the two blocks before it.
            fieldCaptionToolTip = strings.GetString("fieldControlExcelRowQuarter.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlExcelRowQuarter.FieldEditToolTip");
            fieldControlExcelRowQuarter.ParentControl =this;
            fieldControlExcelRowQuarter.ControlInit(GUIManager, Row, reportRow.FIELD_ExcelRowQuarter, ReadOnly, 
                    Manager, reportRow.FIELD_ExcelRowQuarter.AllowDBNull, reportRow.FIELD_ExcelRowQuarter.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlExcelRowQuarter.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlExcelRowQuarter.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_ExcelRowQuarter.Name, fieldControlExcelRowQuarter);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlExcelRowQuarter, reportRow.FIELD_ExcelRowQuarter);

            // Start of the Date group, bound in page, column, row order like the other position
            // groups.
            fieldCaptionToolTip = strings.GetString("fieldControlExcelPageDate.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlExcelPageDate.FieldEditToolTip");
            fieldControlExcelPageDate.ParentControl =this;
            fieldControlExcelPageDate.ControlInit(GUIManager, Row, reportRow.FIELD_ExcelPageDate, ReadOnly, 
                    Manager, reportRow.FIELD_ExcelPageDate.AllowDBNull, reportRow.FIELD_ExcelPageDate.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlExcelPageDate.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlExcelPageDate.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_ExcelPageDate.Name, fieldControlExcelPageDate);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlExcelPageDate, reportRow.FIELD_ExcelPageDate);

            // Column block of the Date group.
            fieldCaptionToolTip = strings.GetString("fieldControlExcelColDate.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlExcelColDate.FieldEditToolTip");
            fieldControlExcelColDate.ParentControl =this;
            fieldControlExcelColDate.ControlInit(GUIManager, Row, reportRow.FIELD_ExcelColDate, ReadOnly, 
                    Manager, reportRow.FIELD_ExcelColDate.AllowDBNull, reportRow.FIELD_ExcelColDate.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlExcelColDate.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlExcelColDate.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_ExcelColDate.Name, fieldControlExcelColDate);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlExcelColDate, reportRow.FIELD_ExcelColDate);

            // Row block of the Date group.
            fieldCaptionToolTip = strings.GetString("fieldControlExcelRowDate.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlExcelRowDate.FieldEditToolTip");
            fieldControlExcelRowDate.ParentControl =this;
            fieldControlExcelRowDate.ControlInit(GUIManager, Row, reportRow.FIELD_ExcelRowDate, ReadOnly, 
                    Manager, reportRow.FIELD_ExcelRowDate.AllowDBNull, reportRow.FIELD_ExcelRowDate.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlExcelRowDate.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlExcelRowDate.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_ExcelRowDate.Name, fieldControlExcelRowDate);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlExcelRowDate, reportRow.FIELD_ExcelRowDate);

            // Enum block for FIELD_DayOfWeek, with the same handler hookup and registration as
            // every other field.
            fieldCaptionToolTip = strings.GetString("fieldControlDayOfWeek.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlDayOfWeek.FieldEditToolTip");
            fieldControlDayOfWeek.ParentControl =this;
            fieldControlDayOfWeek.ControlInit(GUIManager, Row, reportRow.FIELD_DayOfWeek, ReadOnly, 
                    Manager, reportRow.FIELD_DayOfWeek.AllowDBNull, reportRow.FIELD_DayOfWeek.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlDayOfWeek.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlDayOfWeek.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_DayOfWeek.Name, fieldControlDayOfWeek);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlDayOfWeek, reportRow.FIELD_DayOfWeek);

            // Enum block for FIELD_AutoCreate, bound under the row's normal ReadOnly mode.
            fieldCaptionToolTip = strings.GetString("fieldControlAutoCreate.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlAutoCreate.FieldEditToolTip");
            fieldControlAutoCreate.ParentControl =this;
            fieldControlAutoCreate.ControlInit(GUIManager, Row, reportRow.FIELD_AutoCreate, ReadOnly, 
                    Manager, reportRow.FIELD_AutoCreate.AllowDBNull, reportRow.FIELD_AutoCreate.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlAutoCreate.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlAutoCreate.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_AutoCreate.Name, fieldControlAutoCreate);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlAutoCreate, reportRow.FIELD_AutoCreate);

            // The tooltip lookups and the ParentControl step for LastParsed are the same as
            // elsewhere. Only the ControlInit argument and the IsFieldReadOnly line below differ.
            fieldCaptionToolTip = strings.GetString("fieldControlLastParsed.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlLastParsed.FieldEditToolTip");
            fieldControlLastParsed.ParentControl =this;
            // LastParsed gets true instead of ReadOnly, unlike every other field. It is shown
            // read-only even when the rest of the row is editable, whatever mode the row is opened
            // in.
            fieldControlLastParsed.ControlInit(GUIManager, Row, reportRow.FIELD_LastParsed, true, 
                    Manager, reportRow.FIELD_LastParsed.AllowDBNull, reportRow.FIELD_LastParsed.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            // Although read-only, LastParsed is still hooked to both handlers and registered, so
            // doControlCollectionClear and the document subscription treat it like any other
            // field.
            fieldControlLastParsed.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlLastParsed.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            // Registered under FIELD_LastParsed.Name like every other field, so lookups through
            // FieldControls find it even though it cannot be edited.
            FieldControls.Add(reportRow.FIELD_LastParsed.Name, fieldControlLastParsed);
            // The subscription is made before the read-only flag is forced below. Only the final
            // flag value is set after it.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlLastParsed, reportRow.FIELD_LastParsed);
            // This is set after ControlInit, so the control ends up read-only whatever ControlInit
            // did to the flag. Moved above ControlInit, the final state would depend on what
            // ControlInit writes.
            fieldControlLastParsed.IsFieldReadOnly = true;

            // Back to the normal pattern, with the ReadOnly mode from Init passed through.
            fieldCaptionToolTip = strings.GetString("fieldControlDateProceedFrom.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlDateProceedFrom.FieldEditToolTip");
            fieldControlDateProceedFrom.ParentControl =this;
            // DateTime block, configured the same way as the ActiveFrom and ActiveTo blocks
            // further down.
            fieldControlDateProceedFrom.ControlInit(GUIManager, Row, reportRow.FIELD_DateProceedFrom, ReadOnly, 
                    Manager, reportRow.FIELD_DateProceedFrom.AllowDBNull, reportRow.FIELD_DateProceedFrom.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlDateProceedFrom.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlDateProceedFrom.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_DateProceedFrom.Name, fieldControlDateProceedFrom);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlDateProceedFrom, reportRow.FIELD_DateProceedFrom);

            // String block for FIELD_ControlCode.
            fieldCaptionToolTip = strings.GetString("fieldControlControlCode.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlControlCode.FieldEditToolTip");
            fieldControlControlCode.ParentControl =this;
            fieldControlControlCode.ControlInit(GUIManager, Row, reportRow.FIELD_ControlCode, ReadOnly, 
                    Manager, reportRow.FIELD_ControlCode.AllowDBNull, reportRow.FIELD_ControlCode.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlControlCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlControlCode.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_ControlCode.Name, fieldControlControlCode);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlControlCode, reportRow.FIELD_ControlCode);

            // Second row-reference block, set up like STDAccOwner.
            fieldCaptionToolTip = strings.GetString("fieldControlReportTypeRef.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlReportTypeRef.FieldEditToolTip");
            fieldControlReportTypeRef.ParentControl =this;
            fieldControlReportTypeRef.ControlInit(GUIManager, Row, reportRow.FIELD_ReportTypeRef, ReadOnly, 
                    Manager, reportRow.FIELD_ReportTypeRef.AllowDBNull, reportRow.FIELD_ReportTypeRef.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlReportTypeRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlReportTypeRef.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_ReportTypeRef.Name, fieldControlReportTypeRef);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlReportTypeRef, reportRow.FIELD_ReportTypeRef);

            // Enum block for FIELD_IsYearSummary.
            fieldCaptionToolTip = strings.GetString("fieldControlIsYearSummary.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlIsYearSummary.FieldEditToolTip");
            fieldControlIsYearSummary.ParentControl =this;
            fieldControlIsYearSummary.ControlInit(GUIManager, Row, reportRow.FIELD_IsYearSummary, ReadOnly, 
                    Manager, reportRow.FIELD_IsYearSummary.AllowDBNull, reportRow.FIELD_IsYearSummary.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlIsYearSummary.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsYearSummary.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_IsYearSummary.Name, fieldControlIsYearSummary);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsYearSummary, reportRow.FIELD_IsYearSummary);

            // Start of the Month group, the last of the four grouped position sets.
            fieldCaptionToolTip = strings.GetString("fieldControlExcelPageMonth.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlExcelPageMonth.FieldEditToolTip");
            fieldControlExcelPageMonth.ParentControl =this;
            fieldControlExcelPageMonth.ControlInit(GUIManager, Row, reportRow.FIELD_ExcelPageMonth, ReadOnly, 
                    Manager, reportRow.FIELD_ExcelPageMonth.AllowDBNull, reportRow.FIELD_ExcelPageMonth.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlExcelPageMonth.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlExcelPageMonth.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_ExcelPageMonth.Name, fieldControlExcelPageMonth);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlExcelPageMonth, reportRow.FIELD_ExcelPageMonth);

            // Column block of the Month group.
            fieldCaptionToolTip = strings.GetString("fieldControlExcelColMonth.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlExcelColMonth.FieldEditToolTip");
            fieldControlExcelColMonth.ParentControl =this;
            fieldControlExcelColMonth.ControlInit(GUIManager, Row, reportRow.FIELD_ExcelColMonth, ReadOnly, 
                    Manager, reportRow.FIELD_ExcelColMonth.AllowDBNull, reportRow.FIELD_ExcelColMonth.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlExcelColMonth.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlExcelColMonth.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_ExcelColMonth.Name, fieldControlExcelColMonth);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlExcelColMonth, reportRow.FIELD_ExcelColMonth);

            // Row block of the Month group.
            fieldCaptionToolTip = strings.GetString("fieldControlExcelRowMonth.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlExcelRowMonth.FieldEditToolTip");
            fieldControlExcelRowMonth.ParentControl =this;
            fieldControlExcelRowMonth.ControlInit(GUIManager, Row, reportRow.FIELD_ExcelRowMonth, ReadOnly, 
                    Manager, reportRow.FIELD_ExcelRowMonth.AllowDBNull, reportRow.FIELD_ExcelRowMonth.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlExcelRowMonth.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlExcelRowMonth.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_ExcelRowMonth.Name, fieldControlExcelRowMonth);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlExcelRowMonth, reportRow.FIELD_ExcelRowMonth);

            // Enum block for FIELD_IsAllowSubReports.
            fieldCaptionToolTip = strings.GetString("fieldControlIsAllowSubReports.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlIsAllowSubReports.FieldEditToolTip");
            fieldControlIsAllowSubReports.ParentControl =this;
            fieldControlIsAllowSubReports.ControlInit(GUIManager, Row, reportRow.FIELD_IsAllowSubReports, ReadOnly, 
                    Manager, reportRow.FIELD_IsAllowSubReports.AllowDBNull, reportRow.FIELD_IsAllowSubReports.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlIsAllowSubReports.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsAllowSubReports.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_IsAllowSubReports.Name, fieldControlIsAllowSubReports);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsAllowSubReports, reportRow.FIELD_IsAllowSubReports);

            // Enum block for FIELD_IsForceSubReports. Nothing in this method links it to
            // IsAllowSubReports.
            fieldCaptionToolTip = strings.GetString("fieldControlIsForceSubReports.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlIsForceSubReports.FieldEditToolTip");
            fieldControlIsForceSubReports.ParentControl =this;
            fieldControlIsForceSubReports.ControlInit(GUIManager, Row, reportRow.FIELD_IsForceSubReports, ReadOnly, 
                    Manager, reportRow.FIELD_IsForceSubReports.AllowDBNull, reportRow.FIELD_IsForceSubReports.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlIsForceSubReports.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsForceSubReports.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_IsForceSubReports.Name, fieldControlIsForceSubReports);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsForceSubReports, reportRow.FIELD_IsForceSubReports);

            // Enum block for FIELD_IsCalculated.
            fieldCaptionToolTip = strings.GetString("fieldControlIsCalculated.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlIsCalculated.FieldEditToolTip");
            fieldControlIsCalculated.ParentControl =this;
            fieldControlIsCalculated.ControlInit(GUIManager, Row, reportRow.FIELD_IsCalculated, ReadOnly, 
                    Manager, reportRow.FIELD_IsCalculated.AllowDBNull, reportRow.FIELD_IsCalculated.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlIsCalculated.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsCalculated.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_IsCalculated.Name, fieldControlIsCalculated);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsCalculated, reportRow.FIELD_IsCalculated);

            // DateTime block for FIELD_ActiveFrom.
            fieldCaptionToolTip = strings.GetString("fieldControlActiveFrom.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlActiveFrom.FieldEditToolTip");
            fieldControlActiveFrom.ParentControl =this;
            fieldControlActiveFrom.ControlInit(GUIManager, Row, reportRow.FIELD_ActiveFrom, ReadOnly, 
                    Manager, reportRow.FIELD_ActiveFrom.AllowDBNull, reportRow.FIELD_ActiveFrom.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlActiveFrom.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlActiveFrom.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_ActiveFrom.Name, fieldControlActiveFrom);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlActiveFrom, reportRow.FIELD_ActiveFrom);

            // DateTime block for FIELD_ActiveTo.
            fieldCaptionToolTip = strings.GetString("fieldControlActiveTo.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlActiveTo.FieldEditToolTip");
            fieldControlActiveTo.ParentControl =this;
            fieldControlActiveTo.ControlInit(GUIManager, Row, reportRow.FIELD_ActiveTo, ReadOnly, 
                    Manager, reportRow.FIELD_ActiveTo.AllowDBNull, reportRow.FIELD_ActiveTo.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlActiveTo.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlActiveTo.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_ActiveTo.Name, fieldControlActiveTo);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlActiveTo, reportRow.FIELD_ActiveTo);

            // Document-reference block, with keys spelled fieldControlPreviouseStatReport to match
            // the member.
            fieldCaptionToolTip = strings.GetString("fieldControlPreviouseStatReport.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlPreviouseStatReport.FieldEditToolTip");
            fieldControlPreviouseStatReport.ParentControl =this;
            fieldControlPreviouseStatReport.ControlInit(GUIManager, Row, reportRow.FIELD_PreviouseStatReport, ReadOnly, 
                    Manager, reportRow.FIELD_PreviouseStatReport.AllowDBNull, reportRow.FIELD_PreviouseStatReport.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlPreviouseStatReport.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlPreviouseStatReport.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_PreviouseStatReport.Name, fieldControlPreviouseStatReport);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlPreviouseStatReport, reportRow.FIELD_PreviouseStatReport);

            // Last block. Its keys and field use NextStatReport.
            fieldCaptionToolTip = strings.GetString("fieldControlNextStatReport.FieldCaptionToolTip");
            fieldEditToolTip =strings.GetString("fieldControlNextStatReport.FieldEditToolTip");
            fieldControlNextStatReport.ParentControl =this;
            // ControlInit for the last document-reference control, passed the same ReadOnly mode
            // as the rest of the row.
            fieldControlNextStatReport.ControlInit(GUIManager, Row, reportRow.FIELD_NextStatReport, ReadOnly, 
                    Manager, reportRow.FIELD_NextStatReport.AllowDBNull, reportRow.FIELD_NextStatReport.Caption, 
                    toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlNextStatReport.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlNextStatReport.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(reportRow.FIELD_NextStatReport.Name, fieldControlNextStatReport);
            // If every Add succeeded, FieldControls now holds 36 entries, one per field control
            // member.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlNextStatReport, reportRow.FIELD_NextStatReport);

            // base runs last, after every field control has been initialized and registered in
            // FieldControls.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Undoes ControlCollectionInit for every registered control: it unhooks OnDataChanged,
        /// takes the control off the main panel and disposes it, then empties FieldControls. It
        /// returns true only if all of that completed without an exception.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            // Starts true and only the catch changes it, so an empty FieldControls returns true
            // after clearing nothing.
            bool result = true;
            // The try covers the loop and the final Clear, so an exception from either gives false
            // instead of propagating.
            try
            {
                // Each value in FieldControls must derive from FieldControlBase. Any other type
                // throws InvalidCastException, which the catch below turns into a false result.
                foreach (DictionaryEntry de in FieldControls)
                {
                    // DictionaryEntry.Value is typed object, so a cast is needed to reach
                    // OnDataChanged and Dispose.
                    FieldControlBase fc = (FieldControlBase)de.Value;
                    // Removing a freshly created delegate still detaches the handler added in
                    // ControlCollectionInit, because delegates compare equal by target and method.
                    fc.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    // The control is removed from the panel before Dispose, so the panel never
                    // keeps a disposed child in its Controls collection.
                    PRIVONEXRowPanelMain.Controls.Remove(fc);
                    // After Dispose the instance is still referenced by its member field, such as
                    // fieldControlName. This method empties only the dictionary and does not reset
                    // those members.
                    fc.Dispose();
                }
                // Cleared after the loop rather than inside it, because changing a dictionary
                // while enumerating it invalidates the enumerator and throws.
                FieldControls.Clear();
            }
            catch
            {
                // Any exception ends the loop early. Controls already handled stay removed and
                // disposed, the remaining ones stay on the panel, FieldControls is not cleared,
                // and the caller sees only false.
                result = false;
            }
            // Nothing here is logged or rethrown, so a false result is the caller's only sign that
            // some controls may still be on the panel.
            return result;
        }

        /// <summary>
        /// The &amp;&amp; chain short-circuits. Once one field fails, ValidateFieldValue is not
        /// called for any field listed below it, so only the first failing field in this order is
        /// checked and can report its error. Reordering these lines changes which invalid field is
        /// reported first.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            // Starting from true makes the first && evaluate fieldControlName.ValidateFieldValue.
            // Any later false sticks, because false && x never evaluates x.
            bool validateRes = true;
            // Name is validated first, so when it is invalid it is the only field whose
            // ValidateFieldValue runs.
            validateRes = validateRes && fieldControlName.ValidateFieldValue();
            validateRes = validateRes && fieldControlNote.ValidateFieldValue();
            validateRes = validateRes && fieldControlObjectTypeName.ValidateFieldValue();
            validateRes = validateRes && fieldControlIsActive.ValidateFieldValue();
            validateRes = validateRes && fieldControlSTDAccOwner.ValidateFieldValue();
            validateRes = validateRes && fieldControlTheIntervalStyle.ValidateFieldValue();
            // Example: if the first six fields pass and ExcelPage fails, validateRes turns false
            // on this line and the remaining 29 controls are never checked.
            validateRes = validateRes && fieldControlExcelPage.ValidateFieldValue();
            validateRes = validateRes && fieldControlExcelCol.ValidateFieldValue();
            validateRes = validateRes && fieldControlExcelRow.ValidateFieldValue();
            // ExcelFile is the tenth check, reached only when the first nine fields all passed.
            validateRes = validateRes && fieldControlExcelFile.ValidateFieldValue();
            validateRes = validateRes && fieldControlExcelPageYear.ValidateFieldValue();
            validateRes = validateRes && fieldControlExcelColYear.ValidateFieldValue();
            validateRes = validateRes && fieldControlExcelRowYear.ValidateFieldValue();
            validateRes = validateRes && fieldControlExcelPageQarter.ValidateFieldValue();
            validateRes = validateRes && fieldControlExcelColQarter.ValidateFieldValue();
            validateRes = validateRes && fieldControlExcelRowQuarter.ValidateFieldValue();
            validateRes = validateRes && fieldControlExcelPageDate.ValidateFieldValue();
            validateRes = validateRes && fieldControlExcelColDate.ValidateFieldValue();
            validateRes = validateRes && fieldControlExcelRowDate.ValidateFieldValue();
            validateRes = validateRes && fieldControlDayOfWeek.ValidateFieldValue();
            validateRes = validateRes && fieldControlAutoCreate.ValidateFieldValue();
            // LastParsed is checked like the editable fields. Its read-only state does not remove
            // it from this chain.
            validateRes = validateRes && fieldControlLastParsed.ValidateFieldValue();
            validateRes = validateRes && fieldControlDateProceedFrom.ValidateFieldValue();
            validateRes = validateRes && fieldControlControlCode.ValidateFieldValue();
            validateRes = validateRes && fieldControlReportTypeRef.ValidateFieldValue();
            validateRes = validateRes && fieldControlIsYearSummary.ValidateFieldValue();
            validateRes = validateRes && fieldControlExcelPageMonth.ValidateFieldValue();
            validateRes = validateRes && fieldControlExcelColMonth.ValidateFieldValue();
            validateRes = validateRes && fieldControlExcelRowMonth.ValidateFieldValue();
            validateRes = validateRes && fieldControlIsAllowSubReports.ValidateFieldValue();
            validateRes = validateRes && fieldControlIsForceSubReports.ValidateFieldValue();
            validateRes = validateRes && fieldControlIsCalculated.ValidateFieldValue();
            validateRes = validateRes && fieldControlActiveFrom.ValidateFieldValue();
            validateRes = validateRes && fieldControlActiveTo.ValidateFieldValue();
            validateRes = validateRes && fieldControlPreviouseStatReport.ValidateFieldValue();
            // Reached only when all 35 earlier checks returned true.
            validateRes = validateRes && fieldControlNextStatReport.ValidateFieldValue();
            // This runs whether validation passed or failed, and its outcome does not change the
            // value returned.
            AfterControlCollectionValidate();
            // true means all 36 ValidateFieldValue calls ran and returned true.
            return validateRes;
        }

        /// <summary>
        /// Wired to the panel's Enter event in InitializeComponent. It fires when focus moves into
        /// the panel, including into any field control on it.
        /// </summary>
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            // At design time nothing is raised.
            if (DesignMode) return;
            // Moving focus between field controls inside the panel does not raise the panel's
            // Enter again, so this fires once each time focus arrives from outside the panel. The
            // argument names this control as the selected item, of kind IRowControl.
            this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// The panel that holds all field controls. doControlCollectionClear removes controls from
        /// this same panel.
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain
        {
            // Read-only. The panel cannot be replaced from outside this class.
            get
            {
                // base(manager) runs before InitializeComponent, so a read of this property from
                // the base constructor would return null. After construction it returns the panel
                // created there.
                return PRIVONEXRowPanelMain;
            }
        }

        /// <summary>
        /// base first, then the interface texts. The field controls are re-localized only when
        /// LocalizeInterface is set; otherwise only base.doLocalize takes effect.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            // When LocalizeInterface is false, the summary template and all 36 field controls keep
            // their current texts.
            if (localizeParameters.LocalizeInterface)
            {
                // A new resource manager on each call, scoped to this control's type, so every
                // field control reads its texts from this control's resources.
                System.ComponentModel.ComponentResourceManager strings = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEXRowControl_EDIT));
                // Row can be null, for example when called before a row is bound, and the summary
                // template is then not set.
                if (Row != null) Row.SummaryTemplate = strings.GetString("SummaryTemplate");
                // Each field is checked because doLocalize may run when a field control is null,
                // for example before InitializeComponent has created it or after it has been
                // cleared.
                if (fieldControlName != null)
                {
                    // InterfaceResourceSet is assigned before Localize, so the control already
                    // holds the resource manager created above when it localizes.
                    fieldControlName.InterfaceResourceSet = strings;
                    // Localize receives the same parameters object passed to this method, so the
                    // field control gets the same culture and flags as the base.
                    fieldControlName.Localize(localizeParameters);
                }
                // Every field control gets the same resource manager instance, created once per
                // doLocalize call rather than once per field.
                if (fieldControlNote != null)
                {
                    fieldControlNote.InterfaceResourceSet = strings;
                    fieldControlNote.Localize(localizeParameters);
                }
                // Each block is independent, so a null control is skipped without stopping the
                // ones after it.
                if (fieldControlObjectTypeName != null)
                {
                    fieldControlObjectTypeName.InterfaceResourceSet = strings;
                    fieldControlObjectTypeName.Localize(localizeParameters);
                }
                if (fieldControlIsActive != null)
                {
                    fieldControlIsActive.InterfaceResourceSet = strings;
                    fieldControlIsActive.Localize(localizeParameters);
                }
                if (fieldControlSTDAccOwner != null)
                {
                    fieldControlSTDAccOwner.InterfaceResourceSet = strings;
                    fieldControlSTDAccOwner.Localize(localizeParameters);
                }
                if (fieldControlTheIntervalStyle != null)
                {
                    fieldControlTheIntervalStyle.InterfaceResourceSet = strings;
                    fieldControlTheIntervalStyle.Localize(localizeParameters);
                }
                if (fieldControlExcelPage != null)
                {
                    fieldControlExcelPage.InterfaceResourceSet = strings;
                    fieldControlExcelPage.Localize(localizeParameters);
                }
                if (fieldControlExcelCol != null)
                {
                    fieldControlExcelCol.InterfaceResourceSet = strings;
                    fieldControlExcelCol.Localize(localizeParameters);
                }
                if (fieldControlExcelRow != null)
                {
                    fieldControlExcelRow.InterfaceResourceSet = strings;
                    fieldControlExcelRow.Localize(localizeParameters);
                }
                if (fieldControlExcelFile != null)
                {
                    fieldControlExcelFile.InterfaceResourceSet = strings;
                    fieldControlExcelFile.Localize(localizeParameters);
                }
                if (fieldControlExcelPageYear != null)
                {
                    fieldControlExcelPageYear.InterfaceResourceSet = strings;
                    fieldControlExcelPageYear.Localize(localizeParameters);
                }
                if (fieldControlExcelColYear != null)
                {
                    fieldControlExcelColYear.InterfaceResourceSet = strings;
                    fieldControlExcelColYear.Localize(localizeParameters);
                }
                if (fieldControlExcelRowYear != null)
                {
                    fieldControlExcelRowYear.InterfaceResourceSet = strings;
                    fieldControlExcelRowYear.Localize(localizeParameters);
                }
                // Handled like every other Int control. The member name keeps its Qarter spelling
                // here too.
                if (fieldControlExcelPageQarter != null)
                {
                    fieldControlExcelPageQarter.InterfaceResourceSet = strings;
                    fieldControlExcelPageQarter.Localize(localizeParameters);
                }
                if (fieldControlExcelColQarter != null)
                {
                    fieldControlExcelColQarter.InterfaceResourceSet = strings;
                    fieldControlExcelColQarter.Localize(localizeParameters);
                }
                if (fieldControlExcelRowQuarter != null)
                {
                    fieldControlExcelRowQuarter.InterfaceResourceSet = strings;
                    fieldControlExcelRowQuarter.Localize(localizeParameters);
                }
                if (fieldControlExcelPageDate != null)
                {
                    fieldControlExcelPageDate.InterfaceResourceSet = strings;
                    fieldControlExcelPageDate.Localize(localizeParameters);
                }
                if (fieldControlExcelColDate != null)
                {
                    fieldControlExcelColDate.InterfaceResourceSet = strings;
                    fieldControlExcelColDate.Localize(localizeParameters);
                }
                if (fieldControlExcelRowDate != null)
                {
                    fieldControlExcelRowDate.InterfaceResourceSet = strings;
                    fieldControlExcelRowDate.Localize(localizeParameters);
                }
                if (fieldControlDayOfWeek != null)
                {
                    fieldControlDayOfWeek.InterfaceResourceSet = strings;
                    fieldControlDayOfWeek.Localize(localizeParameters);
                }
                if (fieldControlAutoCreate != null)
                {
                    fieldControlAutoCreate.InterfaceResourceSet = strings;
                    fieldControlAutoCreate.Localize(localizeParameters);
                }
                if (fieldControlLastParsed != null)
                {
                    // Only texts are localized here. This method does not touch the read-only flag
                    // that ControlCollectionInit set.
                    fieldControlLastParsed.InterfaceResourceSet = strings;
                    fieldControlLastParsed.Localize(localizeParameters);
                }
                if (fieldControlDateProceedFrom != null)
                {
                    fieldControlDateProceedFrom.InterfaceResourceSet = strings;
                    fieldControlDateProceedFrom.Localize(localizeParameters);
                }
                if (fieldControlControlCode != null)
                {
                    fieldControlControlCode.InterfaceResourceSet = strings;
                    fieldControlControlCode.Localize(localizeParameters);
                }
                if (fieldControlReportTypeRef != null)
                {
                    fieldControlReportTypeRef.InterfaceResourceSet = strings;
                    fieldControlReportTypeRef.Localize(localizeParameters);
                }
                if (fieldControlIsYearSummary != null)
                {
                    fieldControlIsYearSummary.InterfaceResourceSet = strings;
                    fieldControlIsYearSummary.Localize(localizeParameters);
                }
                if (fieldControlExcelPageMonth != null)
                {
                    fieldControlExcelPageMonth.InterfaceResourceSet = strings;
                    fieldControlExcelPageMonth.Localize(localizeParameters);
                }
                if (fieldControlExcelColMonth != null)
                {
                    fieldControlExcelColMonth.InterfaceResourceSet = strings;
                    fieldControlExcelColMonth.Localize(localizeParameters);
                }
                if (fieldControlExcelRowMonth != null)
                {
                    fieldControlExcelRowMonth.InterfaceResourceSet = strings;
                    fieldControlExcelRowMonth.Localize(localizeParameters);
                }
                if (fieldControlIsAllowSubReports != null)
                {
                    fieldControlIsAllowSubReports.InterfaceResourceSet = strings;
                    fieldControlIsAllowSubReports.Localize(localizeParameters);
                }
                if (fieldControlIsForceSubReports != null)
                {
                    fieldControlIsForceSubReports.InterfaceResourceSet = strings;
                    fieldControlIsForceSubReports.Localize(localizeParameters);
                }
                if (fieldControlIsCalculated != null)
                {
                    fieldControlIsCalculated.InterfaceResourceSet = strings;
                    fieldControlIsCalculated.Localize(localizeParameters);
                }
                if (fieldControlActiveFrom != null)
                {
                    fieldControlActiveFrom.InterfaceResourceSet = strings;
                    fieldControlActiveFrom.Localize(localizeParameters);
                }
                if (fieldControlActiveTo != null)
                {
                    fieldControlActiveTo.InterfaceResourceSet = strings;
                    fieldControlActiveTo.Localize(localizeParameters);
                }
                if (fieldControlPreviouseStatReport != null)
                {
                    fieldControlPreviouseStatReport.InterfaceResourceSet = strings;
                    fieldControlPreviouseStatReport.Localize(localizeParameters);
                }
                if (fieldControlNextStatReport != null)
                {
                    // The last control receives the same resource manager as the other 35.
                    fieldControlNextStatReport.InterfaceResourceSet = strings;
                    // After this call every non-null field control has been localized with the
                    // given parameters.
                    fieldControlNextStatReport.Localize(localizeParameters);
                }
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null unless components were added to it. The field controls are
            // children of PRIVONEXRowPanelMain, and Control.Dispose disposes child controls, so
            // they are released through base.Dispose.
            if (disposing && (components != null))
            {
                // Skipped on the finalizer path, where disposing is false, because other managed
                // objects may already have been finalized by then.
                components.Dispose();
            }
            // Always called, whether disposing or finalizing, so the base class can release its
            // own resources.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEXRowControl_EDIT));
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlObjectTypeName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlSTDAccOwner = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlTheIntervalStyle = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlExcelPage = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlExcelCol = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlExcelRow = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlExcelFile = new BELLERIA.GUI.Win.Fields.FieldControlFile(this.GUIObjectManager);
            this.fieldControlExcelPageYear = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlExcelColYear = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlExcelRowYear = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlExcelPageQarter = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlExcelColQarter = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlExcelRowQuarter = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlExcelPageDate = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlExcelColDate = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlExcelRowDate = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlDayOfWeek = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlAutoCreate = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlLastParsed = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlDateProceedFrom = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlReportTypeRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlIsYearSummary = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlExcelPageMonth = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlExcelColMonth = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlExcelRowMonth = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlIsAllowSubReports = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsForceSubReports = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsCalculated = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlActiveFrom = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlActiveTo = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlPreviouseStatReport = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
            this.fieldControlNextStatReport = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEXRowPanelMain
            // 
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlName);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNote);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlObjectTypeName);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsActive);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlSTDAccOwner);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlTheIntervalStyle);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelPage);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelCol);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelRow);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelFile);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelPageYear);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelColYear);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelRowYear);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelPageQarter);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelColQarter);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelRowQuarter);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelPageDate);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelColDate);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelRowDate);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlDayOfWeek);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlAutoCreate);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlLastParsed);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlDateProceedFrom);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlControlCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlReportTypeRef);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsYearSummary);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelPageMonth);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelColMonth);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelRowMonth);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsAllowSubReports);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsForceSubReports);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsCalculated);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlActiveFrom);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlActiveTo);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlPreviouseStatReport);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNextStatReport);
            this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
            this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.PRIVONEXRowPanelMain.TabIndex = 4;
            this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.Location = new System.Drawing.Point(20, 20);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Row = null;
            this.fieldControlName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlName.TabIndex = 0;
            this.fieldControlName.Value = null;
            // 
            // fieldControlNote
            // 
            this.fieldControlNote.AllowNull = true;
            this.fieldControlNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0YjQuNGA0LXQvdC90L7QtSDQvtC/0LjRgdCw0L3QuNC1");
            this.fieldControlNote.IsFieldReadOnly = false;
            this.fieldControlNote.Location = new System.Drawing.Point(20, 70);
            this.fieldControlNote.Name = "fieldControlNote";
            this.fieldControlNote.Row = null;
            this.fieldControlNote.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNote.TabIndex = 0;
            this.fieldControlNote.Value = null;
            // 
            // fieldControlObjectTypeName
            // 
            this.fieldControlObjectTypeName.AllowNull = true;
            this.fieldControlObjectTypeName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC+0LHRitC10LrRgtCwINCyINCR0JQ=");
            this.fieldControlObjectTypeName.IsFieldReadOnly = false;
            this.fieldControlObjectTypeName.Location = new System.Drawing.Point(20, 120);
            this.fieldControlObjectTypeName.Name = "fieldControlObjectTypeName";
            this.fieldControlObjectTypeName.Row = null;
            this.fieldControlObjectTypeName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlObjectTypeName.TabIndex = 0;
            this.fieldControlObjectTypeName.Value = null;
            // 
            // fieldControlIsActive
            // 
            this.fieldControlIsActive.AllowNull = true;
            this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90YvQuQ==");
            this.fieldControlIsActive.IsFieldReadOnly = false;
            this.fieldControlIsActive.Location = new System.Drawing.Point(20, 170);
            this.fieldControlIsActive.Name = "fieldControlIsActive";
            this.fieldControlIsActive.Row = null;
            this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsActive.TabIndex = 0;
            this.fieldControlIsActive.Value = null;
            // 
            // fieldControlSTDAccOwner
            // 
            this.fieldControlSTDAccOwner.AllowNull = true;
            this.fieldControlSTDAccOwner.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtCy0LXRgtGB0YLQstC10L3QvdGL0Lkg0YHQvtGC0YDRg9C00L3QuNC6");
            this.fieldControlSTDAccOwner.IsFieldReadOnly = false;
            this.fieldControlSTDAccOwner.Location = new System.Drawing.Point(20, 220);
            this.fieldControlSTDAccOwner.Name = "fieldControlSTDAccOwner";
            this.fieldControlSTDAccOwner.Row = null;
            this.fieldControlSTDAccOwner.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSTDAccOwner.TabIndex = 0;
            this.fieldControlSTDAccOwner.Value = null;
            // 
            // fieldControlTheIntervalStyle
            // 
            this.fieldControlTheIntervalStyle.AllowNull = true;
            this.fieldControlTheIntervalStyle.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvdGC0LXRgNCy0LDQuyDQvtGC0YfRkdGC0L3QvtGB0YLQuA==");
            this.fieldControlTheIntervalStyle.IsFieldReadOnly = false;
            this.fieldControlTheIntervalStyle.Location = new System.Drawing.Point(20, 270);
            this.fieldControlTheIntervalStyle.Name = "fieldControlTheIntervalStyle";
            this.fieldControlTheIntervalStyle.Row = null;
            this.fieldControlTheIntervalStyle.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheIntervalStyle.TabIndex = 0;
            this.fieldControlTheIntervalStyle.Value = null;
            // 
            // fieldControlExcelPage
            // 
            this.fieldControlExcelPage.AllowNull = true;
            this.fieldControlExcelPage.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0YHRgtGA0LDQvdC40YbQsCAo0J7RgNCz0LDQvdC40LfQsNGG0LjRjyk=");
            this.fieldControlExcelPage.IsFieldReadOnly = false;
            this.fieldControlExcelPage.Location = new System.Drawing.Point(20, 320);
            this.fieldControlExcelPage.Name = "fieldControlExcelPage";
            this.fieldControlExcelPage.Row = null;
            this.fieldControlExcelPage.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExcelPage.TabIndex = 0;
            this.fieldControlExcelPage.Value = null;
            // 
            // fieldControlExcelCol
            // 
            this.fieldControlExcelCol.AllowNull = true;
            this.fieldControlExcelCol.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0LrQvtC70L7QvdC60LAgKNCe0YDQs9Cw0L3QuNC30LDRhtC40Y8p");
            this.fieldControlExcelCol.IsFieldReadOnly = false;
            this.fieldControlExcelCol.Location = new System.Drawing.Point(20, 370);
            this.fieldControlExcelCol.Name = "fieldControlExcelCol";
            this.fieldControlExcelCol.Row = null;
            this.fieldControlExcelCol.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExcelCol.TabIndex = 0;
            this.fieldControlExcelCol.Value = null;
            // 
            // fieldControlExcelRow
            // 
            this.fieldControlExcelRow.AllowNull = true;
            this.fieldControlExcelRow.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0YHRgtGA0L7QutCwICjQntGA0LPQsNC90LjQt9Cw0YbQuNGPKQ==");
            this.fieldControlExcelRow.IsFieldReadOnly = false;
            this.fieldControlExcelRow.Location = new System.Drawing.Point(20, 420);
            this.fieldControlExcelRow.Name = "fieldControlExcelRow";
            this.fieldControlExcelRow.Row = null;
            this.fieldControlExcelRow.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExcelRow.TabIndex = 0;
            this.fieldControlExcelRow.Value = null;
            // 
            // fieldControlExcelFile
            // 
            this.fieldControlExcelFile.AllowNull = true;
            this.fieldControlExcelFile.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQsNC50Lsg0YjQsNCx0LvQvtC90LAgRXhjZWw=");
            this.fieldControlExcelFile.IsFieldReadOnly = false;
            this.fieldControlExcelFile.Location = new System.Drawing.Point(20, 470);
            this.fieldControlExcelFile.Name = "fieldControlExcelFile";
            this.fieldControlExcelFile.Row = null;
            this.fieldControlExcelFile.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExcelFile.TabIndex = 0;
            this.fieldControlExcelFile.Value = null;
            // 
            // fieldControlExcelPageYear
            // 
            this.fieldControlExcelPageYear.AllowNull = true;
            this.fieldControlExcelPageYear.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0YHRgtGA0LDQvdC40YbQsCAo0JPQvtC0KQ==");
            this.fieldControlExcelPageYear.IsFieldReadOnly = false;
            this.fieldControlExcelPageYear.Location = new System.Drawing.Point(490, 20);
            this.fieldControlExcelPageYear.Name = "fieldControlExcelPageYear";
            this.fieldControlExcelPageYear.Row = null;
            this.fieldControlExcelPageYear.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExcelPageYear.TabIndex = 0;
            this.fieldControlExcelPageYear.Value = null;
            // 
            // fieldControlExcelColYear
            // 
            this.fieldControlExcelColYear.AllowNull = true;
            this.fieldControlExcelColYear.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0LrQvtC70L7QvdC60LAgKNCT0L7QtCk=");
            this.fieldControlExcelColYear.IsFieldReadOnly = false;
            this.fieldControlExcelColYear.Location = new System.Drawing.Point(490, 70);
            this.fieldControlExcelColYear.Name = "fieldControlExcelColYear";
            this.fieldControlExcelColYear.Row = null;
            this.fieldControlExcelColYear.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExcelColYear.TabIndex = 0;
            this.fieldControlExcelColYear.Value = null;
            // 
            // fieldControlExcelRowYear
            // 
            this.fieldControlExcelRowYear.AllowNull = true;
            this.fieldControlExcelRowYear.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0YHRgtGA0L7QutCwICjQk9C+0LQp");
            this.fieldControlExcelRowYear.IsFieldReadOnly = false;
            this.fieldControlExcelRowYear.Location = new System.Drawing.Point(490, 120);
            this.fieldControlExcelRowYear.Name = "fieldControlExcelRowYear";
            this.fieldControlExcelRowYear.Row = null;
            this.fieldControlExcelRowYear.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExcelRowYear.TabIndex = 0;
            this.fieldControlExcelRowYear.Value = null;
            // 
            // fieldControlExcelPageQarter
            // 
            this.fieldControlExcelPageQarter.AllowNull = true;
            this.fieldControlExcelPageQarter.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0YHRgtGA0LDQvdC40YbQsCAo0JrQstCw0YDRgtCw0Lsp");
            this.fieldControlExcelPageQarter.IsFieldReadOnly = false;
            this.fieldControlExcelPageQarter.Location = new System.Drawing.Point(490, 170);
            this.fieldControlExcelPageQarter.Name = "fieldControlExcelPageQarter";
            this.fieldControlExcelPageQarter.Row = null;
            this.fieldControlExcelPageQarter.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExcelPageQarter.TabIndex = 0;
            this.fieldControlExcelPageQarter.Value = null;
            // 
            // fieldControlExcelColQarter
            // 
            this.fieldControlExcelColQarter.AllowNull = true;
            this.fieldControlExcelColQarter.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0LrQvtC70L7QvdC60LAgKNCa0LLQsNGA0YLQsNC7KQ==");
            this.fieldControlExcelColQarter.IsFieldReadOnly = false;
            this.fieldControlExcelColQarter.Location = new System.Drawing.Point(490, 220);
            this.fieldControlExcelColQarter.Name = "fieldControlExcelColQarter";
            this.fieldControlExcelColQarter.Row = null;
            this.fieldControlExcelColQarter.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExcelColQarter.TabIndex = 0;
            this.fieldControlExcelColQarter.Value = null;
            // 
            // fieldControlExcelRowQuarter
            // 
            this.fieldControlExcelRowQuarter.AllowNull = true;
            this.fieldControlExcelRowQuarter.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0YHRgtGA0L7QutCwICjQmtCy0LDRgNGC0LDQuyk=");
            this.fieldControlExcelRowQuarter.IsFieldReadOnly = false;
            this.fieldControlExcelRowQuarter.Location = new System.Drawing.Point(490, 270);
            this.fieldControlExcelRowQuarter.Name = "fieldControlExcelRowQuarter";
            this.fieldControlExcelRowQuarter.Row = null;
            this.fieldControlExcelRowQuarter.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExcelRowQuarter.TabIndex = 0;
            this.fieldControlExcelRowQuarter.Value = null;
            // 
            // fieldControlExcelPageDate
            // 
            this.fieldControlExcelPageDate.AllowNull = true;
            this.fieldControlExcelPageDate.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0YHRgtGA0LDQvdC40YbQsCAo0JTQsNGC0LAp");
            this.fieldControlExcelPageDate.IsFieldReadOnly = false;
            this.fieldControlExcelPageDate.Location = new System.Drawing.Point(490, 320);
            this.fieldControlExcelPageDate.Name = "fieldControlExcelPageDate";
            this.fieldControlExcelPageDate.Row = null;
            this.fieldControlExcelPageDate.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExcelPageDate.TabIndex = 0;
            this.fieldControlExcelPageDate.Value = null;
            // 
            // fieldControlExcelColDate
            // 
            this.fieldControlExcelColDate.AllowNull = true;
            this.fieldControlExcelColDate.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0LrQvtC70L7QvdC60LAgKNCU0LDRgtCwKQ==");
            this.fieldControlExcelColDate.IsFieldReadOnly = false;
            this.fieldControlExcelColDate.Location = new System.Drawing.Point(490, 370);
            this.fieldControlExcelColDate.Name = "fieldControlExcelColDate";
            this.fieldControlExcelColDate.Row = null;
            this.fieldControlExcelColDate.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExcelColDate.TabIndex = 0;
            this.fieldControlExcelColDate.Value = null;
            // 
            // fieldControlExcelRowDate
            // 
            this.fieldControlExcelRowDate.AllowNull = true;
            this.fieldControlExcelRowDate.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0YHRgtGA0L7QutCwICjQlNCw0YLQsCk=");
            this.fieldControlExcelRowDate.IsFieldReadOnly = false;
            this.fieldControlExcelRowDate.Location = new System.Drawing.Point(490, 420);
            this.fieldControlExcelRowDate.Name = "fieldControlExcelRowDate";
            this.fieldControlExcelRowDate.Row = null;
            this.fieldControlExcelRowDate.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExcelRowDate.TabIndex = 0;
            this.fieldControlExcelRowDate.Value = null;
            // 
            // fieldControlDayOfWeek
            // 
            this.fieldControlDayOfWeek.AllowNull = true;
            this.fieldControlDayOfWeek.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQtdC90Ywg0L3QtdC00LXQu9C4");
            this.fieldControlDayOfWeek.IsFieldReadOnly = false;
            this.fieldControlDayOfWeek.Location = new System.Drawing.Point(490, 470);
            this.fieldControlDayOfWeek.Name = "fieldControlDayOfWeek";
            this.fieldControlDayOfWeek.Row = null;
            this.fieldControlDayOfWeek.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDayOfWeek.TabIndex = 0;
            this.fieldControlDayOfWeek.Value = null;
            // 
            // fieldControlAutoCreate
            // 
            this.fieldControlAutoCreate.AllowNull = true;
            this.fieldControlAutoCreate.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNCy0LDRgtGMINCw0LLRgtC+0LzQsNGC0LjRh9C10YHQutC4");
            this.fieldControlAutoCreate.IsFieldReadOnly = false;
            this.fieldControlAutoCreate.Location = new System.Drawing.Point(960, 20);
            this.fieldControlAutoCreate.Name = "fieldControlAutoCreate";
            this.fieldControlAutoCreate.Row = null;
            this.fieldControlAutoCreate.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAutoCreate.TabIndex = 0;
            this.fieldControlAutoCreate.Value = null;
            // 
            // fieldControlLastParsed
            // 
            this.fieldControlLastParsed.AllowNull = true;
            this.fieldControlLastParsed.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtGB0LvQtdC00L3Rj9GPINC+0LHRgNCw0LHQvtGC0LrQsA==");
            this.fieldControlLastParsed.IsFieldReadOnly = false;
            this.fieldControlLastParsed.Location = new System.Drawing.Point(960, 70);
            this.fieldControlLastParsed.Name = "fieldControlLastParsed";
            this.fieldControlLastParsed.Row = null;
            this.fieldControlLastParsed.Size = new System.Drawing.Size(450, 50);
            this.fieldControlLastParsed.TabIndex = 0;
            this.fieldControlLastParsed.Value = null;
            // 
            // fieldControlDateProceedFrom
            // 
            this.fieldControlDateProceedFrom.AllowNull = true;
            this.fieldControlDateProceedFrom.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQstGC0L7QvNCw0YLQuNGH0LXRgdC60Lgg0YHQvtC30LTQsNCy0LDRgtGMINGB");
            this.fieldControlDateProceedFrom.IsFieldReadOnly = false;
            this.fieldControlDateProceedFrom.Location = new System.Drawing.Point(960, 120);
            this.fieldControlDateProceedFrom.Name = "fieldControlDateProceedFrom";
            this.fieldControlDateProceedFrom.Row = null;
            this.fieldControlDateProceedFrom.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDateProceedFrom.TabIndex = 0;
            this.fieldControlDateProceedFrom.Value = null;
            // 
            // fieldControlControlCode
            // 
            this.fieldControlControlCode.AllowNull = true;
            this.fieldControlControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INC60L7QvdGC0YDQvtC70LXQuQ==");
            this.fieldControlControlCode.IsFieldReadOnly = false;
            this.fieldControlControlCode.Location = new System.Drawing.Point(960, 170);
            this.fieldControlControlCode.Name = "fieldControlControlCode";
            this.fieldControlControlCode.Row = null;
            this.fieldControlControlCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlControlCode.TabIndex = 0;
            this.fieldControlControlCode.Value = null;
            // 
            // fieldControlReportTypeRef
            // 
            this.fieldControlReportTypeRef.AllowNull = true;
            this.fieldControlReportTypeRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC+0YLRh9GR0YLQsA==");
            this.fieldControlReportTypeRef.IsFieldReadOnly = false;
            this.fieldControlReportTypeRef.Location = new System.Drawing.Point(960, 220);
            this.fieldControlReportTypeRef.Name = "fieldControlReportTypeRef";
            this.fieldControlReportTypeRef.Row = null;
            this.fieldControlReportTypeRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlReportTypeRef.TabIndex = 0;
            this.fieldControlReportTypeRef.Value = null;
            // 
            // fieldControlIsYearSummary
            // 
            this.fieldControlIsYearSummary.AllowNull = true;
            this.fieldControlIsYearSummary.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC/0L7Qu9C90LjRgtC10LvRjNC90YvQuSDQs9C+0LTQvtCy0L7QuSDQvtGC0YfRkdGC");
            this.fieldControlIsYearSummary.IsFieldReadOnly = false;
            this.fieldControlIsYearSummary.Location = new System.Drawing.Point(960, 270);
            this.fieldControlIsYearSummary.Name = "fieldControlIsYearSummary";
            this.fieldControlIsYearSummary.Row = null;
            this.fieldControlIsYearSummary.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsYearSummary.TabIndex = 0;
            this.fieldControlIsYearSummary.Value = null;
            // 
            // fieldControlExcelPageMonth
            // 
            this.fieldControlExcelPageMonth.AllowNull = true;
            this.fieldControlExcelPageMonth.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0YHRgtGA0LDQvdC40YbQsCAo0JzQtdGB0Y/Rhik=");
            this.fieldControlExcelPageMonth.IsFieldReadOnly = false;
            this.fieldControlExcelPageMonth.Location = new System.Drawing.Point(960, 320);
            this.fieldControlExcelPageMonth.Name = "fieldControlExcelPageMonth";
            this.fieldControlExcelPageMonth.Row = null;
            this.fieldControlExcelPageMonth.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExcelPageMonth.TabIndex = 0;
            this.fieldControlExcelPageMonth.Value = null;
            // 
            // fieldControlExcelColMonth
            // 
            this.fieldControlExcelColMonth.AllowNull = true;
            this.fieldControlExcelColMonth.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0LrQvtC70L7QvdC60LAgKNCc0LXRgdGP0YYp");
            this.fieldControlExcelColMonth.IsFieldReadOnly = false;
            this.fieldControlExcelColMonth.Location = new System.Drawing.Point(960, 370);
            this.fieldControlExcelColMonth.Name = "fieldControlExcelColMonth";
            this.fieldControlExcelColMonth.Row = null;
            this.fieldControlExcelColMonth.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExcelColMonth.TabIndex = 0;
            this.fieldControlExcelColMonth.Value = null;
            // 
            // fieldControlExcelRowMonth
            // 
            this.fieldControlExcelRowMonth.AllowNull = true;
            this.fieldControlExcelRowMonth.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0YHRgtGA0L7QutCwICjQnNC10YHRj9GGKQ==");
            this.fieldControlExcelRowMonth.IsFieldReadOnly = false;
            this.fieldControlExcelRowMonth.Location = new System.Drawing.Point(960, 420);
            this.fieldControlExcelRowMonth.Name = "fieldControlExcelRowMonth";
            this.fieldControlExcelRowMonth.Row = null;
            this.fieldControlExcelRowMonth.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExcelRowMonth.TabIndex = 0;
            this.fieldControlExcelRowMonth.Value = null;
            // 
            // fieldControlIsAllowSubReports
            // 
            this.fieldControlIsAllowSubReports.AllowNull = true;
            this.fieldControlIsAllowSubReports.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LjRgtGMINC/0L7QtNCy0LXQtNC+0LzRgdGC0LLQtdC90L3QvtC1INGD0YLQstC10YDQttC00LXQvdC40LU=");
            this.fieldControlIsAllowSubReports.IsFieldReadOnly = false;
            this.fieldControlIsAllowSubReports.Location = new System.Drawing.Point(960, 470);
            this.fieldControlIsAllowSubReports.Name = "fieldControlIsAllowSubReports";
            this.fieldControlIsAllowSubReports.Row = null;
            this.fieldControlIsAllowSubReports.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsAllowSubReports.TabIndex = 0;
            this.fieldControlIsAllowSubReports.Value = null;
            // 
            // fieldControlIsForceSubReports
            // 
            this.fieldControlIsForceSubReports.AllowNull = true;
            this.fieldControlIsForceSubReports.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40L3Rg9C00LjRgtC10LvRjNC90L7QtSDRgdC+0LfQtNCw0L3QuNC1INC/0L7QtNCy0LXQtNC+0LzRgdGC0LLQtdC90L3Ri9GFINC+0YLRh9GR0YLQvtCy");
            this.fieldControlIsForceSubReports.IsFieldReadOnly = false;
            this.fieldControlIsForceSubReports.Location = new System.Drawing.Point(1430, 20);
            this.fieldControlIsForceSubReports.Name = "fieldControlIsForceSubReports";
            this.fieldControlIsForceSubReports.Row = null;
            this.fieldControlIsForceSubReports.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsForceSubReports.TabIndex = 0;
            this.fieldControlIsForceSubReports.Value = null;
            // 
            // fieldControlIsCalculated
            // 
            this.fieldControlIsCalculated.AllowNull = true;
            this.fieldControlIsCalculated.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0YfRkdGC0L3QsNGPINGE0L7RgNC80LA=");
            this.fieldControlIsCalculated.IsFieldReadOnly = false;
            this.fieldControlIsCalculated.Location = new System.Drawing.Point(1430, 70);
            this.fieldControlIsCalculated.Name = "fieldControlIsCalculated";
            this.fieldControlIsCalculated.Row = null;
            this.fieldControlIsCalculated.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsCalculated.TabIndex = 0;
            this.fieldControlIsCalculated.Value = null;
            // 
            // fieldControlActiveFrom
            // 
            this.fieldControlActiveFrom.AllowNull = true;
            this.fieldControlActiveFrom.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC10L0g0YE=");
            this.fieldControlActiveFrom.IsFieldReadOnly = false;
            this.fieldControlActiveFrom.Location = new System.Drawing.Point(1430, 120);
            this.fieldControlActiveFrom.Name = "fieldControlActiveFrom";
            this.fieldControlActiveFrom.Row = null;
            this.fieldControlActiveFrom.Size = new System.Drawing.Size(450, 50);
            this.fieldControlActiveFrom.TabIndex = 0;
            this.fieldControlActiveFrom.Value = null;
            // 
            // fieldControlActiveTo
            // 
            this.fieldControlActiveTo.AllowNull = true;
            this.fieldControlActiveTo.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC10L0g0L/Qvg==");
            this.fieldControlActiveTo.IsFieldReadOnly = false;
            this.fieldControlActiveTo.Location = new System.Drawing.Point(1430, 170);
            this.fieldControlActiveTo.Name = "fieldControlActiveTo";
            this.fieldControlActiveTo.Row = null;
            this.fieldControlActiveTo.Size = new System.Drawing.Size(450, 50);
            this.fieldControlActiveTo.TabIndex = 0;
            this.fieldControlActiveTo.Value = null;
            // 
            // fieldControlPreviouseStatReport
            // 
            this.fieldControlPreviouseStatReport.AllowNull = true;
            this.fieldControlPreviouseStatReport.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRi9C00YPRidC40Lkg0YjQsNCx0LvQvtC9");
            this.fieldControlPreviouseStatReport.IsFieldReadOnly = false;
            this.fieldControlPreviouseStatReport.Location = new System.Drawing.Point(1430, 220);
            this.fieldControlPreviouseStatReport.Name = "fieldControlPreviouseStatReport";
            this.fieldControlPreviouseStatReport.Row = null;
            this.fieldControlPreviouseStatReport.Size = new System.Drawing.Size(450, 50);
            this.fieldControlPreviouseStatReport.TabIndex = 0;
            this.fieldControlPreviouseStatReport.Value = null;
            // 
            // fieldControlNextStatReport
            // 
            this.fieldControlNextStatReport.AllowNull = true;
            this.fieldControlNextStatReport.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQu9C10LTRg9GO0YnQuNC5INGI0LDQsdC70L7QvQ==");
            this.fieldControlNextStatReport.IsFieldReadOnly = false;
            this.fieldControlNextStatReport.Location = new System.Drawing.Point(1430, 270);
            this.fieldControlNextStatReport.Name = "fieldControlNextStatReport";
            this.fieldControlNextStatReport.Row = null;
            this.fieldControlNextStatReport.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNextStatReport.TabIndex = 0;
            this.fieldControlNextStatReport.Value = null;
            // 
            // PRIVONEXRowControl_EDIT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "PRIVONEXRowControl_EDIT";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
