using System;
using System.Collections;
using System.ComponentModel;
using BELLERIA.Common;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Objects.QUAVEVIA;
using BELLERIA.GUI;
using BELLERIA.GUI.Common;
using BELLERIA.BLL.Common.Utils;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
	#region Control IXRIFEN_THERAP_DISTRICTRowControl_RO
	/// <summary>
	/// Элемент управления для Реквизиты Этапа лечения района.
	/// </summary>
	public class IXRIFEN_THERAP_DISTRICTRowControl_RO: PieceRowControlBase
	{
		#region Controls
		/// <summary>
		/// Панель на элементе управления строки документа.
		/// </summary>
		private System.Windows.Forms.Panel QUAVEVIARowPanelMain;
		/// <summary>
		/// ФПП на экран.
		/// </summary>
		public GUI.Win.Fields.FieldControlRow fieldControlThDRAROLIO = null;
		/// <summary>
		/// Тарифетическиий участок.
		/// </summary>
		public GUI.Win.Fields.FieldControlRow fieldControlTHType = null;
		/// <summary>
		/// ФИО участкового врача.
		/// </summary>
		public GUI.Win.Fields.FieldControlString fieldControlFIO = null;
		/// <summary>
		/// Количество прикрепленного населения.
		/// </summary>
		public GUI.Win.Fields.FieldControlInt fieldControlPCount = null;
		/// <summary>
		/// Район.
		/// </summary>
		public GUI.Win.Fields.FieldControlRow fieldControlDistrict = null;
		/// <summary>
		/// Активен.
		/// </summary>
		public GUI.Win.Fields.FieldControlEnum fieldControlIsActive = null;
		/// <summary>
		/// Код.
		/// </summary>
		public GUI.Win.Fields.FieldControlString fieldControlCode = null;

		/// <summary>
		/// Контейнер компонентов.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Constructors
		/// <summary>
		/// Создает элемент управления для Реквизиты Этапа лечения района без привязки к менеджеру.
		/// </summary>

		public IXRIFEN_THERAP_DISTRICTRowControl_RO():this(null)
		{
		}

		/// <summary>
		/// Создает элемент управления для Реквизиты Этапа лечения района.
		/// </summary>
		/// <param name="manager">
		/// Текущий менеджер объектов интерфейса..
		/// </param>
		public IXRIFEN_THERAP_DISTRICTRowControl_RO(IGUIObjectManager manager):base(manager)
		{
			documentTypeMode_ = "RO";
			documentStructName_ = "IXRIFEN_THERAP_DISTRICT";
			InitializeComponent();
			if (!DesignMode && manager != null)
			{
				Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
			}
		}
		/// <summary>
		/// Инициализация элемента управления
		/// </summary>
		/// <param name="guiManager">
		/// Менеджер объектов интерфейса.
		/// </param>
		/// <param name="rowToEdit">
		/// Строка для редактирования.
		/// </param>
		/// <param name="parentRowCollection">
		/// Коллекция строк, куда будет вставлена данная строка.
		/// </param>
		/// <param name="documentControl">
		/// Родительский объект.
		/// </param>
		/// <param name="readOnly">
		/// Флаг "Только для чтения".
		/// </param>
		public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			if (rowToEdit == null)
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_THERAP_DISTRICT", "RO", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_THERAP_DISTRICT", "RO", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}

			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}
		/// <summary>
		/// Префикс свойств
		/// </summary>
		protected string prop_extra_prefix = String.Empty;
		public void setPropertiesPrefix(string prefix)
		{
		    prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Имя файла свойств.
		/// </summary> 
                protected override string propertiesFileName
                {
                    get
                    {
                       return layoutHelper_.GetSettingsFileName();
                    }
                }
		/// <summary>
		/// Полное имя файла свойств.
		/// </summary> 
                protected override string propertiesFullFileName
                {
                    get
                    {
                       return layoutHelper_.FileName;
                    }
                }
		#endregion

		#region Lifetime (Events)
		/// <summary>
		/// Присваивание значений полям строки элементам управления.
		/// </summary>
		/// <param name="Row">
		/// Строка, значения полей которой присваиваются элементам управления.
		/// </param>
		protected override void ControlCollectionSetValues(BLL.Document.IRow Row)
		{
			// Инициализация индикатора поля ФПП на экран.
			fieldControlThDRAROLIO.FieldValue = (BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_ThDRAROLIO;
			fieldControlThDRAROLIO.DocumentTypeMode = DocumentTypeMode;
			fieldControlThDRAROLIO.DocumentStructName = DocumentStructName;
			// Инициализация индикатора поля Тарифетическиий участок.
			fieldControlTHType.FieldValue = (BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_THType;
			fieldControlTHType.DocumentTypeMode = DocumentTypeMode;
			fieldControlTHType.DocumentStructName = DocumentStructName;
			// Инициализация индикатора поля ФИО участкового врача.
			fieldControlFIO.FieldValue = (BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_FIO;
			fieldControlFIO.DocumentTypeMode = DocumentTypeMode;
			fieldControlFIO.DocumentStructName = DocumentStructName;
			// Инициализация индикатора поля Количество прикрепленного населения.
			fieldControlPCount.FieldValue = (BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_PCount;
			fieldControlPCount.DocumentTypeMode = DocumentTypeMode;
			fieldControlPCount.DocumentStructName = DocumentStructName;
			// Инициализация индикатора поля Район.
			fieldControlDistrict.FieldValue = (BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_District;
			fieldControlDistrict.DocumentTypeMode = DocumentTypeMode;
			fieldControlDistrict.DocumentStructName = DocumentStructName;
			// Инициализация индикатора поля Активен.
			fieldControlIsActive.FieldValue = (BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_IsActive;
			fieldControlIsActive.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsActive.DocumentStructName = DocumentStructName;
			// Инициализация индикатора поля Код.
			fieldControlCode.FieldValue = (BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_Code;
			fieldControlCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlCode.DocumentStructName = DocumentStructName;
			// Присваивание значений полям строки элементам управления в пользовательской области.
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Получить элемент управления для поля по его имени
		/// </summary>
		/// <param name="fieldName">
		/// Имя поля.
		/// </param>
		/// <returns>
		/// Элемент управления поля.
		/// </returns>
		public override GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			GUI.Win.Fields.IFieldControl field = null;
			switch (fieldName)
			{
				case "ThDRAROLIO":
					field = fieldControlThDRAROLIO;
					break;
				case "THType":
					field = fieldControlTHType;
					break;
				case "FIO":
					field = fieldControlFIO;
					break;
				case "PCount":
					field = fieldControlPCount;
					break;
				case "District":
					field = fieldControlDistrict;
					break;
				case "IsActive":
					field = fieldControlIsActive;
					break;
				case "Code":
					field = fieldControlCode;
					break;
			}
			return field;
		}

		/// <summary>
		/// Сохранение нового значения.
		/// </summary>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			// Изменение значений поля ФПП на экран элемента управления.
			fieldControlThDRAROLIO.ChangeField((BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_ThDRAROLIO, Row);
			// Изменение значений поля Тарифетическиий участок элемента управления.
			fieldControlTHType.ChangeField((BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_THType, Row);
			// Изменение значений поля ФИО участкового врача элемента управления.
			fieldControlFIO.ChangeField((BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_FIO, Row);
			// Изменение значений поля Количество прикрепленного населения элемента управления.
			fieldControlPCount.ChangeField((BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_PCount, Row);
			// Изменение значений поля Район элемента управления.
			fieldControlDistrict.ChangeField((BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_District, Row);
			// Изменение значений поля Активен элемента управления.
			fieldControlIsActive.ChangeField((BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_IsActive, Row);
			// Изменение значений поля Код элемента управления.
			fieldControlCode.ChangeField((BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_Code, Row);
			base.ControlCollectionChangeValues(Row);
			
		}
		/// <summary>
		/// Инициализация коллекции элементов управления.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(IXRIFEN_THERAP_DISTRICTRowControl_RO));
			
			string fieldCaptionToolTip = String.Empty;
			string fieldEditToolTip = String.Empty;

			
			// Инициализация индикатора поля ФПП на экран.
			fieldCaptionToolTip = resources.GetString("fieldControlThDRAROLIO.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlThDRAROLIO.FieldEditToolTip");
			fieldControlThDRAROLIO.ParentControl = this;
			fieldControlThDRAROLIO.ControlInit(GUIManager, Row, (BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_ThDRAROLIO, true, Manager, ((BLL.Fields.FieldBase)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_ThDRAROLIO).AllowDBNull, ((BLL.Fields.FieldBase)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_ThDRAROLIO).Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			// Подписка на изменение значения.
			fieldControlThDRAROLIO.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			// Обработка события SetError.
			fieldControlThDRAROLIO.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Добавляем индикатор поля в набор.
			FieldControls.Add(((BLL.Fields.FieldBase)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_ThDRAROLIO).Name, fieldControlThDRAROLIO);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlThDRAROLIO, (BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_ThDRAROLIO);

			
			// Инициализация индикатора поля Тарифетическиий участок.
			fieldCaptionToolTip = resources.GetString("fieldControlTHType.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlTHType.FieldEditToolTip");
			fieldControlTHType.ParentControl = this;
			fieldControlTHType.ControlInit(GUIManager, Row, (BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_THType, true, Manager, ((BLL.Fields.FieldBase)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_THType).AllowDBNull, ((BLL.Fields.FieldBase)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_THType).Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			// Подписка на изменение значения.
			fieldControlTHType.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			// Обработка события SetError.
			fieldControlTHType.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Добавляем индикатор поля в набор.
			FieldControls.Add(((BLL.Fields.FieldBase)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_THType).Name, fieldControlTHType);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlTHType, (BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_THType);

			
			// Инициализация индикатора поля ФИО участкового врача.
			fieldCaptionToolTip = resources.GetString("fieldControlFIO.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlFIO.FieldEditToolTip");
			fieldControlFIO.ParentControl = this;
			fieldControlFIO.ControlInit(GUIManager, Row, (BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_FIO, true, Manager, ((BLL.Fields.FieldBase)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_FIO).AllowDBNull, ((BLL.Fields.FieldBase)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_FIO).Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			// Подписка на изменение значения.
			fieldControlFIO.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			// Обработка события SetError.
			fieldControlFIO.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Добавляем индикатор поля в набор.
			FieldControls.Add(((BLL.Fields.FieldBase)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_FIO).Name, fieldControlFIO);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlFIO, (BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_FIO);

			
			// Инициализация индикатора поля Количество прикрепленного населения.
			fieldCaptionToolTip = resources.GetString("fieldControlPCount.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlPCount.FieldEditToolTip");
			fieldControlPCount.ParentControl = this;
			fieldControlPCount.ControlInit(GUIManager, Row, (BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_PCount, true, Manager, ((BLL.Fields.FieldBase)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_PCount).AllowDBNull, ((BLL.Fields.FieldBase)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_PCount).Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			// Подписка на изменение значения.
			fieldControlPCount.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			// Обработка события SetError.
			fieldControlPCount.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Добавляем индикатор поля в набор.
			FieldControls.Add(((BLL.Fields.FieldBase)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_PCount).Name, fieldControlPCount);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlPCount, (BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_PCount);

			
			// Инициализация индикатора поля Район.
			fieldCaptionToolTip = resources.GetString("fieldControlDistrict.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlDistrict.FieldEditToolTip");
			fieldControlDistrict.ParentControl = this;
			fieldControlDistrict.ControlInit(GUIManager, Row, (BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_District, true, Manager, ((BLL.Fields.FieldBase)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_District).AllowDBNull, ((BLL.Fields.FieldBase)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_District).Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			// Подписка на изменение значения.
			fieldControlDistrict.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			// Обработка события SetError.
			fieldControlDistrict.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Добавляем индикатор поля в набор.
			FieldControls.Add(((BLL.Fields.FieldBase)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_District).Name, fieldControlDistrict);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlDistrict, (BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_District);

			
			// Инициализация индикатора поля Активен.
			fieldCaptionToolTip = resources.GetString("fieldControlIsActive.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlIsActive.FieldEditToolTip");
			fieldControlIsActive.ParentControl = this;
			fieldControlIsActive.ControlInit(GUIManager, Row, (BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_IsActive, true, Manager, ((BLL.Fields.FieldBase)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_IsActive).AllowDBNull, ((BLL.Fields.FieldBase)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_IsActive).Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			// Подписка на изменение значения.
			fieldControlIsActive.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			// Обработка события SetError.
			fieldControlIsActive.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Добавляем индикатор поля в набор.
			FieldControls.Add(((BLL.Fields.FieldBase)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_IsActive).Name, fieldControlIsActive);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsActive, (BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_IsActive);

			
			// Инициализация индикатора поля Код.
			fieldCaptionToolTip = resources.GetString("fieldControlCode.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlCode.FieldEditToolTip");
			fieldControlCode.ParentControl = this;
			fieldControlCode.ControlInit(GUIManager, Row, (BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_Code, true, Manager, ((BLL.Fields.FieldBase)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_Code).AllowDBNull, ((BLL.Fields.FieldBase)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_Code).Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			// Подписка на изменение значения.
			fieldControlCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			// Обработка события SetError.
			fieldControlCode.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Добавляем индикатор поля в набор.
			FieldControls.Add(((BLL.Fields.FieldBase)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_Code).Name, fieldControlCode);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCode, (BLL.Document.IField)((BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT)Row).FIELD_Code);

			// Инициализация элементов управления в пользовательской области.
			base.ControlCollectionInit();
			
		}

		/// <summary>
		/// Освобождение ресурсов активных элементов управления.
		/// </summary>
		/// <returns>
		/// Результат выполнения операции: true - если всё прошло без ошибок, иначе - false.
		/// </returns>
		protected override bool doControlCollectionClear()
		{
			bool doClear = true;
			try
			{
				foreach (DictionaryEntry FieldControlObj in FieldControls)
				{
					GUI.Win.Fields.FieldControlBase FieldControlObjItem = (GUI.Win.Fields.FieldControlBase)FieldControlObj.Value;
					FieldControlObjItem.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					QUAVEVIARowPanelMain.Controls.Remove(FieldControlObjItem);
					FieldControlObjItem.Dispose();
				}
				FieldControls.Clear();
			}
			catch
			{
				doClear = false;
			}
			return doClear;
		}

		/// <summary>
		/// Проверка корректности и полноты введенных данных.
		/// </summary>
		/// <returns>
		/// Результат выполнения операции: true - если поля индикаторов прошли проверку успешно, иначе - false.
		/// </returns>
		protected override bool ControlCollectionValidate()
		{
			bool CP = true;
			// Проверка корректности и полноты введенных данных в поле ФПП на экран.
			CP = CP && fieldControlThDRAROLIO.ValidateFieldValue();
			// Проверка корректности и полноты введенных данных в поле Тарифетическиий участок.
			CP = CP && fieldControlTHType.ValidateFieldValue();
			// Проверка корректности и полноты введенных данных в поле ФИО участкового врача.
			CP = CP && fieldControlFIO.ValidateFieldValue();
			// Проверка корректности и полноты введенных данных в поле Количество прикрепленного населения.
			CP = CP && fieldControlPCount.ValidateFieldValue();
			// Проверка корректности и полноты введенных данных в поле Район.
			CP = CP && fieldControlDistrict.ValidateFieldValue();
			// Проверка корректности и полноты введенных данных в поле Активен.
			CP = CP && fieldControlIsActive.ValidateFieldValue();
			// Проверка корректности и полноты введенных данных в поле Код.
			CP = CP && fieldControlCode.ValidateFieldValue();
			AfterControlCollectionValidate();
			return CP;
		}


		private void panelMain_Enter(object sender, EventArgs e)
		{
			if (DesignMode)
				return;

			Rise_OnItemSelect(new GUI.GUIEvents.ActiveItemArgument(GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl,this));
		}

		/// <summary>
		/// Панель на элементе управления строки документа.
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				return this.QUAVEVIARowPanelMain;
			}
		}
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			if (localizeParameters.LocalizeInterface)
			{
				ComponentResourceManager resources = new ComponentResourceManager(typeof(IXRIFEN_THERAP_DISTRICTRowControl_RO));
				if(Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
					
				if (fieldControlThDRAROLIO != null)
				{
					fieldControlThDRAROLIO.InterfaceResourceSet = resources;
					fieldControlThDRAROLIO.Localize(localizeParameters);
				}
				if (fieldControlTHType != null)
				{
					fieldControlTHType.InterfaceResourceSet = resources;
					fieldControlTHType.Localize(localizeParameters);
				}
				if (fieldControlFIO != null)
				{
					fieldControlFIO.InterfaceResourceSet = resources;
					fieldControlFIO.Localize(localizeParameters);
				}
				if (fieldControlPCount != null)
				{
					fieldControlPCount.InterfaceResourceSet = resources;
					fieldControlPCount.Localize(localizeParameters);
				}
				if (fieldControlDistrict != null)
				{
					fieldControlDistrict.InterfaceResourceSet = resources;
					fieldControlDistrict.Localize(localizeParameters);
				}
				if (fieldControlIsActive != null)
				{
					fieldControlIsActive.InterfaceResourceSet = resources;
					fieldControlIsActive.Localize(localizeParameters);
				}
				if (fieldControlCode != null)
				{
					fieldControlCode.InterfaceResourceSet = resources;
					fieldControlCode.Localize(localizeParameters);
				}
			}
		}

		#endregion

		#region Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_THERAP_DISTRICTRowControl_RO));
            this.QUAVEVIARowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlThDRAROLIO = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlTHType = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlFIO = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlPCount = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlDistrict = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.QUAVEVIARowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // QUAVEVIARowPanelMain
            // 
            this.QUAVEVIARowPanelMain.AutoScroll = true;
            this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlThDRAROLIO);
            this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlTHType);
            this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlFIO);
            this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlPCount);
            this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlDistrict);
            this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlIsActive);
            this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlCode);
            this.QUAVEVIARowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QUAVEVIARowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.QUAVEVIARowPanelMain.Name = "QUAVEVIARowPanelMain";
            this.QUAVEVIARowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.QUAVEVIARowPanelMain.TabIndex = 4;
            this.QUAVEVIARowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlThDRAROLIO
            // 
            this.fieldControlThDRAROLIO.AllowNull = true;
            this.fieldControlThDRAROLIO.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1INCb0J/QoyAo0J/QvtC00YDQsNC30LTQtdC70LXQvdC40LUp" +
    "");
            this.fieldControlThDRAROLIO.IsFieldReadOnly = false;
            this.fieldControlThDRAROLIO.Location = new System.Drawing.Point(20, 20);
            this.fieldControlThDRAROLIO.Name = "fieldControlThDRAROLIO";
            this.fieldControlThDRAROLIO.Row = null;
            this.fieldControlThDRAROLIO.Size = new System.Drawing.Size(450, 50);
            this.fieldControlThDRAROLIO.TabIndex = 0;
            this.fieldControlThDRAROLIO.Value = null;
            // 
            // fieldControlTHType
            // 
            this.fieldControlTHType.AllowNull = true;
            this.fieldControlTHType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQtdGA0LDQv9C10LLRgtC40YfQtdGB0LrQuNC5INGD0YfQsNGB0YLQvtC6");
            this.fieldControlTHType.IsFieldReadOnly = false;
            this.fieldControlTHType.Location = new System.Drawing.Point(20, 70);
            this.fieldControlTHType.Name = "fieldControlTHType";
            this.fieldControlTHType.Row = null;
            this.fieldControlTHType.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTHType.TabIndex = 0;
            this.fieldControlTHType.Value = null;
            // 
            // fieldControlFIO
            // 
            this.fieldControlFIO.AllowNull = true;
            this.fieldControlFIO.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQmNCeINGD0YfQsNGB0YLQutC+0LLQvtCz0L4g0LLRgNCw0YfQsA==");
            this.fieldControlFIO.IsFieldReadOnly = false;
            this.fieldControlFIO.Location = new System.Drawing.Point(20, 120);
            this.fieldControlFIO.Name = "fieldControlFIO";
            this.fieldControlFIO.Row = null;
            this.fieldControlFIO.Size = new System.Drawing.Size(450, 50);
            this.fieldControlFIO.TabIndex = 0;
            this.fieldControlFIO.Value = null;
            // 
            // fieldControlPCount
            // 
            this.fieldControlPCount.AllowNull = true;
            this.fieldControlPCount.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC70LjRh9C10YHRgtCy0L4g0L/RgNC40LrRgNC10L/Qu9C10L3QvdC+0LPQviDQvdCw0YHQtdC7" +
    "0LXQvdC40Y8=");
            this.fieldControlPCount.IsFieldReadOnly = false;
            this.fieldControlPCount.Location = new System.Drawing.Point(20, 170);
            this.fieldControlPCount.Name = "fieldControlPCount";
            this.fieldControlPCount.Row = null;
            this.fieldControlPCount.Size = new System.Drawing.Size(450, 50);
            this.fieldControlPCount.TabIndex = 0;
            this.fieldControlPCount.Value = null;
            // 
            // fieldControlDistrict
            // 
            this.fieldControlDistrict.AllowNull = true;
            this.fieldControlDistrict.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC50L7QvQ==");
            this.fieldControlDistrict.IsFieldReadOnly = false;
            this.fieldControlDistrict.Location = new System.Drawing.Point(20, 220);
            this.fieldControlDistrict.Name = "fieldControlDistrict";
            this.fieldControlDistrict.Row = null;
            this.fieldControlDistrict.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDistrict.TabIndex = 0;
            this.fieldControlDistrict.Value = null;
            // 
            // fieldControlIsActive
            // 
            this.fieldControlIsActive.AllowNull = true;
            this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC10L0=");
            this.fieldControlIsActive.IsFieldReadOnly = false;
            this.fieldControlIsActive.Location = new System.Drawing.Point(20, 270);
            this.fieldControlIsActive.Name = "fieldControlIsActive";
            this.fieldControlIsActive.Row = null;
            this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsActive.TabIndex = 0;
            this.fieldControlIsActive.Value = null;
            // 
            // fieldControlCode
            // 
            this.fieldControlCode.AllowNull = true;
            this.fieldControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
            this.fieldControlCode.IsFieldReadOnly = false;
            this.fieldControlCode.Location = new System.Drawing.Point(20, 320);
            this.fieldControlCode.Name = "fieldControlCode";
            this.fieldControlCode.Row = null;
            this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCode.TabIndex = 0;
            this.fieldControlCode.Value = null;
            // 
            // IXRIFEN_THERAP_DISTRICTRowControl_RO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.QUAVEVIARowPanelMain);
            this.Name = "IXRIFEN_THERAP_DISTRICTRowControl_RO";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.QUAVEVIARowPanelMain, 0);
            this.QUAVEVIARowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
	#endregion
}
