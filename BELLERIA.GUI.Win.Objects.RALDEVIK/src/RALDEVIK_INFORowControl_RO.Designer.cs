using System;
using System.Collections;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.Resources;
using BELLERIA.GUI;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Common;
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Класс, представляющий тип контрола BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_INFORowControl_RO
    /// </summary>
    public class RALDEVIK_INFORowControl_RO : PieceRowControlBase, IRowControl
    {

// Для возможности сохранения нескольких свойств
    protected string prop_extra_prefix = String.Empty;

/// <summary>
/// Обязательный элемент конструктора
/// </summary>
private System.ComponentModel.IContainer components = null;
/// <summary>
/// Панель контрола
/// </summary>
private System.Windows.Forms.Panel RALDEVIKRowPanelMain;
/// <summary>
/// Поле "Дата и время создания"
/// </summary>
public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;
/// <summary>
/// Поле "Создал"
/// </summary>
public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedBy;
/// <summary>
/// Поле "Медицинская организация"
/// </summary>
public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlQUAVEVIA_Ref;
/// <summary>
/// Поле "PrivoNexRef"
/// </summary>
public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlPrivoNexRef;
/// <summary>
/// Поле "Дата и время завершения"
/// </summary>
public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlFinishedDT;
/// <summary>
/// Поле "Текущий утверждающий"
/// </summary>
public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlApproverRef;
/// <summary>
/// Поле "Год"
/// </summary>
public BELLERIA.GUI.Win.Fields.FieldControlInterval fieldControlYear;
/// <summary>
/// Поле "Квартал"
/// </summary>
public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlQuarter;
/// <summary>
/// Поле "Месяц"
/// </summary>
public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlMonth;
/// <summary>
/// Поле "Сводный отчет"
/// </summary>
public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsSummary;
/// <summary>
/// Поле "Подписан"
/// </summary>
public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsSigned;
/// <summary>
/// Поле "Тип периода отчетности"
/// </summary>
public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlReportType;
/// <summary>
/// Поле "Дата отчетности"
/// </summary>
public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlDateOn;
/// <summary>
/// Поле "Для подведомственной организации"
/// </summary>
public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsDelegated;
/// <summary>
/// Поле "Утверждающая организация"
/// </summary>
public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlDelegateApproverDRAROLIO;
/// <summary>
/// Поле "Тип отчета"
/// </summary>
public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlReportTypeRef;
/// <summary>
/// Поле "IsYearSummary"
/// </summary>
public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsYearSummary;
/// <summary>
/// Поле "Примечание"
/// </summary>
public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlTagComment;
/// <summary>
/// Поле "Является сборным с подведомственными"
/// </summary>
public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsSubSummary;
/// <summary>
/// Поле "Расчетная форма"
/// </summary>
public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsCalculated;
/// <summary>
/// Поле "Неделя №"
/// </summary>
public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlWeekNumber;




/// <summary>
/// Конструктор по-умолчанию
/// </summary>
        public RALDEVIK_INFORowControl_RO(): this(null)
        {
        }
        /// <summary>
        /// Конструктор контрола
        /// </summary>
        /// <param name="manager">Менеджер графического отображения</param>
        public RALDEVIK_INFORowControl_RO(IGUIObjectManager manager):base(manager)
        {
            this.documentTypeMode_ = "RO";
            this.documentStructName_ = "RALDEVIK_INFO";

            InitializeComponent();
            if (!this.DesignMode && manager != null)
            {
                Localize(
                    new LocalizeParameters(
                        System.Windows.Forms.Application.CurrentCulture,
                        false,
                        true,
                        false
                    )
                );
            }
        }

        /// <summary>
        /// Процедура инициализации контрола для отображения документов или объектов
        /// </summary>
        /// <param name="guiManager">Менеджер графического отображения</param>
        /// <param name="rowToEdit">Документ/объект, редактируемый контролом</param>
        /// <param name="parentRowCollection">Коллекция, в которую помещен редактируемый документ/объект</param>
        /// <param name="documentControl">Панеале контрола документов, на которой размещен этот контрол</param>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
      if (rowToEdit == null)
      {
       // Создание нового документа
       layoutHelper_ = new LayoutHelper(
        LayoutHelper.LayoutTypeEnum.RowControl,
        "RALDEVIK_INFO",
        "RO",
        parentRowCollection.Document.Language,
        parentRowCollection.Document.Manager.SessionInfo.PathLayouts
       )
       ;
      }
      else
      {
       // Загрузка существующего документа
       layoutHelper_ = new LayoutHelper(
        LayoutHelper.LayoutTypeEnum.RowControl,
        "RALDEVIK_INFO",
        "RO",
        rowToEdit.Language,
        rowToEdit.Manager.SessionInfo.PathLayouts
       )
       ;
      }


            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        protected override string propertiesFileName
        {
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        protected override string propertiesFullFileName
        {
            get { return layoutHelper_.FileName; } 
        }

        /// <summary>
        /// Процедура установки значений для контролов полей документа/объекта
        /// <param name="Row">Документ/объект, с которым работает этот контрол</param>
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            this.fieldControlCreatedDT.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedDT;
            this.fieldControlCreatedDT.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlCreatedDT.DocumentStructName = this.DocumentStructName;

            this.fieldControlCreatedBy.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedBy;
            this.fieldControlCreatedBy.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlCreatedBy.DocumentStructName = this.DocumentStructName;

            this.fieldControlQUAVEVIA_Ref.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_QUAVEVIA_Ref;
            this.fieldControlQUAVEVIA_Ref.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlQUAVEVIA_Ref.DocumentStructName = this.DocumentStructName;

            this.fieldControlPrivoNexRef.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_PrivoNexRef;
            this.fieldControlPrivoNexRef.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlPrivoNexRef.DocumentStructName = this.DocumentStructName;

            this.fieldControlFinishedDT.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_FinishedDT;
            this.fieldControlFinishedDT.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlFinishedDT.DocumentStructName = this.DocumentStructName;

            this.fieldControlApproverRef.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ApproverRef;
            this.fieldControlApproverRef.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlApproverRef.DocumentStructName = this.DocumentStructName;

            this.fieldControlYear.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Year;
            this.fieldControlYear.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlYear.DocumentStructName = this.DocumentStructName;

            this.fieldControlQuarter.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Quarter;
            this.fieldControlQuarter.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlQuarter.DocumentStructName = this.DocumentStructName;

            this.fieldControlMonth.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Month;
            this.fieldControlMonth.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlMonth.DocumentStructName = this.DocumentStructName;

            this.fieldControlIsSummary.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSummary;
            this.fieldControlIsSummary.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlIsSummary.DocumentStructName = this.DocumentStructName;

            this.fieldControlIsSigned.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSigned;
            this.fieldControlIsSigned.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlIsSigned.DocumentStructName = this.DocumentStructName;

            this.fieldControlReportType.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportType;
            this.fieldControlReportType.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlReportType.DocumentStructName = this.DocumentStructName;

            this.fieldControlDateOn.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DateOn;
            this.fieldControlDateOn.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlDateOn.DocumentStructName = this.DocumentStructName;

            this.fieldControlIsDelegated.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsDelegated;
            this.fieldControlIsDelegated.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlIsDelegated.DocumentStructName = this.DocumentStructName;

            this.fieldControlDelegateApproverDRAROLIO.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DelegateApproverDRAROLIO;
            this.fieldControlDelegateApproverDRAROLIO.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlDelegateApproverDRAROLIO.DocumentStructName = this.DocumentStructName;

            this.fieldControlReportTypeRef.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportTypeRef;
            this.fieldControlReportTypeRef.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlReportTypeRef.DocumentStructName = this.DocumentStructName;

            this.fieldControlIsYearSummary.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsYearSummary;
            this.fieldControlIsYearSummary.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlIsYearSummary.DocumentStructName = this.DocumentStructName;

            this.fieldControlTagComment.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_TagComment;
            this.fieldControlTagComment.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlTagComment.DocumentStructName = this.DocumentStructName;

            this.fieldControlIsSubSummary.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSubSummary;
            this.fieldControlIsSubSummary.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlIsSubSummary.DocumentStructName = this.DocumentStructName;

            this.fieldControlIsCalculated.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsCalculated;
            this.fieldControlIsCalculated.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlIsCalculated.DocumentStructName = this.DocumentStructName;

            this.fieldControlWeekNumber.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_WeekNumber;
            this.fieldControlWeekNumber.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlWeekNumber.DocumentStructName = this.DocumentStructName;

            base.ControlCollectionSetValues(Row);
        }
        /// <summary>
        /// Процедура получения контрола поля по его имени
        /// <param name="fieldName">Имя поля</param>
        /// <returns>Контрол, соответствующий полю</returns>
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl fieldControl = null;
            switch (fieldName)
            {
                case "CreatedDT":
                    fieldControl = this.fieldControlCreatedDT;
                    break;
                        case "CreatedBy":
                    fieldControl = this.fieldControlCreatedBy;
                    break;
                        case "QUAVEVIA_Ref":
                    fieldControl = this.fieldControlQUAVEVIA_Ref;
                    break;
                        case "PrivoNexRef":
                    fieldControl = this.fieldControlPrivoNexRef;
                    break;
                        case "FinishedDT":
                    fieldControl = this.fieldControlFinishedDT;
                    break;
                        case "ApproverRef":
                    fieldControl = this.fieldControlApproverRef;
                    break;
                        case "Year":
                    fieldControl = this.fieldControlYear;
                    break;
                        case "Quarter":
                    fieldControl = this.fieldControlQuarter;
                    break;
                        case "Month":
                    fieldControl = this.fieldControlMonth;
                    break;
                        case "IsSummary":
                    fieldControl = this.fieldControlIsSummary;
                    break;
                        case "IsSigned":
                    fieldControl = this.fieldControlIsSigned;
                    break;
                        case "ReportType":
                    fieldControl = this.fieldControlReportType;
                    break;
                        case "DateOn":
                    fieldControl = this.fieldControlDateOn;
                    break;
                        case "IsDelegated":
                    fieldControl = this.fieldControlIsDelegated;
                    break;
                        case "DelegateApproverDRAROLIO":
                    fieldControl = this.fieldControlDelegateApproverDRAROLIO;
                    break;
                        case "ReportTypeRef":
                    fieldControl = this.fieldControlReportTypeRef;
                    break;
                        case "IsYearSummary":
                    fieldControl = this.fieldControlIsYearSummary;
                    break;
                        case "TagComment":
                    fieldControl = this.fieldControlTagComment;
                    break;
                        case "IsSubSummary":
                    fieldControl = this.fieldControlIsSubSummary;
                    break;
                        case "IsCalculated":
                    fieldControl = this.fieldControlIsCalculated;
                    break;
                        case "WeekNumber":
                    fieldControl = this.fieldControlWeekNumber;
                    break;
            }
            return fieldControl;
        }

        
        /// <summary>
        /// Процедура обновления значений объекта при изменениях в контроле
        /// <param name="Row">Документ/объект, который обновляется</param>
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            this.fieldControlCreatedDT.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedDT, Row);

            this.fieldControlCreatedBy.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedBy, Row);

            this.fieldControlQUAVEVIA_Ref.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_QUAVEVIA_Ref, Row);

            this.fieldControlPrivoNexRef.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_PrivoNexRef, Row);

            this.fieldControlFinishedDT.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_FinishedDT, Row);

            this.fieldControlApproverRef.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ApproverRef, Row);

            this.fieldControlYear.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Year, Row);

            this.fieldControlQuarter.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Quarter, Row);

            this.fieldControlMonth.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Month, Row);

            this.fieldControlIsSummary.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSummary, Row);

            this.fieldControlIsSigned.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSigned, Row);

            this.fieldControlReportType.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportType, Row);

            this.fieldControlDateOn.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DateOn, Row);

            this.fieldControlIsDelegated.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsDelegated, Row);

            this.fieldControlDelegateApproverDRAROLIO.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DelegateApproverDRAROLIO, Row);

            this.fieldControlReportTypeRef.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportTypeRef, Row);

            this.fieldControlIsYearSummary.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsYearSummary, Row);

            this.fieldControlTagComment.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_TagComment, Row);

            this.fieldControlIsSubSummary.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSubSummary, Row);

            this.fieldControlIsCalculated.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsCalculated, Row);

            this.fieldControlWeekNumber.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_WeekNumber, Row);

            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Процедура инициализации контрола полей документа/объекта
        /// </summary>
        protected override void ControlCollectionInit()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_INFORowControl_RO));
            BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO infoRow = (BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)this.Row;
