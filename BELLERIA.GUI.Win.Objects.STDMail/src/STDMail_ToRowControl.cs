using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.STDMail;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using System;
using System.Collections;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDMail
{
    /// <summary>
    /// RowControl для объекта "Получатель письма СЭД".<br/>
    /// Кроме автоматически генерируемого кода, можно внести свой код в секцию "ТОЛЬКО РУЧНОЙ КОД"
    /// </summary>
    public class STDMail_ToRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Панель для основных элементов управления
        /// </summary>
        private System.Windows.Forms.Panel STDMailRowPanelMain;

        /// <summary>
        /// Элемент управления для отображения/редактирования значения поля TheTo
        /// </summary>
        public FieldControlString fieldControlTheTo;
        /// <summary>
        /// Элемент управления для отображения/редактирования значения поля TheType
        /// </summary>
        public FieldControlEnum fieldControlTheType;
        

        

        /// <summary>
        /// Конструктор объекта
        /// </summary>
        public STDMail_ToRowControl() : this(null) {}

        

        

        

        

        

        #region ТОЛЬКО РУЧНОЙ КОД
        //НАЧАЛО_ТОЛЬКО_РУЧНОЙ_КОД
    

        // Префикс в имени файла свойств
        protected string prop_extra_prefix = String.Empty;


        
		#region Инициализация

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Конструктор объекта
		/// </summary>
		/// <param name="manager">Менеджер GUI</param>
		public STDMail_ToRowControl(IGUIObjectManager manager) : base(manager)
		{
			
			InitializeComponent();

			// The parameterless constructor passes a null manager, so that path and the designer
			// skip localization.
			if (!DesignMode && manager != null)
			{
				Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
			}
		}

		/// <summary>
		/// Инициализация RowControl
		/// </summary>
		/// <param name="guiManager">Менеджер GUI объектов</param>
		/// <param name="rowToEdit">Строка, для представления на форме</param>
		/// <param name="parentRowCollection">Родительская коллекция</param>
		/// <param name="documentControl">Контрол редактируемого документа</param>
		/// <param name="readOnly">Признак контрола только для чтения</param>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl,
								  bool readOnly)
		{
			// With no row to edit, the language and layout path come from the parent collection's
			// document, so parentRowCollection must not be null in that case.
			if (rowToEdit == null)
			{
				this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDMail_To", string.Empty, parentRowCollection.Document.Language,
													  parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDMail_To", string.Empty, rowToEdit.Language,
													  rowToEdit.Manager.SessionInfo.PathLayouts);
			}
			// layoutHelper_ is assigned before base.Init because propertiesFileName and
			// propertiesFullFileName dereference it and would throw if read while it is unset.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		/// <summary>
		/// Функция дополняет переданным префиксом имена файлов хранения настроек контрола
		/// </summary>
		/// <param name="prefix">Префикс</param>
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}

		protected override string propertiesFileName { get { return layoutHelper_.GetSettingsFileName(); } }

		protected override string propertiesFullFileName { get { return layoutHelper_.FileName; } }

		#endregion

		#region Функции работы с контролом

		/// <summary>
		/// Передать данные в контрол
		/// </summary>
		/// <param name="Row">Данные для отображения в контроле в формате объекта BLL</param>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			// Row must be an STDMail_To; otherwise the "as" yields null and reading FIELD_TheTo
			// throws NullReferenceException.
			fieldControlTheTo.FieldValue = (BELLERIA.BLL.Fields.FieldString)(Row as STDMail_To).FIELD_TheTo;
			fieldControlTheTo.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlTheTo.DocumentStructName = this.DocumentStructName;	
			fieldControlTheType.FieldValue = (BELLERIA.BLL.Fields.FieldEnum)(Row as STDMail_To).FIELD_TheType;
			fieldControlTheType.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlTheType.DocumentStructName = this.DocumentStructName;	
			
			
			// The base call comes after both field controls are bound to the row's fields.
			base.ControlCollectionSetValues(Row);
			
		}

		/// <summary>
		/// Получить элемент управления отображением/редактированием поля по его логическому имени
		/// </summary>
		/// <param name="fieldName">Логическое имя поля</param>
		/// <returns>Элемент управления, отображающий/редактирующий значение заданного поля</returns>
		public override IFieldControl GetFieldControl(string fieldName) {
			IFieldControl control=null;
			// The match is exact and case-sensitive; any other name yields null.
			switch (fieldName) {
				case "TheTo":
					control = this.fieldControlTheTo;	
					break;
				case "TheType":
					control = this.fieldControlTheType;	
					break;
			}
			return control;
		}

		/// <summary>
		/// Принять данные, введенные пользователем из контрола в объект BLL для дальнейшей обработки
		/// </summary>
		/// <param name="Row">Объект BLL для заполнения данными, введенными пользователем</param>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			fieldControlTheTo.ChangeField((BELLERIA.BLL.Fields.FieldString)(Row as STDMail_To).FIELD_TheTo, Row);
			fieldControlTheType.ChangeField((BELLERIA.BLL.Fields.FieldEnum)(Row as STDMail_To).FIELD_TheType, Row);
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Инициализация элементов управления представлением/редактированием значений полей строки объекта
		/// </summary>
		protected override void ControlCollectionInit()
		{
			
			#region Инициализация fieldControlTheTo

			
			// GetString returns null for a missing resource key, and that null is passed on as the
			// tooltip.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMail_ToRowControl));
			string toolTip = String.Empty;
			string tbToolTip = String.Empty;
			string tbLogEventToolTip = String.Empty;
			tbToolTip = resources.GetString("fieldControlTheTo.FieldCaptionToolTip");
			tbLogEventToolTip = resources.GetString("fieldControlTheTo.FieldEditToolTip");		
			
			fieldControlTheTo.XmlValue = "";
			fieldControlTheTo.ParentControl = this;
			// The direct casts throw InvalidCastException unless Row is an STDMail_To.
			fieldControlTheTo.ControlInit(
				GUIManager, 
				Row, 
				((STDMail_To)Row).FIELD_TheTo,
				this.ReadOnly,
				Manager,
				((STDMail_To)Row).FIELD_TheTo.AllowDBNull,
				((STDMail_To)Row).FIELD_TheTo.Caption,
				toolTip1,tbToolTip,tbLogEventToolTip
			);
			fieldControlTheTo.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlTheTo.OnSetError +=new EventHandler(fieldControl_OnSetError);
			// FieldControls is keyed by field name, and Add throws on a duplicate key, so this
			// method must not run again until doControlCollectionClear has emptied the collection.
			this.FieldControls.Add(((STDMail_To)Row).FIELD_TheTo.Name, fieldControlTheTo);
			// Document-level subscriptions are made only when the control is hosted in a document
			// control.
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlTheTo, ((STDMail_To)Row).FIELD_TheTo);
			#endregion
			
			#region Инициализация fieldControlTheType

			
			
			tbToolTip = resources.GetString("fieldControlTheType.FieldCaptionToolTip");
			tbLogEventToolTip = resources.GetString("fieldControlTheType.FieldEditToolTip");		
			
			fieldControlTheType.XmlValue = "";
			fieldControlTheType.ParentControl = this;
			fieldControlTheType.ControlInit(
				GUIManager, 
				Row, 
				((STDMail_To)Row).FIELD_TheType,
				this.ReadOnly,
				Manager,
				((STDMail_To)Row).FIELD_TheType.AllowDBNull,
				((STDMail_To)Row).FIELD_TheType.Caption,
				toolTip1,tbToolTip,tbLogEventToolTip
			);
			fieldControlTheType.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlTheType.OnSetError +=new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((STDMail_To)Row).FIELD_TheType.Name, fieldControlTheType);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlTheType, ((STDMail_To)Row).FIELD_TheType);
			#endregion
			
			
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Функция очищает коллекцию элементов управления и освобождает занятые ими ресурсы
		/// </summary>
		/// <returns>true - успешное завершение; false - функция завершилась с ошибкой</returns>
		protected override bool doControlCollectionClear()
		{
			bool result = true;
			try
			{
				// The handler is removed by building an equal delegate, which works because
				// delegates compare by target and method.
				foreach (DictionaryEntry o in this.FieldControls)
				{
					FieldControlBase item = (FieldControlBase)o.Value;
				  	item.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
				 	// The control is taken out of the panel before it is disposed, so the panel
				 	// keeps no reference to a disposed child.
				 	this.STDMailRowPanelMain.Controls.Remove(item);
				 	item.Dispose();
				}
				this.FieldControls.Clear();
			}
			catch
			{
				// Any exception stops the loop, leaves FieldControls partly uncleared and is
				// reported only through the false result.
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Проверить корректность информации, введенной в элементах управления
		/// </summary>
		/// <returns>true - зачение коректно; false - значение некорректно</returns>
		protected override bool ControlCollectionValidate()
		{
			bool valid = true;
			
			// The && short-circuits, so once a field fails, the later fields are not validated and
			// show no error of their own in this pass.
			valid = valid && fieldControlTheTo.ValidateFieldValue();
			
			valid = valid && fieldControlTheType.ValidateFieldValue();
			
			// This runs whether or not validation passed, so the custom hook also sees a failed
			// check.
			AfterControlCollectionValidate();
			return valid;
		}

		#endregion

		/// <summary>
		/// Обработчик установки активности объекта
		/// </summary>
		/// <param name="sender">Объект, вызвавший событие</param>
		/// <param name="e">Параметры события</param>
		private void panelMain_Enter(object sender, EventArgs e)
		{
			// No selection event is raised in the designer.
			if (this.DesignMode) return;
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		#region Повторяемый код

		/// <summary>
		/// Панель для основных элементов управления
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain { get { return STDMailRowPanelMain; } }

		/// <summary>
		/// Локализовать содержимое элемента управления на основе выбранного языка
		/// </summary>
		/// <param name="localizeParameters">Параметры локализации</param>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMail_ToRowControl));
			// Skipped while no row is bound.
			if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			// Each field control is checked for null before it receives the shared resource set
			// and is localized.
			if (fieldControlTheTo != null)
			{
				fieldControlTheTo.InterfaceResourceSet = resources;
				fieldControlTheTo.Localize(localizeParameters);
			}
			if (fieldControlTheType != null)
			{
				fieldControlTheType.InterfaceResourceSet = resources;
				fieldControlTheType.Localize(localizeParameters);
			}
		}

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
		/// Initializes the GUI components
		/// </summary>
		private void InitializeComponent()
		{
			this.STDMailRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlTheTo = new FieldControlString(this.GUIObjectManager);
			this.fieldControlTheType = new FieldControlEnum(this.GUIObjectManager);
			this.STDMailRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// STDMailRowPanelMain
			// 
			this.STDMailRowPanelMain.AutoScroll = true;
			this.STDMailRowPanelMain.Controls.Add(this.fieldControlTheTo);
			this.STDMailRowPanelMain.Controls.Add(this.fieldControlTheType);
			this.STDMailRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDMailRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.STDMailRowPanelMain.Name = "STDMailRowPanelMain";
			this.STDMailRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.STDMailRowPanelMain.TabIndex = 0;
			this.STDMailRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlTheTo
			// 
			this.fieldControlTheTo.AllowNull = true;
			this.fieldControlTheTo.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQtNGA0LXRgdCw0YI=");
			this.fieldControlTheTo.IsFieldReadOnly = false;
			this.fieldControlTheTo.Location = new System.Drawing.Point(20, 20);
			this.fieldControlTheTo.Name = "fieldControlTheTo";
			this.fieldControlTheTo.Row = null;
			this.fieldControlTheTo.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheTo.TabIndex = 1;
			this.fieldControlTheTo.Value = null;
			// 
			// fieldControlTheType
			// 
			this.fieldControlTheType.AllowNull = true;
			this.fieldControlTheType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/");
			this.fieldControlTheType.IsFieldReadOnly = false;
			this.fieldControlTheType.Location = new System.Drawing.Point(20, 70);
			this.fieldControlTheType.Name = "fieldControlTheType";
			this.fieldControlTheType.Row = null;
			this.fieldControlTheType.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheType.TabIndex = 1;
			this.fieldControlTheType.Value = null;
			// 
			// STDMail_ToRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDMailRowPanelMain);
			this.Name = "STDMail_ToRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.STDMailRowPanelMain, 0);
			this.STDMailRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}


        #endregion

		#region РАСШИРЕНИЯ ФУНКЦИЙ КЛИЕНТА
		
 		/// <summary>
		/// После инициализации компонентов редактирования строки объекта
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
		}

 		/// <summary>
		/// Перед закрытием окна рекдактирования строки объекта
		/// <param name="args">Отмена стандартного обработчика закрытия</param>
		/// </summary>
		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
		{
		}

 		/// <summary>
		/// После проверки заполнения всех компонентов строки объекта
		/// </summary>
		protected override void AfterControlCollectionValidate_CustomCode()
		{
		}

 		/// <summary>
		/// После установки режимов работы элементов управления
		/// </summary>
		protected override void AfterFormDesign_CustomCode()
		{
		}

 		/// <summary>
		/// После установки кнопок объекта на панели
		/// </summary>
		protected override void AfterSetButtons_CustomCode()
		{
		}

 		/// <summary>
		/// После удаления объекта
		/// </summary>
		protected override void AfterDelete_CustomCode()
		{
		}

 		/// <summary>
		/// После завершения редактирования объекта
		/// </summary>
		protected override void AfterEdit_CustomCode()
		{
		}

 		/// <summary>
		/// После выбора строки объекта
		/// </summary>
		protected override void AfterSelection_CustomCode()
		{
		}

 		/// <summary>
		/// Перед началом редактирования объекта
		/// </summary>
		protected override void BeforeEdit_CustomCode()
		{
		}
        #endregion

        //КОНЕЦ_ТОЛЬКО_РУЧНОЙ_КОД
        #endregion
    }
}
