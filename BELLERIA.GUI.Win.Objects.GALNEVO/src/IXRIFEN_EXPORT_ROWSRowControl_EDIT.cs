/*
 * Binds one IXRIFEN_EXPORT_ROWS data row to five field controls that sit on a single docked panel,
 * in EDIT mode. The constructor builds the controls and, when a manager is given, localizes them.
 * Init picks a LayoutHelper from either the row or the parent collection and then hands off to
 * base.Init. The protected overrides below are not called anywhere in this class.
 * ControlCollectionInit wires each control to its row field, and SetValues and ChangeValues push
 * field values into the controls. Validate checks the controls in a fixed order, and
 * doControlCollectionClear tears them down again; all of these share Row, FieldControls and
 * layoutHelper_.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using BELLERIA.BLL;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.GALNEVO;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using System.Windows.Forms;
using BELLERIA.Common;

namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
	/// <summary>
	/// Edit panel for one IXRIFEN_EXPORT_ROWS row with five field controls. It is built in EDIT mode
	/// for the IXRIFEN_EXPORT_ROWS structure, and the layout file is chosen in Init.
	/// </summary>
	public class IXRIFEN_EXPORT_ROWSRowControl_EDIT : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// Host panel for all five field controls; PanelMain exposes it to the base class, and
		/// doControlCollectionClear removes controls from it.
		/// </summary>
		private System.Windows.Forms.Panel GALNEVORowPanelMain;
		
		/// <summary>
		/// Each field control is paired with a field of the same name in IXRIFEN_EXPORT_ROWS. Adding
		/// a field means extending SetValues, ChangeValues, Init, Validate, GetFieldControl and
		/// doLocalize together.
		/// </summary>
		public FieldControlString	fieldControlMCode;
		public FieldControlInt	fieldControlSequence;
		public FieldControlRow	fieldControlRowRef;
		public FieldControlString	fieldControlInternalFullCode;
		public FieldControlEnum	fieldControlIsActive;

        /// <summary>
        /// Конструктор для визуального редактора
        /// </summary>
        public IXRIFEN_EXPORT_ROWSRowControl_EDIT()
            : this(null)
        { }

        /// <summary>
        /// Written only by setPropertiesPrefix, and starts as an empty string rather than null.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        /// <summary>
        /// Released in Dispose only when not null; the designer code in this class never assigns
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="manager"></param>
		public IXRIFEN_EXPORT_ROWSRowControl_EDIT(IGUIObjectManager manager)
			: base(manager)
		{
            // Mode and structure name are set before the controls exist, because
            // ControlCollectionSetValues later copies DocumentTypeMode and DocumentStructName into
            // every field control.
            documentTypeMode_ = "EDIT";
            documentStructName_ = "IXRIFEN_EXPORT_ROWS";

   			// Must run before Localize, since doLocalize touches only the field controls that are
   			// already created (non-null).
   			InitializeComponent();
            // перевод на выбранный язык
            if (!DesignMode && manager != null)
            {
                // Skipped in the designer and for the parameterless constructor, which passes a
                // null manager, so those instances stay unlocalized until Localize is called
                // again.
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }

		}

		#region Работа со строкой данных

        /// <summary>
        /// layoutHelper_ is assigned before base.Init, so the two property-file getters below
        /// already have a helper by the time the base initialization runs.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
            // Если строка не задана, то грузим шаблон, иначе - настройки строки
            if (rowToEdit == null)
            {// Для родительской строки коллекции
                // With no row, parentRowCollection and its Document and Manager must be non-null,
                // otherwise this line throws; the language comes from the collection's document.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_EXPORT_ROWS", "EDIT", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {// Для конкретной строки
                // For an existing row, the layout follows that row's own language and session
                // layout path.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_EXPORT_ROWS", "EDIT", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            // базовая инициализация
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        public void setPropertiesPrefix(string prefix)
        {
            // No validation: null or any other string is stored as given.
            this.prop_extra_prefix = prefix; 
        }

		/// <summary>
		/// Имя файла свойств для текущей строки
		/// </summary>
		protected override string propertiesFileName
		{
			// Depends on Init having created layoutHelper_; reading this before Init throws
			// NullReferenceException.
			get { return layoutHelper_.GetSettingsFileName(); }
		}

        /// <summary>
        /// Полное имя файла шаблона
        /// </summary>
        protected override string propertiesFullFileName
        {
            // Same precondition as propertiesFileName: Init must have set layoutHelper_.
            get { return layoutHelper_.FileName; }
        }

        #region Обработка полей строки данных

        /// <summary>
        /// Обработка всех контролов, расположенных в строке: подписка на события, 
        /// наличие фокуса и т.п. Подготовительная обработка контролов без вывода
        /// значений полей из строки данных
        /// </summary>
        /// <param name="Row">Строка данных</param>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // The "as" cast yields null for a row of any other type, so a wrong row type fails
            // here with NullReferenceException; the same cast pattern is used in every method
            // below.
            fieldControlMCode.FieldValue = (Row as IXRIFEN_EXPORT_ROWS).FIELD_MCode;
			fieldControlMCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlMCode.DocumentStructName = DocumentStructName;
            fieldControlSequence.FieldValue = (Row as IXRIFEN_EXPORT_ROWS).FIELD_Sequence;
			fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
			fieldControlSequence.DocumentStructName = DocumentStructName;
            fieldControlRowRef.FieldValue = (Row as IXRIFEN_EXPORT_ROWS).FIELD_RowRef;
			fieldControlRowRef.DocumentTypeMode = DocumentTypeMode;
			fieldControlRowRef.DocumentStructName = DocumentStructName;
            fieldControlInternalFullCode.FieldValue = (Row as IXRIFEN_EXPORT_ROWS).FIELD_InternalFullCode;
			fieldControlInternalFullCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlInternalFullCode.DocumentStructName = DocumentStructName;
            fieldControlIsActive.FieldValue = (Row as IXRIFEN_EXPORT_ROWS).FIELD_IsActive;
			fieldControlIsActive.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsActive.DocumentStructName = DocumentStructName;
            // Base processing runs only after all five controls hold their field values and mode
            // settings.
            base.ControlCollectionSetValues(Row);
        }

		
		/// <summary>
		/// Вернуть контрол для поля fieldName
		/// </summary>
		/// <param name="fieldName">Имя поля в строке данных</param>
		/// <returns>Контрол для поля данных</returns>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			// Stays null when no case matches, so callers receive null for unknown names.
			IFieldControl ret = null;
			switch(fieldName)
			{
				// Matching is exact and case-sensitive, as with any C# string switch: "MCode"
				// returns fieldControlMCode, but "mcode" returns null.
				case "MCode":
					ret = this.fieldControlMCode;
					break;
				case "Sequence":
					ret = this.fieldControlSequence;
					break;
				case "RowRef":
					ret = this.fieldControlRowRef;
					break;
				case "InternalFullCode":
					ret = this.fieldControlInternalFullCode;
					break;
				case "IsActive":
					ret = this.fieldControlIsActive;
					break;
			}
			return ret;
		}

        /// <summary>
        /// Обработка всех контролов, расположенных в строке: 
        /// вывод значений в контрол из строки данных
        /// </summary>
        /// <param name="Row">Строка данных</param>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // Each control gets both the field and the whole row, unlike
            // ControlCollectionSetValues, which assigns only FieldValue.
            fieldControlMCode.ChangeField((Row as IXRIFEN_EXPORT_ROWS).FIELD_MCode, Row);
            fieldControlSequence.ChangeField((Row as IXRIFEN_EXPORT_ROWS).FIELD_Sequence, Row);
            fieldControlRowRef.ChangeField((Row as IXRIFEN_EXPORT_ROWS).FIELD_RowRef, Row);
            fieldControlInternalFullCode.ChangeField((Row as IXRIFEN_EXPORT_ROWS).FIELD_InternalFullCode, Row);
            fieldControlIsActive.ChangeField((Row as IXRIFEN_EXPORT_ROWS).FIELD_IsActive, Row);
            // Base runs last, after every control has been refreshed.
            base.ControlCollectionChangeValues(Row);
        }

		/// <summary>
		/// Инициализация и конфигурирование всех контролов
		/// </summary>
        protected override void ControlCollectionInit()
        {
            // One resource manager keyed on this type supplies tooltips for all fields;
            // ResourceManager.GetString returns null for a missing key, so a field without
            // resource entries gets null tooltips.
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_ROWSRowControl_EDIT));
            // Both tooltip variables are reused and overwritten for each field in turn.
            string FieldCaptionToolTip = string.Empty;
            string FieldEditToolTip = string.Empty;
            
			// Код строки (MCode)
            FieldCaptionToolTip = manager.GetString("fieldControlMCode.FieldCaptionToolTip");
            FieldEditToolTip = manager.GetString("fieldControlMCode.FieldEditToolTip");
			this.fieldControlMCode.ParentControl = this;
            this.fieldControlMCode.ControlInit(
                GUIManager,
                Row,
                (Row as IXRIFEN_EXPORT_ROWS).FIELD_MCode,
                ReadOnly,
                Manager,
                (Row as IXRIFEN_EXPORT_ROWS).FIELD_MCode.AllowDBNull,
                (Row as IXRIFEN_EXPORT_ROWS).FIELD_MCode.Caption,
                this.toolTip1,
                FieldCaptionToolTip,
                FieldEditToolTip);
            // Every control shares the same two handlers, so the handlers see changes and errors
            // from all five fields.
            this.fieldControlMCode.OnDataChanged +=new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlMCode.OnSetError += new EventHandler(fieldControl_OnSetError);
            // Registers the control under the field's Name, which is the lookup that
            // doControlCollectionClear later iterates and empties.
            FieldControls.Add((Row as IXRIFEN_EXPORT_ROWS).FIELD_MCode.Name, this.fieldControlMCode);
			// Subscription happens only when a document control exists; the "as" cast means a
			// document control that is not an IObjectUISubscriber would throw here.
			if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlMCode, (Row as IXRIFEN_EXPORT_ROWS).FIELD_MCode);
			// Порядок (Sequence)
            FieldCaptionToolTip = manager.GetString("fieldControlSequence.FieldCaptionToolTip");
            FieldEditToolTip = manager.GetString("fieldControlSequence.FieldEditToolTip");
			this.fieldControlSequence.ParentControl = this;
            this.fieldControlSequence.ControlInit(
                GUIManager,
                Row,
                (Row as IXRIFEN_EXPORT_ROWS).FIELD_Sequence,
                ReadOnly,
                Manager,
                (Row as IXRIFEN_EXPORT_ROWS).FIELD_Sequence.AllowDBNull,
                (Row as IXRIFEN_EXPORT_ROWS).FIELD_Sequence.Caption,
                this.toolTip1,
                FieldCaptionToolTip,
                FieldEditToolTip);
            this.fieldControlSequence.OnDataChanged +=new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as IXRIFEN_EXPORT_ROWS).FIELD_Sequence.Name, this.fieldControlSequence);
			// Same subscription rule as for MCode, applied to the Sequence field.
			if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlSequence, (Row as IXRIFEN_EXPORT_ROWS).FIELD_Sequence);
			// Ссылка на строку таблицы (RowRef)
            FieldCaptionToolTip = manager.GetString("fieldControlRowRef.FieldCaptionToolTip");
            FieldEditToolTip = manager.GetString("fieldControlRowRef.FieldEditToolTip");
			this.fieldControlRowRef.ParentControl = this;
            this.fieldControlRowRef.ControlInit(
                GUIManager,
                Row,
                (Row as IXRIFEN_EXPORT_ROWS).FIELD_RowRef,
                ReadOnly,
                Manager,
                (Row as IXRIFEN_EXPORT_ROWS).FIELD_RowRef.AllowDBNull,
                (Row as IXRIFEN_EXPORT_ROWS).FIELD_RowRef.Caption,
                this.toolTip1,
                FieldCaptionToolTip,
                FieldEditToolTip);
            this.fieldControlRowRef.OnDataChanged +=new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlRowRef.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as IXRIFEN_EXPORT_ROWS).FIELD_RowRef.Name, this.fieldControlRowRef);
			// RowRef uses FieldControlRow but is wired exactly like the other fields.
			if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlRowRef, (Row as IXRIFEN_EXPORT_ROWS).FIELD_RowRef);
			// Внутренний полный код (InternalFullCode)
            FieldCaptionToolTip = manager.GetString("fieldControlInternalFullCode.FieldCaptionToolTip");
            FieldEditToolTip = manager.GetString("fieldControlInternalFullCode.FieldEditToolTip");
			this.fieldControlInternalFullCode.ParentControl = this;
            this.fieldControlInternalFullCode.ControlInit(
                GUIManager,
                Row,
                (Row as IXRIFEN_EXPORT_ROWS).FIELD_InternalFullCode,
                ReadOnly,
                Manager,
                (Row as IXRIFEN_EXPORT_ROWS).FIELD_InternalFullCode.AllowDBNull,
                (Row as IXRIFEN_EXPORT_ROWS).FIELD_InternalFullCode.Caption,
                this.toolTip1,
                FieldCaptionToolTip,
                FieldEditToolTip);
            this.fieldControlInternalFullCode.OnDataChanged +=new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlInternalFullCode.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as IXRIFEN_EXPORT_ROWS).FIELD_InternalFullCode.Name, this.fieldControlInternalFullCode);
			// Same null check on documentControl_ before subscribing InternalFullCode.
			if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlInternalFullCode, (Row as IXRIFEN_EXPORT_ROWS).FIELD_InternalFullCode);
			// Выгружать (IsActive)
            FieldCaptionToolTip = manager.GetString("fieldControlIsActive.FieldCaptionToolTip");
            FieldEditToolTip = manager.GetString("fieldControlIsActive.FieldEditToolTip");
			this.fieldControlIsActive.ParentControl = this;
            this.fieldControlIsActive.ControlInit(
                GUIManager,
                Row,
                (Row as IXRIFEN_EXPORT_ROWS).FIELD_IsActive,
                ReadOnly,
                Manager,
                (Row as IXRIFEN_EXPORT_ROWS).FIELD_IsActive.AllowDBNull,
                (Row as IXRIFEN_EXPORT_ROWS).FIELD_IsActive.Caption,
                this.toolTip1,
                FieldCaptionToolTip,
                FieldEditToolTip);
            this.fieldControlIsActive.OnDataChanged +=new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlIsActive.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as IXRIFEN_EXPORT_ROWS).FIELD_IsActive.Name, this.fieldControlIsActive);
			// Last field subscription; the order of the five blocks matches the tab layout from
			// top to bottom.
			if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlIsActive, (Row as IXRIFEN_EXPORT_ROWS).FIELD_IsActive);

            // Base initialization runs only after all five controls are registered in
            // FieldControls.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Обработка события на удаление строки данных
        /// </summary>
        /// <returns></returns>
        protected override bool doControlCollectionClear()
        {
            // Starts true and becomes false only if something in the try block throws.
            bool ret = true;
            // Any exception stops the loop midway and skips FieldControls.Clear, so the map may
            // still hold controls that were partly removed or already disposed.
            try
            {
                // Удалим из панелей, объекты всех представлений
                foreach (System.Collections.DictionaryEntry item in FieldControls)
                {
                    // The cast assumes every value in FieldControls derives from FieldControlBase;
                    // anything else throws InvalidCastException and makes the method return false.
                    FieldControlBase ctl = (FieldControlBase)item.Value;
                    // Removal with a fresh delegate works because delegates compare equal when
                    // they have the same target and method.
                    ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    GALNEVORowPanelMain.Controls.Remove(ctl);
                    // Each control is disposed only after it has been taken off the panel.
                    ctl.Dispose();
                }
                // Очистим массив 
                FieldControls.Clear();
            }
            catch { ret = false; }
            // Callers get false on failure instead of an exception.
            return ret;
        }
        /// <summary>
        /// Проверка значений всех полей строки
        /// </summary>
        /// <returns></returns>
        protected override bool ControlCollectionValidate()
        {
            // The && operator short-circuits, so once one field fails, the later controls are not
            // validated at all.
            bool isCorrect = true;
            // Example: if MCode fails, isCorrect becomes false here and the Sequence, RowRef,
            // InternalFullCode and IsActive checks are never called.
            isCorrect = isCorrect && fieldControlMCode.ValidateFieldValue();
            isCorrect = isCorrect && fieldControlSequence.ValidateFieldValue();
            isCorrect = isCorrect && fieldControlRowRef.ValidateFieldValue();
            isCorrect = isCorrect && fieldControlInternalFullCode.ValidateFieldValue();
            isCorrect = isCorrect && fieldControlIsActive.ValidateFieldValue();
            // Runs on every call, whether validation passed or failed.
            this.AfterControlCollectionValidate();
            return isCorrect;
        }
        #endregion Обработка полей строки данных
		/// <summary>
		/// Событие получения фокуса на данном контроле
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			// At design time no selection notice is raised.
			if (DesignMode) return;
            // Уведомление всех заинтересованных о выборе строки (для меню и пр.служебных кнопок)
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}
		
		protected override System.Windows.Forms.Panel PanelMain
		{
			// Returns the same panel that doControlCollectionClear strips, so the base class and
			// this class share one container.
			get {return GALNEVORowPanelMain;}
		}
		
		/// <summary>
        /// Перевод визуального контрола на другой язык
		/// </summary>
		/// <param name="localizeParameters">Параметры перевода строки данных</param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Base localization always runs first; the field-specific part follows only when
			// LocalizeInterface is set.
			base.doLocalize(localizeParameters);
            if (localizeParameters.LocalizeInterface)
            {
                // A single resource manager is shared by all five controls in this pass.
                System.ComponentModel.ComponentResourceManager resManager = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_ROWSRowControl_EDIT));
                // Without a row there is no summary template to set, but the field controls are
                // still localized.
                if (Row != null)
                {
					Row.SummaryTemplate = resManager.GetString("SummaryTemplate");
                }
                // Each control is localized only if it exists, so a missing control is skipped
                // rather than throwing.
                if (this.fieldControlMCode != null)
                {
                    fieldControlMCode.InterfaceResourceSet = resManager;
                    fieldControlMCode.Localize(localizeParameters);
                }
                if (this.fieldControlSequence != null)
                {
                    fieldControlSequence.InterfaceResourceSet = resManager;
                    fieldControlSequence.Localize(localizeParameters);
                }
                if (this.fieldControlRowRef != null)
                {
                    fieldControlRowRef.InterfaceResourceSet = resManager;
                    fieldControlRowRef.Localize(localizeParameters);
                }
                if (this.fieldControlInternalFullCode != null)
                {
                    fieldControlInternalFullCode.InterfaceResourceSet = resManager;
                    fieldControlInternalFullCode.Localize(localizeParameters);
                }
                if (this.fieldControlIsActive != null)
                {
                    fieldControlIsActive.InterfaceResourceSet = resManager;
                    fieldControlIsActive.Localize(localizeParameters);
                }
            }
		}

        #endregion Работа со строкой данных

		#region Dispose

		/// <summary>
		/// Очистка ресурсов
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on explicit disposal (disposing is true); the
			// finalizer path goes straight to base.Dispose.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Always called, so the base class cleans up in both paths.
			base.Dispose( disposing );
		}

		#endregion Dispose

		#region Component Designer generated code
		/// <summary>
		/// Обязательный метод поддержки конструктора - не изменяйте 
		/// содержимое данного метода при помощи редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_ROWSRowControl_EDIT));
			this.GALNEVORowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlMCode = new FieldControlString(this.GUIObjectManager);
			this.fieldControlSequence = new FieldControlInt(this.GUIObjectManager);
			this.fieldControlRowRef = new FieldControlRow(this.GUIObjectManager);
			this.fieldControlInternalFullCode = new FieldControlString(this.GUIObjectManager);
			this.fieldControlIsActive = new FieldControlEnum(this.GUIObjectManager);
			this.GALNEVORowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// GALNEVORowPanelMain
			// 
			this.GALNEVORowPanelMain.AutoScroll = true;
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlMCode);
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlSequence);
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlRowRef);
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlInternalFullCode);
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlIsActive);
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
			this.fieldControlMCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INGB0YLRgNC+0LrQuA==");
			this.fieldControlMCode.IsFieldReadOnly = false;
			this.fieldControlMCode.Location = new System.Drawing.Point(20, 20);
			this.fieldControlMCode.Name = "fieldControlMCode";
			this.fieldControlMCode.Row = null;
			this.fieldControlMCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlMCode.TabIndex = 0;
			this.fieldControlMCode.Value = null;
			// 
			// fieldControlSequence
			// 
			this.fieldControlSequence.AllowNull = true;
			this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtGA0Y/QtNC+0Lo=");
			this.fieldControlSequence.IsFieldReadOnly = false;
			this.fieldControlSequence.Location = new System.Drawing.Point(20, 70);
			this.fieldControlSequence.Name = "fieldControlSequence";
			this.fieldControlSequence.Row = null;
			this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSequence.TabIndex = 0;
			this.fieldControlSequence.Value = null;
			// 
			// fieldControlRowRef
			// 
			this.fieldControlRowRef.AllowNull = true;
			this.fieldControlRowRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCwINC00LDQvdC90YvRhQ==");
			this.fieldControlRowRef.IsFieldReadOnly = false;
			this.fieldControlRowRef.Location = new System.Drawing.Point(20, 120);
			this.fieldControlRowRef.Name = "fieldControlRowRef";
			this.fieldControlRowRef.Row = null;
			this.fieldControlRowRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlRowRef.TabIndex = 0;
			this.fieldControlRowRef.Value = null;
			// 
			// fieldControlInternalFullCode
			// 
			this.fieldControlInternalFullCode.AllowNull = true;
			this.fieldControlInternalFullCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQvdGD0YDQtdC90L3QuNC5INC60L7QtA==");
			this.fieldControlInternalFullCode.IsFieldReadOnly = false;
			this.fieldControlInternalFullCode.Location = new System.Drawing.Point(20, 170);
			this.fieldControlInternalFullCode.Name = "fieldControlInternalFullCode";
			this.fieldControlInternalFullCode.Row = null;
			this.fieldControlInternalFullCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlInternalFullCode.TabIndex = 0;
			this.fieldControlInternalFullCode.Value = null;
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
			// IXRIFEN_EXPORT_ROWSRowControl_EDIT
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.GALNEVORowPanelMain);
			this.Name = "IXRIFEN_EXPORT_ROWSRowControl_EDIT";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.GALNEVORowPanelMain, 0);
			this.GALNEVORowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code
	}
    #pragma warning restore 1591
}