//
//            this.fieldControlCreatedDT
//
            string fieldCaptionToolTip_local = String.Empty;
            string fieldEditToolTip_local = String.Empty;
            fieldCaptionToolTip_local = resources.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
            fieldEditToolTip_local = resources.GetString("fieldControlCreatedDT.FieldEditToolTip");

            this.fieldControlCreatedDT.ParentControl = this;
            this.fieldControlCreatedDT.ControlInit(GUIManager,
                this.Row,
                infoRow.FIELD_CreatedDT,
                true,
                this.Manager,
                infoRow.FIELD_CreatedDT.AllowDBNull,
                infoRow.FIELD_CreatedDT.Caption,
                this.toolTip1, fieldCaptionToolTip_local, fieldEditToolTip_local);
            this.fieldControlCreatedDT.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlCreatedDT.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(infoRow.FIELD_CreatedDT.Name, this.fieldControlCreatedDT);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlCreatedDT, infoRow.FIELD_CreatedDT);


            this.fieldControlCreatedDT.IsFieldReadOnly = true;
//
//            this.fieldControlCreatedBy
//
            fieldCaptionToolTip_local = resources.GetString("fieldControlCreatedBy.FieldCaptionToolTip");
            fieldEditToolTip_local = resources.GetString("fieldControlCreatedBy.FieldEditToolTip");

            this.fieldControlCreatedBy.ParentControl = this;
            this.fieldControlCreatedBy.ControlInit(GUIManager,
                this.Row,
                infoRow.FIELD_CreatedBy,
                true,
                this.Manager,
                infoRow.FIELD_CreatedBy.AllowDBNull,
                infoRow.FIELD_CreatedBy.Caption,
                this.toolTip1, fieldCaptionToolTip_local, fieldEditToolTip_local);
            this.fieldControlCreatedBy.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlCreatedBy.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(infoRow.FIELD_CreatedBy.Name, this.fieldControlCreatedBy);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlCreatedBy, infoRow.FIELD_CreatedBy);


            this.fieldControlCreatedBy.IsFieldReadOnly = true;
