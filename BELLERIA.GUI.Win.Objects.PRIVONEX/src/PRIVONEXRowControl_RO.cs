/*
 * Shows one PRIVONEX row as a card of 36 field controls on a single auto-scrolling panel, in the
 * mode the constructor names "RO". The constructor builds the controls and localizes them. Init
 * then creates the layout helper that the settings-file properties read, and passes control to the
 * base class. The overrides for init, set, change, validate, clear and localize each walk the same
 * 36 controls in one fixed order, casting Row to the PRIVONEX model type. They are joined by
 * FieldControls, which maps each model field name to its control, while GetFieldControl does the
 * same lookup through a fixed switch.
 */
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    public partial class PRIVONEXRowControl_RO : PieceRowControlBase, IRowControl
    {
        /// <summary>
        /// Parameterless path, used when no manager exists. It chains to the manager constructor
        /// with null, and that constructor skips localization, so captions and tooltips keep their
        /// designer values until Localize is called later.
        /// </summary>
        public PRIVONEXRowControl_RO()
            : this(null)
        {
        }

        /// <summary>
        /// Дополнительный префикс для ключей в файле настроек.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        /// <summary>
        /// Designer container that Dispose releases when disposing is true and the field is
        /// non-null. It starts null, and nothing shown in this class adds to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// base(manager) runs before anything here. The mode and structure names are set next, and
        /// InitializeComponent then hands this.GUIObjectManager to every field control it creates.
        /// </summary>
        public PRIVONEXRowControl_RO(IGUIObjectManager manager)
            : base(manager)
        {
            // Init passes the same literals "PRIVONEX" and "RO" to LayoutHelper.
            // ControlCollectionSetValues copies DocumentTypeMode and DocumentStructName into every
            // field control. Changing either value here means changing those literals too.
            documentTypeMode_ = "RO";
            // The structure name matches the model type used in every Row cast below,
            // BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX.
            documentStructName_ = "PRIVONEX";

            // Lays out 36 controls of 450 by 50 in four columns. The column x is 20 + 470 * k and
            // the row y is 20 + 50 * i. For example, ExcelRowDate is the ninth control in the
            // second column, so it sits at 490, 420. Content reaches x 1880 and y 520, and the
            // panel fills the 734 by 320 card with AutoScroll, so the card scrolls both ways.
            InitializeComponent();

            // Localization needs a live manager, so both the designer and the parameterless
            // constructor leave it out.
            if (!DesignMode && manager != null)
            {
                // Localizes once at construction to Application.CurrentCulture, the current
                // thread's culture. doLocalize does the per-field work.
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// Builds layoutHelper_ for an EditCard layout of PRIVONEX in RO mode, then hands over to
        /// base.Init. When rowToEdit is null, parentRowCollection, its Document, that document's
        /// Manager and its SessionInfo must all be non-null, or this throws NullReferenceException.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // With no row yet, the language and the layout path come from the document that owns
            // the parent collection.
            if (rowToEdit == null)
            {
                // The branch decides only the last two arguments. LayoutTypeEnum.RowControl,
                // "PRIVONEX" and "RO" are the same on both. Here the language is that of the
                // owning document, so a card for a row that does not exist yet lays out in its
                // document's language.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "PRIVONEX", "RO",
                     parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                // With an existing row, its own Language and Manager decide the layout.
                // parentRowCollection is not read on this branch.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "PRIVONEX", "RO",
                    rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            // layoutHelper_ is assigned on both branches before this call. So propertiesFileName
            // and propertiesFullFileName already have a helper to read whenever they are asked for
            // from here on.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);

        }

        /// <summary>
        /// Метод устанавливает префикс для ключей в файле настроек
        /// </summary>
        /// <param name="prefix"></param>
        public void setPropertiesPrefix(string prefix)
        {
            // The value is stored as given, null included. The field starts as string.Empty.
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Возвращает имя файла, в котором сохранены настройки контрола.
        /// </summary>
        protected override string propertiesFileName
        {
            // The name is rebuilt from layoutHelper_ on every read, so a helper replaced by a
            // later Init call is picked up on the next read.
            get
            {
                // Reads layoutHelper_ without a null check, so this is valid only once Init has
                // assigned it.
                return layoutHelper_.GetSettingsFileName();
            }
        }

        /// <summary>
        /// There is no setter, so the value changes only when Init replaces layoutHelper_.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                // Full path of the layout file, as opposed to the settings file name above. It has
                // the same precondition: Init must have run first.
                return layoutHelper_.FileName;
            }
        }

        /// <summary>
        /// Precondition: Row must be a BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX. Otherwise the
        /// as-cast yields null and the first FIELD_ access throws NullReferenceException before any
        /// control is filled.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
                // Every field gets three assignments in this order: value, DocumentTypeMode,
                // DocumentStructName. A new field must be added here and in GetFieldControl,
                // ControlCollectionChangeValues, ControlCollectionInit, ControlCollectionValidate
                // and doLocalize alike.
                fieldControlName.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_Name;
                // FIELD_Name is the model field object itself. ControlCollectionInit reads
                // AllowDBNull, Caption and Name from the same member, so FieldValue receives that
                // object and not a bare string.
                fieldControlName.DocumentTypeMode = DocumentTypeMode;
                // All 36 controls get these same two property values in this method, so one pass
                // never leaves fields in mixed modes.
                fieldControlName.DocumentStructName = DocumentStructName;
                // Note is the only FieldControlMemo on the card. Apart from the FIELD_ member and
                // the target control, its three lines are the same as Name's.
                fieldControlNote.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_Note;
                fieldControlNote.DocumentTypeMode = DocumentTypeMode;
                fieldControlNote.DocumentStructName = DocumentStructName;
                // ObjectTypeName is the second of three FieldControlString fields. It comes after
                // Name and before ControlCode.
                fieldControlObjectTypeName.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ObjectTypeName;
                fieldControlObjectTypeName.DocumentTypeMode = DocumentTypeMode;
                fieldControlObjectTypeName.DocumentStructName = DocumentStructName;
                // IsActive is the first of eight FieldControlEnum fields. The others are
                // TheIntervalStyle, DayOfWeek, AutoCreate, IsYearSummary, IsAllowSubReports,
                // IsForceSubReports and IsCalculated.
                fieldControlIsActive.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsActive;
                fieldControlIsActive.DocumentTypeMode = DocumentTypeMode;
                fieldControlIsActive.DocumentStructName = DocumentStructName;
                // STDAccOwner is shown through a FieldControlRow, so its value is a row reference
                // and not plain text.
                fieldControlSTDAccOwner.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_STDAccOwner;
                // A row-reference control gets the same mode and structure name as a plain field.
                // Nothing on this path tells the two kinds apart.
                fieldControlSTDAccOwner.DocumentTypeMode = DocumentTypeMode;
                fieldControlSTDAccOwner.DocumentStructName = DocumentStructName;
                // TheIntervalStyle is the sixth field, placed at 20, 270, because y = 20 + 50 * 5
                // in the first column.
                fieldControlTheIntervalStyle.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_TheIntervalStyle;
                fieldControlTheIntervalStyle.DocumentTypeMode = DocumentTypeMode;
                fieldControlTheIntervalStyle.DocumentStructName = DocumentStructName;
                // ExcelPage opens a page, column and row trio of FieldControlInt fields. The
                // pattern repeats for the Year, Qarter, Date and Month groups, giving 15 integer
                // controls in all.
                fieldControlExcelPage.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPage;
                fieldControlExcelPage.DocumentTypeMode = DocumentTypeMode;
                fieldControlExcelPage.DocumentStructName = DocumentStructName;
                // ExcelCol sits at 20, 370, which is row index 7 of the first column.
                fieldControlExcelCol.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelCol;
                fieldControlExcelCol.DocumentTypeMode = DocumentTypeMode;
                fieldControlExcelCol.DocumentStructName = DocumentStructName;
                // ExcelRow at 20, 420 closes the first page, column and row trio.
                fieldControlExcelRow.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRow;
                fieldControlExcelRow.DocumentTypeMode = DocumentTypeMode;
                fieldControlExcelRow.DocumentStructName = DocumentStructName;
                // ExcelFile is the only FieldControlFile. It takes the tenth and last slot of the
                // first column, at y 470 = 20 + 50 * 9.
                fieldControlExcelFile.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelFile;
                fieldControlExcelFile.DocumentTypeMode = DocumentTypeMode;
                fieldControlExcelFile.DocumentStructName = DocumentStructName;
                // ExcelPageYear starts the second column at x 490 = 20 + 470 * 1, y 20.
                fieldControlExcelPageYear.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageYear;
                fieldControlExcelPageYear.DocumentTypeMode = DocumentTypeMode;
                fieldControlExcelPageYear.DocumentStructName = DocumentStructName;
                // ExcelColYear is at 490, 70, directly under the Year page control.
                fieldControlExcelColYear.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColYear;
                fieldControlExcelColYear.DocumentTypeMode = DocumentTypeMode;
                fieldControlExcelColYear.DocumentStructName = DocumentStructName;
                // ExcelRowYear at 490, 120 closes the Year trio, the 13th field in the shared
                // order.
                fieldControlExcelRowYear.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowYear;
                fieldControlExcelRowYear.DocumentTypeMode = DocumentTypeMode;
                fieldControlExcelRowYear.DocumentStructName = DocumentStructName;
                // The model member and the control both use the Qarter spelling. A rename must
                // change FIELD_ExcelPageQarter, the control field, the switch key in
                // GetFieldControl and the resource keys together.
                fieldControlExcelPageQarter.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageQarter;
                fieldControlExcelPageQarter.DocumentTypeMode = DocumentTypeMode;
                fieldControlExcelPageQarter.DocumentStructName = DocumentStructName;
                // ExcelColQarter is at 490, 220, the fifth slot of the second column.
                fieldControlExcelColQarter.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColQarter;
                fieldControlExcelColQarter.DocumentTypeMode = DocumentTypeMode;
                fieldControlExcelColQarter.DocumentStructName = DocumentStructName;
                // ExcelRowQuarter spells Quarter in full, in both the FIELD_ member and the
                // control name, unlike the two Qarter lines above it.
                fieldControlExcelRowQuarter.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowQuarter;
                fieldControlExcelRowQuarter.DocumentTypeMode = DocumentTypeMode;
                fieldControlExcelRowQuarter.DocumentStructName = DocumentStructName;
                // ExcelPageDate opens the Date trio at 490, 320.
                fieldControlExcelPageDate.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageDate;
                fieldControlExcelPageDate.DocumentTypeMode = DocumentTypeMode;
                fieldControlExcelPageDate.DocumentStructName = DocumentStructName;
                // ExcelColDate is at 490, 370, the 18th field in the shared order.
                fieldControlExcelColDate.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColDate;
                fieldControlExcelColDate.DocumentTypeMode = DocumentTypeMode;
                fieldControlExcelColDate.DocumentStructName = DocumentStructName;
                // ExcelRowDate is the third of the Date trio and the 19th field.
                fieldControlExcelRowDate.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowDate;
                fieldControlExcelRowDate.DocumentTypeMode = DocumentTypeMode;
                fieldControlExcelRowDate.DocumentStructName = DocumentStructName;
                // DayOfWeek is an enum control at 490, 470, the last slot of the second column.
                fieldControlDayOfWeek.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_DayOfWeek;
                fieldControlDayOfWeek.DocumentTypeMode = DocumentTypeMode;
                fieldControlDayOfWeek.DocumentStructName = DocumentStructName;
                // AutoCreate starts the third column at x 960 = 20 + 470 * 2.
                fieldControlAutoCreate.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_AutoCreate;
                fieldControlAutoCreate.DocumentTypeMode = DocumentTypeMode;
                fieldControlAutoCreate.DocumentStructName = DocumentStructName;
                // The read-only flag that ControlCollectionInit sets on LastParsed does not stop
                // FieldValue from being written here. The value comes from the row like any other.
                fieldControlLastParsed.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_LastParsed;
                fieldControlLastParsed.DocumentTypeMode = DocumentTypeMode;
                fieldControlLastParsed.DocumentStructName = DocumentStructName;
                // DateProceedFrom is the second of four FieldControlDateTime fields. It sits at
                // 960, 120.
                fieldControlDateProceedFrom.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_DateProceedFrom;
                fieldControlDateProceedFrom.DocumentTypeMode = DocumentTypeMode;
                fieldControlDateProceedFrom.DocumentStructName = DocumentStructName;
                // ControlCode is the third and last FieldControlString, at 960, 170.
                fieldControlControlCode.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ControlCode;
                fieldControlControlCode.DocumentTypeMode = DocumentTypeMode;
                fieldControlControlCode.DocumentStructName = DocumentStructName;
                // ReportTypeRef is the second row reference on the card, also shown through a
                // FieldControlRow.
                fieldControlReportTypeRef.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ReportTypeRef;
                // Both row-reference controls, STDAccOwner and ReportTypeRef, get the mode and
                // structure name in the same order as every other field.
                fieldControlReportTypeRef.DocumentTypeMode = DocumentTypeMode;
                fieldControlReportTypeRef.DocumentStructName = DocumentStructName;
                // IsYearSummary is an enum control at 960, 270, the 26th field.
                fieldControlIsYearSummary.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsYearSummary;
                fieldControlIsYearSummary.DocumentTypeMode = DocumentTypeMode;
                fieldControlIsYearSummary.DocumentStructName = DocumentStructName;
                // The Month trio sits in the third column from y 320, although it comes after the
                // Quarter and Date trios of the second column. Declaration order, not grouping,
                // decides the slot.
                fieldControlExcelPageMonth.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageMonth;
                fieldControlExcelPageMonth.DocumentTypeMode = DocumentTypeMode;
                fieldControlExcelPageMonth.DocumentStructName = DocumentStructName;
                // ExcelColMonth is at 960, 370.
                fieldControlExcelColMonth.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColMonth;
                fieldControlExcelColMonth.DocumentTypeMode = DocumentTypeMode;
                fieldControlExcelColMonth.DocumentStructName = DocumentStructName;
                // ExcelRowMonth at 960, 420 closes the last of the five Excel trios.
                fieldControlExcelRowMonth.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowMonth;
                fieldControlExcelRowMonth.DocumentTypeMode = DocumentTypeMode;
                fieldControlExcelRowMonth.DocumentStructName = DocumentStructName;
                // IsAllowSubReports takes 960, 470, the tenth and last slot of the third column.
                fieldControlIsAllowSubReports.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsAllowSubReports;
                fieldControlIsAllowSubReports.DocumentTypeMode = DocumentTypeMode;
                fieldControlIsAllowSubReports.DocumentStructName = DocumentStructName;
                // IsForceSubReports starts the fourth column at x 1430 = 20 + 470 * 3.
                fieldControlIsForceSubReports.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsForceSubReports;
                fieldControlIsForceSubReports.DocumentTypeMode = DocumentTypeMode;
                fieldControlIsForceSubReports.DocumentStructName = DocumentStructName;
                // IsCalculated is the eighth and last FieldControlEnum in the order.
                fieldControlIsCalculated.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsCalculated;
                fieldControlIsCalculated.DocumentTypeMode = DocumentTypeMode;
                fieldControlIsCalculated.DocumentStructName = DocumentStructName;
                // ActiveFrom and ActiveTo are a pair of FieldControlDateTime controls, stacked at
                // 1430, 120 and 1430, 170.
                fieldControlActiveFrom.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ActiveFrom;
                fieldControlActiveFrom.DocumentTypeMode = DocumentTypeMode;
                fieldControlActiveFrom.DocumentStructName = DocumentStructName;
                // ActiveTo is the fourth and last date-time field.
                fieldControlActiveTo.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ActiveTo;
                fieldControlActiveTo.DocumentTypeMode = DocumentTypeMode;
                fieldControlActiveTo.DocumentStructName = DocumentStructName;
                // The previous and next template links use FieldControlDocument, the only
                // document-type controls on the card.
                fieldControlPreviouseStatReport.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_PreviouseStatReport;
                // The document-link controls get the same two properties as the row-reference and
                // plain fields.
                fieldControlPreviouseStatReport.DocumentTypeMode = DocumentTypeMode;
                fieldControlPreviouseStatReport.DocumentStructName = DocumentStructName;
                // NextStatReport is last, at 1430, 270. That is the sixth slot of the fourth
                // column, which holds 6 controls while each other column holds 10.
                fieldControlNextStatReport.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_NextStatReport;
                fieldControlNextStatReport.DocumentTypeMode = DocumentTypeMode;
                // After this line, each of the 36 controls has had all three assignments.
                fieldControlNextStatReport.DocumentStructName = DocumentStructName;

            // The base class runs last, once all 36 controls hold the row's current values.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Maps a model field name to its control. The string switch compares ordinally and
        /// case-sensitively, so "name" does not find "Name". Unknown names return null, and callers
        /// must check for it.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // The caller gets this null for any name outside the 36 cases below. That includes a
            // null fieldName, because a switch on a null string matches none of these string
            // labels.
            IFieldControl result = null;
            // The lookup uses only this switch. FieldControls holds the same mapping, but it is
            // filled in ControlCollectionInit, so this method can answer before that method runs.
            switch (fieldName)
            {
                // Keys are the model field names without the FIELD_ prefix. They are not the
                // control names.
                case "Name":
                    // Returns the FieldControlString created in InitializeComponent.
                    // ControlCollectionInit registers the same instance in FieldControls.
                    result = fieldControlName;
                    break;
                // Returns the card's only memo control.
                case "Note":
                    result = fieldControlNote;
                    break;
                // ObjectTypeName maps to the second string control.
                case "ObjectTypeName":
                    result = fieldControlObjectTypeName;
                    break;
                // IsActive maps to a FieldControlEnum, returned through the IFieldControl
                // interface like every other kind.
                case "IsActive":
                    result = fieldControlIsActive;
                    break;
                // Returns a FieldControlRow. The caller still sees only IFieldControl and must
                // cast to reach anything specific to row references.
                case "STDAccOwner":
                    result = fieldControlSTDAccOwner;
                    break;
                // TheIntervalStyle maps to an enum control.
                case "TheIntervalStyle":
                    result = fieldControlTheIntervalStyle;
                    break;
                // The three keys starting here return FieldControlInt controls for the first Excel
                // trio.
                case "ExcelPage":
                    result = fieldControlExcelPage;
                    break;
                case "ExcelCol":
                    result = fieldControlExcelCol;
                    break;
                case "ExcelRow":
                    result = fieldControlExcelRow;
                    break;
                // ExcelFile is the only key that returns a FieldControlFile.
                case "ExcelFile":
                    result = fieldControlExcelFile;
                    break;
                // The Year trio keys each carry the Year suffix after Page, Col or Row.
                case "ExcelPageYear":
                    result = fieldControlExcelPageYear;
                    break;
                case "ExcelColYear":
                    result = fieldControlExcelColYear;
                    break;
                case "ExcelRowYear":
                    result = fieldControlExcelRowYear;
                    break;
                // "ExcelPageQarter" and "ExcelColQarter" have no u, while "ExcelRowQuarter" has
                // one. Callers must use these exact spellings.
                case "ExcelPageQarter":
                    // The control returned for the Qarter key is the one that
                    // ControlCollectionSetValues fills from FIELD_ExcelPageQarter.
                    result = fieldControlExcelPageQarter;
                    break;
                // Column key of the same group, also spelled without the u.
                case "ExcelColQarter":
                    result = fieldControlExcelColQarter;
                    break;
                // Spelled with the u, unlike the page and column keys of the same group.
                case "ExcelRowQuarter":
                    // Returns the control that the resources key under
                    // fieldControlExcelRowQuarter.
                    result = fieldControlExcelRowQuarter;
                    break;
                // The Date trio keys follow the same Page, Col, Row order as the other groups.
                case "ExcelPageDate":
                    result = fieldControlExcelPageDate;
                    break;
                case "ExcelColDate":
                    result = fieldControlExcelColDate;
                    break;
                case "ExcelRowDate":
                    result = fieldControlExcelRowDate;
                    break;
                // DayOfWeek maps to an enum control, not to a date-time one.
                case "DayOfWeek":
                    result = fieldControlDayOfWeek;
                    break;
                case "AutoCreate":
                    result = fieldControlAutoCreate;
                    break;
                // Returns the date-time control that ControlCollectionInit makes read-only.
                // Nothing here marks it as different from the rest.
                case "LastParsed":
                    result = fieldControlLastParsed;
                    break;
                // DateProceedFrom maps to the second date-time control.
                case "DateProceedFrom":
                    result = fieldControlDateProceedFrom;
                    break;
                case "ControlCode":
                    result = fieldControlControlCode;
                    break;
                // Returns the second FieldControlRow on the card.
                case "ReportTypeRef":
                    result = fieldControlReportTypeRef;
                    break;
                case "IsYearSummary":
                    result = fieldControlIsYearSummary;
                    break;
                // The Month trio keys come after IsYearSummary, matching the declaration order.
                case "ExcelPageMonth":
                    result = fieldControlExcelPageMonth;
                    break;
                case "ExcelColMonth":
                    result = fieldControlExcelColMonth;
                    break;
                case "ExcelRowMonth":
                    result = fieldControlExcelRowMonth;
                    break;
                // Both sub-report flags map to enum controls.
                case "IsAllowSubReports":
                    result = fieldControlIsAllowSubReports;
                    break;
                case "IsForceSubReports":
                    result = fieldControlIsForceSubReports;
                    break;
                // IsCalculated is the last enum key in the switch.
                case "IsCalculated":
                    result = fieldControlIsCalculated;
                    break;
                // ActiveFrom and ActiveTo return the last two date-time controls.
                case "ActiveFrom":
                    result = fieldControlActiveFrom;
                    break;
                case "ActiveTo":
                    result = fieldControlActiveTo;
                    break;
                // The key keeps the spelling "PreviouseStatReport" with the extra e. A lookup
                // spelled "PreviousStatReport" returns null.
                case "PreviouseStatReport":
                    result = fieldControlPreviouseStatReport;
                    break;
                // Last case. A FieldControlDocument is returned here and for the key above, and
                // for no other key.
                case "NextStatReport":
                    result = fieldControlNextStatReport;
                    break;
            }

            // Stays null when no case matched.
            return result;
        }

        /// <summary>
        /// Pushes each model field back into its control through ChangeField together with the row.
        /// The as-cast precondition of ControlCollectionSetValues applies here too.
        /// DocumentTypeMode and DocumentStructName are not reassigned on this path.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            	// The order follows the field declarations, and the same order is used in every
            	// per-field list in this class.
            	fieldControlName.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_Name, Row);
	        	// ChangeField also receives the whole Row, so each control gets the row it belongs
	        	// to along with its own model field. That differs from ControlCollectionSetValues,
	        	// which only sets FieldValue.
	        	fieldControlNote.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_Note, Row);
	        	// Third call. The cast is evaluated again on every line, and each evaluation gives
	        	// the same reference for the same Row.
	        	fieldControlObjectTypeName.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ObjectTypeName, Row);
	        	fieldControlIsActive.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsActive, Row);
	        	// The row-reference control is updated by the same call shape as the text fields.
	        	fieldControlSTDAccOwner.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_STDAccOwner, Row);
	        	fieldControlTheIntervalStyle.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_TheIntervalStyle, Row);
	        	fieldControlExcelPage.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPage, Row);
	        	fieldControlExcelCol.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelCol, Row);
	        	fieldControlExcelRow.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRow, Row);
	        	// ExcelFile, the tenth call, updates the card's only file control.
	        	fieldControlExcelFile.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelFile, Row);
	        	fieldControlExcelPageYear.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageYear, Row);
	        	fieldControlExcelColYear.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColYear, Row);
	        	fieldControlExcelRowYear.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowYear, Row);
	        	// The Qarter spelling of both the FIELD_ member and the control must match the
	        	// declarations for this line to compile.
	        	fieldControlExcelPageQarter.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageQarter, Row);
	        	fieldControlExcelColQarter.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColQarter, Row);
	        	// The 16th call, and the only one in its group with the full Quarter spelling.
	        	fieldControlExcelRowQuarter.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowQuarter, Row);
	        	fieldControlExcelPageDate.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageDate, Row);
	        	fieldControlExcelColDate.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColDate, Row);
	        	fieldControlExcelRowDate.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowDate, Row);
	        	// DayOfWeek is the 20th call and the last one for the second layout column.
	        	fieldControlDayOfWeek.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_DayOfWeek, Row);
	        	fieldControlAutoCreate.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_AutoCreate, Row);
	        	// The read-only flag set in ControlCollectionInit does not skip this call.
	        	// LastParsed is refreshed from the row like the rest.
	        	fieldControlLastParsed.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_LastParsed, Row);
	        	fieldControlDateProceedFrom.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_DateProceedFrom, Row);
	        	fieldControlControlCode.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ControlCode, Row);
	        	// The 25th call updates the second row-reference control.
	        	fieldControlReportTypeRef.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ReportTypeRef, Row);
	        	fieldControlIsYearSummary.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsYearSummary, Row);
	        	fieldControlExcelPageMonth.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageMonth, Row);
	        	fieldControlExcelColMonth.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColMonth, Row);
	        	// The 29th call. Month is the last Excel trio in this list.
	        	fieldControlExcelRowMonth.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowMonth, Row);
	        	fieldControlIsAllowSubReports.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsAllowSubReports, Row);
	        	fieldControlIsForceSubReports.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsForceSubReports, Row);
	        	fieldControlIsCalculated.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsCalculated, Row);
	        	// ActiveFrom and ActiveTo are updated one after the other, the 33rd and 34th
	        	// calls.
	        	fieldControlActiveFrom.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ActiveFrom, Row);
	        	fieldControlActiveTo.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ActiveTo, Row);
	        	// The two document-link controls are updated last. There are 35 calls before the
	        	// final one below.
	        	fieldControlPreviouseStatReport.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_PreviouseStatReport, Row);
	        	// The 36th and final ChangeField call.
	        	fieldControlNextStatReport.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_NextStatReport, Row);
            // Called after all 36 controls have been updated.
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Создание колекции контролов
        /// </summary>
        protected override void ControlCollectionInit()
        {

            // One resource manager serves the whole pass. Tooltip keys are the control name plus
            // ".FieldCaptionToolTip" or ".FieldEditToolTip", for example
            // "fieldControlNote.FieldEditToolTip".
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEXRowControl_RO));

	        // Each field block overwrites both tooltip strings before it uses them. GetString
	        // returns null for a missing key, so a field without entries gets null tooltips and
	        // never the previous field's text.
	        string FieldCaptionToolTip = string.Empty;
	        // Passed by value into ControlInit, so overwriting this variable in the next block
	        // cannot change the text a control has already received.
	        string FieldEditToolTip = string.Empty;
	        string DocFormDataName = string.Empty;
	        
	        
	        // Each field block runs five steps in a fixed order: read tooltips, set ParentControl,
	        // ControlInit, attach handlers, then register in FieldControls and optionally with the
	        // document control. A new field should copy the whole block.
	        FieldCaptionToolTip = resources.GetString("fieldControlName.FieldCaptionToolTip");
	        // The edit-tooltip key differs from the caption key only in its suffix.
	        // ResourceManager.GetString with no culture argument looks up the current UI culture,
	        // which can differ from the Application.CurrentCulture used by the constructor's
	        // Localize call.
	        FieldEditToolTip = resources.GetString("fieldControlName.FieldEditToolTip");
	        // ParentControl is set before ControlInit for every field, and the blocks keep that
	        // order.
	        fieldControlName.ParentControl = this;
					    // AllowDBNull and Caption are taken from the model field and passed here.
					    // The designer's AllowNull and FieldCaption values are set separately in
					    // InitializeComponent.
					    fieldControlName.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_Name, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_Name.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_Name.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    // The same two handlers are attached to all 36 fields.
			    fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    // Errors reported by a field go to the shared fieldControl_OnSetError handler.
			    fieldControlName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// The key is the model field's Name, so FieldControls is keyed by model field name and
         	// not by the control's Name such as "fieldControlName".
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_Name.Name, fieldControlName);
			    // Without a document control the card still works. Only the document-level
			    // subscription for the field is skipped.
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlName, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_Name);
	        // Same five-step pattern as the Name block. Only the control and the FIELD_ member
	        // change from block to block.
	        FieldCaptionToolTip = resources.GetString("fieldControlNote.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlNote.FieldEditToolTip");
	        // ParentControl ties the memo control back to this card before ControlInit gives it
	        // the row.
	        fieldControlNote.ParentControl = this;
					    // AllowDBNull and Caption are read from FIELD_Note on every call, so the
					    // values come from the current model field each time this method runs.
					    fieldControlNote.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_Note, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_Note.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_Note.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlNote.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlNote.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// The key is FIELD_Note.Name. IDictionary.Add throws ArgumentException when the key is
         	// already present, for example if this method runs again without
         	// doControlCollectionClear in between.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_Note.Name, fieldControlNote);
			    // When present, the document control gets the row, the control and the model
			    // field, the same three arguments for each field.
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlNote, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_Note);
	        FieldCaptionToolTip = resources.GetString("fieldControlObjectTypeName.FieldCaptionToolTip");
	        // Keys for this block are fieldControlObjectTypeName with the two suffixes. If either
	        // key is missing, that tooltip is null.
	        FieldEditToolTip = resources.GetString("fieldControlObjectTypeName.FieldEditToolTip");
	        fieldControlObjectTypeName.ParentControl = this;
					    // The fourth argument is the literal true in all 36 ControlInit calls.
					    // From block to block, only the control, the field, its AllowDBNull and
					    // its Caption change.
					    fieldControlObjectTypeName.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ObjectTypeName, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ObjectTypeName.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ObjectTypeName.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlObjectTypeName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlObjectTypeName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Third entry registered. Enumeration order of an IDictionary is not guaranteed, so
         	// doControlCollectionClear need not visit controls in this registration order.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ObjectTypeName.Name, fieldControlObjectTypeName);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlObjectTypeName, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ObjectTypeName);
	        FieldCaptionToolTip = resources.GetString("fieldControlIsActive.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlIsActive.FieldEditToolTip");
	        fieldControlIsActive.ParentControl = this;
					    // ControlInit gets FIELD_IsActive itself. No list of choices is passed
					    // from here to the enum control.
					    fieldControlIsActive.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsActive, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsActive.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsActive.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    // OnDataChanged uses the FieldEventHandler delegate, while OnSetError on the next
			    // line uses the plain System.EventHandler.
			    fieldControlIsActive.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    // All 36 controls raise errors into this one handler, which has only its sender
			    // and EventArgs to tell which field raised it.
			    fieldControlIsActive.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsActive.Name, fieldControlIsActive);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlIsActive, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsActive);
	        // STDAccOwner is initialized like the text fields, even though its control is a
	        // FieldControlRow.
	        FieldCaptionToolTip = resources.GetString("fieldControlSTDAccOwner.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlSTDAccOwner.FieldEditToolTip");
	        fieldControlSTDAccOwner.ParentControl = this;
					    // The row-reference control goes through the same ControlInit signature as
					    // the plain fields. Row-specific setup, if any, stays inside the control.
					    fieldControlSTDAccOwner.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_STDAccOwner, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_STDAccOwner.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_STDAccOwner.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlSTDAccOwner.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlSTDAccOwner.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Fifth entry, keyed by FIELD_STDAccOwner.Name.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_STDAccOwner.Name, fieldControlSTDAccOwner);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlSTDAccOwner, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_STDAccOwner);
	        FieldCaptionToolTip = resources.GetString("fieldControlTheIntervalStyle.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlTheIntervalStyle.FieldEditToolTip");
	        // TheIntervalStyle gets its parent link first, matching the order used in every block.
	        fieldControlTheIntervalStyle.ParentControl = this;
					    fieldControlTheIntervalStyle.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_TheIntervalStyle, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_TheIntervalStyle.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_TheIntervalStyle.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    // Data changes from the interval enum reach the shared ctl_OnDataChanged handler,
			    // like those from every other field.
			    fieldControlTheIntervalStyle.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlTheIntervalStyle.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_TheIntervalStyle.Name, fieldControlTheIntervalStyle);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlTheIntervalStyle, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_TheIntervalStyle);
	        // Resource keys are built from the control name set in InitializeComponent. Renaming
	        // the control without updating the resources makes both lookups return null.
	        FieldCaptionToolTip = resources.GetString("fieldControlExcelPage.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlExcelPage.FieldEditToolTip");
	        fieldControlExcelPage.ParentControl = this;
					    // First of the 15 integer controls to be initialized.
					    fieldControlExcelPage.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPage, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPage.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPage.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlExcelPage.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlExcelPage.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// The seventh registration. Validation and localization visit this control at the same
         	// position.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPage.Name, fieldControlExcelPage);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlExcelPage, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPage);
	        FieldCaptionToolTip = resources.GetString("fieldControlExcelCol.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlExcelCol.FieldEditToolTip");
	        fieldControlExcelCol.ParentControl = this;
					    // The ExcelCol block differs from the ExcelPage block only in the control
					    // and the FIELD_ member.
					    fieldControlExcelCol.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelCol, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelCol.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelCol.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlExcelCol.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlExcelCol.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Keyed by the model field's Name, so the key does not change when the control field
         	// is renamed.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelCol.Name, fieldControlExcelCol);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlExcelCol, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelCol);
	        FieldCaptionToolTip = resources.GetString("fieldControlExcelRow.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlExcelRow.FieldEditToolTip");
	        fieldControlExcelRow.ParentControl = this;
					    // ExcelRow closes the first integer trio.
					    fieldControlExcelRow.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRow, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRow.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRow.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlExcelRow.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlExcelRow.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Ninth entry in FieldControls.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRow.Name, fieldControlExcelRow);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlExcelRow, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRow);
	        FieldCaptionToolTip = resources.GetString("fieldControlExcelFile.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlExcelFile.FieldEditToolTip");
	        fieldControlExcelFile.ParentControl = this;
					    // The file control is the tenth field and takes the same arguments as the
					    // integer ones.
					    fieldControlExcelFile.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelFile, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelFile.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelFile.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlExcelFile.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlExcelFile.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// After this line, FieldControls holds the ten fields of the first layout column.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelFile.Name, fieldControlExcelFile);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlExcelFile, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelFile);
	        // First block for the second layout column, starting at 490, 20.
	        FieldCaptionToolTip = resources.GetString("fieldControlExcelPageYear.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlExcelPageYear.FieldEditToolTip");
	        fieldControlExcelPageYear.ParentControl = this;
					    // The Year trio is initialized with the same literal true and tooltip
					    // variables as the first trio.
					    fieldControlExcelPageYear.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageYear, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageYear.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageYear.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlExcelPageYear.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlExcelPageYear.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Eleventh entry.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageYear.Name, fieldControlExcelPageYear);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlExcelPageYear, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageYear);
	        FieldCaptionToolTip = resources.GetString("fieldControlExcelColYear.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlExcelColYear.FieldEditToolTip");
	        fieldControlExcelColYear.ParentControl = this;
					    // ExcelColYear goes through the same five steps as its neighbours.
					    fieldControlExcelColYear.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColYear, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColYear.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColYear.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlExcelColYear.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlExcelColYear.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColYear.Name, fieldControlExcelColYear);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlExcelColYear, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColYear);
	        // Keys for the Year row control end the Year trio's resource lookups.
	        FieldCaptionToolTip = resources.GetString("fieldControlExcelRowYear.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlExcelRowYear.FieldEditToolTip");
	        fieldControlExcelRowYear.ParentControl = this;
					    fieldControlExcelRowYear.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowYear, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowYear.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowYear.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlExcelRowYear.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlExcelRowYear.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Thirteenth entry.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowYear.Name, fieldControlExcelRowYear);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlExcelRowYear, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowYear);
	        // The resource keys use the control names, so the Qarter spelling must exist in the
	        // resources as well.
	        FieldCaptionToolTip = resources.GetString("fieldControlExcelPageQarter.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlExcelPageQarter.FieldEditToolTip");
	        fieldControlExcelPageQarter.ParentControl = this;
					    // The FIELD_ member and the control share the Qarter spelling, so they
					    // stay consistent with each other even though the row member below does
					    // not.
					    fieldControlExcelPageQarter.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageQarter, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageQarter.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageQarter.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlExcelPageQarter.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlExcelPageQarter.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Fourteenth entry. The key comes from FIELD_ExcelPageQarter.Name, whatever spelling
         	// that property returns.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageQarter.Name, fieldControlExcelPageQarter);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlExcelPageQarter, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageQarter);
	        FieldCaptionToolTip = resources.GetString("fieldControlExcelColQarter.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlExcelColQarter.FieldEditToolTip");
	        fieldControlExcelColQarter.ParentControl = this;
					    // The column control of the Qarter pair.
					    fieldControlExcelColQarter.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColQarter, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColQarter.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColQarter.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlExcelColQarter.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlExcelColQarter.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Fifteenth entry.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColQarter.Name, fieldControlExcelColQarter);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlExcelColQarter, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColQarter);
	        // This resource key uses the Quarter spelling, unlike the page and column keys of the
	        // group.
	        FieldCaptionToolTip = resources.GetString("fieldControlExcelRowQuarter.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlExcelRowQuarter.FieldEditToolTip");
	        fieldControlExcelRowQuarter.ParentControl = this;
					    // The FIELD_ member here is FIELD_ExcelRowQuarter, with the u, matching
					    // the resource key above it.
					    fieldControlExcelRowQuarter.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowQuarter, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowQuarter.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowQuarter.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlExcelRowQuarter.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlExcelRowQuarter.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Sixteenth entry, which closes the Quarter trio.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowQuarter.Name, fieldControlExcelRowQuarter);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlExcelRowQuarter, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowQuarter);
	        FieldCaptionToolTip = resources.GetString("fieldControlExcelPageDate.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlExcelPageDate.FieldEditToolTip");
	        fieldControlExcelPageDate.ParentControl = this;
					    // First control of the Date trio.
					    fieldControlExcelPageDate.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageDate, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageDate.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageDate.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlExcelPageDate.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlExcelPageDate.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Seventeenth entry.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageDate.Name, fieldControlExcelPageDate);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlExcelPageDate, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageDate);
	        FieldCaptionToolTip = resources.GetString("fieldControlExcelColDate.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlExcelColDate.FieldEditToolTip");
	        fieldControlExcelColDate.ParentControl = this;
					    // The Date column control, at 490, 370 in the layout.
					    fieldControlExcelColDate.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColDate, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColDate.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColDate.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlExcelColDate.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlExcelColDate.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Eighteenth entry.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColDate.Name, fieldControlExcelColDate);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlExcelColDate, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColDate);
	        FieldCaptionToolTip = resources.GetString("fieldControlExcelRowDate.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlExcelRowDate.FieldEditToolTip");
	        fieldControlExcelRowDate.ParentControl = this;
					    // ExcelRowDate closes the Date trio.
					    fieldControlExcelRowDate.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowDate, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowDate.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowDate.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlExcelRowDate.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlExcelRowDate.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Nineteenth entry.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowDate.Name, fieldControlExcelRowDate);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlExcelRowDate, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowDate);
	        FieldCaptionToolTip = resources.GetString("fieldControlDayOfWeek.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlDayOfWeek.FieldEditToolTip");
	        fieldControlDayOfWeek.ParentControl = this;
					    // DayOfWeek is the last field of the second layout column.
					    fieldControlDayOfWeek.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_DayOfWeek, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_DayOfWeek.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_DayOfWeek.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlDayOfWeek.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlDayOfWeek.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Twentieth entry.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_DayOfWeek.Name, fieldControlDayOfWeek);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlDayOfWeek, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_DayOfWeek);
	        // First block for the third layout column.
	        FieldCaptionToolTip = resources.GetString("fieldControlAutoCreate.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlAutoCreate.FieldEditToolTip");
	        fieldControlAutoCreate.ParentControl = this;
					    // AutoCreate is an enum control, initialized like IsActive.
					    fieldControlAutoCreate.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_AutoCreate, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_AutoCreate.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_AutoCreate.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlAutoCreate.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlAutoCreate.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Twenty-first entry.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_AutoCreate.Name, fieldControlAutoCreate);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlAutoCreate, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_AutoCreate);
	        FieldCaptionToolTip = resources.GetString("fieldControlLastParsed.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlLastParsed.FieldEditToolTip");
	        fieldControlLastParsed.ParentControl = this;
					    // ControlInit runs before the read-only flag is set below. Anything
					    // ControlInit does still sees the designer's IsFieldReadOnly value of
					    // false.
					    fieldControlLastParsed.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_LastParsed, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_LastParsed.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_LastParsed.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlLastParsed.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlLastParsed.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Twenty-second entry. LastParsed is registered and subscribed like any other field
         	// before it becomes read-only.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_LastParsed.Name, fieldControlLastParsed);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlLastParsed, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_LastParsed);
					// LastParsed is the only field forced read-only in this method, and it is done
					// after the field is initialized and subscribed. The designer leaves
					// IsFieldReadOnly false on all 36.
					fieldControlLastParsed.IsFieldReadOnly = true;				
	        // From here the pattern returns to the plain five-step block with no extra settings.
	        FieldCaptionToolTip = resources.GetString("fieldControlDateProceedFrom.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlDateProceedFrom.FieldEditToolTip");
	        fieldControlDateProceedFrom.ParentControl = this;
					    // The second date-time field, after LastParsed.
					    fieldControlDateProceedFrom.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_DateProceedFrom, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_DateProceedFrom.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_DateProceedFrom.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlDateProceedFrom.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlDateProceedFrom.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Twenty-third entry.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_DateProceedFrom.Name, fieldControlDateProceedFrom);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlDateProceedFrom, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_DateProceedFrom);
	        FieldCaptionToolTip = resources.GetString("fieldControlControlCode.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlControlCode.FieldEditToolTip");
	        fieldControlControlCode.ParentControl = this;
					    // ControlCode is the third string control to be initialized.
					    fieldControlControlCode.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ControlCode, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ControlCode.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ControlCode.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlControlCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlControlCode.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Twenty-fourth entry.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ControlCode.Name, fieldControlControlCode);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlControlCode, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ControlCode);
	        FieldCaptionToolTip = resources.GetString("fieldControlReportTypeRef.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlReportTypeRef.FieldEditToolTip");
	        fieldControlReportTypeRef.ParentControl = this;
					    // The second row-reference control is initialized like STDAccOwner.
					    fieldControlReportTypeRef.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ReportTypeRef, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ReportTypeRef.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ReportTypeRef.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlReportTypeRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlReportTypeRef.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Twenty-fifth entry.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ReportTypeRef.Name, fieldControlReportTypeRef);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlReportTypeRef, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ReportTypeRef);
	        FieldCaptionToolTip = resources.GetString("fieldControlIsYearSummary.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlIsYearSummary.FieldEditToolTip");
	        fieldControlIsYearSummary.ParentControl = this;
					    // IsYearSummary is an enum control at 960, 270.
					    fieldControlIsYearSummary.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsYearSummary, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsYearSummary.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsYearSummary.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlIsYearSummary.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlIsYearSummary.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Twenty-sixth entry.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsYearSummary.Name, fieldControlIsYearSummary);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlIsYearSummary, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsYearSummary);
	        FieldCaptionToolTip = resources.GetString("fieldControlExcelPageMonth.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlExcelPageMonth.FieldEditToolTip");
	        fieldControlExcelPageMonth.ParentControl = this;
					    // The Month trio starts here, as the 27th block.
					    fieldControlExcelPageMonth.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageMonth, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageMonth.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageMonth.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlExcelPageMonth.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlExcelPageMonth.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Twenty-seventh entry.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageMonth.Name, fieldControlExcelPageMonth);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlExcelPageMonth, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageMonth);
	        FieldCaptionToolTip = resources.GetString("fieldControlExcelColMonth.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlExcelColMonth.FieldEditToolTip");
	        fieldControlExcelColMonth.ParentControl = this;
					    // ExcelColMonth is initialized like the column controls of the other four
					    // trios.
					    fieldControlExcelColMonth.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColMonth, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColMonth.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColMonth.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlExcelColMonth.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlExcelColMonth.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Twenty-eighth entry.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColMonth.Name, fieldControlExcelColMonth);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlExcelColMonth, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColMonth);
	        FieldCaptionToolTip = resources.GetString("fieldControlExcelRowMonth.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlExcelRowMonth.FieldEditToolTip");
	        fieldControlExcelRowMonth.ParentControl = this;
					    // Last integer control to be initialized. After it, all 15 FieldControlInt
					    // fields are set up.
					    fieldControlExcelRowMonth.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowMonth, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowMonth.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowMonth.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlExcelRowMonth.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlExcelRowMonth.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Twenty-ninth entry.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowMonth.Name, fieldControlExcelRowMonth);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlExcelRowMonth, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowMonth);
	        FieldCaptionToolTip = resources.GetString("fieldControlIsAllowSubReports.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlIsAllowSubReports.FieldEditToolTip");
	        fieldControlIsAllowSubReports.ParentControl = this;
					    // IsAllowSubReports is the last block of the third layout column.
					    fieldControlIsAllowSubReports.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsAllowSubReports, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsAllowSubReports.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsAllowSubReports.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlIsAllowSubReports.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlIsAllowSubReports.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Thirtieth entry.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsAllowSubReports.Name, fieldControlIsAllowSubReports);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlIsAllowSubReports, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsAllowSubReports);
	        // First block for the fourth layout column, at 1430, 20.
	        FieldCaptionToolTip = resources.GetString("fieldControlIsForceSubReports.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlIsForceSubReports.FieldEditToolTip");
	        fieldControlIsForceSubReports.ParentControl = this;
					    // IsForceSubReports is an enum control, initialized like the other flags.
					    fieldControlIsForceSubReports.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsForceSubReports, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsForceSubReports.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsForceSubReports.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlIsForceSubReports.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlIsForceSubReports.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Thirty-first entry.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsForceSubReports.Name, fieldControlIsForceSubReports);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlIsForceSubReports, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsForceSubReports);
	        FieldCaptionToolTip = resources.GetString("fieldControlIsCalculated.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlIsCalculated.FieldEditToolTip");
	        fieldControlIsCalculated.ParentControl = this;
					    // IsCalculated is the last enum control to be initialized.
					    fieldControlIsCalculated.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsCalculated, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsCalculated.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsCalculated.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlIsCalculated.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlIsCalculated.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Thirty-second entry.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsCalculated.Name, fieldControlIsCalculated);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlIsCalculated, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsCalculated);
	        FieldCaptionToolTip = resources.GetString("fieldControlActiveFrom.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlActiveFrom.FieldEditToolTip");
	        fieldControlActiveFrom.ParentControl = this;
					    // ActiveFrom opens the pair of date-time controls in the fourth column.
					    fieldControlActiveFrom.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ActiveFrom, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ActiveFrom.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ActiveFrom.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlActiveFrom.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlActiveFrom.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Thirty-third entry.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ActiveFrom.Name, fieldControlActiveFrom);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlActiveFrom, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ActiveFrom);
	        FieldCaptionToolTip = resources.GetString("fieldControlActiveTo.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlActiveTo.FieldEditToolTip");
	        fieldControlActiveTo.ParentControl = this;
					    // ActiveTo is the last date-time control to be initialized.
					    fieldControlActiveTo.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ActiveTo, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ActiveTo.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ActiveTo.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlActiveTo.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlActiveTo.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Thirty-fourth entry.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ActiveTo.Name, fieldControlActiveTo);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlActiveTo, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ActiveTo);
	        // The two link fields are initialized last, matching their place in the declarations
	        // and in the panel.
	        FieldCaptionToolTip = resources.GetString("fieldControlPreviouseStatReport.FieldCaptionToolTip");
	        FieldEditToolTip = resources.GetString("fieldControlPreviouseStatReport.FieldEditToolTip");
	        fieldControlPreviouseStatReport.ParentControl = this;
					    // The first document-link control takes the same ControlInit arguments as
					    // every other kind.
					    fieldControlPreviouseStatReport.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_PreviouseStatReport, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_PreviouseStatReport.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_PreviouseStatReport.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlPreviouseStatReport.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlPreviouseStatReport.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// Thirty-fifth entry, keyed by FIELD_PreviouseStatReport.Name.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_PreviouseStatReport.Name, fieldControlPreviouseStatReport);
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlPreviouseStatReport, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_PreviouseStatReport);
	        // Last field block. Nothing else is registered after it.
	        FieldCaptionToolTip = resources.GetString("fieldControlNextStatReport.FieldCaptionToolTip");
	        // Keys for the last control, fieldControlNextStatReport, end the resource lookups of
	        // this method.
	        FieldEditToolTip = resources.GetString("fieldControlNextStatReport.FieldEditToolTip");
	        fieldControlNextStatReport.ParentControl = this;
					    // Thirty-sixth ControlInit call.
					    fieldControlNextStatReport.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_NextStatReport, true, Manager, 
					    (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_NextStatReport.AllowDBNull, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_NextStatReport.Caption, 
							toolTip1 , FieldCaptionToolTip, FieldEditToolTip);
			    fieldControlNextStatReport.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			    fieldControlNextStatReport.OnSetError += new System.EventHandler(fieldControl_OnSetError);
         	// With this line, FieldControls holds 36 entries, one per model field used on the
         	// card.
         	FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_NextStatReport.Name, fieldControlNextStatReport);
			    // Last subscription. When documentControl_ is null, all 36 subscriptions are
			    // skipped together, since each one checks the same field.
			    if (documentControl_ != null)
					documentControl_.SubScribe_Field(Row, fieldControlNextStatReport, 
							(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX).FIELD_NextStatReport);
 
            // The base class runs with FieldControls holding all 36 entries.
            base.ControlCollectionInit();

        }

        /// <summary>
        /// Tears down every registered field control. If any step throws, the method returns false,
        /// leaves the remaining controls in place and does not clear FieldControls.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            // Stays true only if every control was detached, removed and disposed.
            bool result = true;

            // A single try around the whole loop, so one failure stops the teardown of all later
            // controls.
            try
            {	
					// Entries are enumerated as DictionaryEntry, so FieldControls is a non-generic
					// dictionary.
					foreach (DictionaryEntry item in FieldControls)
					{
						// Every value must be a FieldControlBase. Anything else throws
						// InvalidCastException here, and the method returns false.
						FieldControlBase fieldControl = (FieldControlBase)item.Value;
			    		// -= with a new delegate still removes the handler attached in
			    		// ControlCollectionInit, because delegates compare equal by target and
			    		// method.
			    		fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                            // The control is taken off the panel before Dispose, so the panel no
                            // longer holds a disposed child.
                            PRIVONEXRowPanelMain.Controls.Remove(fieldControl);
						((Component)fieldControl).Dispose();
                     }
			    // Cleared only after the loop, because removing entries from a dictionary while
			    // enumerating it invalidates the enumerator.
			    FieldControls.Clear();
			}

            catch
            {
                // The exception is swallowed, and the caller sees only false.
                result = false;
            }
            // With an empty FieldControls the loop body never runs, Clear succeeds and true is
            // returned.
            return result;
        }

        /// <summary>
        /// Validates every field in declaration order and returns true only if all of them passed.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            // Starts true, so the first field is always validated.
            bool result = true;

				// && short-circuits. Once a field fails, ValidateFieldValue is not called on the
				// remaining ones. For example, if ExcelPage, the seventh field, fails, the 29
				// fields after it are not checked.
				result = result && fieldControlName.ValidateFieldValue();
				// If Name failed, this call is skipped and result stays false.
				result = result && fieldControlNote.ValidateFieldValue();
				// Because a failure stops the later checks, only the first failing field in this
				// order runs its own ValidateFieldValue. Later invalid fields are not visited in
				// the same pass.
				result = result && fieldControlObjectTypeName.ValidateFieldValue();
				result = result && fieldControlIsActive.ValidateFieldValue();
				// STDAccOwner is the fifth check. A failure here leaves 31 checks unrun.
				result = result && fieldControlSTDAccOwner.ValidateFieldValue();
				result = result && fieldControlTheIntervalStyle.ValidateFieldValue();
				result = result && fieldControlExcelPage.ValidateFieldValue();
				result = result && fieldControlExcelCol.ValidateFieldValue();
				result = result && fieldControlExcelRow.ValidateFieldValue();
				result = result && fieldControlExcelFile.ValidateFieldValue();
				// ExcelPageYear is the 11th check. A failure here leaves 25 checks unrun.
				result = result && fieldControlExcelPageYear.ValidateFieldValue();
				result = result && fieldControlExcelColYear.ValidateFieldValue();
				result = result && fieldControlExcelRowYear.ValidateFieldValue();
				result = result && fieldControlExcelPageQarter.ValidateFieldValue();
				result = result && fieldControlExcelColQarter.ValidateFieldValue();
				// ExcelRowQuarter is the 16th check. A failure here leaves 20 unrun.
				result = result && fieldControlExcelRowQuarter.ValidateFieldValue();
				result = result && fieldControlExcelPageDate.ValidateFieldValue();
				result = result && fieldControlExcelColDate.ValidateFieldValue();
				result = result && fieldControlExcelRowDate.ValidateFieldValue();
				// DayOfWeek is the 20th check. A failure here leaves 16 unrun.
				result = result && fieldControlDayOfWeek.ValidateFieldValue();
				result = result && fieldControlAutoCreate.ValidateFieldValue();
				// LastParsed is validated like any other field, even though ControlCollectionInit
				// makes it read-only.
				result = result && fieldControlLastParsed.ValidateFieldValue();
				result = result && fieldControlDateProceedFrom.ValidateFieldValue();
				result = result && fieldControlControlCode.ValidateFieldValue();
				// ReportTypeRef is the 25th check. A failure here leaves 11 unrun.
				result = result && fieldControlReportTypeRef.ValidateFieldValue();
				result = result && fieldControlIsYearSummary.ValidateFieldValue();
				result = result && fieldControlExcelPageMonth.ValidateFieldValue();
				result = result && fieldControlExcelColMonth.ValidateFieldValue();
				result = result && fieldControlExcelRowMonth.ValidateFieldValue();
				result = result && fieldControlIsAllowSubReports.ValidateFieldValue();
				result = result && fieldControlIsForceSubReports.ValidateFieldValue();
				// IsCalculated is the 32nd check. A failure here leaves 4 unrun.
				result = result && fieldControlIsCalculated.ValidateFieldValue();
				result = result && fieldControlActiveFrom.ValidateFieldValue();
				result = result && fieldControlActiveTo.ValidateFieldValue();
				result = result && fieldControlPreviouseStatReport.ValidateFieldValue();
				// Reached only when all 35 earlier checks returned true, so result after this line
				// equals NextStatReport's own outcome.
				result = result && fieldControlNextStatReport.ValidateFieldValue();

            // Runs whether validation passed or not. It does not change the returned result.
            AfterControlCollectionValidate();

            // False as soon as any one field failed.
            return result;
        }

        /// <summary>
        /// Handler for the panel's Enter event, wired in InitializeComponent.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            // No selection events are raised while the card is open in the designer.
            if (DesignMode)
                return;

            // Entering the panel reports this card as the active control item.
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// The base class reaches the field panel through this property. doControlCollectionClear
        /// removes controls from the same panel.
        /// </summary>
        protected override Panel PanelMain
        {
            // Getter only, so the base class cannot swap the panel.
            get
            {
                // The same panel instance is returned on every read. It is assigned in
                // InitializeComponent, which the constructor always calls.
                return PRIVONEXRowPanelMain;
            }
        }

        /// <summary>
        /// Локализация
        /// </summary>
        /// <param name="localizeParameters"></param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
                // The base class localizes first, in every case. Only the per-field work below
                // depends on LocalizeInterface.
                base.doLocalize(localizeParameters);
                //  Если локализация не отменена, то проводим еѐ
                if (localizeParameters.LocalizeInterface)
                {
                    //  Создание локального объекта ResourceManager
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEXRowControl_RO));
                    // Row is checked because the constructor localizes before Init has supplied a
                    // row. A missing "SummaryTemplate" resource sets SummaryTemplate to null.
                    if (Row != null)
					    Row.SummaryTemplate = resources.GetString("SummaryTemplate" );
                      
                    // Each control is null-checked, so this method never relies on
                    // InitializeComponent having run.
                    if (fieldControlName != null)
                    {
                        // Assigned before Localize, so the control reads its texts from this
                        // class's resources.
                        fieldControlName.InterfaceResourceSet = resources;
                        // The parameters are passed on unchanged, so every field localizes to the
                        // same culture as the card.
                        fieldControlName.Localize(localizeParameters);
                    }
                    // The resources object created above for this call is shared by all 36 fields.
                    // Each call to doLocalize builds a new ComponentResourceManager.
                    if (fieldControlNote != null)
                    {
                        // The resource set is assigned before Localize on every field, so each
                        // control reads from this class's resources for this call.
                        fieldControlNote.InterfaceResourceSet = resources;
                        // This line runs only inside the LocalizeInterface branch, so the
                        // parameters handed on always have LocalizeInterface set to true.
                        fieldControlNote.Localize(localizeParameters);
                    }
                    if (fieldControlObjectTypeName != null)
                    {
                        fieldControlObjectTypeName.InterfaceResourceSet = resources;
                        fieldControlObjectTypeName.Localize(localizeParameters);
                    }
                    if (fieldControlIsActive != null)
                    {
                        fieldControlIsActive.InterfaceResourceSet = resources;
                        fieldControlIsActive.Localize(localizeParameters);
                    }
                    // The row-reference control is localized the same way as the text fields.
                    if (fieldControlSTDAccOwner != null)
                    {
                        fieldControlSTDAccOwner.InterfaceResourceSet = resources;
                        fieldControlSTDAccOwner.Localize(localizeParameters);
                    }
                    if (fieldControlTheIntervalStyle != null)
                    {
                        fieldControlTheIntervalStyle.InterfaceResourceSet = resources;
                        fieldControlTheIntervalStyle.Localize(localizeParameters);
                    }
                    if (fieldControlExcelPage != null)
                    {
                        fieldControlExcelPage.InterfaceResourceSet = resources;
                        fieldControlExcelPage.Localize(localizeParameters);
                    }
                    if (fieldControlExcelCol != null)
                    {
                        fieldControlExcelCol.InterfaceResourceSet = resources;
                        fieldControlExcelCol.Localize(localizeParameters);
                    }
                    if (fieldControlExcelRow != null)
                    {
                        fieldControlExcelRow.InterfaceResourceSet = resources;
                        fieldControlExcelRow.Localize(localizeParameters);
                    }
                    // The file control gets the same resource set and parameters as the rest.
                    if (fieldControlExcelFile != null)
                    {
                        fieldControlExcelFile.InterfaceResourceSet = resources;
                        fieldControlExcelFile.Localize(localizeParameters);
                    }
                    if (fieldControlExcelPageYear != null)
                    {
                        fieldControlExcelPageYear.InterfaceResourceSet = resources;
                        fieldControlExcelPageYear.Localize(localizeParameters);
                    }
                    if (fieldControlExcelColYear != null)
                    {
                        fieldControlExcelColYear.InterfaceResourceSet = resources;
                        fieldControlExcelColYear.Localize(localizeParameters);
                    }
                    if (fieldControlExcelRowYear != null)
                    {
                        fieldControlExcelRowYear.InterfaceResourceSet = resources;
                        fieldControlExcelRowYear.Localize(localizeParameters);
                    }
                    // The Qarter control localizes from the same resources. Its own texts are
                    // looked up under its own control name.
                    if (fieldControlExcelPageQarter != null)
                    {
                        fieldControlExcelPageQarter.InterfaceResourceSet = resources;
                        fieldControlExcelPageQarter.Localize(localizeParameters);
                    }
                    if (fieldControlExcelColQarter != null)
                    {
                        fieldControlExcelColQarter.InterfaceResourceSet = resources;
                        fieldControlExcelColQarter.Localize(localizeParameters);
                    }
                    if (fieldControlExcelRowQuarter != null)
                    {
                        fieldControlExcelRowQuarter.InterfaceResourceSet = resources;
                        fieldControlExcelRowQuarter.Localize(localizeParameters);
                    }
                    if (fieldControlExcelPageDate != null)
                    {
                        fieldControlExcelPageDate.InterfaceResourceSet = resources;
                        fieldControlExcelPageDate.Localize(localizeParameters);
                    }
                    if (fieldControlExcelColDate != null)
                    {
                        fieldControlExcelColDate.InterfaceResourceSet = resources;
                        fieldControlExcelColDate.Localize(localizeParameters);
                    }
                    if (fieldControlExcelRowDate != null)
                    {
                        fieldControlExcelRowDate.InterfaceResourceSet = resources;
                        fieldControlExcelRowDate.Localize(localizeParameters);
                    }
                    // DayOfWeek is the last field of the second layout column to be localized.
                    if (fieldControlDayOfWeek != null)
                    {
                        fieldControlDayOfWeek.InterfaceResourceSet = resources;
                        fieldControlDayOfWeek.Localize(localizeParameters);
                    }
                    // AutoCreate starts the third column's part of the list.
                    if (fieldControlAutoCreate != null)
                    {
                        fieldControlAutoCreate.InterfaceResourceSet = resources;
                        fieldControlAutoCreate.Localize(localizeParameters);
                    }
                    // The read-only LastParsed field is localized the same way as the others.
                    if (fieldControlLastParsed != null)
                    {
                        fieldControlLastParsed.InterfaceResourceSet = resources;
                        fieldControlLastParsed.Localize(localizeParameters);
                    }
                    if (fieldControlDateProceedFrom != null)
                    {
                        fieldControlDateProceedFrom.InterfaceResourceSet = resources;
                        fieldControlDateProceedFrom.Localize(localizeParameters);
                    }
                    if (fieldControlControlCode != null)
                    {
                        fieldControlControlCode.InterfaceResourceSet = resources;
                        fieldControlControlCode.Localize(localizeParameters);
                    }
                    // The second row-reference control, the 25th in this list.
                    if (fieldControlReportTypeRef != null)
                    {
                        fieldControlReportTypeRef.InterfaceResourceSet = resources;
                        fieldControlReportTypeRef.Localize(localizeParameters);
                    }
                    if (fieldControlIsYearSummary != null)
                    {
                        fieldControlIsYearSummary.InterfaceResourceSet = resources;
                        fieldControlIsYearSummary.Localize(localizeParameters);
                    }
                    if (fieldControlExcelPageMonth != null)
                    {
                        fieldControlExcelPageMonth.InterfaceResourceSet = resources;
                        fieldControlExcelPageMonth.Localize(localizeParameters);
                    }
                    if (fieldControlExcelColMonth != null)
                    {
                        fieldControlExcelColMonth.InterfaceResourceSet = resources;
                        fieldControlExcelColMonth.Localize(localizeParameters);
                    }
                    if (fieldControlExcelRowMonth != null)
                    {
                        fieldControlExcelRowMonth.InterfaceResourceSet = resources;
                        fieldControlExcelRowMonth.Localize(localizeParameters);
                    }
                    // IsAllowSubReports closes the third column's fields.
                    if (fieldControlIsAllowSubReports != null)
                    {
                        fieldControlIsAllowSubReports.InterfaceResourceSet = resources;
                        fieldControlIsAllowSubReports.Localize(localizeParameters);
                    }
                    // From here the list covers the six fields of the fourth column.
                    if (fieldControlIsForceSubReports != null)
                    {
                        fieldControlIsForceSubReports.InterfaceResourceSet = resources;
                        fieldControlIsForceSubReports.Localize(localizeParameters);
                    }
                    if (fieldControlIsCalculated != null)
                    {
                        fieldControlIsCalculated.InterfaceResourceSet = resources;
                        fieldControlIsCalculated.Localize(localizeParameters);
                    }
                    if (fieldControlActiveFrom != null)
                    {
                        fieldControlActiveFrom.InterfaceResourceSet = resources;
                        fieldControlActiveFrom.Localize(localizeParameters);
                    }
                    if (fieldControlActiveTo != null)
                    {
                        fieldControlActiveTo.InterfaceResourceSet = resources;
                        fieldControlActiveTo.Localize(localizeParameters);
                    }
                    // The first document-link control, 35th in the list.
                    if (fieldControlPreviouseStatReport != null)
                    {
                        fieldControlPreviouseStatReport.InterfaceResourceSet = resources;
                        fieldControlPreviouseStatReport.Localize(localizeParameters);
                    }
                    // Last field in the localization list, which follows the declaration order.
                    if (fieldControlNextStatReport != null)
                    {
                        // Last resource-set assignment of the pass.
                        fieldControlNextStatReport.InterfaceResourceSet = resources;
                        // After this call, every non-null field control has localized with the
                        // same parameters as the card.
                        fieldControlNextStatReport.Localize(localizeParameters);
                    }
                }
        }


        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing and non-null. Finalizer-time calls
            // leave managed objects alone.
            if (disposing && (components != null))
            {
                // Releases whatever the container holds. The field controls are not added to it;
                // they sit in PRIVONEXRowPanelMain.Controls and are disposed through base.Dispose.
                components.Dispose();
            }
            // Runs on both paths. Control.Dispose also disposes the panel and the field controls
            // it contains.
            base.Dispose(disposing);
        }


        #region Component Designer generated code
        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEXRowControl_RO));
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
             
            //PRIVONEXRowPanelMain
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
            //fieldControlName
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
            //fieldControlNote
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
            //fieldControlObjectTypeName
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
            //fieldControlIsActive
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
            //fieldControlSTDAccOwner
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
            //fieldControlTheIntervalStyle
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
            //fieldControlExcelPage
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
            //fieldControlExcelCol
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
            //fieldControlExcelRow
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
            //fieldControlExcelFile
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
            //fieldControlExcelPageYear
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
            //fieldControlExcelColYear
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
            //fieldControlExcelRowYear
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
            //fieldControlExcelPageQarter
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
            //fieldControlExcelColQarter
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
            //fieldControlExcelRowQuarter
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
            //fieldControlExcelPageDate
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
            //fieldControlExcelColDate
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
            //fieldControlExcelRowDate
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
            //fieldControlDayOfWeek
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
            //fieldControlAutoCreate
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
            //fieldControlLastParsed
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
            //fieldControlDateProceedFrom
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
            //fieldControlControlCode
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
            //fieldControlReportTypeRef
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
            //fieldControlIsYearSummary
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
            //fieldControlExcelPageMonth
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
            //fieldControlExcelColMonth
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
            //fieldControlExcelRowMonth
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
            //fieldControlIsAllowSubReports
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
            //fieldControlIsForceSubReports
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
            //fieldControlIsCalculated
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
            //fieldControlActiveFrom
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
            //fieldControlActiveTo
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
            //fieldControlPreviouseStatReport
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
            //fieldControlNextStatReport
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
            //PRIVONEXRowControl_RO
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "PRIVONEXRowControl_RO";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
	}
}
