/*
 * Edits one STDScheduleRepeatPeriodMain row through two field controls on one panel: a string
 * control for PeriodName and an int control for PeriodSeconds. The constructor builds the controls
 * and then localizes them, and Init picks a layout helper from the row or its parent collection
 * before handing over to the base class. The overrides bind the two controls to the row's fields,
 * fill them for a new or an existing row, validate them and later tear them down. FieldControls,
 * keyed by field name, and layoutHelper_ are the state these steps share.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.STDScheduleRepeatPeriod;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDScheduleRepeatPeriod
{
	//Элемент управления для редактирования строки Главное
	public class STDScheduleRepeatPeriodMainRowControl : PieceRowControlBase
	{
		/// <summary>
		/// PanelMain returns this panel, and doControlCollectionClear removes the field controls
		/// from it when they are disposed.
		/// </summary>
		private Panel STDScheduleRepeatPeriodRowPanelMain;//основная панель для добавления остальных элемементов
		//Элементы для редактирования полей
		public FieldControlString fieldControlPeriodName;
		public FieldControlInt fieldControlPeriodSeconds;

		//Конструктор для дизайнера
		public STDScheduleRepeatPeriodMainRowControl()
			: this(null)
		{
		
	
		}

		//доп. префикс для файлов с настройками
		protected string prop_extra_prefix = string.Empty;

		//Конструктор 
		public STDScheduleRepeatPeriodMainRowControl(IGUIObjectManager manager)
			: base(manager)
		{
			// Runs before Localize so that the field controls exist when doLocalize sets their
			// resource set; otherwise its null checks would skip them.
			InitializeComponent();

			// The designer constructor passes a null manager, so no localization happens then.
			if ((!DesignMode) && (manager != null))
			{
				//локализация при не DesignMode
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture ,false ,true, false));
			}

		}


		//Инициализация
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			//Инициализируем элемент работы c макетами
			if (rowToEdit == null)
			{
				// A null rowToEdit means a new row, so the language and layout path come from the
				// parent collection's document, and parentRowCollection must then be non-null.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDScheduleRepeatPeriodMain", string.Empty, 
					parentRowCollection.Document.Language ,parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				// For an existing row, the row's own language and manager give the layout path.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDScheduleRepeatPeriodMain", string.Empty, 
					rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}

			//Инициализация элемента
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);

		}

		//Установка префикса
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}


		//получить имя файла для загрузки настроек
		protected override string propertiesFileName
		{
			get
			{
				// layoutHelper_ is assigned in Init, so both file-name properties depend on Init
				// having run first.
				return layoutHelper_.GetSettingsFileName();
			}
		}

		//получить полное имя файла для загрузки настроек
		protected override string propertiesFullFileName
		{
			get
			{
				return layoutHelper_.FileName;
			}
		}


		//Установка значений для коллекции элементов управления, для добавления новой строки
		protected override void ControlCollectionSetValues(IRow Row)
		{

			//Iint PeriodName
			fieldControlPeriodName.FieldValue = (Row as STDScheduleRepeatPeriodMain).FIELD_PeriodName;
			// Each field control gets the row control's DocumentTypeMode and DocumentStructName
			// along with its value.
			fieldControlPeriodName.DocumentTypeMode = DocumentTypeMode;
			fieldControlPeriodName.DocumentStructName = DocumentStructName;

			//Iint PeriodSeconds
			fieldControlPeriodSeconds.FieldValue = (Row as STDScheduleRepeatPeriodMain).FIELD_PeriodSeconds;
			fieldControlPeriodSeconds.DocumentTypeMode = DocumentTypeMode;
			fieldControlPeriodSeconds.DocumentStructName = DocumentStructName;

			// The base step runs only after both field values are set.
			base.ControlCollectionSetValues(Row);
		}


		//Получить элемент управления по имени поля (для корректировки)
		public override IFieldControl GetFieldControl(string fieldName)
		{
			// An unknown name returns null. The string switch is case-sensitive, so
			// "PeriodSeconds" gives fieldControlPeriodSeconds but "periodseconds" gives null.
			IFieldControl result = null;


			switch (fieldName)
			{
				case "PeriodName":
					result = fieldControlPeriodName;
					break;
				case "PeriodSeconds":
					result = fieldControlPeriodSeconds;
					break;

			}
			return result;
		}


		//Установка значения для коллекции элементов управления из коллекции элементов управления - для редактирования строки
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// Editing an existing row uses ChangeField, while a new row gets FieldValue set
			// directly. Row must be an STDScheduleRepeatPeriodMain, or the cast gives null and the
			// member access throws.
			fieldControlPeriodName.ChangeField((Row as STDScheduleRepeatPeriodMain).FIELD_PeriodName, Row);
			fieldControlPeriodSeconds.ChangeField((Row as STDScheduleRepeatPeriodMain).FIELD_PeriodSeconds, Row);

			base.ControlCollectionChangeValues(Row);
		}


		//Инцициализация коллекции элементов управления
		protected override void ControlCollectionInit()
		{
			// The tooltip texts come from this control's resources, and a missing key yields null
			// for caption or editmask.
			System.ComponentModel.ComponentResourceManager ResManager = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleRepeatPeriodMainRowControl));

			//Инициализация каждого элемента управления
			//инициализация для текущей строки Главное
			//Поле PeriodName
			string tip = string.Empty;
			string caption = string.Empty;
			string editmask = string.Empty;
			caption = ResManager.GetString("fieldControlPeriodName.FieldCaptionToolTip");
			editmask = ResManager.GetString("fieldControlPeriodName.FieldEditToolTip");


			// XmlValue and ParentControl are set before ControlInit binds the control to the row's
			// field, its AllowDBNull and its caption.
			fieldControlPeriodName.XmlValue = "";
			fieldControlPeriodName.ParentControl = this;
			fieldControlPeriodName.ControlInit(GUIManager, Row, (Row as STDScheduleRepeatPeriodMain).FIELD_PeriodName, ReadOnly, Manager, (Row as STDScheduleRepeatPeriodMain).FIELD_PeriodName.AllowDBNull, (Row as STDScheduleRepeatPeriodMain).FIELD_PeriodName.Caption, toolTip1, caption, editmask);
			// Edits and errors from the control are routed to the base class's handlers.
			fieldControlPeriodName.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlPeriodName.OnSetError += new EventHandler(fieldControl_OnSetError);

			// Keyed by the field's Name; IDictionary.Add rejects an existing key, so FieldControls
			// must be cleared before this method runs again.
			FieldControls.Add((Row as STDScheduleRepeatPeriodMain).FIELD_PeriodName.Name, fieldControlPeriodName);
			// Lets the document control's subscriber attach to the field; skipped when no document
			// control was given.
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlPeriodName, (Row as STDScheduleRepeatPeriodMain).FIELD_PeriodName);
			//Поле PeriodSeconds
			caption = ResManager.GetString("fieldControlPeriodSeconds.FieldCaptionToolTip");
			editmask = ResManager.GetString("fieldControlPeriodSeconds.FieldEditToolTip");


			fieldControlPeriodSeconds.XmlValue = "";
			fieldControlPeriodSeconds.ParentControl = this;
			fieldControlPeriodSeconds.ControlInit(GUIManager, Row, (Row as STDScheduleRepeatPeriodMain).FIELD_PeriodSeconds, ReadOnly, Manager, (Row as STDScheduleRepeatPeriodMain).FIELD_PeriodSeconds.AllowDBNull, (Row as STDScheduleRepeatPeriodMain).FIELD_PeriodSeconds.Caption, toolTip1, caption, editmask);
			fieldControlPeriodSeconds.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlPeriodSeconds.OnSetError += new EventHandler(fieldControl_OnSetError);

			// Same binding as PeriodName, for the int field.
			FieldControls.Add((Row as STDScheduleRepeatPeriodMain).FIELD_PeriodSeconds.Name, fieldControlPeriodSeconds);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlPeriodSeconds, (Row as STDScheduleRepeatPeriodMain).FIELD_PeriodSeconds);

			// The base step runs after both controls are registered.
			base.ControlCollectionInit();
		}


		//Процедура для удаления элементов управления при деинициалзиации
		protected override bool doControlCollectionClear()
		{

			// Returns false if any step throws, and in that case the Clear at the end is skipped
			// and FieldControls keeps its entries.
			bool result = true;
			try
			{
				foreach (DictionaryEntry entry in FieldControls)
				{
					// An entry that is not a FieldControlBase throws here, which the catch turns
					// into false.
					FieldControlBase entryCtl = (FieldControlBase)entry.Value;
					// Removing a handler made from a new delegate works because delegates to the
					// same method and target compare equal.
					entryCtl.OnDataChanged -= new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					STDScheduleRepeatPeriodRowPanelMain.Controls.Remove(entryCtl);
					// Each control is taken off the panel before it is disposed.
					entryCtl.Dispose();
				}
				FieldControls.Clear();

			}
			catch
			{
				result = false;
			}
			return result;
		
		}



		//Работа с элементами управления из коллекции

		//Проверка элементов управления из коллекции на корректность введеных значений
		protected override bool ControlCollectionValidate()
		{
			bool result = true;
			//Проверка каждого элемента управления
			//Проверка для текущей строки Главное
			result = result && fieldControlPeriodName.ValidateFieldValue();
			// The && short-circuits: if PeriodName fails, ValidateFieldValue is never called on
			// PeriodSeconds.
			result = result && fieldControlPeriodSeconds.ValidateFieldValue();


			// Runs whatever the validation result was.
			AfterControlCollectionValidate();
			return result;
		}


		private void panelMain_Enter(object sender, EventArgs e)
		{
			// In the designer, entering the panel raises no selection.
			if (this.DesignMode) return;
			//Сообщение о том, что активен Главное
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		//основная панель для добавления остальных элемементов
		protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				return STDScheduleRepeatPeriodRowPanelMain;
			}
		}

		//Локализация

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The base step localizes first, then the row's summary template and both field
			// controls are updated.
			base.doLocalize(localizeParameters);

			//Для выбранного языка задаем его в соответствующий ресурс и Процедура локализации для дочерних элементов 
			System.ComponentModel.ComponentResourceManager RManager = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleRepeatPeriodMainRowControl));

			// Without a bound row there is no template to set.
			if (this.Row != null)
				Row.SummaryTemplate = RManager.GetString("SummaryTemplate");

			// The null checks cover a call before InitializeComponent has created the controls.
			if (fieldControlPeriodName != null)
			{
				fieldControlPeriodName.InterfaceResourceSet = RManager;
				fieldControlPeriodName.Localize(localizeParameters);
			}

			if (fieldControlPeriodSeconds != null)
			{
				fieldControlPeriodSeconds.InterfaceResourceSet = RManager;
				fieldControlPeriodSeconds.Localize(localizeParameters);
			}

		}


		// Clean up any resources being used.
		protected override void Dispose(bool disposing)
		{
			// components is never assigned here, so only the base disposal does work.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private IContainer components = null;

		//Инициализация компонента: задание значений по-умолчанию, инициализация элементов управления
		private void InitializeComponent()
		{
            this.STDScheduleRepeatPeriodRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlPeriodName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlPeriodSeconds = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.STDScheduleRepeatPeriodRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDScheduleRepeatPeriodRowPanelMain
            // 
            this.STDScheduleRepeatPeriodRowPanelMain.AutoScroll = true;
            this.STDScheduleRepeatPeriodRowPanelMain.Controls.Add(this.fieldControlPeriodName);
            this.STDScheduleRepeatPeriodRowPanelMain.Controls.Add(this.fieldControlPeriodSeconds);
            this.STDScheduleRepeatPeriodRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDScheduleRepeatPeriodRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.STDScheduleRepeatPeriodRowPanelMain.Name = "STDScheduleRepeatPeriodRowPanelMain";
            this.STDScheduleRepeatPeriodRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.STDScheduleRepeatPeriodRowPanelMain.TabIndex = 0;
            this.STDScheduleRepeatPeriodRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlPeriodName
            // 
            this.fieldControlPeriodName.AllowNull = true;
            this.fieldControlPeriodName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            this.fieldControlPeriodName.IsFieldReadOnly = false;
            this.fieldControlPeriodName.Location = new System.Drawing.Point(20, 20);
            this.fieldControlPeriodName.Name = "fieldControlPeriodName";
            this.fieldControlPeriodName.Row = null;
            this.fieldControlPeriodName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlPeriodName.TabIndex = 1;
            this.fieldControlPeriodName.Value = null;
            // 
            // fieldControlPeriodSeconds
            // 
            this.fieldControlPeriodSeconds.AllowNull = true;
            this.fieldControlPeriodSeconds.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QtdGA0LjQvtC0INC/0L7QstGC0L7RgNCwICjRgdC10Lop");
            this.fieldControlPeriodSeconds.IsFieldReadOnly = false;
            this.fieldControlPeriodSeconds.Location = new System.Drawing.Point(20, 70);
            this.fieldControlPeriodSeconds.Name = "fieldControlPeriodSeconds";
            this.fieldControlPeriodSeconds.Row = null;
            this.fieldControlPeriodSeconds.Size = new System.Drawing.Size(450, 50);
            this.fieldControlPeriodSeconds.TabIndex = 1;
            this.fieldControlPeriodSeconds.Value = null;
            // 
            // STDScheduleRepeatPeriodMainRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDScheduleRepeatPeriodRowPanelMain);
            this.Name = "STDScheduleRepeatPeriodMainRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.STDScheduleRepeatPeriodRowPanelMain, 0);
            this.STDScheduleRepeatPeriodRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#region CUSTOMCODE
		/// <summary>
		/// These hooks are left empty, so the base class's behavior runs unchanged at each point.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
		}

		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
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
		#endregion CUSTOMCODE

	}



}