//
//            this.fieldControlQUAVEVIA_Ref
//
            fieldCaptionToolTip_local = resources.GetString("fieldControlQUAVEVIA_Ref.FieldCaptionToolTip");
            fieldEditToolTip_local = resources.GetString("fieldControlQUAVEVIA_Ref.FieldEditToolTip");

            this.fieldControlQUAVEVIA_Ref.ParentControl = this;
            this.fieldControlQUAVEVIA_Ref.ControlInit(GUIManager,
                this.Row,
                infoRow.FIELD_QUAVEVIA_Ref,
                true,
                this.Manager,
                infoRow.FIELD_QUAVEVIA_Ref.AllowDBNull,
                infoRow.FIELD_QUAVEVIA_Ref.Caption,
                this.toolTip1, fieldCaptionToolTip_local, fieldEditToolTip_local);
            this.fieldControlQUAVEVIA_Ref.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlQUAVEVIA_Ref.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(infoRow.FIELD_QUAVEVIA_Ref.Name, this.fieldControlQUAVEVIA_Ref);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlQUAVEVIA_Ref, infoRow.FIELD_QUAVEVIA_Ref);


            this.fieldControlQUAVEVIA_Ref.IsFieldReadOnly = true;
//
//            this.fieldControlPrivoNexRef
//
            fieldCaptionToolTip_local = resources.GetString("fieldControlPrivoNexRef.FieldCaptionToolTip");
            fieldEditToolTip_local = resources.GetString("fieldControlPrivoNexRef.FieldEditToolTip");

            this.fieldControlPrivoNexRef.ParentControl = this;
            this.fieldControlPrivoNexRef.ControlInit(GUIManager,
                this.Row,
                infoRow.FIELD_PrivoNexRef,
                true,
                this.Manager,
                infoRow.FIELD_PrivoNexRef.AllowDBNull,
                infoRow.FIELD_PrivoNexRef.Caption,
                this.toolTip1, fieldCaptionToolTip_local, fieldEditToolTip_local);
            this.fieldControlPrivoNexRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlPrivoNexRef.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(infoRow.FIELD_PrivoNexRef.Name, this.fieldControlPrivoNexRef);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlPrivoNexRef, infoRow.FIELD_PrivoNexRef);


            this.fieldControlPrivoNexRef.IsFieldReadOnly = true;
//
//            this.fieldControlFinishedDT
//
            fieldCaptionToolTip_local = resources.GetString("fieldControlFinishedDT.FieldCaptionToolTip");
            fieldEditToolTip_local = resources.GetString("fieldControlFinishedDT.FieldEditToolTip");

            this.fieldControlFinishedDT.ParentControl = this;
            this.fieldControlFinishedDT.ControlInit(GUIManager,
                this.Row,
                infoRow.FIELD_FinishedDT,
                true,
                this.Manager,
                infoRow.FIELD_FinishedDT.AllowDBNull,
                infoRow.FIELD_FinishedDT.Caption,
                this.toolTip1, fieldCaptionToolTip_local, fieldEditToolTip_local);
            this.fieldControlFinishedDT.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlFinishedDT.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(infoRow.FIELD_FinishedDT.Name, this.fieldControlFinishedDT);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlFinishedDT, infoRow.FIELD_FinishedDT);


            this.fieldControlFinishedDT.IsFieldReadOnly = true;
//
//            this.fieldControlApproverRef
//
            fieldCaptionToolTip_local = resources.GetString("fieldControlApproverRef.FieldCaptionToolTip");
            fieldEditToolTip_local = resources.GetString("fieldControlApproverRef.FieldEditToolTip");

            this.fieldControlApproverRef.ParentControl = this;
            this.fieldControlApproverRef.ControlInit(GUIManager,
                this.Row,
                infoRow.FIELD_ApproverRef,
                true,
                this.Manager,
                infoRow.FIELD_ApproverRef.AllowDBNull,
                infoRow.FIELD_ApproverRef.Caption,
                this.toolTip1, fieldCaptionToolTip_local, fieldEditToolTip_local);
            this.fieldControlApproverRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlApproverRef.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(infoRow.FIELD_ApproverRef.Name, this.fieldControlApproverRef);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlApproverRef, infoRow.FIELD_ApproverRef);


            this.fieldControlApproverRef.IsFieldReadOnly = true;
//
//            this.fieldControlYear
//
            fieldCaptionToolTip_local = resources.GetString("fieldControlYear.FieldCaptionToolTip");
            fieldEditToolTip_local = resources.GetString("fieldControlYear.FieldEditToolTip");

            this.fieldControlYear.ParentControl = this;
            this.fieldControlYear.ControlInit(GUIManager,
                this.Row,
                infoRow.FIELD_Year,
                true,
                this.Manager,
                infoRow.FIELD_Year.AllowDBNull,
                infoRow.FIELD_Year.Caption,
                this.toolTip1, fieldCaptionToolTip_local, fieldEditToolTip_local);
            this.fieldControlYear.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlYear.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(infoRow.FIELD_Year.Name, this.fieldControlYear);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlYear, infoRow.FIELD_Year);


            this.fieldControlYear.IsFieldReadOnly = true;
