/*
 * Edits one RALDEVIK_INFO row through a panel of eighteen field controls that InitializeComponent
 * creates. The constructor builds the controls and, when it gets a manager, localizes them. Init
 * then builds a grid LayoutHelper from the row, or from the parent collection's document when
 * there is no row yet, before handing over to the base class. ControlCollectionInit binds each
 * control to its row field, wires its events, registers it in FieldControls and subscribes it to
 * the document control. ControlCollectionSetValues and ControlCollectionChangeValues move values
 * between the row's FIELD_ members and the controls. ControlCollectionValidate checks the controls
 * in a fixed order and stops at the first failure, and doControlCollectionClear unhooks, removes
 * and disposes them.
 */
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Data;
    using System.Windows.Forms;
    using System.ComponentModel;
    using BELLERIA.Common;
    using BELLERIA.BLL.Common.Utils;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Fields;
    using BELLERIA.GUI.Common;
    using BELLERIA.GUI.GUIEvents;
    using BELLERIA.GUI.Win.Fields;
    using BELLERIA.GUI.Win.Common;
    using BELLERIA.GUI.Win.Objects.RALDEVIK;

    /// <summary>
    /// Edit panel for one RALDEVIK_INFO row. It binds eighteen field controls to the row's FIELD_
    /// members, writes them back, validates them and localizes their texts. The third ControlInit
    /// argument is true for every field except IsSigned and TagComment, which follow this.ReadOnly.
    /// Each field appears in seven places: the designer block, ControlCollectionSetValues,
    /// GetFieldControl, ControlCollectionChangeValues, ControlCollectionInit,
    /// ControlCollectionValidate and doLocalize. Adding, removing or renaming a field means
    /// touching all of them.
    /// </summary>
    public class RALDEVIK_INFORowControl_EDIT : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {

        /// <summary>
        /// Hosts all eighteen field controls and fills this control (Dock Fill). The designer lays
        /// out two columns of nine: x=20 and x=490, starting at y=20 and stepping 50 pixels, each
        /// control 450 by 50. The left column therefore ends at y=470 and the right column at
        /// x=940, both beyond the panel's 734 by 279, so AutoScroll gives scroll bars in both
        /// directions. PanelMain hands this panel to the base class, its Enter event raises item
        /// selection, and doControlCollectionClear takes controls out of it.
        /// </summary>
        private System.Windows.Forms.Panel RALDEVIKRowPanelMain;
        /// <summary>
/// Дата и время создания
/// </summary>
/// <remarks>
/// Устанавливается автоматически
/// </remarks>
/// <returns>Элемент управления - Datetime</returns>
public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;

/// <summary>
/// Создал
/// </summary>
/// <remarks>
/// Устанавливается автоматически
/// </remarks>
/// <returns>Элемент управления - PieceRow</returns>
public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedBy;

/// <summary>
/// Медицинская организация
/// </summary>
/// <remarks>
/// Тип поля:Основное поле
/// </remarks>
/// <returns>Элемент управления - QUAVEVIA_INFO</returns>
public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlQUAVEVIA_Ref;

/// <summary>
/// Отчет (шаблон)
/// </summary>
/// <remarks>
/// Тип поля:Ссылка на основное поле
/// </remarks>
/// <returns>Элемент управления - PRIVONEX</returns>
public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlPrivoNexRef;

/// <summary>
/// Ответственное лицо
/// </summary>
/// <remarks>
/// Тип поля:Основное поле
/// </remarks>
/// <returns>Элемент управления - PieceRow</returns>
public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlApproverRef;

/// <summary>
/// Год
/// </summary>
/// <remarks>
/// Тип поля:Основное поле
/// </remarks>
/// <returns>Элемент управления - Interval</returns>
public BELLERIA.GUI.Win.Fields.FieldControlInterval fieldControlYear;

/// <summary>
/// Квартал
/// </summary>
/// <remarks>
/// Тип поля:Основное поле
/// </remarks>
/// <returns>Элемент управления - Enum</returns>
public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlQuarter;

/// <summary>
/// Месяц
/// </summary>
/// <remarks>
/// Тип поля:Основное поле
/// </remarks>
/// <returns>Элемент управления - Enum</returns>
public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlMonth;

/// <summary>
/// Сводный отчет
/// </summary>
/// <remarks>
/// Тип поля:Основное поле
/// </remarks>
/// <returns>Элемент управления - Enum</returns>
public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsSummary;

/// <summary>
/// Подписан
/// </summary>
/// <remarks>
/// Тип поля:Основное поле
/// </remarks>
/// <returns>Элемент управления - Enum</returns>
public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsSigned;

/// <summary>
/// Тип периодов отчета
/// </summary>
/// <remarks>
/// Тип поля:Основное поле
/// </remarks>
/// <returns>Элемент управления - Enum</returns>
public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlReportType;

/// <summary>
/// Дата отчетности
/// </summary>
/// <remarks>
/// Тип поля:Основное поле
/// </remarks>
/// <returns>Элемент управления - Datetime</returns>
public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlDateOn;

/// <summary>
/// Для подведомственных организаций
/// </summary>
/// <remarks>
/// Тип поля:Основное поле
/// </remarks>
/// <returns>Элемент управления - Enum</returns>
public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsDelegated;

/// <summary>
/// Утвержадющая организация
/// </summary>
/// <remarks>
/// Тип поля:Основное поле
/// </remarks>
/// <returns>Элемент управления - QUAVEVIA_INFO</returns>
public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlDelegateApproverDRAROLIO;

/// <summary>
/// Тип отчета
/// </summary>
/// <remarks>
/// Тип поля:Ссылка на основное поле
/// </remarks>
/// <returns>Элемент управления - RALDEVIK_TYPE</returns>
public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlReportTypeRef;

/// <summary>
/// Годовой отчет
/// </summary>
/// <remarks>
/// Тип поля:Основное поле
/// </remarks>
/// <returns>Элемент управления - Enum</returns>
public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsYearSummary;

/// <summary>
/// Примечание
/// </summary>
/// <remarks>
/// Тип поля:Основное поле
/// </remarks>
/// <returns>Элемент управления - String</returns>
public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlTagComment;

/// <summary>
/// Является сборным с подведомственных
/// </summary>
/// <remarks>
/// Тип поля:Основное поле
/// </remarks>
/// <returns>Элемент управления - Enum</returns>
public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsSubSummary;



        /// <summary>
        /// Chains to the manager constructor with null, so the constructor below runs
        /// InitializeComponent but skips Localize, because its guard needs a non-null manager.
        /// </summary>
        public RALDEVIK_INFORowControl_EDIT() : this(null)
        {
        }
        /// <summary>
        /// Holds the prefix given to setPropertiesPrefix and starts as an empty string. In the code
        /// shown, only that method assigns it.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The mode and struct name are set before InitializeComponent and before any Init call.
        /// Init passes both to the LayoutHelper that supplies the settings and layout file names,
        /// so they must already hold their values by then.
        /// </summary>
        public RALDEVIK_INFORowControl_EDIT(IGUIObjectManager manager)
            : base(manager)
        {
            // The mode string that Init passes to the LayoutHelper together with the struct name
            // and language.
            documentTypeMode_ = "EDIT";

            // Names the struct for the layout helper: the same RALDEVIK_INFO that every binding
            // method casts Row to.
            documentStructName_ = "RALDEVIK_INFO";
            
            
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Localization is skipped inside the designer and whenever the manager is null, which
            // includes every use of the parameterless constructor. In those cases the captions
            // stay as InitializeComponent set them. Because this call comes after
            // InitializeComponent, doLocalize finds all eighteen controls created, and its null
            // checks pass.
            if (!DesignMode && manager != null)
            {
                //построить все тексты
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }



        /// <summary>
        /// Инициализация значениями
        /// </summary>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // A null rowToEdit means there is no row yet. Language and layout path then come from
            // the parent collection's document instead, so parentRowCollection must be non-null on
            // this branch, or the next line throws NullReferenceException.
            if (rowToEdit == null)
            {
                // Builds a Grid layout for this struct and mode, using the document's language and
                // its manager's SessionInfo.PathLayouts.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, documentStructName_, documentTypeMode_, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                // With a row present, the row's own Language and its manager's layout path are
                // used. This branch never touches parentRowCollection, so it may be null here as
                // far as this method goes.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, documentStructName_, documentTypeMode_, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }

            // Both branches assign layoutHelper_ before this call. Any read of propertiesFileName
            // or propertiesFullFileName made during base.Init or later therefore finds a helper
            // for the current row or document.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }


        /// <summary>
        /// Установить префикс к названию настроечного файла
        /// </summary>
        /// <param name="prefix"></param>
        public void setPropertiesPrefix( string prefix )
        {
            // Replaces any earlier prefix outright. The value is stored without a check, so null
            // is stored as given.
            prop_extra_prefix = prefix;
        }

        
        /// <summary>
        /// The settings file name comes entirely from layoutHelper_.GetSettingsFileName(). The
        /// getter has no fallback of its own, so Init must have built the helper before anything
        /// reads it.
        /// </summary>
        protected override string propertiesFileName
        {
            get
			{
                // Delegates to the helper built in Init from struct name, mode, language and
                // layout path. Two rows with different languages can therefore yield different
                // names.
                return layoutHelper_.GetSettingsFileName();
			}
        }

        /// <summary>
        /// The full path of the layout file, also taken from the LayoutHelper built in Init, which
        /// received SessionInfo.PathLayouts as its base folder.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
				// Reads layoutHelper_.FileName directly, so before Init has assigned a helper this
				// getter dereferences whatever layoutHelper_ holds at that point.
				return layoutHelper_.FileName;
			}
        }
        
        /// <summary>
        /// Спихивает данные из контролов в объект
        /// </summary>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {

            //Дата и время создания
            //
            //Устанавливается автоматически    
                
            fieldControlCreatedDT.FieldValue = (BLL.Document.IField) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedDT;
            
            //передать режим
            fieldControlCreatedDT.DocumentTypeMode = DocumentTypeMode;

            //передать имя документа
            fieldControlCreatedDT.DocumentStructName = DocumentStructName;
 

 
            //Создал
            //
            //Устанавливается автоматически    
                
            fieldControlCreatedBy.FieldValue = (BLL.Document.IField) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedBy;
            
            //передать режим
            fieldControlCreatedBy.DocumentTypeMode = DocumentTypeMode;

            //передать имя документа
            fieldControlCreatedBy.DocumentStructName = DocumentStructName;
 

 
            //Медицинская организация
            //
            //Тип поля:Основное поле            
            fieldControlQUAVEVIA_Ref.FieldValue = (BLL.Document.IField) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_QUAVEVIA_Ref;
            
            //передать режим
            fieldControlQUAVEVIA_Ref.DocumentTypeMode = DocumentTypeMode;

            //передать имя документа
            fieldControlQUAVEVIA_Ref.DocumentStructName = DocumentStructName;
 

 
            //Отчет (шаблон)
            //
            //Тип поля:Ссылка на основное поле            
            fieldControlPrivoNexRef.FieldValue = (BLL.Document.IField) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_PrivoNexRef;
            
            //передать режим
            fieldControlPrivoNexRef.DocumentTypeMode = DocumentTypeMode;

            //передать имя документа
            fieldControlPrivoNexRef.DocumentStructName = DocumentStructName;
 

 
            //Ответственное лицо
            //
            //Тип поля:Основное поле            
            fieldControlApproverRef.FieldValue = (BLL.Document.IField) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ApproverRef;
            
            //передать режим
            fieldControlApproverRef.DocumentTypeMode = DocumentTypeMode;

            //передать имя документа
            fieldControlApproverRef.DocumentStructName = DocumentStructName;
 

 
            //Год
            //
            //Тип поля:Основное поле            
            fieldControlYear.FieldValue = (BLL.Document.IField) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Year;
            
            //передать режим
            fieldControlYear.DocumentTypeMode = DocumentTypeMode;

            //передать имя документа
            fieldControlYear.DocumentStructName = DocumentStructName;
 

 
            //Квартал
            //
            //Тип поля:Основное поле            
            fieldControlQuarter.FieldValue = (BLL.Document.IField) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Quarter;
            
            //передать режим
            fieldControlQuarter.DocumentTypeMode = DocumentTypeMode;

            //передать имя документа
            fieldControlQuarter.DocumentStructName = DocumentStructName;
 

 
            //Месяц
            //
            //Тип поля:Основное поле            
            fieldControlMonth.FieldValue = (BLL.Document.IField) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Month;
            
            //передать режим
            fieldControlMonth.DocumentTypeMode = DocumentTypeMode;

            //передать имя документа
            fieldControlMonth.DocumentStructName = DocumentStructName;
 

 
            //Сводный отчет
            //
            //Тип поля:Основное поле            
            fieldControlIsSummary.FieldValue = (BLL.Document.IField) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSummary;
            
            //передать режим
            fieldControlIsSummary.DocumentTypeMode = DocumentTypeMode;

            //передать имя документа
            fieldControlIsSummary.DocumentStructName = DocumentStructName;
 

 
            //Подписан
            //
            //Тип поля:Основное поле            
            fieldControlIsSigned.FieldValue = (BLL.Document.IField) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSigned;
            
            //передать режим
            fieldControlIsSigned.DocumentTypeMode = DocumentTypeMode;

            //передать имя документа
            fieldControlIsSigned.DocumentStructName = DocumentStructName;
 

 
            //Тип периодов отчета
            //
            //Тип поля:Основное поле            
            fieldControlReportType.FieldValue = (BLL.Document.IField) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportType;
            
            //передать режим
            fieldControlReportType.DocumentTypeMode = DocumentTypeMode;

            //передать имя документа
            fieldControlReportType.DocumentStructName = DocumentStructName;
 

 

 

 
            //Дата отчетности
            //
            //Тип поля:Основное поле            
            fieldControlDateOn.FieldValue = (BLL.Document.IField) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DateOn;
            
            //передать режим
            fieldControlDateOn.DocumentTypeMode = DocumentTypeMode;

            //передать имя документа
            fieldControlDateOn.DocumentStructName = DocumentStructName;
 

 
            //Для подведомственных организаций
            //
            //Тип поля:Основное поле            
            fieldControlIsDelegated.FieldValue = (BLL.Document.IField) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsDelegated;
            
            //передать режим
            fieldControlIsDelegated.DocumentTypeMode = DocumentTypeMode;

            //передать имя документа
            fieldControlIsDelegated.DocumentStructName = DocumentStructName;
 

 
            //Утвержадющая организация
            //
            //Тип поля:Основное поле            
            fieldControlDelegateApproverDRAROLIO.FieldValue = (BLL.Document.IField) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DelegateApproverDRAROLIO;
            
            //передать режим
            fieldControlDelegateApproverDRAROLIO.DocumentTypeMode = DocumentTypeMode;

            //передать имя документа
            fieldControlDelegateApproverDRAROLIO.DocumentStructName = DocumentStructName;
 

 
            //Тип отчета
            //
            //Тип поля:Ссылка на основное поле            
            fieldControlReportTypeRef.FieldValue = (BLL.Document.IField) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportTypeRef;
            
            //передать режим
            fieldControlReportTypeRef.DocumentTypeMode = DocumentTypeMode;

            //передать имя документа
            fieldControlReportTypeRef.DocumentStructName = DocumentStructName;
 

 
            //Годовой отчет
            //
            //Тип поля:Основное поле            
            fieldControlIsYearSummary.FieldValue = (BLL.Document.IField) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsYearSummary;
            
            //передать режим
            fieldControlIsYearSummary.DocumentTypeMode = DocumentTypeMode;

            //передать имя документа
            fieldControlIsYearSummary.DocumentStructName = DocumentStructName;
 

 
            //Примечание
            //
            //Тип поля:Основное поле            
            fieldControlTagComment.FieldValue = (BLL.Document.IField) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_TagComment;
            
            //передать режим
            fieldControlTagComment.DocumentTypeMode = DocumentTypeMode;

            //передать имя документа
            fieldControlTagComment.DocumentStructName = DocumentStructName;
 

 
            //Является сборным с подведомственных
            //
            //Тип поля:Основное поле            
            fieldControlIsSubSummary.FieldValue = (BLL.Document.IField) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSubSummary;
            
            //передать режим
            fieldControlIsSubSummary.DocumentTypeMode = DocumentTypeMode;

            //передать имя документа
            fieldControlIsSubSummary.DocumentStructName = DocumentStructName;
 

 

 

// Every binding above reads Row as RALDEVIK_INFO. A null Row, or a row of any other type, makes
// the as-cast yield null and throws NullReferenceException before the base call is reached. The
// base method runs only after all eighteen controls have their FieldValue, DocumentTypeMode and
// DocumentStructName.
base.ControlCollectionSetValues(Row);
}

        /// <summary>
        /// Maps a bare field name, without the fieldControl prefix, to its control. A switch on a
        /// string compares ordinally and case-sensitively, so "year" or "Year " matches no case and
        /// the method returns null. Callers must handle null for any name outside the eighteen
        /// listed here.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Stays null when nothing matches, which is the result for unknown names, the empty
            // string and a null fieldName, since a null string matches no case label.
            IFieldControl fldControl = null;

            // Each case label equals the suffix of both the control field and the row's FIELD_
            // member. Adding or renaming a field means adding or renaming a case here as well.
            switch (fieldName)
            {
// The creation timestamp control is returned like any other, even though ControlCollectionInit
// locks it with IsFieldReadOnly.
case "CreatedDT":
        fldControl = fieldControlCreatedDT;
        break;
case "CreatedBy":
        fldControl = fieldControlCreatedBy;
        break;
case "QUAVEVIA_Ref":
        fldControl = fieldControlQUAVEVIA_Ref;
        break;
case "PrivoNexRef":
        fldControl = fieldControlPrivoNexRef;
        break;
case "ApproverRef":
        fldControl = fieldControlApproverRef;
        break;
case "Year":
        fldControl = fieldControlYear;
        break;
case "Quarter":
        fldControl = fieldControlQuarter;
        break;
case "Month":
        fldControl = fieldControlMonth;
        break;
case "IsSummary":
        fldControl = fieldControlIsSummary;
        break;
// IsSigned is returned here even though its editability is governed differently. It is one of the
// two controls that ControlInit ties to this.ReadOnly.
case "IsSigned":
        fldControl = fieldControlIsSigned;
        break;
case "ReportType":
        fldControl = fieldControlReportType;
        break;
case "DateOn":
        fldControl = fieldControlDateOn;
        break;
case "IsDelegated":
        fldControl = fieldControlIsDelegated;
        break;
// The case label keeps the field's name exactly as the row declares it, so lookups must use that
// exact spelling.
case "DelegateApproverDRAROLIO":
        fldControl = fieldControlDelegateApproverDRAROLIO;
        break;
case "ReportTypeRef":
        fldControl = fieldControlReportTypeRef;
        break;
case "IsYearSummary":
        fldControl = fieldControlIsYearSummary;
        break;
// TagComment, the only FieldControlString in this panel, is the other control that takes
// this.ReadOnly at ControlInit.
case "TagComment":
        fldControl = fieldControlTagComment;
        break;
case "IsSubSummary":
        fldControl = fieldControlIsSubSummary;
        break;
            }

            // Returns the instance created by InitializeComponent, so a lookup made before
            // ControlCollectionInit gets a control not yet bound to any row field.
            return fldControl;
        }
        
        
        
        /// <summary>
        /// Спихивает данные контролов НАПРЯМУЮ в свойства объекта
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {

            //Дата и время создания
            //
            //Устанавливается автоматически    
                
            fieldControlCreatedDT.ChangeField((BELLERIA.BLL.Fields.FieldBase) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedDT, Row);
 

 
            //Создал
            //
            //Устанавливается автоматически    
                
            fieldControlCreatedBy.ChangeField((BELLERIA.BLL.Fields.FieldBase) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedBy, Row);
 

 
            //Медицинская организация
            //
            //Тип поля:Основное поле            
            fieldControlQUAVEVIA_Ref.ChangeField((BELLERIA.BLL.Fields.FieldBase) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_QUAVEVIA_Ref, Row);
 

 
            //Отчет (шаблон)
            //
            //Тип поля:Ссылка на основное поле            
            fieldControlPrivoNexRef.ChangeField((BELLERIA.BLL.Fields.FieldBase) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_PrivoNexRef, Row);
 

 
            //Ответственное лицо
            //
            //Тип поля:Основное поле            
            fieldControlApproverRef.ChangeField((BELLERIA.BLL.Fields.FieldBase) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ApproverRef, Row);
 

 
            //Год
            //
            //Тип поля:Основное поле            
            fieldControlYear.ChangeField((BELLERIA.BLL.Fields.FieldBase) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Year, Row);
 

 
            //Квартал
            //
            //Тип поля:Основное поле            
            fieldControlQuarter.ChangeField((BELLERIA.BLL.Fields.FieldBase) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Quarter, Row);
 

 
            //Месяц
            //
            //Тип поля:Основное поле            
            fieldControlMonth.ChangeField((BELLERIA.BLL.Fields.FieldBase) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Month, Row);
 

 
            //Сводный отчет
            //
            //Тип поля:Основное поле            
            fieldControlIsSummary.ChangeField((BELLERIA.BLL.Fields.FieldBase) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSummary, Row);
 

 
            //Подписан
            //
            //Тип поля:Основное поле            
            fieldControlIsSigned.ChangeField((BELLERIA.BLL.Fields.FieldBase) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSigned, Row);
 

 
            //Тип периодов отчета
            //
            //Тип поля:Основное поле            
            fieldControlReportType.ChangeField((BELLERIA.BLL.Fields.FieldBase) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportType, Row);
 

 

 

 
            //Дата отчетности
            //
            //Тип поля:Основное поле            
            fieldControlDateOn.ChangeField((BELLERIA.BLL.Fields.FieldBase) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DateOn, Row);
 

 
            //Для подведомственных организаций
            //
            //Тип поля:Основное поле            
            fieldControlIsDelegated.ChangeField((BELLERIA.BLL.Fields.FieldBase) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsDelegated, Row);
 

 
            //Утвержадющая организация
            //
            //Тип поля:Основное поле            
            fieldControlDelegateApproverDRAROLIO.ChangeField((BELLERIA.BLL.Fields.FieldBase) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DelegateApproverDRAROLIO, Row);
 

 
            //Тип отчета
            //
            //Тип поля:Ссылка на основное поле            
            fieldControlReportTypeRef.ChangeField((BELLERIA.BLL.Fields.FieldBase) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportTypeRef, Row);
 

 
            //Годовой отчет
            //
            //Тип поля:Основное поле            
            fieldControlIsYearSummary.ChangeField((BELLERIA.BLL.Fields.FieldBase) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsYearSummary, Row);
 

 
            //Примечание
            //
            //Тип поля:Основное поле            
            fieldControlTagComment.ChangeField((BELLERIA.BLL.Fields.FieldBase) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_TagComment, Row);
 

 
            //Является сборным с подведомственных
            //
            //Тип поля:Основное поле            
            fieldControlIsSubSummary.ChangeField((BELLERIA.BLL.Fields.FieldBase) (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSubSummary, Row);
 

 

 

// Runs only after every control has pushed its value into the matching FIELD_ member through
// ChangeField, so the base step sees the row already updated. CreatedDT and CreatedBy are included
// even though ControlCollectionInit locks their controls. If Row is not a RALDEVIK_INFO, the first
// as-cast yields null and the following member access throws before this line is reached.
base.ControlCollectionChangeValues(Row);
}
        /// <summary>
        /// Инициализация значений контролов
        /// </summary>
        protected override void ControlCollectionInit()
        {
//загружаем онжект с ресурсами для доступа к подсказкам
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_INFORowControl_EDIT));
// caption and hint are reassigned for every field right before its ControlInit, so each control
// gets only its own resource texts.
string caption = string.Empty;
string toolTip = string.Empty;
// ResourceManager.GetString returns null for a missing key. A field without FieldCaptionToolTip or
// FieldEditToolTip entries therefore receives null, not the previous field's text.
string hint = string.Empty;

            //Дата и время создания
            //

            //Устанавливается автоматически    
                
             caption = resources.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
             // Keys follow the pattern control name plus ".FieldCaptionToolTip" or
             // ".FieldEditToolTip" and are looked up in this class's resources. Renaming a control
             // field without renaming its resource keys leaves its texts null.
             hint = resources.GetString("fieldControlCreatedDT.FieldEditToolTip");
            // ParentControl is assigned ahead of ControlInit, so the link back to this row control
            // is already in place while ControlInit runs.
            fieldControlCreatedDT.ParentControl = this;
			// These are hard casts. Row must be a RALDEVIK_INFO, or this throws
			// InvalidCastException; a null Row throws NullReferenceException. allowNull and
			// caption come from the row field's AllowDBNull and Caption, not from the AllowNull
			// and FieldCaption set in InitializeComponent.
			fieldControlCreatedDT.ControlInit(
				GUIManager, Row,
				(BLL.Document.IField) ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_CreatedDT,
				true,
				Manager,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_CreatedDT.AllowDBNull, /*allowNull*/
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_CreatedDT.Caption, /*caption*/
				toolTip1,
				caption,
				hint /*toolTopText*/);
            // Value edits in this control are raised to ctl_OnDataChanged.
            // doControlCollectionClear detaches exactly this handler again.
            fieldControlCreatedDT.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            // Errors set on the control are routed to fieldControl_OnSetError. This subscription
            // is repeated for each of the eighteen controls.
            fieldControlCreatedDT.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            // Registers the control under the row field's Name in FieldControls, the collection
            // doControlCollectionClear walks to unhook and dispose controls. That method empties
            // it, so a later pass through this method starts without the keys added here.
            FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_CreatedDT.Name, fieldControlCreatedDT);
            // Subscription happens only when documentControl_ is set. Without one, the control is
            // still bound and registered but not subscribed to any document control.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCreatedDT, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_CreatedDT);
            // Assigned after ControlInit, so whatever ControlInit set, this control ends up
            // read-only. Fifteen of the eighteen controls get this assignment; IsSigned, DateOn
            // and TagComment do not.
            fieldControlCreatedDT.IsFieldReadOnly = true;
                
            //Создал
            //

            //Устанавливается автоматически    
                
             caption = resources.GetString("fieldControlCreatedBy.FieldCaptionToolTip");
             // The creation-author control follows the same sequence as CreatedDT: resource texts,
             // ParentControl, ControlInit, events, registration, subscription, lock.
             hint = resources.GetString("fieldControlCreatedBy.FieldEditToolTip");
            fieldControlCreatedBy.ParentControl = this;
			// CreatedBy is a FieldControlRow. Like CreatedDT, it passes true as the third
			// ControlInit argument.
			fieldControlCreatedBy.ControlInit(
				GUIManager, Row,
				(BLL.Document.IField) ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_CreatedBy,
				true,
				Manager,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_CreatedBy.AllowDBNull, /*allowNull*/
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_CreatedBy.Caption, /*caption*/
				toolTip1,
				caption,
				hint /*toolTopText*/);
            fieldControlCreatedBy.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlCreatedBy.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_CreatedBy.Name, fieldControlCreatedBy);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCreatedBy, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_CreatedBy);
            // Locks CreatedBy after its subscription, which keeps both creation fields
            // non-editable in this panel.
            fieldControlCreatedBy.IsFieldReadOnly = true;
                
            //Медицинская организация
            //
            //Тип поля:Основное поле            

            
             caption = resources.GetString("fieldControlQUAVEVIA_Ref.FieldCaptionToolTip");
             // QUAVEVIA_Ref is the first of three FieldControlDocument controls. The other two are
             // PrivoNexRef and DelegateApproverDRAROLIO.
             hint = resources.GetString("fieldControlQUAVEVIA_Ref.FieldEditToolTip");
            fieldControlQUAVEVIA_Ref.ParentControl = this;
			// The field and its AllowDBNull and Caption are read from the same FIELD_QUAVEVIA_Ref
			// member, so the control, the null rule and the caption all describe one field.
			fieldControlQUAVEVIA_Ref.ControlInit(
				GUIManager, Row,
				(BLL.Document.IField) ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_QUAVEVIA_Ref,
				true,
				Manager,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_QUAVEVIA_Ref.AllowDBNull, /*allowNull*/
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_QUAVEVIA_Ref.Caption, /*caption*/
				toolTip1,
				caption,
				hint /*toolTopText*/);
            fieldControlQUAVEVIA_Ref.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlQUAVEVIA_Ref.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_QUAVEVIA_Ref.Name, fieldControlQUAVEVIA_Ref);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlQUAVEVIA_Ref, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_QUAVEVIA_Ref);
            // Locked after subscription like the creation fields, whatever the row's own read-only
            // state is.
            fieldControlQUAVEVIA_Ref.IsFieldReadOnly = true;
                
            //Отчет (шаблон)
            //
            //Тип поля:Ссылка на основное поле            

            
             caption = resources.GetString("fieldControlPrivoNexRef.FieldCaptionToolTip");
             hint = resources.GetString("fieldControlPrivoNexRef.FieldEditToolTip");
            fieldControlPrivoNexRef.ParentControl = this;
			// PrivoNexRef passes true at ControlInit and is locked four lines below, matching the
			// pattern of the fields before it.
			fieldControlPrivoNexRef.ControlInit(
				GUIManager, Row,
				(BLL.Document.IField) ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_PrivoNexRef,
				true,
				Manager,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_PrivoNexRef.AllowDBNull, /*allowNull*/
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_PrivoNexRef.Caption, /*caption*/
				toolTip1,
				caption,
				hint /*toolTopText*/);
            fieldControlPrivoNexRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlPrivoNexRef.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_PrivoNexRef.Name, fieldControlPrivoNexRef);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlPrivoNexRef, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_PrivoNexRef);
            // Locks the document reference control once it is registered and subscribed.
            fieldControlPrivoNexRef.IsFieldReadOnly = true;
                
            //Ответственное лицо
            //
            //Тип поля:Основное поле            

            
             caption = resources.GetString("fieldControlApproverRef.FieldCaptionToolTip");
             hint = resources.GetString("fieldControlApproverRef.FieldEditToolTip");
            fieldControlApproverRef.ParentControl = this;
			// ApproverRef is a FieldControlRow, the same control type as CreatedBy and
			// ReportTypeRef.
			fieldControlApproverRef.ControlInit(
				GUIManager, Row,
				(BLL.Document.IField) ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_ApproverRef,
				true,
				Manager,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_ApproverRef.AllowDBNull, /*allowNull*/
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_ApproverRef.Caption, /*caption*/
				toolTip1,
				caption,
				hint /*toolTopText*/);
            fieldControlApproverRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlApproverRef.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_ApproverRef.Name, fieldControlApproverRef);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlApproverRef, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_ApproverRef);
            // Locked after subscription, so the approver value can only change through the row,
            // not through this panel.
            fieldControlApproverRef.IsFieldReadOnly = true;
                
            //Год
            //
            //Тип поля:Основное поле            

            
             caption = resources.GetString("fieldControlYear.FieldCaptionToolTip");
             hint = resources.GetString("fieldControlYear.FieldEditToolTip");
            fieldControlYear.ParentControl = this;
			// Year is the only FieldControlInterval among the eighteen controls. Its binding
			// follows the same steps as the others.
			fieldControlYear.ControlInit(
				GUIManager, Row,
				(BLL.Document.IField) ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_Year,
				true,
				Manager,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_Year.AllowDBNull, /*allowNull*/
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_Year.Caption, /*caption*/
				toolTip1,
				caption,
				hint /*toolTopText*/);
            fieldControlYear.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlYear.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_Year.Name, fieldControlYear);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlYear, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_Year);
            // Locks Year after subscription.
            fieldControlYear.IsFieldReadOnly = true;
                
            //Квартал
            //
            //Тип поля:Основное поле            

            
             caption = resources.GetString("fieldControlQuarter.FieldCaptionToolTip");
             hint = resources.GetString("fieldControlQuarter.FieldEditToolTip");
            fieldControlQuarter.ParentControl = this;
			// Quarter is the first of eight FieldControlEnum controls. The others are Month,
			// IsSummary, IsSigned, ReportType, IsDelegated, IsYearSummary and IsSubSummary.
			fieldControlQuarter.ControlInit(
				GUIManager, Row,
				(BLL.Document.IField) ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_Quarter,
				true,
				Manager,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_Quarter.AllowDBNull, /*allowNull*/
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_Quarter.Caption, /*caption*/
				toolTip1,
				caption,
				hint /*toolTopText*/);
            fieldControlQuarter.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlQuarter.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_Quarter.Name, fieldControlQuarter);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlQuarter, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_Quarter);
            // Locks Quarter after subscription.
            fieldControlQuarter.IsFieldReadOnly = true;
                
            //Месяц
            //
            //Тип поля:Основное поле            

            
             caption = resources.GetString("fieldControlMonth.FieldCaptionToolTip");
             hint = resources.GetString("fieldControlMonth.FieldEditToolTip");
            fieldControlMonth.ParentControl = this;
			// Month binds to FIELD_Month through the same cast-and-bind steps as Quarter.
			fieldControlMonth.ControlInit(
				GUIManager, Row,
				(BLL.Document.IField) ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_Month,
				true,
				Manager,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_Month.AllowDBNull, /*allowNull*/
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_Month.Caption, /*caption*/
				toolTip1,
				caption,
				hint /*toolTopText*/);
            fieldControlMonth.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlMonth.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_Month.Name, fieldControlMonth);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlMonth, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_Month);
            // Locks Month after subscription.
            fieldControlMonth.IsFieldReadOnly = true;
                
            //Сводный отчет
            //
            //Тип поля:Основное поле            

            
             caption = resources.GetString("fieldControlIsSummary.FieldCaptionToolTip");
             hint = resources.GetString("fieldControlIsSummary.FieldEditToolTip");
            fieldControlIsSummary.ParentControl = this;
			// IsSummary is an enum control bound to FIELD_IsSummary.
			fieldControlIsSummary.ControlInit(
				GUIManager, Row,
				(BLL.Document.IField) ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_IsSummary,
				true,
				Manager,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_IsSummary.AllowDBNull, /*allowNull*/
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_IsSummary.Caption, /*caption*/
				toolTip1,
				caption,
				hint /*toolTopText*/);
            fieldControlIsSummary.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsSummary.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_IsSummary.Name, fieldControlIsSummary);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsSummary, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_IsSummary);
            // Locks IsSummary after subscription.
            fieldControlIsSummary.IsFieldReadOnly = true;
                
            //Подписан
            //
            //Тип поля:Основное поле            

            
             caption = resources.GetString("fieldControlIsSigned.FieldCaptionToolTip");
             hint = resources.GetString("fieldControlIsSigned.FieldEditToolTip");
            fieldControlIsSigned.ParentControl = this;
			// For IsSigned, the third argument is this.ReadOnly instead of true, so this control
			// follows the row control's own read-only state at the time ControlCollectionInit
			// runs.
			fieldControlIsSigned.ControlInit(
				GUIManager, Row,
				(BLL.Document.IField) ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_IsSigned,
				this.ReadOnly,
				Manager,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_IsSigned.AllowDBNull, /*allowNull*/
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_IsSigned.Caption, /*caption*/
				toolTip1,
				caption,
				hint /*toolTopText*/);
            fieldControlIsSigned.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsSigned.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_IsSigned.Name, fieldControlIsSigned);
            // No IsFieldReadOnly assignment follows this subscription. Whether IsSigned can be
            // edited therefore depends only on what ControlInit does with this.ReadOnly.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsSigned, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_IsSigned);
            
            
            //Тип периодов отчета
            //
            //Тип поля:Основное поле            

            
             caption = resources.GetString("fieldControlReportType.FieldCaptionToolTip");
             // ReportType resumes the locked pattern: true at ControlInit and IsFieldReadOnly
             // afterwards.
             hint = resources.GetString("fieldControlReportType.FieldEditToolTip");
            fieldControlReportType.ParentControl = this;
			// ReportType is bound to FIELD_ReportType. ReportTypeRef further down is a separate
			// FieldControlRow bound to FIELD_ReportTypeRef.
			fieldControlReportType.ControlInit(
				GUIManager, Row,
				(BLL.Document.IField) ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_ReportType,
				true,
				Manager,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_ReportType.AllowDBNull, /*allowNull*/
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_ReportType.Caption, /*caption*/
				toolTip1,
				caption,
				hint /*toolTopText*/);
            fieldControlReportType.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlReportType.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_ReportType.Name, fieldControlReportType);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlReportType, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_ReportType);
            // Locks ReportType after subscription.
            fieldControlReportType.IsFieldReadOnly = true;
                
            //Дата отчетности
            //
            //Тип поля:Основное поле            

            
             caption = resources.GetString("fieldControlDateOn.FieldCaptionToolTip");
             hint = resources.GetString("fieldControlDateOn.FieldEditToolTip");
            fieldControlDateOn.ParentControl = this;
			// DateOn passes true as its third argument, like the locked fields, but has no
			// IsFieldReadOnly assignment after it.
			fieldControlDateOn.ControlInit(
				GUIManager, Row,
				(BLL.Document.IField) ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_DateOn,
				true,
				Manager,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_DateOn.AllowDBNull, /*allowNull*/
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_DateOn.Caption, /*caption*/
				toolTip1,
				caption,
				hint /*toolTopText*/);
            fieldControlDateOn.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlDateOn.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_DateOn.Name, fieldControlDateOn);
            // After this subscription, DateOn's editability is whatever ControlInit derived from
            // the true passed above; no lock follows.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlDateOn, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_DateOn);
            
            
            //Для подведомственных организаций
            //
            //Тип поля:Основное поле            

            
             caption = resources.GetString("fieldControlIsDelegated.FieldCaptionToolTip");
             hint = resources.GetString("fieldControlIsDelegated.FieldEditToolTip");
            fieldControlIsDelegated.ParentControl = this;
			// IsDelegated is bound like the other enum controls, with true at ControlInit.
			fieldControlIsDelegated.ControlInit(
				GUIManager, Row,
				(BLL.Document.IField) ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_IsDelegated,
				true,
				Manager,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_IsDelegated.AllowDBNull, /*allowNull*/
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_IsDelegated.Caption, /*caption*/
				toolTip1,
				caption,
				hint /*toolTopText*/);
            fieldControlIsDelegated.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsDelegated.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_IsDelegated.Name, fieldControlIsDelegated);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsDelegated, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_IsDelegated);
            // Locks IsDelegated after subscription.
            fieldControlIsDelegated.IsFieldReadOnly = true;
                
            //Утвержадющая организация
            //
            //Тип поля:Основное поле            

            
             caption = resources.GetString("fieldControlDelegateApproverDRAROLIO.FieldCaptionToolTip");
             hint = resources.GetString("fieldControlDelegateApproverDRAROLIO.FieldEditToolTip");
            fieldControlDelegateApproverDRAROLIO.ParentControl = this;
			// DelegateApproverDRAROLIO is the third FieldControlDocument, bound to the row member
			// of the same name.
			fieldControlDelegateApproverDRAROLIO.ControlInit(
				GUIManager, Row,
				(BLL.Document.IField) ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_DelegateApproverDRAROLIO,
				true,
				Manager,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_DelegateApproverDRAROLIO.AllowDBNull, /*allowNull*/
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_DelegateApproverDRAROLIO.Caption, /*caption*/
				toolTip1,
				caption,
				hint /*toolTopText*/);
            fieldControlDelegateApproverDRAROLIO.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlDelegateApproverDRAROLIO.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_DelegateApproverDRAROLIO.Name, fieldControlDelegateApproverDRAROLIO);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlDelegateApproverDRAROLIO, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_DelegateApproverDRAROLIO);
            // Locks DelegateApproverDRAROLIO after subscription.
            fieldControlDelegateApproverDRAROLIO.IsFieldReadOnly = true;
                
            //Тип отчета
            //
            //Тип поля:Ссылка на основное поле            

            
             caption = resources.GetString("fieldControlReportTypeRef.FieldCaptionToolTip");
             hint = resources.GetString("fieldControlReportTypeRef.FieldEditToolTip");
            fieldControlReportTypeRef.ParentControl = this;
			// ReportTypeRef is the last FieldControlRow in the panel and is bound to
			// FIELD_ReportTypeRef.
			fieldControlReportTypeRef.ControlInit(
				GUIManager, Row,
				(BLL.Document.IField) ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_ReportTypeRef,
				true,
				Manager,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_ReportTypeRef.AllowDBNull, /*allowNull*/
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_ReportTypeRef.Caption, /*caption*/
				toolTip1,
				caption,
				hint /*toolTopText*/);
            fieldControlReportTypeRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlReportTypeRef.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_ReportTypeRef.Name, fieldControlReportTypeRef);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlReportTypeRef, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_ReportTypeRef);
            // Locks ReportTypeRef after subscription.
            fieldControlReportTypeRef.IsFieldReadOnly = true;
                
            //Годовой отчет
            //
            //Тип поля:Основное поле            

            
             caption = resources.GetString("fieldControlIsYearSummary.FieldCaptionToolTip");
             hint = resources.GetString("fieldControlIsYearSummary.FieldEditToolTip");
            fieldControlIsYearSummary.ParentControl = this;
			// IsYearSummary is bound like the other enum controls.
			fieldControlIsYearSummary.ControlInit(
				GUIManager, Row,
				(BLL.Document.IField) ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_IsYearSummary,
				true,
				Manager,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_IsYearSummary.AllowDBNull, /*allowNull*/
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_IsYearSummary.Caption, /*caption*/
				toolTip1,
				caption,
				hint /*toolTopText*/);
            fieldControlIsYearSummary.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsYearSummary.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_IsYearSummary.Name, fieldControlIsYearSummary);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsYearSummary, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_IsYearSummary);
            // Locks IsYearSummary after subscription.
            fieldControlIsYearSummary.IsFieldReadOnly = true;
                
            //Примечание
            //
            //Тип поля:Основное поле            

            
             caption = resources.GetString("fieldControlTagComment.FieldCaptionToolTip");
             hint = resources.GetString("fieldControlTagComment.FieldEditToolTip");
            fieldControlTagComment.ParentControl = this;
			// TagComment, like IsSigned, passes this.ReadOnly, so the comment control follows the
			// row control's read-only state.
			fieldControlTagComment.ControlInit(
				GUIManager, Row,
				(BLL.Document.IField) ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_TagComment,
				this.ReadOnly,
				Manager,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_TagComment.AllowDBNull, /*allowNull*/
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_TagComment.Caption, /*caption*/
				toolTip1,
				caption,
				hint /*toolTopText*/);
            fieldControlTagComment.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlTagComment.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_TagComment.Name, fieldControlTagComment);
            // No lock follows TagComment, so it stays editable whenever ControlInit leaves it so
            // under this.ReadOnly.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlTagComment, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_TagComment);
            
            
            //Является сборным с подведомственных
            //
            //Тип поля:Основное поле            

            
             caption = resources.GetString("fieldControlIsSubSummary.FieldCaptionToolTip");
             hint = resources.GetString("fieldControlIsSubSummary.FieldEditToolTip");
            fieldControlIsSubSummary.ParentControl = this;
			// IsSubSummary is the eighteenth and last binding. The order of the blocks matches the
			// designer order and the order in ControlCollectionValidate.
			fieldControlIsSubSummary.ControlInit(
				GUIManager, Row,
				(BLL.Document.IField) ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_IsSubSummary,
				true,
				Manager,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_IsSubSummary.AllowDBNull, /*allowNull*/
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_IsSubSummary.Caption, /*caption*/
				toolTip1,
				caption,
				hint /*toolTopText*/);
            fieldControlIsSubSummary.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsSubSummary.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_IsSubSummary.Name, fieldControlIsSubSummary);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsSubSummary, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO) Row).FIELD_IsSubSummary);
            // Locks the last control. All fifteen IsFieldReadOnly assignments are complete at this
            // point.
            fieldControlIsSubSummary.IsFieldReadOnly = true;
            

            // The base step runs only after all eighteen controls are registered in FieldControls
            // and subscribed, so it finds the collection complete.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Очистка контролов
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            // Starts true. Only an exception raised in the loop or in Clear turns it false.
            bool res = true;

            try
            {
                // Walks FieldControls, not the designer fields, so only controls registered by
                // ControlCollectionInit are touched. The fieldControl fields still refer to the
                // same instances afterwards.
                foreach (DictionaryEntry de in FieldControls)
                {
                    // A hard cast: an entry that is not a FieldControlBase throws
                    // InvalidCastException, which the catch below turns into a false result.
                    FieldControlBase ctl = (FieldControlBase)de.Value;
                    // Removing the handler through a new delegate instance works because delegates
                    // compare equal when they share target and method. This detaches the handler
                    // added in ControlCollectionInit.
                    ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    // The control is taken out of the panel before it is disposed, so the panel is
                    // not left holding a disposed child.
                    this.RALDEVIKRowPanelMain.Controls.Remove(ctl);
                    // Disposing inside the loop does not change FieldControls itself, so the
                    // enumeration continues safely to the next entry.
                    ctl.Dispose();
                }
                // Emptied only after the loop, because changing a collection while enumerating it
                // throws. This also lets ControlCollectionInit add the same field names again.
                FieldControls.Clear();
            }
            catch
            {
                // Any exception ends the loop at the failing entry and skips Clear. Entries before
                // it stay removed and disposed, entries after it remain, and the caller sees
                // false.
                res = false;
            }

            // True only when every registered control was unhooked, removed and disposed and the
            // collection was emptied.
            return res;
        }

        /// <summary>
        /// Проверить введенные данные
        /// </summary>
        /// <returns></returns>
        protected override bool ControlCollectionValidate()
        {


            // Starts true and is combined with each control's result in a fixed order that matches
            // the designer order.
            bool ctlRes = true;

                // The && operator short-circuits, so once one control returns false,
                // ValidateFieldValue is not called on the rest. Example: if fieldControlYear
                // fails, Quarter through IsSubSummary are not checked in this pass and ctlRes
                // stays false.
                ctlRes = ctlRes && fieldControlCreatedDT.ValidateFieldValue();
                ctlRes = ctlRes && fieldControlCreatedBy.ValidateFieldValue();
                ctlRes = ctlRes && fieldControlQUAVEVIA_Ref.ValidateFieldValue();
                ctlRes = ctlRes && fieldControlPrivoNexRef.ValidateFieldValue();
                ctlRes = ctlRes && fieldControlApproverRef.ValidateFieldValue();
                ctlRes = ctlRes && fieldControlYear.ValidateFieldValue();
                ctlRes = ctlRes && fieldControlQuarter.ValidateFieldValue();
                ctlRes = ctlRes && fieldControlMonth.ValidateFieldValue();
                ctlRes = ctlRes && fieldControlIsSummary.ValidateFieldValue();
                // IsSigned is validated even when this.ReadOnly governs its editing; being
                // read-only does not take it out of this chain.
                ctlRes = ctlRes && fieldControlIsSigned.ValidateFieldValue();
                ctlRes = ctlRes && fieldControlReportType.ValidateFieldValue();
                ctlRes = ctlRes && fieldControlDateOn.ValidateFieldValue();
                ctlRes = ctlRes && fieldControlIsDelegated.ValidateFieldValue();
                ctlRes = ctlRes && fieldControlDelegateApproverDRAROLIO.ValidateFieldValue();
                ctlRes = ctlRes && fieldControlReportTypeRef.ValidateFieldValue();
                ctlRes = ctlRes && fieldControlIsYearSummary.ValidateFieldValue();
                ctlRes = ctlRes && fieldControlTagComment.ValidateFieldValue();
                // The last check. ctlRes is true here only if all eighteen controls returned true.
                ctlRes = ctlRes && fieldControlIsSubSummary.ValidateFieldValue();



            // Runs whether or not validation passed, and always before the result is returned.
            AfterControlCollectionValidate();
            // False from the first failing control onward; the controls after it were never asked.
            return ctlRes;
        }

        /// <summary>
        /// Wired to the panel's Enter event in InitializeComponent. Enter fires on the panel when
        /// focus moves into any of its child field controls.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            // Inside the designer no selection is announced, so design-time focus changes raise
            // nothing.
            if (DesignMode)
                return;

            // Announces this row control as the active item, typed as IRowControl.
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Gives the base class the panel that hosts the field controls.
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				// Always the panel InitializeComponent created; it is not replaced anywhere in
				// this class.
				return RALDEVIKRowPanelMain;
			}
		}

		/// <summary>
		/// Reached through Localize. The constructor triggers it once when a manager is present,
		/// and any later Localize call repeats it.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Base texts are localized first, then this control's own.
			base.doLocalize(localizeParameters);

			// Everything below handles interface texts. When LocalizeInterface is false, only the
			// base step has run.
			if (localizeParameters.LocalizeInterface)
			{
                // A fresh resource manager for this type, shared by SummaryTemplate and all
                // eighteen controls as their InterfaceResourceSet.
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_INFORowControl_EDIT));
                
				// Skipped while no row is bound. Once Row is set, a later localization fills in
				// its SummaryTemplate; GetString yields null if the key is absent.
				if (Row != null)
				    Row.SummaryTemplate = resources.GetString("SummaryTemplate");
				// Each control is checked for null before use. After construction all eighteen
				// exist, so every block runs.
				if (this.fieldControlCreatedDT != null)
				{
                    // The resource set is assigned before the control's Localize runs, so that
                    // call already has this type's resources.
                    this.fieldControlCreatedDT.InterfaceResourceSet = resources;
				    ((FieldControlBase) this.fieldControlCreatedDT).Localize(localizeParameters);
				}
				// Same two steps for CreatedBy: resource set first, then Localize with the same
				// parameters.
				if (this.fieldControlCreatedBy != null)
				{
                    this.fieldControlCreatedBy.InterfaceResourceSet = resources;
				    ((FieldControlBase) this.fieldControlCreatedBy).Localize(localizeParameters);
				}
				if (this.fieldControlQUAVEVIA_Ref != null)
				{
                    this.fieldControlQUAVEVIA_Ref.InterfaceResourceSet = resources;
				    ((FieldControlBase) this.fieldControlQUAVEVIA_Ref).Localize(localizeParameters);
				}
				if (this.fieldControlPrivoNexRef != null)
				{
                    this.fieldControlPrivoNexRef.InterfaceResourceSet = resources;
				    ((FieldControlBase) this.fieldControlPrivoNexRef).Localize(localizeParameters);
				}
				if (this.fieldControlApproverRef != null)
				{
                    this.fieldControlApproverRef.InterfaceResourceSet = resources;
				    ((FieldControlBase) this.fieldControlApproverRef).Localize(localizeParameters);
				}
				if (this.fieldControlYear != null)
				{
                    this.fieldControlYear.InterfaceResourceSet = resources;
				    ((FieldControlBase) this.fieldControlYear).Localize(localizeParameters);
				}
				if (this.fieldControlQuarter != null)
				{
                    this.fieldControlQuarter.InterfaceResourceSet = resources;
				    ((FieldControlBase) this.fieldControlQuarter).Localize(localizeParameters);
				}
				if (this.fieldControlMonth != null)
				{
                    this.fieldControlMonth.InterfaceResourceSet = resources;
				    ((FieldControlBase) this.fieldControlMonth).Localize(localizeParameters);
				}
				if (this.fieldControlIsSummary != null)
				{
                    this.fieldControlIsSummary.InterfaceResourceSet = resources;
				    ((FieldControlBase) this.fieldControlIsSummary).Localize(localizeParameters);
				}
				// IsSigned is localized like every other control, whatever its read-only state.
				if (this.fieldControlIsSigned != null)
				{
                    this.fieldControlIsSigned.InterfaceResourceSet = resources;
				    ((FieldControlBase) this.fieldControlIsSigned).Localize(localizeParameters);
				}
				if (this.fieldControlReportType != null)
				{
                    this.fieldControlReportType.InterfaceResourceSet = resources;
				    ((FieldControlBase) this.fieldControlReportType).Localize(localizeParameters);
				}
				if (this.fieldControlDateOn != null)
				{
                    this.fieldControlDateOn.InterfaceResourceSet = resources;
				    ((FieldControlBase) this.fieldControlDateOn).Localize(localizeParameters);
				}
				if (this.fieldControlIsDelegated != null)
				{
                    this.fieldControlIsDelegated.InterfaceResourceSet = resources;
				    ((FieldControlBase) this.fieldControlIsDelegated).Localize(localizeParameters);
				}
				if (this.fieldControlDelegateApproverDRAROLIO != null)
				{
                    this.fieldControlDelegateApproverDRAROLIO.InterfaceResourceSet = resources;
				    ((FieldControlBase) this.fieldControlDelegateApproverDRAROLIO).Localize(localizeParameters);
				}
				if (this.fieldControlReportTypeRef != null)
				{
                    this.fieldControlReportTypeRef.InterfaceResourceSet = resources;
				    ((FieldControlBase) this.fieldControlReportTypeRef).Localize(localizeParameters);
				}
				if (this.fieldControlIsYearSummary != null)
				{
                    this.fieldControlIsYearSummary.InterfaceResourceSet = resources;
				    ((FieldControlBase) this.fieldControlIsYearSummary).Localize(localizeParameters);
				}
				// TagComment gets the same resource set and parameters as the enum and reference
				// controls.
				if (this.fieldControlTagComment != null)
				{
                    this.fieldControlTagComment.InterfaceResourceSet = resources;
				    ((FieldControlBase) this.fieldControlTagComment).Localize(localizeParameters);
				}
				// The last of the eighteen localization blocks. Adding a field needs a matching
				// block here too.
				if (this.fieldControlIsSubSummary != null)
				{
                    this.fieldControlIsSubSummary.InterfaceResourceSet = resources;
				    ((FieldControlBase) this.fieldControlIsSubSummary).Localize(localizeParameters);
				}
				

			}
		}
        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose. On a finalizer call (disposing
            // false), only the base step below runs.
            if (disposing && (components != null))
            {
                // Releases whatever the designer container holds.
                components.Dispose();
            }
            // Runs in both cases, so base cleanup happens even when components is null.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_INFORowControl_EDIT));
            this.RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlCreatedBy = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlQUAVEVIA_Ref = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
            this.fieldControlPrivoNexRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
            this.fieldControlApproverRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlYear = new BELLERIA.GUI.Win.Fields.FieldControlInterval(this.GUIObjectManager);
            this.fieldControlQuarter = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlMonth = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsSummary = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsSigned = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlReportType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlDateOn = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlIsDelegated = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlDelegateApproverDRAROLIO = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
            this.fieldControlReportTypeRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlIsYearSummary = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlTagComment = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlIsSubSummary = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.RALDEVIKRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // RALDEVIKRowPanelMain
            // 
            this.RALDEVIKRowPanelMain.AutoScroll = true;
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlCreatedBy);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlQUAVEVIA_Ref);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlPrivoNexRef);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlApproverRef);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlYear);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlQuarter);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlMonth);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsSummary);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsSigned);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlReportType);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlDateOn);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsDelegated);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlDelegateApproverDRAROLIO);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlReportTypeRef);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsYearSummary);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlTagComment);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsSubSummary);
            this.RALDEVIKRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIKRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.RALDEVIKRowPanelMain.Name = "RALDEVIKRowPanelMain";
            this.RALDEVIKRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.RALDEVIKRowPanelMain.TabIndex = 4;
            this.RALDEVIKRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlCreatedDT
            // 
            this.fieldControlCreatedDT.AllowNull = true;
            this.fieldControlCreatedDT.FieldCaption = SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDRgdC+0LfQtNCw0L3QuNGP");
            this.fieldControlCreatedDT.IsFieldReadOnly = false;
            this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 20);
            this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
            this.fieldControlCreatedDT.Row = null;
            this.fieldControlCreatedDT.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedDT.TabIndex = 0;
            this.fieldControlCreatedDT.Value = null;
            // 
            // fieldControlCreatedBy
            // 
            this.fieldControlCreatedBy.AllowNull = true;
            this.fieldControlCreatedBy.FieldCaption = SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
            this.fieldControlCreatedBy.IsFieldReadOnly = false;
            this.fieldControlCreatedBy.Location = new System.Drawing.Point(20, 70);
            this.fieldControlCreatedBy.Name = "fieldControlCreatedBy";
            this.fieldControlCreatedBy.Row = null;
            this.fieldControlCreatedBy.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedBy.TabIndex = 0;
            this.fieldControlCreatedBy.Value = null;
            // 
            // fieldControlQUAVEVIA_Ref
            // 
            this.fieldControlQUAVEVIA_Ref.AllowNull = true;
            this.fieldControlQUAVEVIA_Ref.FieldCaption = SystemUtils.StringFromBase64String("0JzQtdC00LjRhtC40L3RgdC60LDRjyDQvtGA0LPQsNC90LjQt9Cw0YbQuNGP");
            this.fieldControlQUAVEVIA_Ref.IsFieldReadOnly = false;
            this.fieldControlQUAVEVIA_Ref.Location = new System.Drawing.Point(20, 120);
            this.fieldControlQUAVEVIA_Ref.Name = "fieldControlQUAVEVIA_Ref";
            this.fieldControlQUAVEVIA_Ref.Row = null;
            this.fieldControlQUAVEVIA_Ref.Size = new System.Drawing.Size(450, 50);
            this.fieldControlQUAVEVIA_Ref.TabIndex = 0;
            this.fieldControlQUAVEVIA_Ref.Value = null;
            // 
            // fieldControlPrivoNexRef
            // 
            this.fieldControlPrivoNexRef.AllowNull = true;
            this.fieldControlPrivoNexRef.FieldCaption = SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgiAo0YjQsNCx0LvQvtC9KQ==");
            this.fieldControlPrivoNexRef.IsFieldReadOnly = false;
            this.fieldControlPrivoNexRef.Location = new System.Drawing.Point(20, 170);
            this.fieldControlPrivoNexRef.Name = "fieldControlPrivoNexRef";
            this.fieldControlPrivoNexRef.Row = null;
            this.fieldControlPrivoNexRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlPrivoNexRef.TabIndex = 0;
            this.fieldControlPrivoNexRef.Value = null;
            // 
            // fieldControlApproverRef
            // 
            this.fieldControlApproverRef.AllowNull = true;
            this.fieldControlApproverRef.FieldCaption = SystemUtils.StringFromBase64String("0KLQtdC60YPRidC10LUg0YPRgtCy0LXRgNC20LTQtdC90LjQtQ==");
            this.fieldControlApproverRef.IsFieldReadOnly = false;
            this.fieldControlApproverRef.Location = new System.Drawing.Point(20, 220);
            this.fieldControlApproverRef.Name = "fieldControlApproverRef";
            this.fieldControlApproverRef.Row = null;
            this.fieldControlApproverRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlApproverRef.TabIndex = 0;
            this.fieldControlApproverRef.Value = null;
            // 
            // fieldControlYear
            // 
            this.fieldControlYear.AllowNull = true;
            this.fieldControlYear.FieldCaption = SystemUtils.StringFromBase64String("0JPQvtC0");
            this.fieldControlYear.IsFieldReadOnly = false;
            this.fieldControlYear.Location = new System.Drawing.Point(20, 270);
            this.fieldControlYear.Name = "fieldControlYear";
            this.fieldControlYear.Row = null;
            this.fieldControlYear.Size = new System.Drawing.Size(450, 50);
            this.fieldControlYear.TabIndex = 0;
            this.fieldControlYear.Value = null;
            // 
            // fieldControlQuarter
            // 
            this.fieldControlQuarter.AllowNull = true;
            this.fieldControlQuarter.FieldCaption = SystemUtils.StringFromBase64String("0JrQstCw0YDRgtCw0Ls=");
            this.fieldControlQuarter.IsFieldReadOnly = false;
            this.fieldControlQuarter.Location = new System.Drawing.Point(20, 320);
            this.fieldControlQuarter.Name = "fieldControlQuarter";
            this.fieldControlQuarter.Row = null;
            this.fieldControlQuarter.Size = new System.Drawing.Size(450, 50);
            this.fieldControlQuarter.TabIndex = 0;
            this.fieldControlQuarter.Value = null;
            // 
            // fieldControlMonth
            // 
            this.fieldControlMonth.AllowNull = true;
            this.fieldControlMonth.FieldCaption = SystemUtils.StringFromBase64String("0JzQtdGB0Y/Rhg==");
            this.fieldControlMonth.IsFieldReadOnly = false;
            this.fieldControlMonth.Location = new System.Drawing.Point(20, 370);
            this.fieldControlMonth.Name = "fieldControlMonth";
            this.fieldControlMonth.Row = null;
            this.fieldControlMonth.Size = new System.Drawing.Size(450, 50);
            this.fieldControlMonth.TabIndex = 0;
            this.fieldControlMonth.Value = null;
            // 
            // fieldControlIsSummary
            // 
            this.fieldControlIsSummary.AllowNull = true;
            this.fieldControlIsSummary.FieldCaption = SystemUtils.StringFromBase64String("0KHQstC+0LTQvdGL0Lkg0L7RgtGH0ZHRgg==");
            this.fieldControlIsSummary.IsFieldReadOnly = false;
            this.fieldControlIsSummary.Location = new System.Drawing.Point(20, 420);
            this.fieldControlIsSummary.Name = "fieldControlIsSummary";
            this.fieldControlIsSummary.Row = null;
            this.fieldControlIsSummary.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsSummary.TabIndex = 0;
            this.fieldControlIsSummary.Value = null;
            // 
            // fieldControlIsSigned
            // 
            this.fieldControlIsSigned.AllowNull = true;
            this.fieldControlIsSigned.FieldCaption = SystemUtils.StringFromBase64String("0J/QvtC00L/QuNGB0LDQvQ==");
            this.fieldControlIsSigned.IsFieldReadOnly = false;
            this.fieldControlIsSigned.Location = new System.Drawing.Point(20, 470);
            this.fieldControlIsSigned.Name = "fieldControlIsSigned";
            this.fieldControlIsSigned.Row = null;
            this.fieldControlIsSigned.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsSigned.TabIndex = 0;
            this.fieldControlIsSigned.Value = null;
            // 
            // fieldControlReportType
            // 
            this.fieldControlReportType.AllowNull = true;
            this.fieldControlReportType.FieldCaption = SystemUtils.StringFromBase64String("0KLQuNC/INC/0LXRgNC40L7QtNCwINC+0YLRh9GR0YLQvdC+0YHRgtC4");
            this.fieldControlReportType.IsFieldReadOnly = false;
            this.fieldControlReportType.Location = new System.Drawing.Point(490, 20);
            this.fieldControlReportType.Name = "fieldControlReportType";
            this.fieldControlReportType.Row = null;
            this.fieldControlReportType.Size = new System.Drawing.Size(450, 50);
            this.fieldControlReportType.TabIndex = 0;
            this.fieldControlReportType.Value = null;
            // 
            // fieldControlDateOn
            // 
            this.fieldControlDateOn.AllowNull = true;
            this.fieldControlDateOn.FieldCaption = SystemUtils.StringFromBase64String("0JTQsNGC0LAg0L7RgtGH0ZHRgtC90L7RgdGC0Lg=");
            this.fieldControlDateOn.IsFieldReadOnly = false;
            this.fieldControlDateOn.Location = new System.Drawing.Point(490, 70);
            this.fieldControlDateOn.Name = "fieldControlDateOn";
            this.fieldControlDateOn.Row = null;
            this.fieldControlDateOn.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDateOn.TabIndex = 0;
            this.fieldControlDateOn.Value = null;
            // 
            // fieldControlIsDelegated
            // 
            this.fieldControlIsDelegated.AllowNull = true;
            this.fieldControlIsDelegated.FieldCaption = SystemUtils.StringFromBase64String("0JTQu9GPINC/0L7QtNCy0LXQtNC+0LzRgdGC0LLQtdC90L3QvtC5INC+0YDQs9Cw0L3QuNC30LDRhtC40Lg=");
            this.fieldControlIsDelegated.IsFieldReadOnly = false;
            this.fieldControlIsDelegated.Location = new System.Drawing.Point(490, 120);
            this.fieldControlIsDelegated.Name = "fieldControlIsDelegated";
            this.fieldControlIsDelegated.Row = null;
            this.fieldControlIsDelegated.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsDelegated.TabIndex = 0;
            this.fieldControlIsDelegated.Value = null;
            // 
            // fieldControlDelegateApproverDRAROLIO
            // 
            this.fieldControlDelegateApproverDRAROLIO.AllowNull = true;
            this.fieldControlDelegateApproverDRAROLIO.FieldCaption = SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQsNGO0YnQsNGPINC+0YDQs9Cw0L3QuNC30LDRhtC40Y8=");
            this.fieldControlDelegateApproverDRAROLIO.IsFieldReadOnly = false;
            this.fieldControlDelegateApproverDRAROLIO.Location = new System.Drawing.Point(490, 170);
            this.fieldControlDelegateApproverDRAROLIO.Name = "fieldControlDelegateApproverDRAROLIO";
            this.fieldControlDelegateApproverDRAROLIO.Row = null;
            this.fieldControlDelegateApproverDRAROLIO.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDelegateApproverDRAROLIO.TabIndex = 0;
            this.fieldControlDelegateApproverDRAROLIO.Value = null;
            // 
            // fieldControlReportTypeRef
            // 
            this.fieldControlReportTypeRef.AllowNull = true;
            this.fieldControlReportTypeRef.FieldCaption = SystemUtils.StringFromBase64String("0KLQuNC/INC+0YLRh9GR0YLQsA==");
            this.fieldControlReportTypeRef.IsFieldReadOnly = false;
            this.fieldControlReportTypeRef.Location = new System.Drawing.Point(490, 220);
            this.fieldControlReportTypeRef.Name = "fieldControlReportTypeRef";
            this.fieldControlReportTypeRef.Row = null;
            this.fieldControlReportTypeRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlReportTypeRef.TabIndex = 0;
            this.fieldControlReportTypeRef.Value = null;
            // 
            // fieldControlIsYearSummary
            // 
            this.fieldControlIsYearSummary.AllowNull = true;
            this.fieldControlIsYearSummary.FieldCaption = SystemUtils.StringFromBase64String("0JTQvtC/0L7Qu9C90LjRgtC10LvRjNC90YvQuSDQs9C+0LTQvtCy0L7QuSDQvtGC0YfRkdGC");
            this.fieldControlIsYearSummary.IsFieldReadOnly = false;
            this.fieldControlIsYearSummary.Location = new System.Drawing.Point(490, 270);
            this.fieldControlIsYearSummary.Name = "fieldControlIsYearSummary";
            this.fieldControlIsYearSummary.Row = null;
            this.fieldControlIsYearSummary.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsYearSummary.TabIndex = 0;
            this.fieldControlIsYearSummary.Value = null;
            // 
            // fieldControlTagComment
            // 
            this.fieldControlTagComment.AllowNull = true;
            this.fieldControlTagComment.FieldCaption = SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40LU=");
            this.fieldControlTagComment.IsFieldReadOnly = false;
            this.fieldControlTagComment.Location = new System.Drawing.Point(490, 320);
            this.fieldControlTagComment.Name = "fieldControlTagComment";
            this.fieldControlTagComment.Row = null;
            this.fieldControlTagComment.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTagComment.TabIndex = 0;
            this.fieldControlTagComment.Value = null;
            // 
            // fieldControlIsSubSummary
            // 
            this.fieldControlIsSubSummary.AllowNull = true;
            this.fieldControlIsSubSummary.FieldCaption = SystemUtils.StringFromBase64String("0K/QstC70Y/QtdGC0YHRjyDRgdCx0L7RgNC90YvQvCDRgSDQv9C+0LTQstC10LTQvtC80YHRgtCy0LXQvdC90YvRhQ==");
            this.fieldControlIsSubSummary.IsFieldReadOnly = false;
            this.fieldControlIsSubSummary.Location = new System.Drawing.Point(490, 370);
            this.fieldControlIsSubSummary.Name = "fieldControlIsSubSummary";
            this.fieldControlIsSubSummary.Row = null;
            this.fieldControlIsSubSummary.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsSubSummary.TabIndex = 0;
            this.fieldControlIsSubSummary.Value = null;
            // 
            // RALDEVIK_INFORowControl_EDIT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIKRowPanelMain);
            this.Name = "RALDEVIK_INFORowControl_EDIT";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.RALDEVIKRowPanelMain, 0);
            this.RALDEVIKRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


    }
}
