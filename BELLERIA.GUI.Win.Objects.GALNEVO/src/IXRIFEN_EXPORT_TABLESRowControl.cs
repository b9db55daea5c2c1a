/*
 * Binds one IXRIFEN_EXPORT_TABLES row to seven field controls that sit on one docked panel.
 * InitializeComponent creates and places the controls, and Init builds layoutHelper_ before
 * calling the base Init. The other overrides push row values into the controls, register the
 * controls in the keyed FieldControls collection, validate them in a fixed order, localize them
 * and take them down again. FieldControls is filled by ControlCollectionInit and emptied by
 * doControlCollectionClear. propertiesFileName and propertiesFullFileName read layoutHelper_, so
 * Init must run before either is used.
 */
using System;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Objects.GALNEVO;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
    /// <summary>
    /// Editor for one IXRIFEN_EXPORT_TABLES row through seven field controls. Each field is listed
    /// separately in set, change, lookup, init, validate and localize, so adding or removing a
    /// field means editing every one of those lists.
    /// </summary>
    public class IXRIFEN_EXPORT_TABLESRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase 
	{
		/// <summary>
		/// The container for every field control. PanelMain exposes it to the base class, and
		/// doControlCollectionClear removes the controls from it before disposing them.
		/// </summary>
		private System.Windows.Forms.Panel GALNEVORowPanelMain;
		/// <summary>
		/// The seven editors are public and created in InitializeComponent. Their types follow the
		/// field kind: an int, a string, a row reference and four enum fields.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlMCode;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTableRef;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsColumnsShifted;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsAllColumns;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsRowsAsOnecolumn;

		/// <summary>
		/// Dispose releases this container only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Конструкторы
		/// <summary>
		/// Chains with a null manager, so the constructor below skips localization and only builds
		/// the controls.
		/// </summary>
		public IXRIFEN_EXPORT_TABLESRowControl()
			: this(null)
        {
            
        }

        public IXRIFEN_EXPORT_TABLESRowControl(BELLERIA.GUI.Win.IGUIObjectManager manager) 
			: base(manager)
        {
			// Runs first so all seven field controls exist before Localize touches them.
			InitializeComponent();

			// In the designer only the built controls are needed, so localization is skipped.
			if (DesignMode) return;

			if (manager != null) // Если контрол не в дизайнере
			{
				// Localizes once at construction with the application's current culture. The base
				// doLocalize and this class's override then set the resources on each field
				// control.
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
        }



		/// <summary>
		/// When rowToEdit is null, the language and layout path come from parentRowCollection's
		/// document, so parentRowCollection must not be null in that case. Otherwise they come from
		/// the row itself. Either way the helper is keyed by the literal "IXRIFEN_EXPORT_TABLES"
		/// and the RowControl layout type, and it is assigned before base.Init runs.
		/// </summary>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// для макетов
			if (rowToEdit == null)
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_EXPORT_TABLES", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_EXPORT_TABLES", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);


			// Called only after layoutHelper_ is set, so the two property file names already
			// resolve here.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		/// <summary>
		/// Имена сохраняемых свойств дополняются префиксом.
		/// </summary>
		/// <param name="prefix">Требуемый префикс</param>
		public void setPropertiesPrefix(string prefix)
		{
			// Only stores the value; nothing else is updated at this point.
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Starts empty, so no prefix applies until setPropertiesPrefix is called.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;
		#endregion
		#region Свойства
		/// <summary>
		/// Both names come from layoutHelper_, which is null until Init has run, so reading either
		/// one earlier throws NullReferenceException.
		/// </summary>
		protected override string propertiesFileName
		{
			get { return layoutHelper_.GetSettingsFileName(); }
		}

		protected override string propertiesFullFileName
		{
			get { return layoutHelper_.FileName; }
		}
		#endregion

		#region Служебные методы
		/// <summary>
		/// Переложить значения атрибутов класса на контроллы
		/// </summary>
		/// <param name="Row">запись документа</param>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			// Row must be a IXRIFEN_EXPORT_TABLES: for any other type the as-cast yields null and the
			// field access throws NullReferenceException. Each control gets its value and then the
			// document mode and struct name, so those two come from the current DocumentTypeMode
			// and DocumentStructName.
			fieldControlSequence.FieldValue = ((Row)as BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES).FIELD_Sequence;
			fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
			fieldControlSequence.DocumentStructName = DocumentStructName;
			fieldControlMCode.FieldValue = ((Row)as BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES).FIELD_MCode;
			fieldControlMCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlMCode.DocumentStructName = DocumentStructName;
			fieldControlTableRef.FieldValue = ((Row)as BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES).FIELD_TableRef;
			fieldControlTableRef.DocumentTypeMode = DocumentTypeMode;
			fieldControlTableRef.DocumentStructName = DocumentStructName;
			fieldControlIsColumnsShifted.FieldValue = ((Row)as BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES).FIELD_IsColumnsShifted;
			fieldControlIsColumnsShifted.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsColumnsShifted.DocumentStructName = DocumentStructName;
			fieldControlIsAllColumns.FieldValue = ((Row)as BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES).FIELD_IsAllColumns;
			fieldControlIsAllColumns.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsAllColumns.DocumentStructName = DocumentStructName;
			fieldControlIsActive.FieldValue = ((Row)as BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES).FIELD_IsActive;
			fieldControlIsActive.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsActive.DocumentStructName = DocumentStructName;
			fieldControlIsRowsAsOnecolumn.FieldValue = ((Row)as BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES).FIELD_IsRowsAsOnecolumn;
			fieldControlIsRowsAsOnecolumn.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsRowsAsOnecolumn.DocumentStructName = DocumentStructName;
			// The base call comes after all seven controls hold their values and mode.
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// В зависимости от имени поля возвращает соответствующий контрол
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			// Stays null for any name outside the seven cases. The match is exact and
			// case-sensitive: "IsActive" returns fieldControlIsActive, while "isActive" or an
			// empty string returns null. These literals must stay equal to the row field names
			// under which ControlCollectionInit registers the controls.
			BELLERIA.GUI.Win.Fields.IFieldControl ret = null;
			switch (fieldName)
			{
                case "Sequence":
					ret = fieldControlSequence;
                    break;
                case "MCode":
					ret = fieldControlMCode;
                    break;
                case "TableRef":
					ret = fieldControlTableRef;
                    break;
                case "IsColumnsShifted":
					ret = fieldControlIsColumnsShifted;
                    break;
                case "IsAllColumns":
					ret = fieldControlIsAllColumns;
                    break;
                case "IsActive":
					ret = fieldControlIsActive;
                    break;
                case "IsRowsAsOnecolumn":
					ret = fieldControlIsRowsAsOnecolumn;
                    break;
			}
			return ret;
		}

		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// Each control gets its own row field together with the whole row. The same as-cast
			// rule as in ControlCollectionSetValues applies: a row of another type gives null, and
			// the field access throws.
			fieldControlSequence.ChangeField(((Row)as BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES).FIELD_Sequence, Row);
			fieldControlMCode.ChangeField(((Row)as BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES).FIELD_MCode, Row);
			fieldControlTableRef.ChangeField(((Row)as BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES).FIELD_TableRef, Row);
			fieldControlIsColumnsShifted.ChangeField(((Row)as BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES).FIELD_IsColumnsShifted, Row);
			fieldControlIsAllColumns.ChangeField(((Row)as BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES).FIELD_IsAllColumns, Row);
			fieldControlIsActive.ChangeField(((Row)as BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES).FIELD_IsActive, Row);
			fieldControlIsRowsAsOnecolumn.ChangeField(((Row)as BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES).FIELD_IsRowsAsOnecolumn, Row);
			// The base call runs after all seven fields have been handed over.
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Инициализация коллекции FieldControls
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// Reads the resources compiled for this class. Tooltip keys follow the pattern
			// "<control name>.FieldCaptionToolTip" and "<control name>.FieldEditToolTip".
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_TABLESRowControl));
			// These two strings are reused by every block below, and each block overwrites both
			// before its ControlInit call.
			string captionToolTip = string.Empty;
			string editToolTip = string.Empty;


			captionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			editToolTip    = resources.GetString("fieldControlSequence.FieldEditToolTip");
			// XmlValue is cleared before ControlInit on every control.
			fieldControlSequence.XmlValue = "";
			fieldControlSequence.ParentControl = this;
			// The hard cast throws InvalidCastException if Row is not an IXRIFEN_EXPORT_TABLES.
			// Nullability and caption come from the row field's AllowDBNull and Caption, not from
			// the AllowNull and FieldCaption set in InitializeComponent.
			fieldControlSequence.ControlInit(
				GUIManager,
				Row,
				((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_Sequence, // поле
				ReadOnly,
				Manager,
				((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_Sequence.AllowDBNull,
				((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_Sequence.Caption,   // Конкретное наименование поля в данном типе документа
				toolTip1,
				captionToolTip,
				editToolTip);
			// Every control reports data changes to ctl_OnDataChanged and errors to
			// fieldControl_OnSetError.
			fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Заполнить коллекцию
			FieldControls.Add( ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_Sequence.Name, fieldControlSequence  );
			// Передаем в документАйСо, хоть от будет проверять доступ на кнопку Edit
			if(documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlSequence, ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_Sequence);

			// Same steps as for Sequence, this time for the string field MCode.
			captionToolTip = resources.GetString("fieldControlMCode.FieldCaptionToolTip");
			editToolTip    = resources.GetString("fieldControlMCode.FieldEditToolTip");
			fieldControlMCode.XmlValue = "";
			fieldControlMCode.ParentControl = this;
			fieldControlMCode.ControlInit(
				GUIManager,
				Row,
				((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_MCode, // поле
				ReadOnly,
				Manager,
				((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_MCode.AllowDBNull,
				((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_MCode.Caption,   // Конкретное наименование поля в данном типе документа
				toolTip1,
				captionToolTip,
				editToolTip);
			fieldControlMCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlMCode.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Заполнить коллекцию
			FieldControls.Add( ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_MCode.Name, fieldControlMCode  );
			// Передаем в документАйСо, хоть от будет проверять доступ на кнопку Edit
			if(documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlMCode, ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_MCode);

			// Same steps for TableRef, which uses the row-reference control.
			captionToolTip = resources.GetString("fieldControlTableRef.FieldCaptionToolTip");
			editToolTip    = resources.GetString("fieldControlTableRef.FieldEditToolTip");
			fieldControlTableRef.XmlValue = "";
			fieldControlTableRef.ParentControl = this;
			fieldControlTableRef.ControlInit(
				GUIManager,
				Row,
				((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_TableRef, // поле
				ReadOnly,
				Manager,
				((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_TableRef.AllowDBNull,
				((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_TableRef.Caption,   // Конкретное наименование поля в данном типе документа
				toolTip1,
				captionToolTip,
				editToolTip);
			fieldControlTableRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlTableRef.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Заполнить коллекцию
			FieldControls.Add( ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_TableRef.Name, fieldControlTableRef  );
			// Передаем в документАйСо, хоть от будет проверять доступ на кнопку Edit
			if(documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlTableRef, ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_TableRef);

			// The four enum fields below repeat the same steps, one block each.
			captionToolTip = resources.GetString("fieldControlIsColumnsShifted.FieldCaptionToolTip");
			editToolTip    = resources.GetString("fieldControlIsColumnsShifted.FieldEditToolTip");
			fieldControlIsColumnsShifted.XmlValue = "";
			fieldControlIsColumnsShifted.ParentControl = this;
			fieldControlIsColumnsShifted.ControlInit(
				GUIManager,
				Row,
				((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_IsColumnsShifted, // поле
				ReadOnly,
				Manager,
				((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_IsColumnsShifted.AllowDBNull,
				((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_IsColumnsShifted.Caption,   // Конкретное наименование поля в данном типе документа
				toolTip1,
				captionToolTip,
				editToolTip);
			fieldControlIsColumnsShifted.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsColumnsShifted.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Заполнить коллекцию
			FieldControls.Add( ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_IsColumnsShifted.Name, fieldControlIsColumnsShifted  );
			// Передаем в документАйСо, хоть от будет проверять доступ на кнопку Edit
			if(documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsColumnsShifted, ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_IsColumnsShifted);

			captionToolTip = resources.GetString("fieldControlIsAllColumns.FieldCaptionToolTip");
			editToolTip    = resources.GetString("fieldControlIsAllColumns.FieldEditToolTip");
			fieldControlIsAllColumns.XmlValue = "";
			fieldControlIsAllColumns.ParentControl = this;
			fieldControlIsAllColumns.ControlInit(
				GUIManager,
				Row,
				((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_IsAllColumns, // поле
				ReadOnly,
				Manager,
				((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_IsAllColumns.AllowDBNull,
				((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_IsAllColumns.Caption,   // Конкретное наименование поля в данном типе документа
				toolTip1,
				captionToolTip,
				editToolTip);
			fieldControlIsAllColumns.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsAllColumns.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Заполнить коллекцию
			FieldControls.Add( ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_IsAllColumns.Name, fieldControlIsAllColumns  );
			// Передаем в документАйСо, хоть от будет проверять доступ на кнопку Edit
			if(documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsAllColumns, ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_IsAllColumns);

			captionToolTip = resources.GetString("fieldControlIsActive.FieldCaptionToolTip");
			editToolTip    = resources.GetString("fieldControlIsActive.FieldEditToolTip");
			fieldControlIsActive.XmlValue = "";
			fieldControlIsActive.ParentControl = this;
			fieldControlIsActive.ControlInit(
				GUIManager,
				Row,
				((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_IsActive, // поле
				ReadOnly,
				Manager,
				((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_IsActive.AllowDBNull,
				((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_IsActive.Caption,   // Конкретное наименование поля в данном типе документа
				toolTip1,
				captionToolTip,
				editToolTip);
			fieldControlIsActive.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsActive.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Заполнить коллекцию
			FieldControls.Add( ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_IsActive.Name, fieldControlIsActive  );
			// Передаем в документАйСо, хоть от будет проверять доступ на кнопку Edit
			if(documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsActive, ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_IsActive);

			// Last block; its key is FIELD_IsRowsAsOnecolumn.Name.
			captionToolTip = resources.GetString("fieldControlIsRowsAsOnecolumn.FieldCaptionToolTip");
			editToolTip    = resources.GetString("fieldControlIsRowsAsOnecolumn.FieldEditToolTip");
			fieldControlIsRowsAsOnecolumn.XmlValue = "";
			fieldControlIsRowsAsOnecolumn.ParentControl = this;
			fieldControlIsRowsAsOnecolumn.ControlInit(
				GUIManager,
				Row,
				((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_IsRowsAsOnecolumn, // поле
				ReadOnly,
				Manager,
				((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_IsRowsAsOnecolumn.AllowDBNull,
				((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_IsRowsAsOnecolumn.Caption,   // Конкретное наименование поля в данном типе документа
				toolTip1,
				captionToolTip,
				editToolTip);
			fieldControlIsRowsAsOnecolumn.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsRowsAsOnecolumn.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Заполнить коллекцию
			FieldControls.Add( ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_IsRowsAsOnecolumn.Name, fieldControlIsRowsAsOnecolumn  );
			// Передаем в документАйСо, хоть от будет проверять доступ на кнопку Edit
			if(documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsRowsAsOnecolumn, ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)Row).FIELD_IsRowsAsOnecolumn);
			// The base runs only after all seven controls are initialized, registered and
			// subscribed.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Убиение коллекции FieldControls
		/// Дополнительные действия:
		/// Удаление контрола из панели
		/// Отписка от событий
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			// Starts true and turns false only if an exception is thrown while clearing. The
			// exception itself is swallowed.
			bool ret = true;

			try
			{
				// Enumerating FieldControls stays valid because the loop removes controls from the
				// panel's Controls and not from FieldControls. FieldControls is cleared only after
				// the loop ends.
				foreach (System.Collections.DictionaryEntry kvp in FieldControls)
				{
					// An entry that is not a FieldControlBase throws here. Control then jumps to
					// the catch, so Clear is skipped and the method returns false. For example, if
					// the third entry fails, the first two are already removed and disposed, and
					// all seven keys stay in FieldControls.
					BELLERIA.GUI.Win.Fields.FieldControlBase field = (BELLERIA.GUI.Win.Fields.FieldControlBase)kvp.Value;
					// Отписка
					field.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					// удаление
					this.GALNEVORowPanelMain.Controls.Remove(field); 
					// убиение
                    field.Dispose();
				}
				// Reached only when every entry was unsubscribed, removed and disposed without an
				// exception.
				FieldControls.Clear();
			}
			catch
			{
				ret = false;
			}
			return ret;
		}
        #endregion
        #region  Кастомизация работы класса
        /// <summary>
        /// После выполнения проверки данных на контроллах
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            // Short-circuit: once a control fails, the controls after it are not validated. If
            // MCode fails, TableRef through IsRowsAsOnecolumn never run ValidateFieldValue, and
            // the result is false. Sequence is always checked first.
            bool ret = true;

			ret = ret && fieldControlSequence.ValidateFieldValue();
			ret = ret && fieldControlMCode.ValidateFieldValue();
			ret = ret && fieldControlTableRef.ValidateFieldValue();
			ret = ret && fieldControlIsColumnsShifted.ValidateFieldValue();
			ret = ret && fieldControlIsAllColumns.ValidateFieldValue();
			ret = ret && fieldControlIsActive.ValidateFieldValue();
			ret = ret && fieldControlIsRowsAsOnecolumn.ValidateFieldValue();
			// Runs whatever the outcome, even when ret is already false.
			AfterControlCollectionValidate();
            return ret;
        }

        /// <summary>
        /// The empty overrides below are hooks left for code specific to this row type; none of
        /// them adds any behavior here.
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

        /// <summary>
        /// Left empty, like the hooks above.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }
        #endregion
        #region Обработчики событий

        /// <summary>
        /// Wired to the panel's Enter event in InitializeComponent.
        /// </summary>
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            if (DesignMode) return;
            // Raises the item-select event with this control as an IRowControl whenever focus
            // enters the panel.
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }
        #endregion

        #region Методы интерфейса IActiveItem

        #endregion

        protected override Panel PanelMain
        {
            // Hands the base class the panel that holds the field controls.
            get { return GALNEVORowPanelMain; }
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
			// The base localization runs before this class sets its own resources.
			base.doLocalize(localizeParameters);
			// Uses the same resource set as ControlCollectionInit, keyed by this type.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_TABLESRowControl));
			// SummaryTemplate is set only when a row is attached; with no row it is left alone.
			if (Row != null)  Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			// Each field control receives the shared resource set and is localized only if it
			// exists.
			if (fieldControlSequence != null)
			{
				fieldControlSequence.InterfaceResourceSet = resources;
			    fieldControlSequence.Localize(localizeParameters);
			}
			if (fieldControlMCode != null)
			{
				fieldControlMCode.InterfaceResourceSet 	= resources;
			    fieldControlMCode.Localize(localizeParameters);
			}
			if (fieldControlTableRef != null)
			{
				fieldControlTableRef.InterfaceResourceSet = resources;
			    fieldControlTableRef.Localize(localizeParameters);
			}
			if (fieldControlIsColumnsShifted != null)
			{
				fieldControlIsColumnsShifted.InterfaceResourceSet = resources;
			    fieldControlIsColumnsShifted.Localize(localizeParameters);
			}
			if (fieldControlIsAllColumns != null)
			{
				fieldControlIsAllColumns.InterfaceResourceSet = resources;
			    fieldControlIsAllColumns.Localize(localizeParameters);
			}
			if (fieldControlIsActive != null)
			{
				fieldControlIsActive.InterfaceResourceSet 	= resources;
			    fieldControlIsActive.Localize(localizeParameters);
			}
			if (fieldControlIsRowsAsOnecolumn != null)
			{
				fieldControlIsRowsAsOnecolumn.InterfaceResourceSet = resources;
			    fieldControlIsRowsAsOnecolumn.Localize(localizeParameters);
			}
        }	

		/// <summary>
		/// Releases components only when disposing and only when it was assigned. The base Dispose
		/// then runs in every case.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Controls are placed at x 20, and y grows by 50 per control: 20, 70, 120 and so on up to
		/// 320, each 450 by 50. The panel is 734 by 320 and docked to fill the control, so the last
		/// editor starts at y 320, at the panel's bottom edge. AutoScroll then makes it reachable
		/// by scrolling. Every control is created with this.GUIObjectManager and starts with no row
		/// and a null value.
		/// </summary>
		private void InitializeComponent()
		{
			this.GALNEVORowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlMCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlTableRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlIsColumnsShifted = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlIsAllColumns = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlIsRowsAsOnecolumn = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.GALNEVORowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// GALNEVORowPanelMain
			// 
			this.GALNEVORowPanelMain.AutoScroll = true;
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlSequence);
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlMCode);
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlTableRef);
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlIsColumnsShifted);
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlIsAllColumns);
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlIsActive);
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlIsRowsAsOnecolumn);
			this.GALNEVORowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GALNEVORowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.GALNEVORowPanelMain.Name = "GALNEVORowPanelMain";
			this.GALNEVORowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.GALNEVORowPanelMain.TabIndex = 0;
			this.GALNEVORowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlSequence
			// 
			this.fieldControlSequence.AllowNull = true;
			this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/LtC/Lg==");
			this.fieldControlSequence.IsFieldReadOnly = false;
			this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
			this.fieldControlSequence.Name = "fieldControlSequence";
			this.fieldControlSequence.Row = null;
			this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSequence.TabIndex = 1;
			this.fieldControlSequence.Value = null;
			// 
			// fieldControlMCode
			// 
			this.fieldControlMCode.AllowNull = true;
			this.fieldControlMCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INCi0LDQsdC70LjRhtGL");
			this.fieldControlMCode.IsFieldReadOnly = false;
			this.fieldControlMCode.Location = new System.Drawing.Point(20, 70);
			this.fieldControlMCode.Name = "fieldControlMCode";
			this.fieldControlMCode.Row = null;
			this.fieldControlMCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlMCode.TabIndex = 1;
			this.fieldControlMCode.Value = null;
			// 
			// fieldControlTableRef
			// 
			this.fieldControlTableRef.AllowNull = true;
			this.fieldControlTableRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQsNCx0LvQuNGG0LA=");
			this.fieldControlTableRef.IsFieldReadOnly = false;
			this.fieldControlTableRef.Location = new System.Drawing.Point(20, 120);
			this.fieldControlTableRef.Name = "fieldControlTableRef";
			this.fieldControlTableRef.Row = null;
			this.fieldControlTableRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTableRef.TabIndex = 1;
			this.fieldControlTableRef.Value = null;
			// 
			// fieldControlIsColumnsShifted
			// 
			this.fieldControlIsColumnsShifted.AllowNull = true;
			this.fieldControlIsColumnsShifted.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLRi9Cz0YDRg9C30LrQsCAi0YHQviDRgdC00LLQuNCz0L7QvCI=");
			this.fieldControlIsColumnsShifted.IsFieldReadOnly = false;
			this.fieldControlIsColumnsShifted.Location = new System.Drawing.Point(20, 170);
			this.fieldControlIsColumnsShifted.Name = "fieldControlIsColumnsShifted";
			this.fieldControlIsColumnsShifted.Row = null;
			this.fieldControlIsColumnsShifted.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsColumnsShifted.TabIndex = 1;
			this.fieldControlIsColumnsShifted.Value = null;
			// 
			// fieldControlIsAllColumns
			// 
			this.fieldControlIsAllColumns.AllowNull = true;
			this.fieldControlIsAllColumns.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLRi9Cz0YDRg9C20LDRgtGMINCy0YHQtSDRgdGC0L7Qu9Cx0YbRiw==");
			this.fieldControlIsAllColumns.IsFieldReadOnly = false;
			this.fieldControlIsAllColumns.Location = new System.Drawing.Point(20, 220);
			this.fieldControlIsAllColumns.Name = "fieldControlIsAllColumns";
			this.fieldControlIsAllColumns.Row = null;
			this.fieldControlIsAllColumns.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsAllColumns.TabIndex = 1;
			this.fieldControlIsAllColumns.Value = null;
			// 
			// fieldControlIsActive
			// 
			this.fieldControlIsActive.AllowNull = true;
			this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLRi9Cz0YDRg9C20LDRgtGM");
			this.fieldControlIsActive.IsFieldReadOnly = false;
			this.fieldControlIsActive.Location = new System.Drawing.Point(20, 270);
			this.fieldControlIsActive.Name = "fieldControlIsActive";
			this.fieldControlIsActive.Row = null;
			this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsActive.TabIndex = 1;
			this.fieldControlIsActive.Value = null;
			// 
			// fieldControlIsRowsAsOnecolumn
			// 
			this.fieldControlIsRowsAsOnecolumn.AllowNull = true;
			this.fieldControlIsRowsAsOnecolumn.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30LLQtdGA0L3Rg9GC0Ywg0LrQvtC70L7QvdC60YMg0LIg0YHRgtGA0L7QutGD");
			this.fieldControlIsRowsAsOnecolumn.IsFieldReadOnly = false;
			this.fieldControlIsRowsAsOnecolumn.Location = new System.Drawing.Point(20, 320);
			this.fieldControlIsRowsAsOnecolumn.Name = "fieldControlIsRowsAsOnecolumn";
			this.fieldControlIsRowsAsOnecolumn.Row = null;
			this.fieldControlIsRowsAsOnecolumn.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsRowsAsOnecolumn.TabIndex = 1;
			this.fieldControlIsRowsAsOnecolumn.Value = null;
			// 
			// IXRIFEN_EXPORT_TABLESRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.GALNEVORowPanelMain);
			this.Name = "IXRIFEN_EXPORT_TABLESRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.GALNEVORowPanelMain, 0);
			this.GALNEVORowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
    }
}