//
//            this.fieldControlQuarter
//
            fieldCaptionToolTip_local = resources.GetString("fieldControlQuarter.FieldCaptionToolTip");
            fieldEditToolTip_local = resources.GetString("fieldControlQuarter.FieldEditToolTip");

            this.fieldControlQuarter.ParentControl = this;
            this.fieldControlQuarter.ControlInit(GUIManager,
                this.Row,
                infoRow.FIELD_Quarter,
                true,
                this.Manager,
                infoRow.FIELD_Quarter.AllowDBNull,
                infoRow.FIELD_Quarter.Caption,
                this.toolTip1, fieldCaptionToolTip_local, fieldEditToolTip_local);
            this.fieldControlQuarter.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlQuarter.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(infoRow.FIELD_Quarter.Name, this.fieldControlQuarter);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlQuarter, infoRow.FIELD_Quarter);


            this.fieldControlQuarter.IsFieldReadOnly = true;
//
//            this.fieldControlMonth
//
            fieldCaptionToolTip_local = resources.GetString("fieldControlMonth.FieldCaptionToolTip");
            fieldEditToolTip_local = resources.GetString("fieldControlMonth.FieldEditToolTip");

            this.fieldControlMonth.ParentControl = this;
            this.fieldControlMonth.ControlInit(GUIManager,
                this.Row,
                infoRow.FIELD_Month,
                true,
                this.Manager,
                infoRow.FIELD_Month.AllowDBNull,
                infoRow.FIELD_Month.Caption,
                this.toolTip1, fieldCaptionToolTip_local, fieldEditToolTip_local);
            this.fieldControlMonth.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlMonth.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(infoRow.FIELD_Month.Name, this.fieldControlMonth);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlMonth, infoRow.FIELD_Month);


            this.fieldControlMonth.IsFieldReadOnly = true;
//
//            this.fieldControlIsSummary
//
            fieldCaptionToolTip_local = resources.GetString("fieldControlIsSummary.FieldCaptionToolTip");
            fieldEditToolTip_local = resources.GetString("fieldControlIsSummary.FieldEditToolTip");

            this.fieldControlIsSummary.ParentControl = this;
            this.fieldControlIsSummary.ControlInit(GUIManager,
                this.Row,
                infoRow.FIELD_IsSummary,
                true,
                this.Manager,
                infoRow.FIELD_IsSummary.AllowDBNull,
                infoRow.FIELD_IsSummary.Caption,
                this.toolTip1, fieldCaptionToolTip_local, fieldEditToolTip_local);
            this.fieldControlIsSummary.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlIsSummary.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(infoRow.FIELD_IsSummary.Name, this.fieldControlIsSummary);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlIsSummary, infoRow.FIELD_IsSummary);


            this.fieldControlIsSummary.IsFieldReadOnly = true;
//
//            this.fieldControlIsSigned
//
            fieldCaptionToolTip_local = resources.GetString("fieldControlIsSigned.FieldCaptionToolTip");
            fieldEditToolTip_local = resources.GetString("fieldControlIsSigned.FieldEditToolTip");

            this.fieldControlIsSigned.ParentControl = this;
            this.fieldControlIsSigned.ControlInit(GUIManager,
                this.Row,
                infoRow.FIELD_IsSigned,
                true,
                this.Manager,
                infoRow.FIELD_IsSigned.AllowDBNull,
                infoRow.FIELD_IsSigned.Caption,
                this.toolTip1, fieldCaptionToolTip_local, fieldEditToolTip_local);
            this.fieldControlIsSigned.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlIsSigned.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(infoRow.FIELD_IsSigned.Name, this.fieldControlIsSigned);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlIsSigned, infoRow.FIELD_IsSigned);




//
//            this.fieldControlReportType
//
            fieldCaptionToolTip_local = resources.GetString("fieldControlReportType.FieldCaptionToolTip");
            fieldEditToolTip_local = resources.GetString("fieldControlReportType.FieldEditToolTip");

            this.fieldControlReportType.ParentControl = this;
            this.fieldControlReportType.ControlInit(GUIManager,
                this.Row,
                infoRow.FIELD_ReportType,
                true,
                this.Manager,
                infoRow.FIELD_ReportType.AllowDBNull,
                infoRow.FIELD_ReportType.Caption,
                this.toolTip1, fieldCaptionToolTip_local, fieldEditToolTip_local);
            this.fieldControlReportType.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlReportType.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(infoRow.FIELD_ReportType.Name, this.fieldControlReportType);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlReportType, infoRow.FIELD_ReportType);


            this.fieldControlReportType.IsFieldReadOnly = true;
//
//            this.fieldControlDateOn
//
            fieldCaptionToolTip_local = resources.GetString("fieldControlDateOn.FieldCaptionToolTip");
            fieldEditToolTip_local = resources.GetString("fieldControlDateOn.FieldEditToolTip");

            this.fieldControlDateOn.ParentControl = this;
            this.fieldControlDateOn.ControlInit(GUIManager,
                this.Row,
                infoRow.FIELD_DateOn,
                true,
                this.Manager,
                infoRow.FIELD_DateOn.AllowDBNull,
                infoRow.FIELD_DateOn.Caption,
                this.toolTip1, fieldCaptionToolTip_local, fieldEditToolTip_local);
            this.fieldControlDateOn.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlDateOn.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(infoRow.FIELD_DateOn.Name, this.fieldControlDateOn);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlDateOn, infoRow.FIELD_DateOn);

//
//            this.fieldControlIsDelegated
//
            fieldCaptionToolTip_local = resources.GetString("fieldControlIsDelegated.FieldCaptionToolTip");
            fieldEditToolTip_local = resources.GetString("fieldControlIsDelegated.FieldEditToolTip");

            this.fieldControlIsDelegated.ParentControl = this;
            this.fieldControlIsDelegated.ControlInit(GUIManager,
                this.Row,
                infoRow.FIELD_IsDelegated,
                true,
                this.Manager,
                infoRow.FIELD_IsDelegated.AllowDBNull,
                infoRow.FIELD_IsDelegated.Caption,
                this.toolTip1, fieldCaptionToolTip_local, fieldEditToolTip_local);
            this.fieldControlIsDelegated.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlIsDelegated.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(infoRow.FIELD_IsDelegated.Name, this.fieldControlIsDelegated);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlIsDelegated, infoRow.FIELD_IsDelegated);


            this.fieldControlIsDelegated.IsFieldReadOnly = true;
