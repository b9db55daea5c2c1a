/*
 * Shows one IXRIFEN_EXPORT_TABLES row in a row control with mode "RO". It has six field controls,
 * one string, one row reference and four enum fields, stacked on a scrolling panel. The
 * constructor builds the controls and localizes them when a manager is given. Init then picks a
 * layout helper, from the row or, for a null row, from the parent collection's document.
 * ControlCollectionInit binds each control to its row field, wires its events and registers it in
 * FieldControls under the field name, and doControlCollectionClear walks that dictionary to tear
 * them down. SetValues, ChangeValues and ControlCollectionInit copy between controls and row field
 * by field, then hand the row to their base versions.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

using BELLERIA.BLL.Fields;
using  BELLERIA.BLL.Objects.GALNEVO;
using  BELLERIA.GUI.Win.Objects.GALNEVO;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
	/// <summary>
	/// Представление строки таблицы IXRIFEN_EXPORT_TABLES, режим "Read only"
	/// </summary>
	public class IXRIFEN_EXPORT_TABLESRowControl_RO : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// Основная панель строки
		/// </summary>
		private System.Windows.Forms.Panel GALNEVORowPanelMain;

		/// <summary>
		/// Поле Код таблицы (Control 0)
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlMCode;

		/// <summary>
		/// Поле Таблица (Control 0)
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTableRef;

		/// <summary>
		/// Поле Выгрузить столбцы "со сдвигом" (Control 0)
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsColumnsShifted;

		/// <summary>
		/// Поле Выгружать все столбцы (Control 0)
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsAllColumns;

		/// <summary>
		/// Поле Выгружать (Control 0)
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;

		/// <summary>
		/// Поле Разворачивать колонку в строку (Control 0)
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsRowsAsOnecolumn;

        /// <summary>
        /// Chains to the manager constructor with null, so the localization step there is skipped
        /// and the field controls are created with whatever GUIObjectManager the base holds for a
        /// null manager.
        /// </summary>
        public IXRIFEN_EXPORT_TABLESRowControl_RO()
         : this(null)
        { }
        /// <summary>
        /// Holds the prefix passed to setPropertiesPrefix and stays empty until that is called.
        /// </summary>
        protected string prop_extra_prefix = String.Empty;
        /// <summary>
        /// Disposed in Dispose only when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Инициализация
        /// </summary> 
        public IXRIFEN_EXPORT_TABLESRowControl_RO(IGUIObjectManager manager)
            : base(manager)
        {
            // Режим работы элемента управления
            this.documentTypeMode_ = "RO";

            // Имя документа
            this.documentStructName_ = "IXRIFEN_EXPORT_TABLES";

            // Инициализация компонентов
            InitializeComponent();

            //  В дизайн-режиме не производится локализация,
            // т.к. не известны идентификаторы объектов локализации.
            if (!DesignMode && manager != null) {
                // Runs after InitializeComponent, so the field controls already exist; Row is not
                // yet set at this point, so doLocalize skips the summary template on this first
                // pass.
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
		}

        /// <summary>
        /// Builds layoutHelper_ for the "RO" row-control layout of IXRIFEN_EXPORT_TABLES, then
        /// defers to the base Init with all arguments unchanged.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection,
            IDocumentControl documentControl, bool readOnly)
        {
            // With no row to edit, the language and layout path come from the parent collection's
            // document; if both rowToEdit and parentRowCollection are null, this branch throws
            // NullReferenceException.
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_EXPORT_TABLES",
                    "RO", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_EXPORT_TABLES",
                    "RO", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

            // Runs after layoutHelper_ is assigned, so propertiesFileName and
            // propertiesFullFileName can be read from here on.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Stores the prefix as given, with no check for null or empty.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Settings file name taken from the layout helper; reading it before Init has set
        /// layoutHelper_ depends on whatever the base left in that field.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                return layoutHelper_.GetSettingsFileName();
            }
        }

        /// <summary>
        /// Full file name taken from the layout helper built in Init.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                return layoutHelper_.FileName;
            }
        }


     /// <summary>
		/// Копирование значений полей в показываемый объект
		/// </summary>
		/// <param name="Row">
		/// Строка показываемого объекта
		/// </param>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			// Поле Код таблицы
			fieldControlMCode.FieldValue = ((Row as  IXRIFEN_EXPORT_TABLES).FIELD_MCode as IField);
			// Each field control gets the mode "RO" and the structure name IXRIFEN_EXPORT_TABLES
			// from this row control.
			fieldControlMCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlMCode.DocumentStructName = DocumentStructName; 
			// Поле Таблица
			fieldControlTableRef.FieldValue = ((Row as  IXRIFEN_EXPORT_TABLES).FIELD_TableRef as IField);
			fieldControlTableRef.DocumentTypeMode = DocumentTypeMode;
			fieldControlTableRef.DocumentStructName = DocumentStructName; 
			// Поле Выгрузить столбцы "со сдвигом"
			fieldControlIsColumnsShifted.FieldValue = ((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsColumnsShifted as IField);
			fieldControlIsColumnsShifted.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsColumnsShifted.DocumentStructName = DocumentStructName; 
			// Поле Выгружать все столбцы
			fieldControlIsAllColumns.FieldValue = ((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsAllColumns as IField);
			fieldControlIsAllColumns.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsAllColumns.DocumentStructName = DocumentStructName; 
			// Поле Выгружать
			fieldControlIsActive.FieldValue = ((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsActive as IField);
			fieldControlIsActive.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsActive.DocumentStructName = DocumentStructName; 
			// Поле Разворачивать колонку в строку
			fieldControlIsRowsAsOnecolumn.FieldValue = ((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsRowsAsOnecolumn as IField);
			fieldControlIsRowsAsOnecolumn.DocumentTypeMode = DocumentTypeMode;
			// This row's six fields are filled first; the base version then receives the same Row
			// for the fields it handles.
			fieldControlIsRowsAsOnecolumn.DocumentStructName = DocumentStructName; 

			// Копирование полей базового класса
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Maps a row field name to its control by exact, case-sensitive string match, independent
		/// of the FieldControls dictionary.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			// Stays null for any name not listed below, including null or empty names, so callers
			// must handle a null result.
			IFieldControl FieldControl = null;

			switch (fieldName)
			{
				case "MCode":
					FieldControl = this.fieldControlMCode;
					break;

				case "TableRef":
					FieldControl = this.fieldControlTableRef;
					break;

				case "IsColumnsShifted":
					FieldControl = this.fieldControlIsColumnsShifted;
					break;

				case "IsAllColumns":
					FieldControl = this.fieldControlIsAllColumns;
					break;

				case "IsActive":
					FieldControl = this.fieldControlIsActive;
					break;

				case "IsRowsAsOnecolumn":
					FieldControl = this.fieldControlIsRowsAsOnecolumn;
					break;

			}

			// For example "IsActive" returns fieldControlIsActive, while "isactive" returns null.
			return FieldControl;
		}
		/// <summary>
		/// Сохранение измененных значений в полях в строку
		/// </summary>
		/// <param name="Row">
		/// Строка показываемого объекта
		/// </param>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// Поле Код таблицы
			fieldControlMCode.ChangeField((Row as  IXRIFEN_EXPORT_TABLES).FIELD_MCode as IField, Row);
			// Поле Таблица
			fieldControlTableRef.ChangeField((Row as  IXRIFEN_EXPORT_TABLES).FIELD_TableRef as IField, Row);
			// Поле Выгрузить столбцы "со сдвигом"
			fieldControlIsColumnsShifted.ChangeField((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsColumnsShifted as IField, Row);
			// Поле Выгружать все столбцы
			fieldControlIsAllColumns.ChangeField((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsAllColumns as IField, Row);
			// Поле Выгружать
			fieldControlIsActive.ChangeField((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsActive as IField, Row);
			// Поле Разворачивать колонку в строку
			fieldControlIsRowsAsOnecolumn.ChangeField((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsRowsAsOnecolumn as IField, Row);

			// Копирование полей базового класса
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Создание элементов, подчиненных контролу строки, и задание обрабатываемых событий.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// Для считывания локализованных строк
			System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_TABLESRowControl_RO));

			// Reused for each field in turn; ResourceManager.GetString returns null when a key is
			// missing, and that null is passed on to ControlInit.
			string interfaceCaptionToolTip = String.Empty;
			string interfaceEditToolTip = String.Empty;

			interfaceCaptionToolTip = resourceManager.GetString("fieldControlMCode.FieldCaptionToolTip");
			interfaceEditToolTip = resourceManager.GetString("fieldControlMCode.FieldEditToolTip");

			// Each field repeats the same order: tooltips, parent, ControlInit with the row
			// field's AllowDBNull and Caption, event handlers, registration in FieldControls under
			// the field's Name, then the optional document subscription.
			fieldControlMCode.ParentControl = this;
			// Row must be a IXRIFEN_EXPORT_TABLES. For any other row type the as-casts give null,
			// and the member access then throws NullReferenceException.
			fieldControlMCode.ControlInit(GUIManager, Row, ((Row as  IXRIFEN_EXPORT_TABLES).FIELD_MCode as IField),
			   true, Manager, (((Row as  IXRIFEN_EXPORT_TABLES).FIELD_MCode as FieldBase).AllowDBNull),
			   ((Row as  IXRIFEN_EXPORT_TABLES).FIELD_MCode as FieldBase).Caption, toolTip1, interfaceCaptionToolTip, interfaceEditToolTip);
			// ctl_OnDataChanged is the handler that doControlCollectionClear later removes;
			// OnSetError is wired here but not unwired there.
			fieldControlMCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlMCode.OnSetError += new EventHandler(fieldControl_OnSetError);
			// The key is the row field's Name, not the control's name, and this dictionary is what
			// doControlCollectionClear iterates.
			FieldControls.Add(((Row as  IXRIFEN_EXPORT_TABLES).FIELD_MCode as FieldBase).Name, fieldControlMCode);
			// Subscription happens only when a document control is attached; without one the field
			// controls still work but are not registered with any document.
			if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, fieldControlMCode, ((Row as  IXRIFEN_EXPORT_TABLES).FIELD_MCode as IField));

             // Same sequence as for MCode, for the table reference field.
             interfaceCaptionToolTip = resourceManager.GetString("fieldControlTableRef.FieldCaptionToolTip");
			interfaceEditToolTip = resourceManager.GetString("fieldControlTableRef.FieldEditToolTip");

			fieldControlTableRef.ParentControl = this;
			fieldControlTableRef.ControlInit(GUIManager, Row, ((Row as  IXRIFEN_EXPORT_TABLES).FIELD_TableRef as IField),
			   true, Manager, (((Row as  IXRIFEN_EXPORT_TABLES).FIELD_TableRef as FieldBase).AllowDBNull),
			   ((Row as  IXRIFEN_EXPORT_TABLES).FIELD_TableRef as FieldBase).Caption, toolTip1, interfaceCaptionToolTip, interfaceEditToolTip);
			fieldControlTableRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlTableRef.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((Row as  IXRIFEN_EXPORT_TABLES).FIELD_TableRef as FieldBase).Name, fieldControlTableRef);
			if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, fieldControlTableRef, ((Row as  IXRIFEN_EXPORT_TABLES).FIELD_TableRef as IField));

             // Same sequence, for the IsColumnsShifted enum field.
             interfaceCaptionToolTip = resourceManager.GetString("fieldControlIsColumnsShifted.FieldCaptionToolTip");
			interfaceEditToolTip = resourceManager.GetString("fieldControlIsColumnsShifted.FieldEditToolTip");

			fieldControlIsColumnsShifted.ParentControl = this;
			fieldControlIsColumnsShifted.ControlInit(GUIManager, Row, ((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsColumnsShifted as IField),
			   true, Manager, (((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsColumnsShifted as FieldBase).AllowDBNull),
			   ((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsColumnsShifted as FieldBase).Caption, toolTip1, interfaceCaptionToolTip, interfaceEditToolTip);
			fieldControlIsColumnsShifted.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsColumnsShifted.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsColumnsShifted as FieldBase).Name, fieldControlIsColumnsShifted);
			if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, fieldControlIsColumnsShifted, ((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsColumnsShifted as IField));

             // Same sequence, for the IsAllColumns enum field.
             interfaceCaptionToolTip = resourceManager.GetString("fieldControlIsAllColumns.FieldCaptionToolTip");
			interfaceEditToolTip = resourceManager.GetString("fieldControlIsAllColumns.FieldEditToolTip");

			fieldControlIsAllColumns.ParentControl = this;
			fieldControlIsAllColumns.ControlInit(GUIManager, Row, ((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsAllColumns as IField),
			   true, Manager, (((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsAllColumns as FieldBase).AllowDBNull),
			   ((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsAllColumns as FieldBase).Caption, toolTip1, interfaceCaptionToolTip, interfaceEditToolTip);
			fieldControlIsAllColumns.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsAllColumns.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsAllColumns as FieldBase).Name, fieldControlIsAllColumns);
			if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, fieldControlIsAllColumns, ((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsAllColumns as IField));

             // Same sequence, for the IsActive enum field.
             interfaceCaptionToolTip = resourceManager.GetString("fieldControlIsActive.FieldCaptionToolTip");
			interfaceEditToolTip = resourceManager.GetString("fieldControlIsActive.FieldEditToolTip");

			fieldControlIsActive.ParentControl = this;
			fieldControlIsActive.ControlInit(GUIManager, Row, ((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsActive as IField),
			   true, Manager, (((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsActive as FieldBase).AllowDBNull),
			   ((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsActive as FieldBase).Caption, toolTip1, interfaceCaptionToolTip, interfaceEditToolTip);
			fieldControlIsActive.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsActive.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsActive as FieldBase).Name, fieldControlIsActive);
			if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, fieldControlIsActive, ((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsActive as IField));

             // Same sequence, for the IsRowsAsOnecolumn enum field; the base class creates its own
             // elements only after all six are registered.
             interfaceCaptionToolTip = resourceManager.GetString("fieldControlIsRowsAsOnecolumn.FieldCaptionToolTip");
			interfaceEditToolTip = resourceManager.GetString("fieldControlIsRowsAsOnecolumn.FieldEditToolTip");

			fieldControlIsRowsAsOnecolumn.ParentControl = this;
			fieldControlIsRowsAsOnecolumn.ControlInit(GUIManager, Row, ((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsRowsAsOnecolumn as IField),
			   true, Manager, (((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsRowsAsOnecolumn as FieldBase).AllowDBNull),
			   ((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsRowsAsOnecolumn as FieldBase).Caption, toolTip1, interfaceCaptionToolTip, interfaceEditToolTip);
			fieldControlIsRowsAsOnecolumn.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsRowsAsOnecolumn.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsRowsAsOnecolumn as FieldBase).Name, fieldControlIsRowsAsOnecolumn);
			if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, fieldControlIsRowsAsOnecolumn, ((Row as  IXRIFEN_EXPORT_TABLES).FIELD_IsRowsAsOnecolumn as IField));

			// Создание элементов, принадлежащих базовому классу
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Освобождение ресурсов, занятых элементами управления
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			// Stays true unless any step below throws.
			bool ret = true;
            try
            {
                // Iterates every control registered by ControlCollectionInit, whatever its
                // concrete field type.
                foreach (DictionaryEntry fieldControl in FieldControls)
                {
                    // The cast assumes every dictionary value is a FieldControlBase; any other
                    // value throws InvalidCastException and ends the loop through the catch below.
                    FieldControlBase f = (FieldControlBase)fieldControl.Value;

                    // Removing with a new delegate works because delegates with the same target
                    // and method compare equal.
                    f.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    // Detaches the control from the panel before it is disposed.
                    GALNEVORowPanelMain.Controls.Remove(f);
                    // The fieldControl members still reference the disposed objects after this.
                    f.Dispose();
                }

                // Runs only when the loop finished, so after an exception the dictionary keeps its
                // entries.
                FieldControls.Clear();
            }
            catch
            {
                // Ошибка освобождения ресурсов
                ret = false;
            }
            // False means clearing stopped partway, and some controls may already be disposed
            // while others remain.
            return ret;
		}

		/// <summary>
		/// Проверка корректности данных в полях
		/// </summary>
		/// <returns>
		/// Все значения в полях верны?
		/// </returns>
		protected override bool ControlCollectionValidate()
		{
			// Because of the && chain, checks stop at the first failure; if TableRef fails, the
			// four enum fields are not validated.
			bool Ret = true;

			// Поле Код таблицы
			Ret = Ret && fieldControlMCode.ValidateFieldValue();
			// Поле Таблица
			Ret = Ret && fieldControlTableRef.ValidateFieldValue();
			// Поле Выгрузить столбцы "со сдвигом"
			Ret = Ret && fieldControlIsColumnsShifted.ValidateFieldValue();
			// Поле Выгружать все столбцы
			Ret = Ret && fieldControlIsAllColumns.ValidateFieldValue();
			// Поле Выгружать
			Ret = Ret && fieldControlIsActive.ValidateFieldValue();
			// Поле Разворачивать колонку в строку
			Ret = Ret && fieldControlIsRowsAsOnecolumn.ValidateFieldValue();

			// Вызов подпрограммы проверки полей базового класса
			AfterControlCollectionValidate();

			// The result reflects only the six field checks; AfterControlCollectionValidate is
			// called regardless of Ret and does not change it.
			return Ret;
		}


		#region Локализация данных

		/// <summary>
		/// Выбор строки при входе в основную панель
		/// </summary>
		private void panelMain_Enter(object sender, EventArgs e)
		{
			// Skips raising the event in the designer, where there is no live row to select.
			if (this.DesignMode)
				return;
						
			// Entering the panel, including any field inside it getting focus, reports this row as
			// the selected row control item.
			this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		/// <summary>
		/// Gives the base class this control's panel, the same one that holds the six field
		/// controls and loses them in doControlCollectionClear.
		/// </summary>
		protected override Panel PanelMain
		{
			get
			{
				return this.GALNEVORowPanelMain;
			}
		}

		/// <summary>
		/// Base localization always runs first; the rest runs only when the parameters ask for
		/// interface localization.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Runs before this class sets the summary template, so the value set below wins over
			// any value the base may set.
			base.doLocalize(localizeParameters);

			if (localizeParameters.LocalizeInterface)
			{
				// Загрузка из файла ресурса локализованных строк
				System.ComponentModel.ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(IXRIFEN_EXPORT_TABLESRowControl_RO));

				// Локализация полей класса DocumentRow

				if (Row != null)   // Локализация заголовка
					Row.SummaryTemplate = resourceManager.GetString("SummaryTemplate");

				// Локализация полей данной строки
				if (fieldControlMCode != null)
				{
					// Each field is given this control's resource manager before localizing; each
					// null check skips a field whose control is null.
					fieldControlMCode.InterfaceResourceSet = resourceManager;
					fieldControlMCode.Localize(localizeParameters);
				}
				if (fieldControlTableRef != null)
				{
					fieldControlTableRef.InterfaceResourceSet = resourceManager;
					fieldControlTableRef.Localize(localizeParameters);
				}
				if (fieldControlIsColumnsShifted != null)
				{
					fieldControlIsColumnsShifted.InterfaceResourceSet = resourceManager;
					fieldControlIsColumnsShifted.Localize(localizeParameters);
				}
				if (fieldControlIsAllColumns != null)
				{
					fieldControlIsAllColumns.InterfaceResourceSet = resourceManager;
					fieldControlIsAllColumns.Localize(localizeParameters);
				}
				if (fieldControlIsActive != null)
				{
					fieldControlIsActive.InterfaceResourceSet = resourceManager;
					fieldControlIsActive.Localize(localizeParameters);
				}
				if (fieldControlIsRowsAsOnecolumn != null)
				{
					fieldControlIsRowsAsOnecolumn.InterfaceResourceSet = resourceManager;
					fieldControlIsRowsAsOnecolumn.Localize(localizeParameters);
				}
			}
		}
		#endregion
		/// <summary>
		/// Disposes the designer container when called from Dispose, then always lets the base
		/// release the control and its children.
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
		/// Creates the panel and six field controls with GUIObjectManager, stacks them at x 20 and
		/// y 20 to 270 in 50-pixel steps, each 450 by 50, and fills the panel into the control.
		/// Layout is suspended while properties are set and resumed without forcing a layout pass.
		/// SetChildIndex puts the panel at index 0 in the z-order, in front of any controls the
		/// base class added. Captions here are decoded by SystemUtils.StringFromBase64String and
		/// apply until localization sets others.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_TABLESRowControl_RO));
			this.GALNEVORowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlMCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlTableRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlIsColumnsShifted = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlIsAllColumns = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlIsRowsAsOnecolumn = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.GALNEVORowPanelMain.SuspendLayout();
			this.SuspendLayout();
			this.GALNEVORowPanelMain.AutoScroll = true;
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlMCode);
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlTableRef);
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlIsColumnsShifted);
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlIsAllColumns);
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlIsActive);
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlIsRowsAsOnecolumn);
			this.GALNEVORowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GALNEVORowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.GALNEVORowPanelMain.Name = "GALNEVORowPanelMain";
			this.GALNEVORowPanelMain.Size = new System.Drawing.Size(734, 279);
			this.GALNEVORowPanelMain.TabIndex = 4;
			this.GALNEVORowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			this.fieldControlMCode.AllowNull = true;
			this.fieldControlMCode.FieldCaption = SystemUtils.StringFromBase64String("0JrQvtC0INCi0LDQsdC70LjRhtGL");
			this.fieldControlMCode.IsFieldReadOnly = false;
			this.fieldControlMCode.Location = new System.Drawing.Point(20, 20);
			this.fieldControlMCode.Name = "fieldControlMCode";
			this.fieldControlMCode.Row = null;
			this.fieldControlMCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlMCode.TabIndex = 0;
			this.fieldControlMCode.Value = null;
			this.fieldControlTableRef.AllowNull = true;
			this.fieldControlTableRef.FieldCaption = SystemUtils.StringFromBase64String("0KLQsNCx0LvQuNGG0LA=");
			this.fieldControlTableRef.IsFieldReadOnly = false;
			this.fieldControlTableRef.Location = new System.Drawing.Point(20, 70);
			this.fieldControlTableRef.Name = "fieldControlTableRef";
			this.fieldControlTableRef.Row = null;
			this.fieldControlTableRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTableRef.TabIndex = 0;
			this.fieldControlTableRef.Value = null;
			this.fieldControlIsColumnsShifted.AllowNull = true;
			this.fieldControlIsColumnsShifted.FieldCaption = SystemUtils.StringFromBase64String("0JLRi9Cz0YDRg9C30LrQsCAi0YHQviDRgdC00LLQuNCz0L7QvCI=");
			this.fieldControlIsColumnsShifted.IsFieldReadOnly = false;
			this.fieldControlIsColumnsShifted.Location = new System.Drawing.Point(20, 120);
			this.fieldControlIsColumnsShifted.Name = "fieldControlIsColumnsShifted";
			this.fieldControlIsColumnsShifted.Row = null;
			this.fieldControlIsColumnsShifted.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsColumnsShifted.TabIndex = 0;
			this.fieldControlIsColumnsShifted.Value = null;
			this.fieldControlIsAllColumns.AllowNull = true;
			this.fieldControlIsAllColumns.FieldCaption = SystemUtils.StringFromBase64String("0JLRi9Cz0YDRg9C20LDRgtGMINCy0YHQtSDRgdGC0L7Qu9Cx0YbRiw==");
			this.fieldControlIsAllColumns.IsFieldReadOnly = false;
			this.fieldControlIsAllColumns.Location = new System.Drawing.Point(20, 170);
			this.fieldControlIsAllColumns.Name = "fieldControlIsAllColumns";
			this.fieldControlIsAllColumns.Row = null;
			this.fieldControlIsAllColumns.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsAllColumns.TabIndex = 0;
			this.fieldControlIsAllColumns.Value = null;
			this.fieldControlIsActive.AllowNull = true;
			this.fieldControlIsActive.FieldCaption = SystemUtils.StringFromBase64String("0JLRi9Cz0YDRg9C20LDRgtGM");
			this.fieldControlIsActive.IsFieldReadOnly = false;
			this.fieldControlIsActive.Location = new System.Drawing.Point(20, 220);
			this.fieldControlIsActive.Name = "fieldControlIsActive";
			this.fieldControlIsActive.Row = null;
			this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsActive.TabIndex = 0;
			this.fieldControlIsActive.Value = null;
			this.fieldControlIsRowsAsOnecolumn.AllowNull = true;
			this.fieldControlIsRowsAsOnecolumn.FieldCaption = SystemUtils.StringFromBase64String("0KDQsNC30LLQtdGA0L3Rg9GC0Ywg0LrQvtC70L7QvdC60YMg0LIg0YHRgtGA0L7QutGD");
			this.fieldControlIsRowsAsOnecolumn.IsFieldReadOnly = false;
			this.fieldControlIsRowsAsOnecolumn.Location = new System.Drawing.Point(20, 270);
			this.fieldControlIsRowsAsOnecolumn.Name = "fieldControlIsRowsAsOnecolumn";
			this.fieldControlIsRowsAsOnecolumn.Row = null;
			this.fieldControlIsRowsAsOnecolumn.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsRowsAsOnecolumn.TabIndex = 0;
			this.fieldControlIsRowsAsOnecolumn.Value = null;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.GALNEVORowPanelMain);
			this.Name = "IXRIFEN_EXPORT_TABLESRowControl_RO";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.GALNEVORowPanelMain, 0);
			this.GALNEVORowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
