/*
 * Binds six field controls to the fields of one IXRIFEN_EXPORT_TABLES row and lets the user edit
 * them on a WinForms panel. The constructor builds the controls and localizes them only when it is
 * given a manager. Init then creates the layout helper from the row's language, or from the parent
 * collection's language, before handing over to the base class. ControlCollectionInit wires each
 * control to its field, its events and the document control; ControlCollectionSetValues reloads
 * the controls from a row, ControlCollectionValidate checks them and ControlCollectionChangeValues
 * writes them back. doControlCollectionClear undoes the init by detaching, removing and disposing
 * the controls registered in FieldControls.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.GALNEVO;

using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

using BELLERIA.Resources;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
	/// <summary>
	/// Edit panel for one IXRIFEN_EXPORT_TABLES row. It holds six field controls on one scrolling
	/// panel. Every method that takes a row casts it with "as", so a row of any other type gives
	/// null and the next member access throws a NullReferenceException.
	/// </summary>
	public class IXRIFEN_EXPORT_TABLESRowControl_EDIT : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// Scrolling container for all six field controls; PanelMain hands it to the base class,
		/// and doControlCollectionClear removes controls from it.
		/// </summary>
		private System.Windows.Forms.Panel GALNEVORowPanelMain;
		/// <summary>
		/// The six field controls are public so other code can reach them directly; GetFieldControl
		/// returns these same instances by field name.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlMCode;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTableRef;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsColumnsShifted;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsAllColumns;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsRowsAsOnecolumn;

		/// <summary>
		/// Конструктор функции
		/// </summary>
		public IXRIFEN_EXPORT_TABLESRowControl_EDIT() : this(null)
		{
		}

		/// <summary>
        /// Префикс для загрузки/сохранения свойств
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Конструктор 
		/// </summary>
		public IXRIFEN_EXPORT_TABLESRowControl_EDIT(IGUIObjectManager manager) : base(manager)
		{
			// Mode and struct name are set before InitializeComponent; ControlCollectionSetValues
			// later copies them onto every field control.
			documentTypeMode_ = "EDIT";
			documentStructName_ = "IXRIFEN_EXPORT_TABLES";
			InitializeComponent();

			// The parameterless constructor passes a null manager, so localization is skipped in
			// that case and also in design mode.
			if (!DesignMode && manager != null)
			{
				Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
			}
		}

		/// <summary>
		/// Инициализация контрола
		/// </summary>
		/// <param name="rowToEdit"></param>
		/// <param name="parentRowCollection"></param>
		/// <param name="documentControl"></param>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			if (rowToEdit == null)
			{
				// With no row to edit, language and layout path come from the parent collection's
				// document; if both the row and the collection are null, this line throws a
				// NullReferenceException.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_EXPORT_TABLES", "EDIT", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_EXPORT_TABLES", "EDIT", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}            

            // layoutHelper_ is assigned before base.Init because propertiesFileName and
            // propertiesFullFileName read it and would throw on a null helper.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}
		
		/// <summary>
        /// Установка префикса для загрузки/сохранения свойств
        /// </summary>
        /// <param name="prefix">префикс</param>
        public void setPropertiesPrefix(string prefix)
        {
            // Replaces the stored prefix, which starts as an empty string; a null argument is
            // stored as given.
            prop_extra_prefix = prefix;
        }
		/// <summary>
		/// Имя файла свойств
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				// Delegates to the helper built in Init, so reading this property before Init
				// throws on the null helper.
				return layoutHelper_.GetSettingsFileName();
			}
		}
		/// <summary>
		/// Полное имя файла свойств
		/// </summary>
		protected override string propertiesFullFileName
		{
			get
			{
				// Returns the helper's full layout file name, which Init builds from the struct
				// name "IXRIFEN_EXPORT_TABLES", mode "EDIT", the language and the session's layout
				// path.
				return layoutHelper_.FileName;
			}
		}

		/// <summary>
		/// Установка значени полей на контроле
		/// </summary>
		/// <param name="Row"></param>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			// Each control gets the row's field together with this control's mode and struct name;
			// the base method runs only after all six controls are set.
			fieldControlMCode.FieldValue = (IField)(Row as IXRIFEN_EXPORT_TABLES).FIELD_MCode;
			fieldControlMCode.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlMCode.DocumentStructName = this.DocumentStructName;
			fieldControlTableRef.FieldValue = (IField)(Row as IXRIFEN_EXPORT_TABLES).FIELD_TableRef;
			fieldControlTableRef.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlTableRef.DocumentStructName = this.DocumentStructName;
			fieldControlIsColumnsShifted.FieldValue = (IField)(Row as IXRIFEN_EXPORT_TABLES).FIELD_IsColumnsShifted;
			fieldControlIsColumnsShifted.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlIsColumnsShifted.DocumentStructName = this.DocumentStructName;
			fieldControlIsAllColumns.FieldValue = (IField)(Row as IXRIFEN_EXPORT_TABLES).FIELD_IsAllColumns;
			fieldControlIsAllColumns.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlIsAllColumns.DocumentStructName = this.DocumentStructName;
			fieldControlIsActive.FieldValue = (IField)(Row as IXRIFEN_EXPORT_TABLES).FIELD_IsActive;
			fieldControlIsActive.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlIsActive.DocumentStructName = this.DocumentStructName;
			fieldControlIsRowsAsOnecolumn.FieldValue = (IField)(Row as IXRIFEN_EXPORT_TABLES).FIELD_IsRowsAsOnecolumn;
			fieldControlIsRowsAsOnecolumn.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlIsRowsAsOnecolumn.DocumentStructName = this.DocumentStructName;

			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Получение контрола по имени поля
		/// </summary>
		/// <param name="fieldName">Имя поля таблицы</param>
		/// <returns></returns>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl res = null;

			// Matching is exact and case-sensitive; a name outside these six, such as "mcode", an
			// empty string or null, matches no case and leaves res null.
			switch (fieldName)
			{
				case "MCode":
					res = fieldControlMCode;
					break;
				case "TableRef":
					res = fieldControlTableRef;
					break;
				case "IsColumnsShifted":
					res = fieldControlIsColumnsShifted;
					break;
				case "IsAllColumns":
					res = fieldControlIsAllColumns;
					break;
				case "IsActive":
					res = fieldControlIsActive;
					break;
				case "IsRowsAsOnecolumn":
					res = fieldControlIsRowsAsOnecolumn;
					break;
			}

			return res;
		}

		/// <summary>
		/// Сохранение значения полей в записи
		/// </summary>
		/// <param name="Row"></param>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// Writes each control's value back into the matching field of the row. The row must be
			// the same IXRIFEN_EXPORT_TABLES instance type used in ControlCollectionInit.
			fieldControlMCode.ChangeField((IField)(Row as IXRIFEN_EXPORT_TABLES).FIELD_MCode, Row);
			fieldControlTableRef.ChangeField((IField)(Row as IXRIFEN_EXPORT_TABLES).FIELD_TableRef, Row);
			fieldControlIsColumnsShifted.ChangeField((IField)(Row as IXRIFEN_EXPORT_TABLES).FIELD_IsColumnsShifted, Row);
			fieldControlIsAllColumns.ChangeField((IField)(Row as IXRIFEN_EXPORT_TABLES).FIELD_IsAllColumns, Row);
			fieldControlIsActive.ChangeField((IField)(Row as IXRIFEN_EXPORT_TABLES).FIELD_IsActive, Row);
			fieldControlIsRowsAsOnecolumn.ChangeField((IField)(Row as IXRIFEN_EXPORT_TABLES).FIELD_IsRowsAsOnecolumn, Row);

			// The base method runs after all six fields have been written from their controls.
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Инициализация контролов ввода
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// Tooltip texts come from this type's resources; ResourceManager.GetString returns
			// null for a missing key, and that null is passed on to ControlInit.
			System.ComponentModel.ComponentResourceManager rm = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_TABLESRowControl_EDIT));
			string FieldCaptionToolTip = String.Empty;
			string FieldEditToolTip = String.Empty;

			//fieldControlMCode
			FieldCaptionToolTip = rm.GetString("fieldControlMCode.FieldCaptionToolTip");
			FieldEditToolTip = rm.GetString("fieldControlMCode.FieldEditToolTip");

			// The same sequence repeats for each field: set ParentControl, init the control with
			// the field's AllowDBNull and Caption, hook the change and error events, register it
			// under the field's Name, and subscribe it with the document control.
			fieldControlMCode.ParentControl = this;
			fieldControlMCode.ControlInit(this.GUIManager, Row, (IField)(Row as IXRIFEN_EXPORT_TABLES).FIELD_MCode, ReadOnly, Manager, (Row as IXRIFEN_EXPORT_TABLES).FIELD_MCode.AllowDBNull, (Row as IXRIFEN_EXPORT_TABLES).FIELD_MCode.Caption, toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			fieldControlMCode.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlMCode.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			// FieldControls is keyed by the field's Name; doControlCollectionClear walks this
			// dictionary to tear the controls down.
			FieldControls.Add((Row as IXRIFEN_EXPORT_TABLES).FIELD_MCode.Name, fieldControlMCode);
			// Without a document control the field is still shown and edited, but it is not
			// subscribed.
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlMCode, (Row as IXRIFEN_EXPORT_TABLES).FIELD_MCode);
			//fieldControlTableRef
			FieldCaptionToolTip = rm.GetString("fieldControlTableRef.FieldCaptionToolTip");
			FieldEditToolTip = rm.GetString("fieldControlTableRef.FieldEditToolTip");

			fieldControlTableRef.ParentControl = this;
			fieldControlTableRef.ControlInit(this.GUIManager, Row, (IField)(Row as IXRIFEN_EXPORT_TABLES).FIELD_TableRef, ReadOnly, Manager, (Row as IXRIFEN_EXPORT_TABLES).FIELD_TableRef.AllowDBNull, (Row as IXRIFEN_EXPORT_TABLES).FIELD_TableRef.Caption, toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			fieldControlTableRef.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlTableRef.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add((Row as IXRIFEN_EXPORT_TABLES).FIELD_TableRef.Name, fieldControlTableRef);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlTableRef, (Row as IXRIFEN_EXPORT_TABLES).FIELD_TableRef);
			//fieldControlIsColumnsShifted
			FieldCaptionToolTip = rm.GetString("fieldControlIsColumnsShifted.FieldCaptionToolTip");
			FieldEditToolTip = rm.GetString("fieldControlIsColumnsShifted.FieldEditToolTip");

			fieldControlIsColumnsShifted.ParentControl = this;
			fieldControlIsColumnsShifted.ControlInit(this.GUIManager, Row, (IField)(Row as IXRIFEN_EXPORT_TABLES).FIELD_IsColumnsShifted, ReadOnly, Manager, (Row as IXRIFEN_EXPORT_TABLES).FIELD_IsColumnsShifted.AllowDBNull, (Row as IXRIFEN_EXPORT_TABLES).FIELD_IsColumnsShifted.Caption, toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			fieldControlIsColumnsShifted.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlIsColumnsShifted.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add((Row as IXRIFEN_EXPORT_TABLES).FIELD_IsColumnsShifted.Name, fieldControlIsColumnsShifted);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsColumnsShifted, (Row as IXRIFEN_EXPORT_TABLES).FIELD_IsColumnsShifted);
			//fieldControlIsAllColumns
			FieldCaptionToolTip = rm.GetString("fieldControlIsAllColumns.FieldCaptionToolTip");
			FieldEditToolTip = rm.GetString("fieldControlIsAllColumns.FieldEditToolTip");

			fieldControlIsAllColumns.ParentControl = this;
			fieldControlIsAllColumns.ControlInit(this.GUIManager, Row, (IField)(Row as IXRIFEN_EXPORT_TABLES).FIELD_IsAllColumns, ReadOnly, Manager, (Row as IXRIFEN_EXPORT_TABLES).FIELD_IsAllColumns.AllowDBNull, (Row as IXRIFEN_EXPORT_TABLES).FIELD_IsAllColumns.Caption, toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			fieldControlIsAllColumns.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlIsAllColumns.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add((Row as IXRIFEN_EXPORT_TABLES).FIELD_IsAllColumns.Name, fieldControlIsAllColumns);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsAllColumns, (Row as IXRIFEN_EXPORT_TABLES).FIELD_IsAllColumns);
			//fieldControlIsActive
			FieldCaptionToolTip = rm.GetString("fieldControlIsActive.FieldCaptionToolTip");
			FieldEditToolTip = rm.GetString("fieldControlIsActive.FieldEditToolTip");

			fieldControlIsActive.ParentControl = this;
			fieldControlIsActive.ControlInit(this.GUIManager, Row, (IField)(Row as IXRIFEN_EXPORT_TABLES).FIELD_IsActive, ReadOnly, Manager, (Row as IXRIFEN_EXPORT_TABLES).FIELD_IsActive.AllowDBNull, (Row as IXRIFEN_EXPORT_TABLES).FIELD_IsActive.Caption, toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			fieldControlIsActive.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlIsActive.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add((Row as IXRIFEN_EXPORT_TABLES).FIELD_IsActive.Name, fieldControlIsActive);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsActive, (Row as IXRIFEN_EXPORT_TABLES).FIELD_IsActive);
			//fieldControlIsRowsAsOnecolumn
			FieldCaptionToolTip = rm.GetString("fieldControlIsRowsAsOnecolumn.FieldCaptionToolTip");
			FieldEditToolTip = rm.GetString("fieldControlIsRowsAsOnecolumn.FieldEditToolTip");

			fieldControlIsRowsAsOnecolumn.ParentControl = this;
			fieldControlIsRowsAsOnecolumn.ControlInit(this.GUIManager, Row, (IField)(Row as IXRIFEN_EXPORT_TABLES).FIELD_IsRowsAsOnecolumn, ReadOnly, Manager, (Row as IXRIFEN_EXPORT_TABLES).FIELD_IsRowsAsOnecolumn.AllowDBNull, (Row as IXRIFEN_EXPORT_TABLES).FIELD_IsRowsAsOnecolumn.Caption, toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			fieldControlIsRowsAsOnecolumn.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlIsRowsAsOnecolumn.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add((Row as IXRIFEN_EXPORT_TABLES).FIELD_IsRowsAsOnecolumn.Name, fieldControlIsRowsAsOnecolumn);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsRowsAsOnecolumn, (Row as IXRIFEN_EXPORT_TABLES).FIELD_IsRowsAsOnecolumn);

			// The base init runs only after all six controls are registered in FieldControls.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Отмена инициализации контролов ввода
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			// Starts true and becomes false if any step throws; the exception itself is swallowed.
			bool res = true;
			try
			{
				foreach (DictionaryEntry FieldControl_de in FieldControls)
				{
					FieldControlBase FieldControl = (FieldControlBase)FieldControl_de.Value;
					// Detaches the change handler, then takes the control off the panel and
					// disposes it.
					FieldControl.OnDataChanged -= new FieldEventHandler(this.ctl_OnDataChanged);
					GALNEVORowPanelMain.Controls.Remove(FieldControl);
					FieldControl.Dispose();
				}
				// The dictionary is cleared only after the loop finishes; if a step throws, it
				// keeps every entry, including controls already disposed.
				FieldControls.Clear();
			}
			catch
			{
				res = false;
			}
			return res;
		}

		/// <summary>
		/// Проверка корректности полей ввода
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			// The && operator short-circuits, so validation stops at the first failing control;
			// for example, if TableRef fails, the four enum controls are never checked and res
			// stays false.
			bool res = true;
			res = res && fieldControlMCode.ValidateFieldValue();
			res = res && fieldControlTableRef.ValidateFieldValue();
			res = res && fieldControlIsColumnsShifted.ValidateFieldValue();
			res = res && fieldControlIsAllColumns.ValidateFieldValue();
			res = res && fieldControlIsActive.ValidateFieldValue();
			res = res && fieldControlIsRowsAsOnecolumn.ValidateFieldValue();

			// Runs regardless of the validation result, after the checks.
			AfterControlCollectionValidate();
			return res;
		}

		/// <summary>
		/// Wired to the panel's Enter event in InitializeComponent; it reports this row control as
		/// the selected item, except in design mode.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (DesignMode) return;
			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		/// <summary>
		/// Интерфейсная панель
		/// </summary>
		protected override Panel PanelMain
		{
			get
			{

				return GALNEVORowPanelMain;
			}
		}

		/// <summary>
		/// Локализация объекта
		/// </summary>
		/// <param name="localizeParameters"></param>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Base localization always runs first; the resource-based texts below are applied only
			// when LocalizeInterface is set.
			base.doLocalize(localizeParameters);
			if (localizeParameters.LocalizeInterface)
			{
				System.ComponentModel.ComponentResourceManager rm = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_TABLESRowControl_EDIT));
				// The summary template is read from the same resources as the field texts and is
				// set only when a row is bound.
				if (Row != null) Row.SummaryTemplate = rm.GetString("SummaryTemplate");
				// Each control receives the resource manager before Localize is called on it; the
				// null checks skip any control that has not been created.
				if (fieldControlMCode != null)
				{
					fieldControlMCode.InterfaceResourceSet = rm;
					fieldControlMCode.Localize(localizeParameters);
				}
				if (fieldControlTableRef != null)
				{
					fieldControlTableRef.InterfaceResourceSet = rm;
					fieldControlTableRef.Localize(localizeParameters);
				}
				if (fieldControlIsColumnsShifted != null)
				{
					fieldControlIsColumnsShifted.InterfaceResourceSet = rm;
					fieldControlIsColumnsShifted.Localize(localizeParameters);
				}
				if (fieldControlIsAllColumns != null)
				{
					fieldControlIsAllColumns.InterfaceResourceSet = rm;
					fieldControlIsAllColumns.Localize(localizeParameters);
				}
				if (fieldControlIsActive != null)
				{
					fieldControlIsActive.InterfaceResourceSet = rm;
					fieldControlIsActive.Localize(localizeParameters);
				}
				if (fieldControlIsRowsAsOnecolumn != null)
				{
					fieldControlIsRowsAsOnecolumn.InterfaceResourceSet = rm;
					fieldControlIsRowsAsOnecolumn.Localize(localizeParameters);
				}
			}
		}
		

		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on an explicit Dispose, and only when it
			// exists; base disposal always runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		# region Component Designer generated code
		/// <summary>
		/// Creates the panel and the six controls with layout suspended, then stacks the controls
		/// at x 20 with y from 20 to 270 in steps of 50, each 450 by 50, and docks the panel to
		/// fill this control. The last control reaches y 320, past the panel's design height of
		/// 279, so AutoScroll lets it scroll into view. The panel's Enter event is hooked here, and
		/// the panel is moved to child index 0.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_TABLESRowControl_EDIT));
			this.GALNEVORowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlMCode = new BELLERIA.GUI.Win.Fields.FieldControlString(GUIObjectManager);
			this.fieldControlTableRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(GUIObjectManager);
			this.fieldControlIsColumnsShifted = new BELLERIA.GUI.Win.Fields.FieldControlEnum(GUIObjectManager);
			this.fieldControlIsAllColumns = new BELLERIA.GUI.Win.Fields.FieldControlEnum(GUIObjectManager);
			this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(GUIObjectManager);
			this.fieldControlIsRowsAsOnecolumn = new BELLERIA.GUI.Win.Fields.FieldControlEnum(GUIObjectManager);
			this.GALNEVORowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// GALNEVORowPanelMain
			// 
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
			// 
			// fieldControlMCode
			// 
			this.fieldControlMCode.AllowNull = true;
			this.fieldControlMCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INCi0LDQsdC70LjRhtGL");
			this.fieldControlMCode.IsFieldReadOnly = false;
			this.fieldControlMCode.Location = new System.Drawing.Point(20, 20);
			this.fieldControlMCode.Name = "fieldControlMCode";
			this.fieldControlMCode.Row = null;
			this.fieldControlMCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlMCode.TabIndex = 0;
			this.fieldControlMCode.Value = null;
			// 
			// fieldControlTableRef
			// 
			this.fieldControlTableRef.AllowNull = true;
			this.fieldControlTableRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQsNCx0LvQuNGG0LA=");
			this.fieldControlTableRef.IsFieldReadOnly = false;
			this.fieldControlTableRef.Location = new System.Drawing.Point(20, 70);
			this.fieldControlTableRef.Name = "fieldControlTableRef";
			this.fieldControlTableRef.Row = null;
			this.fieldControlTableRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTableRef.TabIndex = 0;
			this.fieldControlTableRef.Value = null;
			// 
			// fieldControlIsColumnsShifted
			// 
			this.fieldControlIsColumnsShifted.AllowNull = true;
			this.fieldControlIsColumnsShifted.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLRi9Cz0YDRg9C30LrQsCAi0YHQviDRgdC00LLQuNCz0L7QvCI=");
			this.fieldControlIsColumnsShifted.IsFieldReadOnly = false;
			this.fieldControlIsColumnsShifted.Location = new System.Drawing.Point(20, 120);
			this.fieldControlIsColumnsShifted.Name = "fieldControlIsColumnsShifted";
			this.fieldControlIsColumnsShifted.Row = null;
			this.fieldControlIsColumnsShifted.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsColumnsShifted.TabIndex = 0;
			this.fieldControlIsColumnsShifted.Value = null;
			// 
			// fieldControlIsAllColumns
			// 
			this.fieldControlIsAllColumns.AllowNull = true;
			this.fieldControlIsAllColumns.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLRi9Cz0YDRg9C20LDRgtGMINCy0YHQtSDRgdGC0L7Qu9Cx0YbRiw==");
			this.fieldControlIsAllColumns.IsFieldReadOnly = false;
			this.fieldControlIsAllColumns.Location = new System.Drawing.Point(20, 170);
			this.fieldControlIsAllColumns.Name = "fieldControlIsAllColumns";
			this.fieldControlIsAllColumns.Row = null;
			this.fieldControlIsAllColumns.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsAllColumns.TabIndex = 0;
			this.fieldControlIsAllColumns.Value = null;
			// 
			// fieldControlIsActive
			// 
			this.fieldControlIsActive.AllowNull = true;
			this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLRi9Cz0YDRg9C20LDRgtGM");
			this.fieldControlIsActive.IsFieldReadOnly = false;
			this.fieldControlIsActive.Location = new System.Drawing.Point(20, 220);
			this.fieldControlIsActive.Name = "fieldControlIsActive";
			this.fieldControlIsActive.Row = null;
			this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsActive.TabIndex = 0;
			this.fieldControlIsActive.Value = null;
			// 
			// fieldControlIsRowsAsOnecolumn
			// 
			this.fieldControlIsRowsAsOnecolumn.AllowNull = true;
			this.fieldControlIsRowsAsOnecolumn.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30LLQtdGA0L3Rg9GC0Ywg0LrQvtC70L7QvdC60YMg0LIg0YHRgtGA0L7QutGD");
			this.fieldControlIsRowsAsOnecolumn.IsFieldReadOnly = false;
			this.fieldControlIsRowsAsOnecolumn.Location = new System.Drawing.Point(20, 270);
			this.fieldControlIsRowsAsOnecolumn.Name = "fieldControlIsRowsAsOnecolumn";
			this.fieldControlIsRowsAsOnecolumn.Row = null;
			this.fieldControlIsRowsAsOnecolumn.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsRowsAsOnecolumn.TabIndex = 0;
			this.fieldControlIsRowsAsOnecolumn.Value = null;
			// 
			// IXRIFEN_EXPORT_TABLESRowControl_EDIT
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.GALNEVORowPanelMain);
			this.Name = "IXRIFEN_EXPORT_TABLESRowControl_EDIT";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.GALNEVORowPanelMain, 0);
			this.GALNEVORowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
