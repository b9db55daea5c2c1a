/*
 * A WinForms control that edits one STDScheduleStopMain row through two field controls, a string
 * for StopName and an int for StopSeconds, placed on one docked, scrolling panel. Construction
 * builds the controls and localizes them when running outside the designer with a manager. Init
 * creates a layout helper and then hands over to the base Init. The protected overrides all work
 * on the same two controls. ControlCollectionInit binds each control to its field, hooks its
 * events and registers it in FieldControls under the field's name. SetValues fills in a new row,
 * ChangeValues rebinds for editing, Validate checks both, and doControlCollectionClear detaches
 * and disposes them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.STDScheduleStop;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDScheduleStop
{
	//Элемент управления для редактирования строки Главное
	public class STDScheduleStopMainRowControl : PieceRowControlBase
	{
		private Panel STDScheduleStopRowPanelMain;//основная панель для добавления остальных элемементов
		//Элементы для редактирования полей
		public FieldControlString fieldControlStopName;
		public FieldControlInt fieldControlStopSeconds;

		//Конструктор для дизайнера
		public STDScheduleStopMainRowControl()
			: this(null)
		{
		
	
		}

		//доп. префикс для файлов с настройками
		protected string prop_extra_prefix = string.Empty;

		//Конструктор 
		public STDScheduleStopMainRowControl(IGUIObjectManager manager)
			: base(manager)
		{
			// Localize below reaches the field controls, so InitializeComponent must create them
			// first.
			InitializeComponent();

			// The designer constructor passes a null manager, so it skips localization even at run
			// time.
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
				// A new row has no row object yet, so the language and the layout path come from
				// the parent collection's document. An existing row supplies both itself.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDScheduleStopMain", string.Empty, 
					parentRowCollection.Document.Language ,parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDScheduleStopMain", string.Empty, 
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

			//Iint StopName
			fieldControlStopName.FieldValue = (Row as STDScheduleStopMain).FIELD_StopName;
			// The row control's DocumentTypeMode and DocumentStructName are copied onto each field
			// control, along with the field's value.
			fieldControlStopName.DocumentTypeMode = DocumentTypeMode;
			fieldControlStopName.DocumentStructName = DocumentStructName;

			//Iint StopSeconds
			fieldControlStopSeconds.FieldValue = (Row as STDScheduleStopMain).FIELD_StopSeconds;
			fieldControlStopSeconds.DocumentTypeMode = DocumentTypeMode;
			fieldControlStopSeconds.DocumentStructName = DocumentStructName;

			base.ControlCollectionSetValues(Row);
		}


		//Получить элемент управления по имени поля (для корректировки)
		public override IFieldControl GetFieldControl(string fieldName)
		{
			// An unknown field name falls through the switch and returns null.
			IFieldControl result = null;


			switch (fieldName)
			{
				case "StopName":
					result = fieldControlStopName;
					break;
				case "StopSeconds":
					result = fieldControlStopSeconds;
					break;

			}
			return result;
		}


		//Установка значения для коллекции элементов управления из коллекции элементов управления - для редактирования строки
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// Editing an existing row uses ChangeField, while a new row gets FieldValue set
			// directly. Row must be an STDScheduleStopMain, or the cast gives null and the
			// member access throws.
			fieldControlStopName.ChangeField((Row as STDScheduleStopMain).FIELD_StopName, Row);
			fieldControlStopSeconds.ChangeField((Row as STDScheduleStopMain).FIELD_StopSeconds, Row);

			base.ControlCollectionChangeValues(Row);
		}


		//Инцициализация коллекции элементов управления
		protected override void ControlCollectionInit()
		{
			// Resource keys are looked up under this control's type. A missing key gives null from
			// GetString, which is then passed to ControlInit unchanged.
			System.ComponentModel.ComponentResourceManager ResManager = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleStopMainRowControl));

			//Инициализация каждого элемента управления
			//инициализация для текущей строки Главное
			//Поле StopName
			string tip = string.Empty;
			string caption = string.Empty;
			string editmask = string.Empty;
			caption = ResManager.GetString("fieldControlStopName.FieldCaptionToolTip");
			editmask = ResManager.GetString("fieldControlStopName.FieldEditToolTip");


			fieldControlStopName.XmlValue = "";
			fieldControlStopName.ParentControl = this;
			// Read-only mode comes from the row control, while the allow-null flag and the caption
			// come from the row's field.
			fieldControlStopName.ControlInit(GUIManager, Row, (Row as STDScheduleStopMain).FIELD_StopName, ReadOnly, Manager, (Row as STDScheduleStopMain).FIELD_StopName.AllowDBNull, (Row as STDScheduleStopMain).FIELD_StopName.Caption, toolTip1, caption, editmask);
			fieldControlStopName.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlStopName.OnSetError += new EventHandler(fieldControl_OnSetError);

			// FieldControls is keyed by the field's Name, the same string that GetFieldControl
			// matches. doControlCollectionClear later walks this collection to unhook and dispose
			// the controls.
			FieldControls.Add((Row as STDScheduleStopMain).FIELD_StopName.Name, fieldControlStopName);
			// Without a document control, the field is bound but not subscribed to document-level
			// handlers.
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlStopName, (Row as STDScheduleStopMain).FIELD_StopName);
			//Поле StopSeconds
			caption = ResManager.GetString("fieldControlStopSeconds.FieldCaptionToolTip");
			editmask = ResManager.GetString("fieldControlStopSeconds.FieldEditToolTip");


			fieldControlStopSeconds.XmlValue = "";
			fieldControlStopSeconds.ParentControl = this;
			fieldControlStopSeconds.ControlInit(GUIManager, Row, (Row as STDScheduleStopMain).FIELD_StopSeconds, ReadOnly, Manager, (Row as STDScheduleStopMain).FIELD_StopSeconds.AllowDBNull, (Row as STDScheduleStopMain).FIELD_StopSeconds.Caption, toolTip1, caption, editmask);
			fieldControlStopSeconds.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlStopSeconds.OnSetError += new EventHandler(fieldControl_OnSetError);

			FieldControls.Add((Row as STDScheduleStopMain).FIELD_StopSeconds.Name, fieldControlStopSeconds);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlStopSeconds, (Row as STDScheduleStopMain).FIELD_StopSeconds);

			base.ControlCollectionInit();
		}


		//Процедура для удаления элементов управления при деинициалзиации
		protected override bool doControlCollectionClear()
		{

			bool result = true;
			try
			{
				// Each control is unhooked from OnDataChanged, removed from the panel and
				// disposed. FieldControls itself is cleared only after the loop, because removing
				// entries while enumerating them would throw.
				foreach (DictionaryEntry entry in FieldControls)
				{
					FieldControlBase entryCtl = (FieldControlBase)entry.Value;
					entryCtl.OnDataChanged -= new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					STDScheduleStopRowPanelMain.Controls.Remove(entryCtl);
					entryCtl.Dispose();
				}
				FieldControls.Clear();

			}
			catch
			{
				// Any exception ends the loop and returns false, which can leave some controls
				// disposed and FieldControls not yet cleared.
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
			result = result && fieldControlStopName.ValidateFieldValue();
			result = result && fieldControlStopSeconds.ValidateFieldValue();


			// This runs whether or not validation passed, and the result is returned after it.
			AfterControlCollectionValidate();
			return result;
		}


		private void panelMain_Enter(object sender, EventArgs e)
		{
			// Outside the designer, entering the panel reports this row control as the active
			// item.
			if (this.DesignMode) return;
			//Сообщение о том, что активен Главное
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		//основная панель для добавления остальных элемементов
		protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				return STDScheduleStopRowPanelMain;
			}
		}

		//Локализация

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);

			//Для выбранного языка задаем его в соответствующий ресурс и Процедура локализации для дочерних элементов 
			System.ComponentModel.ComponentResourceManager RManager = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleStopMainRowControl));

			// The summary template is set on the row only when a row is attached.
			if (this.Row != null)
				Row.SummaryTemplate = RManager.GetString("SummaryTemplate");

			if (fieldControlStopName != null)
			{
				// Both field controls share the same resource manager, which is assigned before
				// each one localizes itself.
				fieldControlStopName.InterfaceResourceSet = RManager;
				fieldControlStopName.Localize(localizeParameters);
			}

			if (fieldControlStopSeconds != null)
			{
				fieldControlStopSeconds.InterfaceResourceSet = RManager;
				fieldControlStopSeconds.Localize(localizeParameters);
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
            this.STDScheduleStopRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlStopName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlStopSeconds = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.STDScheduleStopRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDScheduleStopRowPanelMain
            // 
            this.STDScheduleStopRowPanelMain.AutoScroll = true;
            this.STDScheduleStopRowPanelMain.Controls.Add(this.fieldControlStopName);
            this.STDScheduleStopRowPanelMain.Controls.Add(this.fieldControlStopSeconds);
            this.STDScheduleStopRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDScheduleStopRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.STDScheduleStopRowPanelMain.Name = "STDScheduleStopRowPanelMain";
            this.STDScheduleStopRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.STDScheduleStopRowPanelMain.TabIndex = 0;
            this.STDScheduleStopRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlStopName
            // 
            this.fieldControlStopName.AllowNull = true;
            this.fieldControlStopName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            this.fieldControlStopName.IsFieldReadOnly = false;
            this.fieldControlStopName.Location = new System.Drawing.Point(20, 20);
            this.fieldControlStopName.Name = "fieldControlStopName";
            this.fieldControlStopName.Row = null;
            this.fieldControlStopName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlStopName.TabIndex = 1;
            this.fieldControlStopName.Value = null;
            // 
            // fieldControlStopSeconds
            // 
            this.fieldControlStopSeconds.AllowNull = true;
            this.fieldControlStopSeconds.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQtdC60YPQvdC0");
            this.fieldControlStopSeconds.IsFieldReadOnly = false;
            this.fieldControlStopSeconds.Location = new System.Drawing.Point(20, 70);
            this.fieldControlStopSeconds.Name = "fieldControlStopSeconds";
            this.fieldControlStopSeconds.Row = null;
            this.fieldControlStopSeconds.Size = new System.Drawing.Size(450, 50);
            this.fieldControlStopSeconds.TabIndex = 1;
            this.fieldControlStopSeconds.Value = null;
            // 
            // STDScheduleStopMainRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDScheduleStopRowPanelMain);
            this.Name = "STDScheduleStopMainRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.STDScheduleStopRowPanelMain, 0);
            this.STDScheduleStopRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#region CUSTOMCODE
		/// <summary>
		/// These empty overrides are the custom-code hooks of the base class. Nothing extra happens
		/// at those stages.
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