//
//            this.fieldControlDelegateApproverDRAROLIO
//
            fieldCaptionToolTip_local = resources.GetString("fieldControlDelegateApproverDRAROLIO.FieldCaptionToolTip");
            fieldEditToolTip_local = resources.GetString("fieldControlDelegateApproverDRAROLIO.FieldEditToolTip");

            this.fieldControlDelegateApproverDRAROLIO.ParentControl = this;
            this.fieldControlDelegateApproverDRAROLIO.ControlInit(GUIManager,
                this.Row,
                infoRow.FIELD_DelegateApproverDRAROLIO,
                true,
                this.Manager,
                infoRow.FIELD_DelegateApproverDRAROLIO.AllowDBNull,
                infoRow.FIELD_DelegateApproverDRAROLIO.Caption,
                this.toolTip1, fieldCaptionToolTip_local, fieldEditToolTip_local);
            this.fieldControlDelegateApproverDRAROLIO.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlDelegateApproverDRAROLIO.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(infoRow.FIELD_DelegateApproverDRAROLIO.Name, this.fieldControlDelegateApproverDRAROLIO);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlDelegateApproverDRAROLIO, infoRow.FIELD_DelegateApproverDRAROLIO);


            this.fieldControlDelegateApproverDRAROLIO.IsFieldReadOnly = true;
//
//            this.fieldControlReportTypeRef
//
            fieldCaptionToolTip_local = resources.GetString("fieldControlReportTypeRef.FieldCaptionToolTip");
            fieldEditToolTip_local = resources.GetString("fieldControlReportTypeRef.FieldEditToolTip");

            this.fieldControlReportTypeRef.ParentControl = this;
            this.fieldControlReportTypeRef.ControlInit(GUIManager,
                this.Row,
                infoRow.FIELD_ReportTypeRef,
                true,
                this.Manager,
                infoRow.FIELD_ReportTypeRef.AllowDBNull,
                infoRow.FIELD_ReportTypeRef.Caption,
                this.toolTip1, fieldCaptionToolTip_local, fieldEditToolTip_local);
            this.fieldControlReportTypeRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlReportTypeRef.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(infoRow.FIELD_ReportTypeRef.Name, this.fieldControlReportTypeRef);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlReportTypeRef, infoRow.FIELD_ReportTypeRef);


            this.fieldControlReportTypeRef.IsFieldReadOnly = true;
//
//            this.fieldControlIsYearSummary
//
            fieldCaptionToolTip_local = resources.GetString("fieldControlIsYearSummary.FieldCaptionToolTip");
            fieldEditToolTip_local = resources.GetString("fieldControlIsYearSummary.FieldEditToolTip");

            this.fieldControlIsYearSummary.ParentControl = this;
            this.fieldControlIsYearSummary.ControlInit(GUIManager,
                this.Row,
                infoRow.FIELD_IsYearSummary,
                true,
                this.Manager,
                infoRow.FIELD_IsYearSummary.AllowDBNull,
                infoRow.FIELD_IsYearSummary.Caption,
                this.toolTip1, fieldCaptionToolTip_local, fieldEditToolTip_local);
            this.fieldControlIsYearSummary.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlIsYearSummary.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(infoRow.FIELD_IsYearSummary.Name, this.fieldControlIsYearSummary);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlIsYearSummary, infoRow.FIELD_IsYearSummary);


            this.fieldControlIsYearSummary.IsFieldReadOnly = true;
//
//            this.fieldControlTagComment
//
            fieldCaptionToolTip_local = resources.GetString("fieldControlTagComment.FieldCaptionToolTip");
            fieldEditToolTip_local = resources.GetString("fieldControlTagComment.FieldEditToolTip");

            this.fieldControlTagComment.ParentControl = this;
            this.fieldControlTagComment.ControlInit(GUIManager,
                this.Row,
                infoRow.FIELD_TagComment,
                true,
                this.Manager,
                infoRow.FIELD_TagComment.AllowDBNull,
                infoRow.FIELD_TagComment.Caption,
                this.toolTip1, fieldCaptionToolTip_local, fieldEditToolTip_local);
            this.fieldControlTagComment.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlTagComment.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(infoRow.FIELD_TagComment.Name, this.fieldControlTagComment);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlTagComment, infoRow.FIELD_TagComment);

//
//            this.fieldControlIsSubSummary
//
            fieldCaptionToolTip_local = resources.GetString("fieldControlIsSubSummary.FieldCaptionToolTip");
            fieldEditToolTip_local = resources.GetString("fieldControlIsSubSummary.FieldEditToolTip");

            this.fieldControlIsSubSummary.ParentControl = this;
            this.fieldControlIsSubSummary.ControlInit(GUIManager,
                this.Row,
                infoRow.FIELD_IsSubSummary,
                true,
                this.Manager,
                infoRow.FIELD_IsSubSummary.AllowDBNull,
                infoRow.FIELD_IsSubSummary.Caption,
                this.toolTip1, fieldCaptionToolTip_local, fieldEditToolTip_local);
            this.fieldControlIsSubSummary.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlIsSubSummary.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(infoRow.FIELD_IsSubSummary.Name, this.fieldControlIsSubSummary);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlIsSubSummary, infoRow.FIELD_IsSubSummary);


            this.fieldControlIsSubSummary.IsFieldReadOnly = true;
//
//            this.fieldControlIsCalculated
//
            fieldCaptionToolTip_local = resources.GetString("fieldControlIsCalculated.FieldCaptionToolTip");
            fieldEditToolTip_local = resources.GetString("fieldControlIsCalculated.FieldEditToolTip");

            this.fieldControlIsCalculated.ParentControl = this;
            this.fieldControlIsCalculated.ControlInit(GUIManager,
                this.Row,
                infoRow.FIELD_IsCalculated,
                this.ReadOnly,
                this.Manager,
                infoRow.FIELD_IsCalculated.AllowDBNull,
                infoRow.FIELD_IsCalculated.Caption,
                this.toolTip1, fieldCaptionToolTip_local, fieldEditToolTip_local);
            this.fieldControlIsCalculated.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlIsCalculated.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(infoRow.FIELD_IsCalculated.Name, this.fieldControlIsCalculated);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlIsCalculated, infoRow.FIELD_IsCalculated);


            this.fieldControlIsCalculated.IsFieldReadOnly = true;
