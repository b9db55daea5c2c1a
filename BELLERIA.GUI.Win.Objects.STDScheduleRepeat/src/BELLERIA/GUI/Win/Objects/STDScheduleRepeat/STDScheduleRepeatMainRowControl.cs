/*
 * Windows Forms editor for one STDScheduleRepeatMain row: RepeatName goes in a string field
 * control and RepeatSeconds in an integer field control, both on a docked, scrolling panel. Init
 * chooses a LayoutHelper and then calls the base class. ControlCollectionInit binds each control
 * to its row field, hooks its events, records it in FieldControls and, when a document control
 * exists, subscribes it there. doControlCollectionClear undoes this by unhooking, removing and
 * disposing every recorded control. Values come in through ControlCollectionSetValues or
 * ControlCollectionChangeValues, are checked by ControlCollectionValidate, and captions are
 * refreshed by doLocalize from this type's resources.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.STDScheduleRepeat;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDScheduleRepeat
{
	//Элемент управления для редактирования строки Главное
	public class STDScheduleRepeatMainRowControl : PieceRowControlBase
	{
		/// <summary>
		/// Host for both field controls; PanelMain exposes it to the base class, and
		/// doControlCollectionClear removes the field controls from it before disposing them.
		/// </summary>
		private Panel STDScheduleRepeatRowPanelMain;//основная панель для добавления остальных элемементов
		//Элементы для редактирования полей
		public FieldControlString fieldControlRepeatName;
		/// <summary>
		/// Created in InitializeComponent, so they exist once the constructor has run;
		/// ControlCollectionInit later binds them to the row's fields.
		/// </summary>
		public FieldControlInt fieldControlRepeatSeconds;

		//Конструктор для дизайнера
		public STDScheduleRepeatMainRowControl()
			: this(null)
		{
		
	
		}

		//доп. префикс для файлов с настройками
		protected string prop_extra_prefix = string.Empty;

		//Конструктор 
		public STDScheduleRepeatMainRowControl(IGUIObjectManager manager)
			: base(manager)
		{
			// Runs before Localize so that doLocalize finds the field controls already created.
			InitializeComponent();

			// The parameterless designer constructor passes a null manager, so localization is
			// skipped for the designer as well as in DesignMode.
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
				// A null rowToEdit means a new row is being added, so the language and layout path
				// come from the parent collection's document; parentRowCollection must then be
				// non-null or this line throws.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDScheduleRepeatMain", string.Empty, 
					parentRowCollection.Document.Language ,parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				// An existing row supplies its own language and layout path. Both branches set
				// layoutHelper_ before base.Init, and propertiesFileName and
				// propertiesFullFileName read it without a null check.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDScheduleRepeatMain", string.Empty, 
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
				// The settings file name comes from the layout helper chosen in Init, so reading
				// it before Init throws.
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

			//Iint RepeatName
			fieldControlRepeatName.FieldValue = (Row as STDScheduleRepeatMain).FIELD_RepeatName;
			// Passes this control's document type mode and structure name on to each field control
			// along with the value.
			fieldControlRepeatName.DocumentTypeMode = DocumentTypeMode;
			fieldControlRepeatName.DocumentStructName = DocumentStructName;

			//Iint RepeatSeconds
			fieldControlRepeatSeconds.FieldValue = (Row as STDScheduleRepeatMain).FIELD_RepeatSeconds;
			fieldControlRepeatSeconds.DocumentTypeMode = DocumentTypeMode;
			fieldControlRepeatSeconds.DocumentStructName = DocumentStructName;

			// The base class runs only after both field controls have their values.
			base.ControlCollectionSetValues(Row);
		}


		//Получить элемент управления по имени поля (для корректировки)
		public override IFieldControl GetFieldControl(string fieldName)
		{
			// Stays null for any name other than the two handled below; names must match exactly,
			// including case.
			IFieldControl result = null;


			switch (fieldName)
			{
				case "RepeatName":
					result = fieldControlRepeatName;
					break;
				case "RepeatSeconds":
					result = fieldControlRepeatSeconds;
					break;

			}
			return result;
		}


		//Установка значения для коллекции элементов управления из коллекции элементов управления - для редактирования строки
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// Rebinds each control to the field of the given row. Row must be an
			// STDScheduleRepeatMain: otherwise the as cast yields null and the member access
			// throws.
			fieldControlRepeatName.ChangeField((Row as STDScheduleRepeatMain).FIELD_RepeatName, Row);
			fieldControlRepeatSeconds.ChangeField((Row as STDScheduleRepeatMain).FIELD_RepeatSeconds, Row);

			base.ControlCollectionChangeValues(Row);
		}


		//Инцициализация коллекции элементов управления
		protected override void ControlCollectionInit()
		{
			// Tooltip texts are read from this type's resources by key; a missing key gives null.
			System.ComponentModel.ComponentResourceManager ResManager = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleRepeatMainRowControl));

			//Инициализация каждого элемента управления
			//инициализация для текущей строки Главное
			//Поле RepeatName
			string tip = string.Empty;
			string caption = string.Empty;
			string editmask = string.Empty;
			caption = ResManager.GetString("fieldControlRepeatName.FieldCaptionToolTip");
			editmask = ResManager.GetString("fieldControlRepeatName.FieldEditToolTip");


			fieldControlRepeatName.XmlValue = "";
			fieldControlRepeatName.ParentControl = this;
			// The control's null allowance and caption come from the row field's AllowDBNull and
			// Caption, not from the designer values.
			fieldControlRepeatName.ControlInit(GUIManager, Row, (Row as STDScheduleRepeatMain).FIELD_RepeatName, ReadOnly, Manager, (Row as STDScheduleRepeatMain).FIELD_RepeatName.AllowDBNull, (Row as STDScheduleRepeatMain).FIELD_RepeatName.Caption, toolTip1, caption, editmask);
			// Both controls report changes to the shared ctl_OnDataChanged handler and errors to
			// fieldControl_OnSetError.
			fieldControlRepeatName.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlRepeatName.OnSetError += new EventHandler(fieldControl_OnSetError);

			// Keyed by the field's Name; doControlCollectionClear later walks these entries to
			// tear the controls down.
			FieldControls.Add((Row as STDScheduleRepeatMain).FIELD_RepeatName.Name, fieldControlRepeatName);
			// Lets the document control attach field-level actions, such as those dispatched by a
			// subscriber's SubScribe_Field.
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlRepeatName, (Row as STDScheduleRepeatMain).FIELD_RepeatName);
			//Поле RepeatSeconds
			caption = ResManager.GetString("fieldControlRepeatSeconds.FieldCaptionToolTip");
			editmask = ResManager.GetString("fieldControlRepeatSeconds.FieldEditToolTip");


			fieldControlRepeatSeconds.XmlValue = "";
			fieldControlRepeatSeconds.ParentControl = this;
			fieldControlRepeatSeconds.ControlInit(GUIManager, Row, (Row as STDScheduleRepeatMain).FIELD_RepeatSeconds, ReadOnly, Manager, (Row as STDScheduleRepeatMain).FIELD_RepeatSeconds.AllowDBNull, (Row as STDScheduleRepeatMain).FIELD_RepeatSeconds.Caption, toolTip1, caption, editmask);
			fieldControlRepeatSeconds.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlRepeatSeconds.OnSetError += new EventHandler(fieldControl_OnSetError);

			FieldControls.Add((Row as STDScheduleRepeatMain).FIELD_RepeatSeconds.Name, fieldControlRepeatSeconds);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlRepeatSeconds, (Row as STDScheduleRepeatMain).FIELD_RepeatSeconds);

			// The base class runs after both controls are registered in FieldControls.
			base.ControlCollectionInit();
		}


		//Процедура для удаления элементов управления при деинициалзиации
		protected override bool doControlCollectionClear()
		{

			// Any exception during teardown yields false, and entries not yet handled stay in
			// FieldControls.
			bool result = true;
			try
			{
				foreach (DictionaryEntry entry in FieldControls)
				{
					FieldControlBase entryCtl = (FieldControlBase)entry.Value;
					// Removing with a new delegate works because delegates compare equal by target
					// and method.
					entryCtl.OnDataChanged -= new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					STDScheduleRepeatRowPanelMain.Controls.Remove(entryCtl);
					entryCtl.Dispose();
				}
				// Cleared only after the loop, because the loop enumerates FieldControls and only
				// removes from the panel's Controls.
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
			result = result && fieldControlRepeatName.ValidateFieldValue();
			// The && short-circuits: if RepeatName fails, RepeatSeconds is not validated, and the
			// result is false.
			result = result && fieldControlRepeatSeconds.ValidateFieldValue();


			// Runs whatever the validation result.
			AfterControlCollectionValidate();
			return result;
		}


		private void panelMain_Enter(object sender, EventArgs e)
		{
			// Raises item selection only at run time, reporting this row control as active.
			if (this.DesignMode) return;
			//Сообщение о том, что активен Главное
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		//основная панель для добавления остальных элемементов
		protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				return STDScheduleRepeatRowPanelMain;
			}
		}

		//Локализация

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);

			//Для выбранного языка задаем его в соответствующий ресурс и Процедура локализации для дочерних элементов 
			System.ComponentModel.ComponentResourceManager RManager = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleRepeatMainRowControl));

			// The summary template is set only when a row is bound.
			if (this.Row != null)
				Row.SummaryTemplate = RManager.GetString("SummaryTemplate");

			// Each field control is localized only if it has been created; both use this type's
			// resource manager.
			if (fieldControlRepeatName != null)
			{
				fieldControlRepeatName.InterfaceResourceSet = RManager;
				fieldControlRepeatName.Localize(localizeParameters);
			}

			if (fieldControlRepeatSeconds != null)
			{
				fieldControlRepeatSeconds.InterfaceResourceSet = RManager;
				fieldControlRepeatSeconds.Localize(localizeParameters);
			}

		}


		// Clean up any resources being used.
		protected override void Dispose(bool disposing)
		{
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
            this.STDScheduleRepeatRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlRepeatName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlRepeatSeconds = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.STDScheduleRepeatRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDScheduleRepeatRowPanelMain
            // 
            this.STDScheduleRepeatRowPanelMain.AutoScroll = true;
            this.STDScheduleRepeatRowPanelMain.Controls.Add(this.fieldControlRepeatName);
            this.STDScheduleRepeatRowPanelMain.Controls.Add(this.fieldControlRepeatSeconds);
            this.STDScheduleRepeatRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDScheduleRepeatRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.STDScheduleRepeatRowPanelMain.Name = "STDScheduleRepeatRowPanelMain";
            this.STDScheduleRepeatRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.STDScheduleRepeatRowPanelMain.TabIndex = 0;
            this.STDScheduleRepeatRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlRepeatName
            // 
            this.fieldControlRepeatName.AllowNull = true;
            this.fieldControlRepeatName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            this.fieldControlRepeatName.IsFieldReadOnly = false;
            this.fieldControlRepeatName.Location = new System.Drawing.Point(20, 20);
            this.fieldControlRepeatName.Name = "fieldControlRepeatName";
            this.fieldControlRepeatName.Row = null;
            this.fieldControlRepeatName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlRepeatName.TabIndex = 1;
            this.fieldControlRepeatName.Value = null;
            // 
            // fieldControlRepeatSeconds
            // 
            this.fieldControlRepeatSeconds.AllowNull = true;
            this.fieldControlRepeatSeconds.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QtdGA0LjQvtC0INCyINGB0LXQutGD0L3QtNCw0YU=");
            this.fieldControlRepeatSeconds.IsFieldReadOnly = false;
            this.fieldControlRepeatSeconds.Location = new System.Drawing.Point(20, 70);
            this.fieldControlRepeatSeconds.Name = "fieldControlRepeatSeconds";
            this.fieldControlRepeatSeconds.Row = null;
            this.fieldControlRepeatSeconds.Size = new System.Drawing.Size(450, 50);
            this.fieldControlRepeatSeconds.TabIndex = 1;
            this.fieldControlRepeatSeconds.Value = null;
            // 
            // STDScheduleRepeatMainRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDScheduleRepeatRowPanelMain);
            this.Name = "STDScheduleRepeatMainRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.STDScheduleRepeatRowPanelMain, 0);
            this.STDScheduleRepeatRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#region CUSTOMCODE
		/// <summary>
		/// These hooks have empty bodies, so this row adds nothing beyond the base class at each of
		/// these points.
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
