using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    using BELLERIA.GUI.GUIEvents;
    using BELLERIA.GUI.Win.Common;
    using BELLERIA.GUI.Win.Fields;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using BELLERIA.Common;
    using BELLERIA.BLL.Document;
    using BELLERIA.GUI.Common;



    /// <summary>
    /// Элемент класса RALDEVIK.
    /// </summary>
    public class RALDEVIK_INFORowControl_ADMIN : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {


        /// <summary>
        /// Конструктор
        /// </summary>
        public RALDEVIK_INFORowControl_ADMIN() : this(null) { }
        #region Свойства

        protected string prop_extra_prefix = string.Empty;

        #endregion




        #region Контролы

        private System.Windows.Forms.Panel RALDEVIKRowPanelMain;
        /// <summary>
        /// Свойства (тип - дата и время, ControlType = Standart, Mode = Std, CanSetNull = True)
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;
        /// <summary>
        /// Свойства (тип - Строка, ControlType = Standart, Mode = [STD], CanSetNull = True)
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedBy;
        /// <summary>
        /// Связь с документом Базовый МЭИ (BELLERIA.BLL.DocumentStruct.DocControl.DC_QUAVEVIA, BELLERIA.BLL.DocumentStruct.DocControlField.DCF_QUAVEVIA_LINK__PrivoNexRef, ControlType = Standart, CanSetNull = True)
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlQUAVEVIA_Ref;
        /// <summary>
        /// Связь с документом Отчет (шаблон) (BELLERIA.BLL.DocumentStruct.DocControl.DC_PRIVONEX, BELLERIA.BLL.DocumentStruct.DocControlField.DCF_PRIVONEX___QUAVEVIA, ControlType = Standart, CanSetNull = True)
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlPrivoNexRef;
        /// <summary>
        /// Свойства (тип - дата и время, ControlType = Standart, Mode = Std, CanSetNull = True)
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlFinishedDT;
        /// <summary>
        /// Ссылка на сотрудника, которых обрабатывает отчет (ControlType = Standart, CanSetNull = True)
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlApproverRef;
        /// <summary>
        /// За год (ControlType = Standart, CanSetNull = True)
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInterval fieldControlYear;
        /// <summary>
        /// За квартал (ControlType = Standart, CanSetNull = True)
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlQuarter;
        /// <summary>
        /// За месяц (ControlType = Standart, CanSetNull = True)
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlMonth;
        /// <summary>
        /// Сводный отчет (ControlType = Standart, CanSetNull = True)
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsSummary;
        /// <summary>
        /// Подписан (ControlType = Standart, CanSetNull = True)
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsSigned;
        /// <summary>
        /// Тип периода отчетности (ControlType = Standart, CanSetNull = True)
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlReportType;
        /// <summary>
        /// Дата отчетности (ControlType = Standart, CanSetNull = True)
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlDateOn;
        /// <summary>
        /// Для подвед. сотр. - original («да»- в отчете для подчиненного сотрудника - может быть любое «нет» -ставится системой в тот сч ... (ControlType = Standart, CanSetNull = True)
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsDelegated;
        /// <summary>
        /// Ссылка утверждающиего сотрудника (BELLERIA.BLL.DocumentStruct.DocControl.DC_QUAVEVIA___RefToPersIXRIFEN, BELLERIA.BLL.DocumentStruct.DocControlField.DCF_QUAVEVIA___DelegateDRAROLIO, ControlType = Standart, CanSetNull = True)
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlDelegateApproverDRAROLIO;
        /// <summary>
        /// Тип отчета (ControlType = Standart, CanSetNull = True)
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlReportTypeRef;
        /// <summary>
        /// isYearSummary (ControlType = Standart, CanSetNull = True)
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsYearSummary;
        /// <summary>
        /// Примечание (ControlType = Standart, CanSetNull = True)
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlTagComment;
        /// <summary>
        /// Входит ли сводным отчетом в подчиненных (ControlType = Standart, CanSetNull = True)
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsSubSummary;









        #endregion





        public RALDEVIK_INFORowControl_ADMIN(IGUIObjectManager manager) : base(manager)
        {
            documentTypeMode_ = "ADMIN";
            documentStructName_ = "RALDEVIK_INFO";
            InitializeComponent();
            if ((!this.DesignMode) && (manager != null)) Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
        }

        /// <summary>
        ///  Вызывается для инициирования контрола
        /// </summary>
        /// <param name="guiManager">IGUIManager</param>
        /// <param name="rowToEdit">Редактируемая строка. Может быть null (например, если редактирование отменили сразу после создания новой строки)</param>
        /// <param name="parentRowCollection">Коллекция, в которой редактируется строка</param>
        /// <param name="documentControl">Контрол документа</param>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // Выбор структуры
            if (rowToEdit == null)
            {
                // Создаем вспомогательный класс, который подберет правильный Layout для формы
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_INFO", "ADMIN", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_INFO", "ADMIN", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }

            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }


        /// <summary>
        /// Устанавливает дополнительный префикс для формирования ключа для сохранения layout
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        protected override string propertiesFileName
        {
            // Получить имя файла, в котором хранятся настройки грида на диске
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        protected override string propertiesFullFileName
        {
            // Получить имя файла, в котором хранятся настройки грида на диске
            get { return layoutHelper_.FileName; }
        }


        // Заполненить контролы значениями. Строка выбрана и все данные считаны. 
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            // Свойства

            fieldControlCreatedDT.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedDT;
            fieldControlCreatedDT.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlCreatedDT.DocumentStructName = this.DocumentStructName;
            fieldControlCreatedBy.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedBy;
            fieldControlCreatedBy.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlCreatedBy.DocumentStructName = this.DocumentStructName;
            

            fieldControlQUAVEVIA_Ref.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_QUAVEVIA_Ref;
            fieldControlQUAVEVIA_Ref.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlQUAVEVIA_Ref.DocumentStructName = this.DocumentStructName;
            
            fieldControlPrivoNexRef.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_PrivoNexRef;
            fieldControlPrivoNexRef.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlPrivoNexRef.DocumentStructName = this.DocumentStructName;
            
            // Свойства

            fieldControlFinishedDT.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_FinishedDT;
            fieldControlFinishedDT.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlFinishedDT.DocumentStructName = this.DocumentStructName;
            
            fieldControlApproverRef.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ApproverRef;
            fieldControlApproverRef.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlApproverRef.DocumentStructName = this.DocumentStructName;
            
            fieldControlYear.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Year;
            fieldControlYear.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlYear.DocumentStructName = this.DocumentStructName;
            
            fieldControlQuarter.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Quarter;
            fieldControlQuarter.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlQuarter.DocumentStructName = this.DocumentStructName;
            
            fieldControlMonth.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Month;
            fieldControlMonth.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlMonth.DocumentStructName = this.DocumentStructName;
            
            fieldControlIsSummary.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSummary;
            fieldControlIsSummary.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlIsSummary.DocumentStructName = this.DocumentStructName;
            
            fieldControlIsSigned.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSigned;
            fieldControlIsSigned.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlIsSigned.DocumentStructName = this.DocumentStructName;
            
            fieldControlReportType.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportType;
            fieldControlReportType.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlReportType.DocumentStructName = this.DocumentStructName;
            
            fieldControlDateOn.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DateOn;
            fieldControlDateOn.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlDateOn.DocumentStructName = this.DocumentStructName;
            
            fieldControlIsDelegated.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsDelegated;
            fieldControlIsDelegated.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlIsDelegated.DocumentStructName = this.DocumentStructName;
            
            fieldControlDelegateApproverDRAROLIO.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DelegateApproverDRAROLIO;
            fieldControlDelegateApproverDRAROLIO.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlDelegateApproverDRAROLIO.DocumentStructName = this.DocumentStructName;
            
            fieldControlReportTypeRef.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportTypeRef;
            fieldControlReportTypeRef.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlReportTypeRef.DocumentStructName = this.DocumentStructName;
            
            fieldControlIsYearSummary.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsYearSummary;
            fieldControlIsYearSummary.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlIsYearSummary.DocumentStructName = this.DocumentStructName;
            
            fieldControlTagComment.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_TagComment;
            fieldControlTagComment.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlTagComment.DocumentStructName = this.DocumentStructName;
            
            fieldControlIsSubSummary.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSubSummary;
            fieldControlIsSubSummary.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlIsSubSummary.DocumentStructName = this.DocumentStructName;


            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Возвращает контрол, соответствующий полю по имени
        /// </summary>
        /// <param name="fieldName">имя поля</param>
        /// <returns>контрол</returns>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl retVal = null;
            switch (fieldName)
            {
                	// Свойства
case "CreatedDT": retVal = this.fieldControlCreatedDT; break;
	// Свойства
case "CreatedBy": retVal = this.fieldControlCreatedBy; break;
	
	// 0101 | Документ
case "QUAVEVIA_Ref": retVal = this.fieldControlQUAVEVIA_Ref; break;
	// 0101 | Документ
case "PrivoNexRef": retVal = this.fieldControlPrivoNexRef; break;
	// Свойства
case "FinishedDT": retVal = this.fieldControlFinishedDT; break;
	// СотРабот | Строка
case "ApproverRef": retVal = this.fieldControlApproverRef; break;
	// Интервал
case "Year": retVal = this.fieldControlYear; break;
	// ПеречислениеСтрок | ПеречислениеСтрок.3
case "Quarter": retVal = this.fieldControlQuarter; break;
	// ПеречислениеСтрок | ПеречислениеСтрок.2
case "Month": retVal = this.fieldControlMonth; break;
	// ПеречислениеСтрок | ПеречислениеСтрок.0
case "IsSummary": retVal = this.fieldControlIsSummary; break;
	// ПеречислениеСтрок | ПеречислениеСтрок.0
case "IsSigned": retVal = this.fieldControlIsSigned; break;
	// ПериодОтчетности | ПеречислениеСтрок.1
case "ReportType": retVal = this.fieldControlReportType; break;
	// Дата/время
case "DateOn": retVal = this.fieldControlDateOn; break;
	// ПеречислениеСтрок | ПеречислениеСтрок.5
case "IsDelegated": retVal = this.fieldControlIsDelegated; break;
	// 0102 | Документ
case "DelegateApproverDRAROLIO": retVal = this.fieldControlDelegateApproverDRAROLIO; break;
	// Строка
case "ReportTypeRef": retVal = this.fieldControlReportTypeRef; break;
	// ПеречислениеСтрок | ПеречислениеСтрок.0
case "IsYearSummary": retVal = this.fieldControlIsYearSummary; break;
	// Примечание
case "TagComment": retVal = this.fieldControlTagComment; break;
	// ПеречислениеСтрок | ПеречислениеСтрок.0
case "IsSubSummary": retVal = this.fieldControlIsSubSummary; break;


                default: break;
            }
            return retVal;

        }
        // Прочитать значения из контролов.
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {


            fieldControlCreatedDT.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedDT, Row);
            fieldControlCreatedBy.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedBy, Row);
            
            fieldControlQUAVEVIA_Ref.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_QUAVEVIA_Ref, Row);
            fieldControlPrivoNexRef.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_PrivoNexRef, Row);
            
            fieldControlFinishedDT.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_FinishedDT, Row);
            
            fieldControlApproverRef.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ApproverRef, Row);
            
            fieldControlYear.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Year, Row);
            
            fieldControlQuarter.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Quarter, Row);
            
            fieldControlMonth.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Month, Row);
            
            fieldControlIsSummary.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSummary, Row);
            
            fieldControlIsSigned.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSigned, Row);
            
            fieldControlReportType.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportType, Row);
            
            fieldControlDateOn.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DateOn, Row);
            
            fieldControlIsDelegated.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsDelegated, Row);
            
            fieldControlDelegateApproverDRAROLIO.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DelegateApproverDRAROLIO, Row);
            
            fieldControlReportTypeRef.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportTypeRef, Row);
            
            fieldControlIsYearSummary.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsYearSummary, Row);
            
            fieldControlTagComment.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_TagComment, Row);
            
            fieldControlIsSubSummary.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSubSummary, Row);

            base.ControlCollectionChangeValues(Row);
        }


        /// <summary>
        /// Инициализирует контрол, установка параметров отображения
        /// </summary>
        protected override void ControlCollectionInit()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_INFORowControl_ADMIN));
            string fieldCaption = string.Empty;
            string fieldEditToolTip = string.Empty;
            string fieldCaptionToolTip = string.Empty;

            // Свойства (CreatedDT) 
            fieldCaptionToolTip = resources.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlCreatedDT.FieldEditToolTip");
            fieldControlCreatedDT.ParentControl = this;
            fieldControlCreatedDT.ControlInit(GUIManager,
                                            Row,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedDT,
                                            true/* Mode = Std*/,
                                            Manager,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedDT.AllowDBNull,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedDT.Caption,
                                            toolTip1,
                                            fieldCaptionToolTip,
                                            fieldEditToolTip);

            fieldControlCreatedDT.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlCreatedDT.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedDT.Name, fieldControlCreatedDT);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCreatedDT, (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedDT);

            fieldControlCreatedDT.IsFieldReadOnly = true;

            // Свойства (CreatedBy) 
            fieldCaptionToolTip = resources.GetString("fieldControlCreatedBy.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlCreatedBy.FieldEditToolTip");
            fieldControlCreatedBy.ParentControl = this;
            fieldControlCreatedBy.ControlInit(GUIManager,
                                            Row,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedBy,
                                            true/* Mode = Std*/,
                                            Manager,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedBy.AllowDBNull,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedBy.Caption,
                                            toolTip1,
                                            fieldCaptionToolTip,
                                            fieldEditToolTip);

            fieldControlCreatedBy.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlCreatedBy.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedBy.Name, fieldControlCreatedBy);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCreatedBy, (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedBy);

            fieldControlCreatedBy.IsFieldReadOnly = true;

            // 0101 | Документ (QUAVEVIA_Ref) 
            fieldCaptionToolTip = resources.GetString("fieldControlQUAVEVIA_Ref.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlQUAVEVIA_Ref.FieldEditToolTip");
            fieldControlQUAVEVIA_Ref.ParentControl = this;
            fieldControlQUAVEVIA_Ref.ControlInit(GUIManager,
                                            Row,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_QUAVEVIA_Ref,
                                            this.ReadOnly,
                                            Manager,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_QUAVEVIA_Ref.AllowDBNull,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_QUAVEVIA_Ref.Caption,
                                            toolTip1,
                                            fieldCaptionToolTip,
                                            fieldEditToolTip);

            fieldControlQUAVEVIA_Ref.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlQUAVEVIA_Ref.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_QUAVEVIA_Ref.Name, fieldControlQUAVEVIA_Ref);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlQUAVEVIA_Ref, (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_QUAVEVIA_Ref);

            fieldControlQUAVEVIA_Ref.IsFieldReadOnly = true;

            // 0101 | Документ (PrivoNexRef) 
            fieldCaptionToolTip = resources.GetString("fieldControlPrivoNexRef.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlPrivoNexRef.FieldEditToolTip");
            fieldControlPrivoNexRef.ParentControl = this;
            fieldControlPrivoNexRef.ControlInit(GUIManager,
                                            Row,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_PrivoNexRef,
                                            true,
                                            Manager,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_PrivoNexRef.AllowDBNull,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_PrivoNexRef.Caption,
                                            toolTip1,
                                            fieldCaptionToolTip,
                                            fieldEditToolTip);

            fieldControlPrivoNexRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlPrivoNexRef.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_PrivoNexRef.Name, fieldControlPrivoNexRef);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlPrivoNexRef, (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_PrivoNexRef);

            fieldControlPrivoNexRef.IsFieldReadOnly = true;

            // Свойства (FinishedDT) 
            fieldCaptionToolTip = resources.GetString("fieldControlFinishedDT.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlFinishedDT.FieldEditToolTip");
            fieldControlFinishedDT.ParentControl = this;
            fieldControlFinishedDT.ControlInit(GUIManager,
                                            Row,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_FinishedDT,
                                            this.ReadOnly,
                                            Manager,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_FinishedDT.AllowDBNull,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_FinishedDT.Caption,
                                            toolTip1,
                                            fieldCaptionToolTip,
                                            fieldEditToolTip);

            fieldControlFinishedDT.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlFinishedDT.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_FinishedDT.Name, fieldControlFinishedDT);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlFinishedDT, (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_FinishedDT);

            fieldControlFinishedDT.IsFieldReadOnly = true;

            // СотРабот | Строка (ApproverRef) 
            fieldCaptionToolTip = resources.GetString("fieldControlApproverRef.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlApproverRef.FieldEditToolTip");
            fieldControlApproverRef.ParentControl = this;
            fieldControlApproverRef.ControlInit(GUIManager,
                                            Row,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ApproverRef,
                                            this.ReadOnly,
                                            Manager,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ApproverRef.AllowDBNull,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ApproverRef.Caption,
                                            toolTip1,
                                            fieldCaptionToolTip,
                                            fieldEditToolTip);

            fieldControlApproverRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlApproverRef.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ApproverRef.Name, fieldControlApproverRef);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlApproverRef, (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ApproverRef);

            fieldControlApproverRef.IsFieldReadOnly = true;

            // Интервал (Year) 
            fieldCaptionToolTip = resources.GetString("fieldControlYear.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlYear.FieldEditToolTip");
            fieldControlYear.ParentControl = this;
            fieldControlYear.ControlInit(GUIManager,
                                            Row,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Year,
                                            this.ReadOnly,
                                            Manager,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Year.AllowDBNull,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Year.Caption,
                                            toolTip1,
                                            fieldCaptionToolTip,
                                            fieldEditToolTip);

            fieldControlYear.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlYear.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Year.Name, fieldControlYear);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlYear, (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Year);

            fieldControlYear.IsFieldReadOnly = true;

            // ПеречислениеСтрок | ПеречислениеСтрок.3 (Quarter) 
            fieldCaptionToolTip = resources.GetString("fieldControlQuarter.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlQuarter.FieldEditToolTip");
            fieldControlQuarter.ParentControl = this;
            fieldControlQuarter.ControlInit(GUIManager,
                                            Row,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Quarter,
                                            this.ReadOnly,
                                            Manager,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Quarter.AllowDBNull,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Quarter.Caption,
                                            toolTip1,
                                            fieldCaptionToolTip,
                                            fieldEditToolTip);

            fieldControlQuarter.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlQuarter.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Quarter.Name, fieldControlQuarter);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlQuarter, (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Quarter);

            fieldControlQuarter.IsFieldReadOnly = true;

            // ПеречислениеСтрок | ПеречислениеСтрок.2 (Month) 
            fieldCaptionToolTip = resources.GetString("fieldControlMonth.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlMonth.FieldEditToolTip");
            fieldControlMonth.ParentControl = this;
            fieldControlMonth.ControlInit(GUIManager,
                                            Row,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Month,
                                            this.ReadOnly,
                                            Manager,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Month.AllowDBNull,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Month.Caption,
                                            toolTip1,
                                            fieldCaptionToolTip,
                                            fieldEditToolTip);

            fieldControlMonth.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlMonth.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Month.Name, fieldControlMonth);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlMonth, (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Month);

            fieldControlMonth.IsFieldReadOnly = true;

            // ПеречислениеСтрок | ПеречислениеСтрок.0 (IsSummary) 
            fieldCaptionToolTip = resources.GetString("fieldControlIsSummary.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlIsSummary.FieldEditToolTip");
            fieldControlIsSummary.ParentControl = this;
            fieldControlIsSummary.ControlInit(GUIManager,
                                            Row,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSummary,
                                            true/* Mode = Std*/,
                                            Manager,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSummary.AllowDBNull,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSummary.Caption,
                                            toolTip1,
                                            fieldCaptionToolTip,
                                            fieldEditToolTip);

            fieldControlIsSummary.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsSummary.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSummary.Name, fieldControlIsSummary);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsSummary, (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSummary);

            fieldControlIsSummary.IsFieldReadOnly = true;

            // ПеречислениеСтрок | ПеречислениеСтрок.0 (IsSigned) 
            fieldCaptionToolTip = resources.GetString("fieldControlIsSigned.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlIsSigned.FieldEditToolTip");
            fieldControlIsSigned.ParentControl = this;
            fieldControlIsSigned.ControlInit(GUIManager,
                                            Row,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSigned,
                                            this.ReadOnly,
                                            Manager,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSigned.AllowDBNull,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSigned.Caption,
                                            toolTip1,
                                            fieldCaptionToolTip,
                                            fieldEditToolTip);

            fieldControlIsSigned.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsSigned.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSigned.Name, fieldControlIsSigned);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsSigned, (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSigned);

            // ПериодОтчетности | ПеречислениеСтрок.1 (ReportType) 
            fieldCaptionToolTip = resources.GetString("fieldControlReportType.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlReportType.FieldEditToolTip");
            fieldControlReportType.ParentControl = this;
            fieldControlReportType.ControlInit(GUIManager,
                                            Row,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportType,
                                            true/* Mode = Std*/,
                                            Manager,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportType.AllowDBNull,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportType.Caption,
                                            toolTip1,
                                            fieldCaptionToolTip,
                                            fieldEditToolTip);

            fieldControlReportType.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlReportType.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportType.Name, fieldControlReportType);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlReportType, (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportType);

            fieldControlReportType.IsFieldReadOnly = true;

            // Дата/время (DateOn) 
            fieldCaptionToolTip = resources.GetString("fieldControlDateOn.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlDateOn.FieldEditToolTip");
            fieldControlDateOn.ParentControl = this;
            fieldControlDateOn.ControlInit(GUIManager,
                                            Row,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DateOn,
                                            this.ReadOnly,
                                            Manager,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DateOn.AllowDBNull,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DateOn.Caption,
                                            toolTip1,
                                            fieldCaptionToolTip,
                                            fieldEditToolTip);

            fieldControlDateOn.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlDateOn.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DateOn.Name, fieldControlDateOn);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlDateOn, (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DateOn);

            // ПеречислениеСтрок | ПеречислениеСтрок.5 (IsDelegated) 
            fieldCaptionToolTip = resources.GetString("fieldControlIsDelegated.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlIsDelegated.FieldEditToolTip");
            fieldControlIsDelegated.ParentControl = this;
            fieldControlIsDelegated.ControlInit(GUIManager,
                                            Row,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsDelegated,
                                            this.ReadOnly,
                                            Manager,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsDelegated.AllowDBNull,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsDelegated.Caption,
                                            toolTip1,
                                            fieldCaptionToolTip,
                                            fieldEditToolTip);

            fieldControlIsDelegated.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsDelegated.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsDelegated.Name, fieldControlIsDelegated);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsDelegated, (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsDelegated);

            fieldControlIsDelegated.IsFieldReadOnly = true;

            // 0102 | Документ (DelegateApproverDRAROLIO) 
            fieldCaptionToolTip = resources.GetString("fieldControlDelegateApproverDRAROLIO.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlDelegateApproverDRAROLIO.FieldEditToolTip");
            fieldControlDelegateApproverDRAROLIO.ParentControl = this;
            fieldControlDelegateApproverDRAROLIO.ControlInit(GUIManager,
                                            Row,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DelegateApproverDRAROLIO,
                                            this.ReadOnly,
                                            Manager,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DelegateApproverDRAROLIO.AllowDBNull,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DelegateApproverDRAROLIO.Caption,
                                            toolTip1,
                                            fieldCaptionToolTip,
                                            fieldEditToolTip);

            fieldControlDelegateApproverDRAROLIO.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlDelegateApproverDRAROLIO.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DelegateApproverDRAROLIO.Name, fieldControlDelegateApproverDRAROLIO);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlDelegateApproverDRAROLIO, (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DelegateApproverDRAROLIO);

            fieldControlDelegateApproverDRAROLIO.IsFieldReadOnly = true;

            // Строка (ReportTypeRef) 
            fieldCaptionToolTip = resources.GetString("fieldControlReportTypeRef.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlReportTypeRef.FieldEditToolTip");
            fieldControlReportTypeRef.ParentControl = this;
            fieldControlReportTypeRef.ControlInit(GUIManager,
                                            Row,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportTypeRef,
                                            true,
                                            Manager,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportTypeRef.AllowDBNull,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportTypeRef.Caption,
                                            toolTip1,
                                            fieldCaptionToolTip,
                                            fieldEditToolTip);

            fieldControlReportTypeRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlReportTypeRef.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportTypeRef.Name, fieldControlReportTypeRef);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlReportTypeRef, (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportTypeRef);

            fieldControlReportTypeRef.IsFieldReadOnly = true;

            // ПеречислениеСтрок | ПеречислениеСтрок.0 (IsYearSummary) 
            fieldCaptionToolTip = resources.GetString("fieldControlIsYearSummary.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlIsYearSummary.FieldEditToolTip");
            fieldControlIsYearSummary.ParentControl = this;
            fieldControlIsYearSummary.ControlInit(GUIManager,
                                            Row,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsYearSummary,
                                            true/* Mode = Std*/,
                                            Manager,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsYearSummary.AllowDBNull,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsYearSummary.Caption,
                                            toolTip1,
                                            fieldCaptionToolTip,
                                            fieldEditToolTip);

            fieldControlIsYearSummary.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsYearSummary.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsYearSummary.Name, fieldControlIsYearSummary);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsYearSummary, (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsYearSummary);

            fieldControlIsYearSummary.IsFieldReadOnly = true;

            // Примечание (TagComment) 
            fieldCaptionToolTip = resources.GetString("fieldControlTagComment.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlTagComment.FieldEditToolTip");
            fieldControlTagComment.ParentControl = this;
            fieldControlTagComment.ControlInit(GUIManager,
                                            Row,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_TagComment,
                                            this.ReadOnly,
                                            Manager,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_TagComment.AllowDBNull,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_TagComment.Caption,
                                            toolTip1,
                                            fieldCaptionToolTip,
                                            fieldEditToolTip);

            fieldControlTagComment.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlTagComment.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_TagComment.Name, fieldControlTagComment);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlTagComment, (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_TagComment);

            // ПеречислениеСтрок | ПеречислениеСтрок.0 (IsSubSummary) 
            fieldCaptionToolTip = resources.GetString("fieldControlIsSubSummary.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlIsSubSummary.FieldEditToolTip");
            fieldControlIsSubSummary.ParentControl = this;
            fieldControlIsSubSummary.ControlInit(GUIManager,
                                            Row,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSubSummary,
                                            true/* Mode = Std*/,
                                            Manager,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSubSummary.AllowDBNull,
                                            (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSubSummary.Caption,
                                            toolTip1,
                                            fieldCaptionToolTip,
                                            fieldEditToolTip);

            fieldControlIsSubSummary.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsSubSummary.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSubSummary.Name, fieldControlIsSubSummary);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsSubSummary, (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSubSummary);

            fieldControlIsSubSummary.IsFieldReadOnly = true;

            base.ControlCollectionInit();

        }

        // Очистить контролы
        // Возвращает 
        // true - если удалось очистить все контролы и 
        // false - если при очистке контролов возникли проблемы 
        protected override bool doControlCollectionClear()
        {
            bool retVal = true;
            try
            {
        
                foreach (System.Collections.DictionaryEntry de in FieldControls)
                {
                    // Получаем контрол и отписываемся от его событий
                    FieldControlBase fc = (FieldControlBase)de.Value;
                    fc.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    // Удаляем все контролы из контейнера 				
                    RALDEVIKRowPanelMain.Controls.Remove(fc);
                    fc.Dispose();
                }
                FieldControls.Clear();
            }
            catch
            {
                retVal = false;
            }
            return retVal;

        }
        // Проверить. Возвращает true если все нормально, false если нет
        protected override bool ControlCollectionValidate()
        {
            bool retVal = true;

        
            retVal = retVal && fieldControlCreatedDT.ValidateFieldValue();
            retVal = retVal && fieldControlCreatedBy.ValidateFieldValue();
            retVal = retVal && fieldControlQUAVEVIA_Ref.ValidateFieldValue();
            retVal = retVal && fieldControlPrivoNexRef.ValidateFieldValue();
            retVal = retVal && fieldControlFinishedDT.ValidateFieldValue();
            retVal = retVal && fieldControlApproverRef.ValidateFieldValue();
            retVal = retVal && fieldControlYear.ValidateFieldValue();
            retVal = retVal && fieldControlQuarter.ValidateFieldValue();
            retVal = retVal && fieldControlMonth.ValidateFieldValue();
            retVal = retVal && fieldControlIsSummary.ValidateFieldValue();
            retVal = retVal && fieldControlIsSigned.ValidateFieldValue();
            retVal = retVal && fieldControlReportType.ValidateFieldValue();
            retVal = retVal && fieldControlDateOn.ValidateFieldValue();
            retVal = retVal && fieldControlIsDelegated.ValidateFieldValue();
            retVal = retVal && fieldControlDelegateApproverDRAROLIO.ValidateFieldValue();
            retVal = retVal && fieldControlReportTypeRef.ValidateFieldValue();
            retVal = retVal && fieldControlIsYearSummary.ValidateFieldValue();
            retVal = retVal && fieldControlTagComment.ValidateFieldValue();
            retVal = retVal && fieldControlIsSubSummary.ValidateFieldValue();
 
            this.AfterControlCollectionValidate();

            return retVal;
        }

        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (this.DesignMode) { return; }
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }
        #region ILocalizableControl Members

        protected override System.Windows.Forms.Panel PanelMain
        {
            get { return RALDEVIKRowPanelMain; }
        }

        /// <summary>
        /// Установить интерфейс контрола в соответствии с текущей культурой
        /// </summary>
        /// <param name="localizeParameters">Параметры локализации</param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_INFORowControl_ADMIN));

                if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
                
                if (fieldControlCreatedDT != null) { fieldControlCreatedDT.InterfaceResourceSet = resources; fieldControlCreatedDT.Localize(localizeParameters); }
                
                if (fieldControlCreatedBy != null) { fieldControlCreatedBy.InterfaceResourceSet = resources; fieldControlCreatedBy.Localize(localizeParameters); }
                
                if (fieldControlQUAVEVIA_Ref != null) { fieldControlQUAVEVIA_Ref.InterfaceResourceSet = resources; fieldControlQUAVEVIA_Ref.Localize(localizeParameters); }
                
                if (fieldControlPrivoNexRef != null) { fieldControlPrivoNexRef.InterfaceResourceSet = resources; fieldControlPrivoNexRef.Localize(localizeParameters); }
                
                if (fieldControlFinishedDT != null) { fieldControlFinishedDT.InterfaceResourceSet = resources; fieldControlFinishedDT.Localize(localizeParameters); }
                
                if (fieldControlApproverRef != null) { fieldControlApproverRef.InterfaceResourceSet = resources; fieldControlApproverRef.Localize(localizeParameters); }
                
                if (fieldControlYear != null) { fieldControlYear.InterfaceResourceSet = resources; fieldControlYear.Localize(localizeParameters); }
                
                if (fieldControlQuarter != null) { fieldControlQuarter.InterfaceResourceSet = resources; fieldControlQuarter.Localize(localizeParameters); }
                
                if (fieldControlMonth != null) { fieldControlMonth.InterfaceResourceSet = resources; fieldControlMonth.Localize(localizeParameters); }
                
                if (fieldControlIsSummary != null) { fieldControlIsSummary.InterfaceResourceSet = resources; fieldControlIsSummary.Localize(localizeParameters); }
                
                if (fieldControlIsSigned != null) { fieldControlIsSigned.InterfaceResourceSet = resources; fieldControlIsSigned.Localize(localizeParameters); }
                
                if (fieldControlReportType != null) { fieldControlReportType.InterfaceResourceSet = resources; fieldControlReportType.Localize(localizeParameters); }
                
                if (fieldControlDateOn != null) { fieldControlDateOn.InterfaceResourceSet = resources; fieldControlDateOn.Localize(localizeParameters); }
                
                if (fieldControlIsDelegated != null) { fieldControlIsDelegated.InterfaceResourceSet = resources; fieldControlIsDelegated.Localize(localizeParameters); }
                
                if (fieldControlDelegateApproverDRAROLIO != null) { fieldControlDelegateApproverDRAROLIO.InterfaceResourceSet = resources; fieldControlDelegateApproverDRAROLIO.Localize(localizeParameters); }
                
                if (fieldControlReportTypeRef != null) { fieldControlReportTypeRef.InterfaceResourceSet = resources; fieldControlReportTypeRef.Localize(localizeParameters); }
                
                if (fieldControlIsYearSummary != null) { fieldControlIsYearSummary.InterfaceResourceSet = resources; fieldControlIsYearSummary.Localize(localizeParameters); }
                
                if (fieldControlTagComment != null) { fieldControlTagComment.InterfaceResourceSet = resources; fieldControlTagComment.Localize(localizeParameters); }
                
                if (fieldControlIsSubSummary != null) { fieldControlIsSubSummary.InterfaceResourceSet = resources; fieldControlIsSubSummary.Localize(localizeParameters); }
                


            }
        }
        #endregion

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_INFORowControl_ADMIN));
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
            // RALDEVIK_INFORowControl_ADMIN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIKRowPanelMain);
            this.Name = "RALDEVIK_INFORowControl_ADMIN";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.RALDEVIKRowPanelMain, 0);
            this.RALDEVIKRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

                    #endregion
    }
}