//
//            this.fieldControlWeekNumber
//
            fieldCaptionToolTip_local = resources.GetString("fieldControlWeekNumber.FieldCaptionToolTip");
            fieldEditToolTip_local = resources.GetString("fieldControlWeekNumber.FieldEditToolTip");

            this.fieldControlWeekNumber.ParentControl = this;
            this.fieldControlWeekNumber.ControlInit(GUIManager,
                this.Row,
                infoRow.FIELD_WeekNumber,
                this.ReadOnly,
                this.Manager,
                infoRow.FIELD_WeekNumber.AllowDBNull,
                infoRow.FIELD_WeekNumber.Caption,
                this.toolTip1, fieldCaptionToolTip_local, fieldEditToolTip_local);
            this.fieldControlWeekNumber.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlWeekNumber.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(infoRow.FIELD_WeekNumber.Name, this.fieldControlWeekNumber);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlWeekNumber, infoRow.FIELD_WeekNumber);


            this.fieldControlWeekNumber.IsFieldReadOnly = true;
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Процедура очистки контрола при перезаполнении полей документа/объекта
        /// <returns>True - если очистка прошла успешно</returns>
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool result = true;
            try
            {
                foreach (DictionaryEntry de in FieldControls)
                {
                    FieldControlBase ctl = (FieldControlBase)de.Value;

                    ctl.OnDataChanged -= this.ctl_OnDataChanged;
                    this.RALDEVIKRowPanelMain.Controls.Remove(ctl);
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
        /// Процедура проверки корректности значений полей документа/объекта
        /// <returns>True - если значение относительно всего введенного корректно</returns>
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool result = true;
            result = result && this.fieldControlCreatedDT.ValidateFieldValue();
            result = result && this.fieldControlCreatedBy.ValidateFieldValue();
            result = result && this.fieldControlQUAVEVIA_Ref.ValidateFieldValue();
            result = result && this.fieldControlPrivoNexRef.ValidateFieldValue();
            result = result && this.fieldControlFinishedDT.ValidateFieldValue();
            result = result && this.fieldControlApproverRef.ValidateFieldValue();
            result = result && this.fieldControlYear.ValidateFieldValue();
            result = result && this.fieldControlQuarter.ValidateFieldValue();
            result = result && this.fieldControlMonth.ValidateFieldValue();
            result = result && this.fieldControlIsSummary.ValidateFieldValue();
            result = result && this.fieldControlIsSigned.ValidateFieldValue();
            result = result && this.fieldControlReportType.ValidateFieldValue();
            result = result && this.fieldControlDateOn.ValidateFieldValue();
            result = result && this.fieldControlIsDelegated.ValidateFieldValue();
            result = result && this.fieldControlDelegateApproverDRAROLIO.ValidateFieldValue();
            result = result && this.fieldControlReportTypeRef.ValidateFieldValue();
            result = result && this.fieldControlIsYearSummary.ValidateFieldValue();
            result = result && this.fieldControlTagComment.ValidateFieldValue();
            result = result && this.fieldControlIsSubSummary.ValidateFieldValue();
            result = result && this.fieldControlIsCalculated.ValidateFieldValue();
            result = result && this.fieldControlWeekNumber.ValidateFieldValue();
            AfterControlCollectionValidate();
            return result;
        }


        /// <summary>
        /// Обработчик события получения фокуса для панели контрола
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;
            this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Основная панель контрола
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain
        {
            get
            {
                return this.RALDEVIKRowPanelMain;
            }
        }





        /// <summary>
        /// Перегрузка функции локализации
        /// </summary>
        /// <param name="localizeParameters">Параметры локализации</param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources =
                    new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_INFORowControl_RO));
                if (this.Row != null)
                    Row.SummaryTemplate = resources.GetString("SummaryTemplate");
                if (fieldControlCreatedDT != null)
                {
                    fieldControlCreatedDT.InterfaceResourceSet = resources;
                    fieldControlCreatedDT.Localize(localizeParameters);
                }
                if (fieldControlCreatedBy != null)
                {
                    fieldControlCreatedBy.InterfaceResourceSet = resources;
                    fieldControlCreatedBy.Localize(localizeParameters);
                }
                if (fieldControlQUAVEVIA_Ref != null)
                {
                    fieldControlQUAVEVIA_Ref.InterfaceResourceSet = resources;
                    fieldControlQUAVEVIA_Ref.Localize(localizeParameters);
                }
                if (fieldControlPrivoNexRef != null)
                {
                    fieldControlPrivoNexRef.InterfaceResourceSet = resources;
                    fieldControlPrivoNexRef.Localize(localizeParameters);
                }
                if (fieldControlFinishedDT != null)
                {
                    fieldControlFinishedDT.InterfaceResourceSet = resources;
                    fieldControlFinishedDT.Localize(localizeParameters);
                }
                if (fieldControlApproverRef != null)
                {
                    fieldControlApproverRef.InterfaceResourceSet = resources;
                    fieldControlApproverRef.Localize(localizeParameters);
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
                if (fieldControlIsSigned != null)
                {
                    fieldControlIsSigned.InterfaceResourceSet = resources;
                    fieldControlIsSigned.Localize(localizeParameters);
                }
                if (fieldControlReportType != null)
                {
                    fieldControlReportType.InterfaceResourceSet = resources;
                    fieldControlReportType.Localize(localizeParameters);
                }
                if (fieldControlDateOn != null)
                {
                    fieldControlDateOn.InterfaceResourceSet = resources;
                    fieldControlDateOn.Localize(localizeParameters);
                }
                if (fieldControlIsDelegated != null)
                {
                    fieldControlIsDelegated.InterfaceResourceSet = resources;
                    fieldControlIsDelegated.Localize(localizeParameters);
                }
                if (fieldControlDelegateApproverDRAROLIO != null)
                {
                    fieldControlDelegateApproverDRAROLIO.InterfaceResourceSet = resources;
                    fieldControlDelegateApproverDRAROLIO.Localize(localizeParameters);
                }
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
                if (fieldControlTagComment != null)
                {
                    fieldControlTagComment.InterfaceResourceSet = resources;
                    fieldControlTagComment.Localize(localizeParameters);
                }
                if (fieldControlIsSubSummary != null)
                {
                    fieldControlIsSubSummary.InterfaceResourceSet = resources;
                    fieldControlIsSubSummary.Localize(localizeParameters);
                }
                if (fieldControlIsCalculated != null)
                {
                    fieldControlIsCalculated.InterfaceResourceSet = resources;
                    fieldControlIsCalculated.Localize(localizeParameters);
                }
                if (fieldControlWeekNumber != null)
                {
                    fieldControlWeekNumber.InterfaceResourceSet = resources;
                    fieldControlWeekNumber.Localize(localizeParameters);
                }
            }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            if( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_INFORowControl_RO));
            this.RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlCreatedBy = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlQUAVEVIA_Ref = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
            this.fieldControlPrivoNexRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
            this.fieldControlFinishedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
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
            this.fieldControlIsCalculated = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlWeekNumber = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.RALDEVIKRowPanelMain.SuspendLayout();
            this.SuspendLayout();

//
//            RALDEVIKRowPanelMain
//

            this.RALDEVIKRowPanelMain.AutoScroll = true;
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlCreatedBy);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlQUAVEVIA_Ref);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlPrivoNexRef);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlFinishedDT);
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
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsCalculated);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlWeekNumber);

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
            this.fieldControlCreatedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDRgdC+0LfQtNCw0L3QuNGP");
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
            this.fieldControlCreatedBy.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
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
            this.fieldControlQUAVEVIA_Ref.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdC00LjRhtC40L3RgdC60LDRjyDQvtGA0LPQsNC90LjQt9Cw0YbQuNGP");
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
            this.fieldControlPrivoNexRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgiAo0YjQsNCx0LvQvtC9KQ==");
            this.fieldControlPrivoNexRef.IsFieldReadOnly = false;
            this.fieldControlPrivoNexRef.Location = new System.Drawing.Point(20, 170);
            this.fieldControlPrivoNexRef.Name = "fieldControlPrivoNexRef";
            this.fieldControlPrivoNexRef.Row = null;
            this.fieldControlPrivoNexRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlPrivoNexRef.TabIndex = 0;
            this.fieldControlPrivoNexRef.Value = null;
            // 
            // fieldControlFinishedDT
            // 
            this.fieldControlFinishedDT.AllowNull = true;
            this.fieldControlFinishedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDQt9Cw0LLQtdGA0YjQtdC90LjRjw==");
            this.fieldControlFinishedDT.IsFieldReadOnly = false;
            this.fieldControlFinishedDT.Location = new System.Drawing.Point(20, 220);
            this.fieldControlFinishedDT.Name = "fieldControlFinishedDT";
            this.fieldControlFinishedDT.Row = null;
            this.fieldControlFinishedDT.Size = new System.Drawing.Size(450, 50);
            this.fieldControlFinishedDT.TabIndex = 0;
            this.fieldControlFinishedDT.Value = null;
            // 
            // fieldControlApproverRef
            // 
            this.fieldControlApproverRef.AllowNull = true;
            this.fieldControlApproverRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQtdC60YPRidC10LUg0YPRgtCy0LXRgNC20LTQtdC90LjQtQ==");
            this.fieldControlApproverRef.IsFieldReadOnly = false;
            this.fieldControlApproverRef.Location = new System.Drawing.Point(20, 270);
            this.fieldControlApproverRef.Name = "fieldControlApproverRef";
            this.fieldControlApproverRef.Row = null;
            this.fieldControlApproverRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlApproverRef.TabIndex = 0;
            this.fieldControlApproverRef.Value = null;
            // 
            // fieldControlYear
            // 
            this.fieldControlYear.AllowNull = true;
            this.fieldControlYear.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPQvtC0");
            this.fieldControlYear.IsFieldReadOnly = false;
            this.fieldControlYear.Location = new System.Drawing.Point(20, 320);
            this.fieldControlYear.Name = "fieldControlYear";
            this.fieldControlYear.Row = null;
            this.fieldControlYear.Size = new System.Drawing.Size(450, 50);
            this.fieldControlYear.TabIndex = 0;
            this.fieldControlYear.Value = null;
            // 
            // fieldControlQuarter
            // 
            this.fieldControlQuarter.AllowNull = true;
            this.fieldControlQuarter.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQstCw0YDRgtCw0Ls=");
            this.fieldControlQuarter.IsFieldReadOnly = false;
            this.fieldControlQuarter.Location = new System.Drawing.Point(20, 370);
            this.fieldControlQuarter.Name = "fieldControlQuarter";
            this.fieldControlQuarter.Row = null;
            this.fieldControlQuarter.Size = new System.Drawing.Size(450, 50);
            this.fieldControlQuarter.TabIndex = 0;
            this.fieldControlQuarter.Value = null;
            // 
            // fieldControlMonth
            // 
            this.fieldControlMonth.AllowNull = true;
            this.fieldControlMonth.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGB0Y/Rhg==");
            this.fieldControlMonth.IsFieldReadOnly = false;
            this.fieldControlMonth.Location = new System.Drawing.Point(20, 420);
            this.fieldControlMonth.Name = "fieldControlMonth";
            this.fieldControlMonth.Row = null;
            this.fieldControlMonth.Size = new System.Drawing.Size(450, 50);
            this.fieldControlMonth.TabIndex = 0;
            this.fieldControlMonth.Value = null;
            // 
            // fieldControlIsSummary
            // 
            this.fieldControlIsSummary.AllowNull = true;
            this.fieldControlIsSummary.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQstC+0LTQvdGL0Lkg0L7RgtGH0ZHRgg==");
            this.fieldControlIsSummary.IsFieldReadOnly = false;
            this.fieldControlIsSummary.Location = new System.Drawing.Point(20, 470);
            this.fieldControlIsSummary.Name = "fieldControlIsSummary";
            this.fieldControlIsSummary.Row = null;
            this.fieldControlIsSummary.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsSummary.TabIndex = 0;
            this.fieldControlIsSummary.Value = null;
            // 
            // fieldControlIsSigned
            // 
            this.fieldControlIsSigned.AllowNull = true;
            this.fieldControlIsSigned.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC00L/QuNGB0LDQvQ==");
            this.fieldControlIsSigned.IsFieldReadOnly = false;
            this.fieldControlIsSigned.Location = new System.Drawing.Point(490, 20);
            this.fieldControlIsSigned.Name = "fieldControlIsSigned";
            this.fieldControlIsSigned.Row = null;
            this.fieldControlIsSigned.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsSigned.TabIndex = 0;
            this.fieldControlIsSigned.Value = null;
            // 
            // fieldControlReportType
            // 
            this.fieldControlReportType.AllowNull = true;
            this.fieldControlReportType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC/0LXRgNC40L7QtNCwINC+0YLRh9GR0YLQvdC+0YHRgtC4");
            this.fieldControlReportType.IsFieldReadOnly = false;
            this.fieldControlReportType.Location = new System.Drawing.Point(490, 70);
            this.fieldControlReportType.Name = "fieldControlReportType";
            this.fieldControlReportType.Row = null;
            this.fieldControlReportType.Size = new System.Drawing.Size(450, 50);
            this.fieldControlReportType.TabIndex = 0;
            this.fieldControlReportType.Value = null;
            // 
            // fieldControlDateOn
            // 
            this.fieldControlDateOn.AllowNull = true;
            this.fieldControlDateOn.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0L7RgtGH0ZHRgtC90L7RgdGC0Lg=");
            this.fieldControlDateOn.IsFieldReadOnly = false;
            this.fieldControlDateOn.Location = new System.Drawing.Point(490, 120);
            this.fieldControlDateOn.Name = "fieldControlDateOn";
            this.fieldControlDateOn.Row = null;
            this.fieldControlDateOn.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDateOn.TabIndex = 0;
            this.fieldControlDateOn.Value = null;
            // 
            // fieldControlIsDelegated
            // 
            this.fieldControlIsDelegated.AllowNull = true;
            this.fieldControlIsDelegated.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQu9GPINC/0L7QtNCy0LXQtNC+0LzRgdGC0LLQtdC90L3QvtC5INC+0YDQs9Cw0L3QuNC30LDRhtC40Lg=");
            this.fieldControlIsDelegated.IsFieldReadOnly = false;
            this.fieldControlIsDelegated.Location = new System.Drawing.Point(490, 170);
            this.fieldControlIsDelegated.Name = "fieldControlIsDelegated";
            this.fieldControlIsDelegated.Row = null;
            this.fieldControlIsDelegated.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsDelegated.TabIndex = 0;
            this.fieldControlIsDelegated.Value = null;
            // 
            // fieldControlDelegateApproverDRAROLIO
            // 
            this.fieldControlDelegateApproverDRAROLIO.AllowNull = true;
            this.fieldControlDelegateApproverDRAROLIO.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQsNGO0YnQsNGPINC+0YDQs9Cw0L3QuNC30LDRhtC40Y8=");
            this.fieldControlDelegateApproverDRAROLIO.IsFieldReadOnly = false;
            this.fieldControlDelegateApproverDRAROLIO.Location = new System.Drawing.Point(490, 220);
            this.fieldControlDelegateApproverDRAROLIO.Name = "fieldControlDelegateApproverDRAROLIO";
            this.fieldControlDelegateApproverDRAROLIO.Row = null;
            this.fieldControlDelegateApproverDRAROLIO.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDelegateApproverDRAROLIO.TabIndex = 0;
            this.fieldControlDelegateApproverDRAROLIO.Value = null;
            // 
            // fieldControlReportTypeRef
            // 
            this.fieldControlReportTypeRef.AllowNull = true;
            this.fieldControlReportTypeRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC+0YLRh9GR0YLQsA==");
            this.fieldControlReportTypeRef.IsFieldReadOnly = false;
            this.fieldControlReportTypeRef.Location = new System.Drawing.Point(490, 270);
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
            this.fieldControlIsYearSummary.Location = new System.Drawing.Point(490, 320);
            this.fieldControlIsYearSummary.Name = "fieldControlIsYearSummary";
            this.fieldControlIsYearSummary.Row = null;
            this.fieldControlIsYearSummary.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsYearSummary.TabIndex = 0;
            this.fieldControlIsYearSummary.Value = null;
            // 
            // fieldControlTagComment
            // 
            this.fieldControlTagComment.AllowNull = true;
            this.fieldControlTagComment.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40LU=");
            this.fieldControlTagComment.IsFieldReadOnly = false;
            this.fieldControlTagComment.Location = new System.Drawing.Point(490, 370);
            this.fieldControlTagComment.Name = "fieldControlTagComment";
            this.fieldControlTagComment.Row = null;
            this.fieldControlTagComment.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTagComment.TabIndex = 0;
            this.fieldControlTagComment.Value = null;
            // 
            // fieldControlIsSubSummary
            // 
            this.fieldControlIsSubSummary.AllowNull = true;
            this.fieldControlIsSubSummary.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0K/QstC70Y/QtdGC0YHRjyDRgdCx0L7RgNC90YvQvCDRgSDQv9C+0LTQstC10LTQvtC80YHRgtCy0LXQvdC90YvRhQ==");
            this.fieldControlIsSubSummary.IsFieldReadOnly = false;
            this.fieldControlIsSubSummary.Location = new System.Drawing.Point(490, 420);
            this.fieldControlIsSubSummary.Name = "fieldControlIsSubSummary";
            this.fieldControlIsSubSummary.Row = null;
            this.fieldControlIsSubSummary.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsSubSummary.TabIndex = 0;
            this.fieldControlIsSubSummary.Value = null;
            // 
            // fieldControlIsCalculated
            // 
            this.fieldControlIsCalculated.AllowNull = true;
            this.fieldControlIsCalculated.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0YfRkdGC0L3QsNGPINGE0L7RgNC80LA=");
            this.fieldControlIsCalculated.IsFieldReadOnly = false;
            this.fieldControlIsCalculated.Location = new System.Drawing.Point(490, 470);
            this.fieldControlIsCalculated.Name = "fieldControlIsCalculated";
            this.fieldControlIsCalculated.Row = null;
            this.fieldControlIsCalculated.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsCalculated.TabIndex = 0;
            this.fieldControlIsCalculated.Value = null;
            // 
            // fieldControlWeekNumber
            // 
            this.fieldControlWeekNumber.AllowNull = true;
            this.fieldControlWeekNumber.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QtdC00LXQu9GPIOKElg==");
            this.fieldControlWeekNumber.IsFieldReadOnly = false;
            this.fieldControlWeekNumber.Location = new System.Drawing.Point(960, 20);
            this.fieldControlWeekNumber.Name = "fieldControlWeekNumber";
            this.fieldControlWeekNumber.Row = null;
            this.fieldControlWeekNumber.Size = new System.Drawing.Size(450, 50);
            this.fieldControlWeekNumber.TabIndex = 0;
            this.fieldControlWeekNumber.Value = null;
//
//            RALDEVIK_INFORowControl_RO
//

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIKRowPanelMain);
            this.Name = "RALDEVIK_INFORowControl_RO";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.RALDEVIKRowPanelMain, 0);
            this.RALDEVIKRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
