/*
 * Edits one PartList row as a Windows Forms control with five field editors on one scrolling
 * panel: Caption, Name, DefView, ObjectType as strings and PartType as an enum. The constructor
 * builds the editors and localizes them when a manager is given. Init creates the layout helper
 * that supplies the settings file names before handing over to the base Init. The
 * ControlCollection overrides bind each editor to its PartList field, copy values between row and
 * editors, validate them, and unhook and dispose them on clear, with FieldControls as the registry
 * shared between init and clear. The CustomCode overrides at the end are empty.
 */
using System;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using System.ComponentModel;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;

using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    /// <summary>
    /// Контрол для строки ТЧ
    /// </summary>
	public class PartListRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// Panel that hosts every field editor; it is returned as PanelMain, and
		/// doControlCollectionClear removes editors from it before disposing them.
		/// </summary>
		private System.Windows.Forms.Panel FDTypeListRowPanelMain;
		/// <summary>
		/// The five editors are public and are created in InitializeComponent with the
		/// GUIObjectManager passed to the constructor, so they exist before Init runs.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCaption;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlDefView;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlPartType;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlObjectType;

        /// <summary>
        /// Дополнительный префикс имени секции для данной строки
        /// </summary>
		protected string prop_extra_prefix = string.Empty;

		/// <summary>
		/// Disposed in Dispose only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Контрол для строки ТЧ
        /// </summary>
		public PartListRowControl()
			: this(null)
        {
			// Диззайнерный контруктор, для работы в конструкторе форм
        }

        /// <summary>
        /// Контрол для строки ТЧ
        /// </summary>
		public PartListRowControl(IGUIObjectManager manager)
			: base(manager)
		{
			// Must run before Localize, because doLocalize sets resources on the field editors
			// that this call creates.
			InitializeComponent();

			// Локализация контрола
            if (!this.DesignMode && (manager != null))
            {
                // Skipped at design time and when there is no manager, which includes the
                // parameterless constructor since it passes null; such an instance keeps the
                // captions set in InitializeComponent.
                Localize(new LocalizeParameters(
                    System.Windows.Forms.Application.CurrentCulture,
                    false, true, false));
            }
        }

		#region Для заметок по обобщёнкам

        /// <summary>
        /// Инициализация контрола
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
            // Создаем новый layoutHelper_ перед вызовом базового класса, 
            // так как при инициализации может вызваться слушатель установки заголовка контрола       

            if (rowToEdit is null)
            {
                // With no row to edit, the language and the layouts path come from the parent
                // collection's document, so parentRowCollection must be non-null in that case; the
                // name "PartList" and the RowControl layout type select the layout.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "PartList", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                // With a row, its own language and session layouts path are used instead, so the
                // same control can open settings for a row whose language differs from the
                // document's.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "PartList", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
								
			// Вызвать метод базового класса
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Установить специальный префикс для имени секции для данной строки
        /// </summary>
        /// <param name="prefix"></param>
        public void setPropertiesPrefix(string prefix)
        {
            // Only stores the prefix; nothing in this class reads it, so any effect comes from
            // code that reads prop_extra_prefix.
            prop_extra_prefix = prefix;
        }
	    
        /// <summary>
        /// Имя файла со значениепми свойств контрола, включая секцию контрола
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                // Taken from the layout helper built in Init, so the value follows the language
                // and path chosen there; read before Init it depends on whatever layoutHelper_
                // holds at that point.
                return layoutHelper_.GetSettingsFileName();
            }
        }

        /// <summary>
        /// Путь и имя файла со значениепми свойств контрола, включая секцию контрола
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                // Full path also comes from layoutHelper_, so both property names stay consistent
                // with each other for the same Init call.
                return layoutHelper_.FileName;
            }
        }

        /// <summary>
        /// Установить текущие значения элементов контрола коллекции строк
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
			// Row is cast with as, so a row that is not a PartList yields null and the field
			// access throws; each editor gets its field plus this control's DocumentTypeMode and
			// DocumentStructName before the base handler runs.
			fieldControlCaption.FieldValue = (Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_Caption;
			fieldControlCaption.DocumentTypeMode = DocumentTypeMode;
			fieldControlCaption.DocumentStructName = DocumentStructName;

			fieldControlName.FieldValue = (Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_Name;
			fieldControlName.DocumentTypeMode = DocumentTypeMode;
			fieldControlName.DocumentStructName = DocumentStructName;

			fieldControlDefView.FieldValue = (Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_DefView;
			fieldControlDefView.DocumentTypeMode = DocumentTypeMode;
			fieldControlDefView.DocumentStructName = DocumentStructName;

			fieldControlPartType.FieldValue = (Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_PartType;
			fieldControlPartType.DocumentTypeMode = DocumentTypeMode;
			fieldControlPartType.DocumentStructName = DocumentStructName;

			fieldControlObjectType.FieldValue = (Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_ObjectType;
			fieldControlObjectType.DocumentTypeMode = DocumentTypeMode;
			fieldControlObjectType.DocumentStructName = DocumentStructName;

			// Вызвать event handler базового класса
			base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Получить контрол отображения поля по имени поля. 
        /// Используется для получения контрола поля после его редактирования
        /// </summary>
        /// <param name="fieldName">Имя поля</param>
        /// <returns>Контрол поля или null, если такого поля нет</returns>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Returns null when the name matches no case, so callers must check the result.
            BELLERIA.GUI.Win.Fields.IFieldControl ctrl = null;
            
            // Matching is exact and case-sensitive: "PartType" returns the enum editor, while
            // "parttype" or "Status" falls through and leaves ctrl null.
            switch (fieldName) {
                case "Caption": ctrl = fieldControlCaption; break;
case "Name": ctrl = fieldControlName; break;
case "DefView": ctrl = fieldControlDefView; break;
case "PartType": ctrl = fieldControlPartType; break;
case "ObjectType": ctrl = fieldControlObjectType; break;
            }

            return ctrl;
        }

        /// <summary>
        /// Обновить поля таблицы по новым значениям элементов контрола коллекции строк
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
			// Reverse of ControlCollectionSetValues: each editor writes its current value into the
			// matching PartList field of Row, in the same Caption to ObjectType order, and the
			// base handler runs only after all five are written.
			fieldControlCaption.ChangeField((Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_Caption, Row);
			fieldControlName.ChangeField((Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_Name, Row);
			fieldControlDefView.ChangeField((Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_DefView, Row);
			fieldControlPartType.ChangeField((Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_PartType, Row);
			fieldControlObjectType.ChangeField((Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_ObjectType, Row);

			// Вызвать event handler базового класса
			base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Инициализировать содержимое контрола для диалогового редактирования
        /// </summary>
        protected override void ControlCollectionInit()
        {
			// Resources of this control type supply the two tooltip strings per editor, looked up
			// by keys of the form editorName.FieldCaptionToolTip and editorName.FieldEditToolTip.
			ComponentResourceManager res = new ComponentResourceManager(typeof(PartListRowControl));
						
			#region Инициализация fieldControlCaption

            string fieldCaptionToolTip = res.GetString("fieldControlCaption.FieldCaptionToolTip");
			string fieldEditToolTip = res.GetString("fieldControlCaption.FieldEditToolTip");
			
			// Clears any XML value left from earlier use, then makes this control the editor's
			// parent so events and layout refer back to it.
			fieldControlCaption.XmlValue = "";
			fieldControlCaption.ParentControl = this;
            // Null permission and caption come from the PartList field definition, not from the
            // designer settings, so AllowNull = true in InitializeComponent is overridden here;
            // all editors share toolTip1.
            fieldControlCaption.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_Caption,
                ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_Caption.AllowDBNull, (Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_Caption.Caption, toolTip1, 
                fieldCaptionToolTip, 
                fieldEditToolTip);
            // Edits and errors from every editor are routed to the same two handlers, so any
            // editor's change is reported through ctl_OnDataChanged.
            fieldControlCaption.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlCaption.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Keyed by the field's Name; doControlCollectionClear later walks this registry, so an
			// editor left out of it would never be unhooked or disposed there.
			FieldControls.Add((Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_Caption.Name, fieldControlCaption);

			// Подписать field_control на обновление данных в документе
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, fieldControlCaption, (Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_Caption);

			#endregion
			
			#region Инициализация fieldControlName

            // Same steps as for Caption, with the Name field and its own resource keys; the two
            // tooltip variables are reused for each editor.
            fieldCaptionToolTip = res.GetString("fieldControlName.FieldCaptionToolTip");
			fieldEditToolTip = res.GetString("fieldControlName.FieldEditToolTip");
			
			fieldControlName.XmlValue = "";
			fieldControlName.ParentControl = this;
            fieldControlName.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_Name,
                ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_Name.AllowDBNull, (Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_Name.Caption, toolTip1, 
                fieldCaptionToolTip, 
                fieldEditToolTip);
            fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_Name.Name, fieldControlName);

			// Подписать field_control на обновление данных в документе
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, fieldControlName, (Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_Name);

			#endregion
			
			#region Инициализация fieldControlDefView

            // DefView follows the identical sequence: tooltips, reset, ControlInit, event hooks,
            // registry, then document subscription.
            fieldCaptionToolTip = res.GetString("fieldControlDefView.FieldCaptionToolTip");
			fieldEditToolTip = res.GetString("fieldControlDefView.FieldEditToolTip");
			
			fieldControlDefView.XmlValue = "";
			fieldControlDefView.ParentControl = this;
            fieldControlDefView.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_DefView,
                ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_DefView.AllowDBNull, (Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_DefView.Caption, toolTip1, 
                fieldCaptionToolTip, 
                fieldEditToolTip);
            fieldControlDefView.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlDefView.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_DefView.Name, fieldControlDefView);

			// Подписать field_control на обновление данных в документе
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, fieldControlDefView, (Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_DefView);

			#endregion
			
			#region Инициализация fieldControlPartType

            // PartType uses the enum editor but is bound through the same ControlInit call, so its
            // allowed values come from the field it is given.
            fieldCaptionToolTip = res.GetString("fieldControlPartType.FieldCaptionToolTip");
			fieldEditToolTip = res.GetString("fieldControlPartType.FieldEditToolTip");
			
			fieldControlPartType.XmlValue = "";
			fieldControlPartType.ParentControl = this;
            fieldControlPartType.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_PartType,
                ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_PartType.AllowDBNull, (Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_PartType.Caption, toolTip1, 
                fieldCaptionToolTip, 
                fieldEditToolTip);
            fieldControlPartType.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlPartType.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_PartType.Name, fieldControlPartType);

			// Подписать field_control на обновление данных в документе
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, fieldControlPartType, (Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_PartType);

			#endregion
			
			#region Инициализация fieldControlObjectType

            // ObjectType is the last editor bound; base.ControlCollectionInit runs only after all
            // five are registered in FieldControls.
            fieldCaptionToolTip = res.GetString("fieldControlObjectType.FieldCaptionToolTip");
			fieldEditToolTip = res.GetString("fieldControlObjectType.FieldEditToolTip");
			
			fieldControlObjectType.XmlValue = "";
			fieldControlObjectType.ParentControl = this;
            fieldControlObjectType.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_ObjectType,
                ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_ObjectType.AllowDBNull, (Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_ObjectType.Caption, toolTip1, 
                fieldCaptionToolTip, 
                fieldEditToolTip);
            fieldControlObjectType.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlObjectType.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_ObjectType.Name, fieldControlObjectType);

			// Подписать field_control на обновление данных в документе
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, fieldControlObjectType, (Row as BELLERIA.BLL.Objects.FDTypeList.PartList).FIELD_ObjectType);

			#endregion
			
			// Вызвать event handler базового класса
			base.ControlCollectionInit();
        }
         
        /// <summary>
        /// Очистить содержимое контрола коллекции строк при завершении работы контрола
        /// </summary>
        protected override bool doControlCollectionClear()
        {
			// Starts as success and becomes false only when an exception escapes the loop or
			// Clear.
			bool Result = true;

			// Any exception is caught and reported as false; editors handled before the failure
			// are already removed and disposed, and FieldControls is then left uncleared.
			try
			{
				// Отцепиться от обновления в документе и убрать field_control'ы
                foreach (System.Collections.DictionaryEntry entry in FieldControls)
                {
                    // Every registered value must derive from FieldControlBase, or the cast throws
                    // and the method returns false.
                    FieldControlBase fieldControl = (FieldControlBase)entry.Value;

                    // Отцепиться от обновления в документе контрола field_control
                    fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);

                    // Убрать field_control с контрола
                    FDTypeListRowPanelMain.Controls.Remove(fieldControl);

                    // Освободить ресурсы field_control
                    fieldControl.Dispose();
                }

				// Очистить список field_control'ов
                FieldControls.Clear();
			}
			catch
			{
				Result = false;
			}

			return Result;
        }

        /// <summary>
        /// Произвести проверку целостности всех элементов контрола
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            // Evaluation stops at the first failure through &&: if Name fails, DefView, PartType
            // and ObjectType are not validated at all and Result stays false.
            bool Result = true;
			
            Result = Result && fieldControlCaption.ValidateFieldValue();
            Result = Result && fieldControlName.ValidateFieldValue();
            Result = Result && fieldControlDefView.ValidateFieldValue();
            Result = Result && fieldControlPartType.ValidateFieldValue();
            Result = Result && fieldControlObjectType.ValidateFieldValue();
			
            // Runs whether or not validation passed, so the hook sees both outcomes.
            AfterControlCollectionValidate();
            
            return Result;
        }
        #endregion

        #region События строк формы (panel_sss_Xxx, panelmain_Xxx)

        /// <summary>
        /// Произошло получение фокуса
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            // The designer also raises Enter, so selection is reported only at run time.
            if (this.DesignMode)
                return;

            // Сообщить о получении фокуса
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }
        #endregion

        #region Заполнение полей

        /// <summary>
        /// Главная панель контрола
        /// </summary>
        protected override Panel PanelMain { get { return FDTypeListRowPanelMain; } }

        /// <summary>
        /// Локализовать содержимое контрола (с учетом режима Design-Time).
        /// </summary>
        /// <param name="localizeParameters">Параметры локализации</param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Base localization runs first; this override then applies this type's resources on
            // top of it.
            base.doLocalize(localizeParameters);

            // Built from this control's type, the same resources ControlCollectionInit reads for
            // tooltips.
            var resourcesManager = new ComponentResourceManager(typeof(PartListRowControl));
            // Row is null until Init, so the summary template is set only when a row is attached.
            if (!(Row is null))
                Row.SummaryTemplate = resourcesManager.GetString("SummaryTemplate");

            // Each editor is checked for null because doLocalize can run at points where an editor
            // may not exist; editors that do exist get this control's resources before localizing.
            if (!(fieldControlCaption is null))
            {
                fieldControlCaption.InterfaceResourceSet = resourcesManager;
                fieldControlCaption.Localize(localizeParameters);
            }

            // Same resource set and parameters as Caption, so every editor is localized from one
            // source.
            if (!(fieldControlName is null))
            {
                fieldControlName.InterfaceResourceSet = resourcesManager;
                fieldControlName.Localize(localizeParameters);
            }

            // DefView is localized the same way as the other string editors.
            if (!(fieldControlDefView is null))
            {
                fieldControlDefView.InterfaceResourceSet = resourcesManager;
                fieldControlDefView.Localize(localizeParameters);
            }

            // The enum editor gets the same resource set, so its display texts are localized from
            // this control's resources.
            if (!(fieldControlPartType is null))
            {
                fieldControlPartType.InterfaceResourceSet = resourcesManager;
                fieldControlPartType.Localize(localizeParameters);
            }

            // ObjectType is the last editor localized; no base call follows, so these settings are
            // final.
            if (!(fieldControlObjectType is null))
            {
                fieldControlObjectType.InterfaceResourceSet = resourcesManager;
                fieldControlObjectType.Localize(localizeParameters);
            }
        }
        #endregion
        
        #region Переопределенные методы

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
		{
			// The components container is released only on an explicit dispose, not from a
			// finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Always reached, so the base control is released whether or not components exists.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.FDTypeListRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlCaption = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlDefView = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlPartType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlObjectType = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.FDTypeListRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// FDTypeListRowPanelMain
			// 
			this.FDTypeListRowPanelMain.AutoScroll = true;
			this.FDTypeListRowPanelMain.Controls.Add(this.fieldControlCaption);
			this.FDTypeListRowPanelMain.Controls.Add(this.fieldControlName);
			this.FDTypeListRowPanelMain.Controls.Add(this.fieldControlDefView);
			this.FDTypeListRowPanelMain.Controls.Add(this.fieldControlPartType);
			this.FDTypeListRowPanelMain.Controls.Add(this.fieldControlObjectType);
			this.FDTypeListRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDTypeListRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.FDTypeListRowPanelMain.Name = "FDTypeListRowPanelMain";
			this.FDTypeListRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.FDTypeListRowPanelMain.TabIndex = 0;
			this.FDTypeListRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlCaption
			// 
			this.fieldControlCaption.AllowNull = true;
			this.fieldControlCaption.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
			this.fieldControlCaption.IsFieldReadOnly = false;
			this.fieldControlCaption.Location = new System.Drawing.Point(20, 20);
			this.fieldControlCaption.Name = "fieldControlCaption";
			this.fieldControlCaption.Row = null;
			this.fieldControlCaption.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCaption.TabIndex = 1;
			this.fieldControlCaption.Value = null;
			// 
			// fieldControlName
			// 
			this.fieldControlName.AllowNull = true;
			this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("TmFtZQ==");
			this.fieldControlName.IsFieldReadOnly = false;
			this.fieldControlName.Location = new System.Drawing.Point(20, 70);
			this.fieldControlName.Name = "fieldControlName";
			this.fieldControlName.Row = null;
			this.fieldControlName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlName.TabIndex = 1;
			this.fieldControlName.Value = null;
			// 
			// fieldControlDefView
			// 
			this.fieldControlDefView.AllowNull = true;
			this.fieldControlDefView.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RGVmVmlldw==");
			this.fieldControlDefView.IsFieldReadOnly = false;
			this.fieldControlDefView.Location = new System.Drawing.Point(20, 120);
			this.fieldControlDefView.Name = "fieldControlDefView";
			this.fieldControlDefView.Row = null;
			this.fieldControlDefView.Size = new System.Drawing.Size(450, 50);
			this.fieldControlDefView.TabIndex = 1;
			this.fieldControlDefView.Value = null;
			// 
			// fieldControlPartType
			// 
			this.fieldControlPartType.AllowNull = true;
			this.fieldControlPartType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("UGFydFR5cGU=");
			this.fieldControlPartType.IsFieldReadOnly = false;
			this.fieldControlPartType.Location = new System.Drawing.Point(20, 170);
			this.fieldControlPartType.Name = "fieldControlPartType";
			this.fieldControlPartType.Row = null;
			this.fieldControlPartType.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPartType.TabIndex = 1;
			this.fieldControlPartType.Value = null;
			// 
			// fieldControlObjectType
			// 
			this.fieldControlObjectType.AllowNull = true;
			this.fieldControlObjectType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("T2JqZWN0VHlwZQ==");
			this.fieldControlObjectType.IsFieldReadOnly = false;
			this.fieldControlObjectType.Location = new System.Drawing.Point(20, 220);
			this.fieldControlObjectType.Name = "fieldControlObjectType";
			this.fieldControlObjectType.Row = null;
			this.fieldControlObjectType.Size = new System.Drawing.Size(450, 50);
			this.fieldControlObjectType.TabIndex = 1;
			this.fieldControlObjectType.Value = null;
			// 
			// PartListRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FDTypeListRowPanelMain);
			this.Name = "PartListRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.FDTypeListRowPanelMain, 0);
			this.FDTypeListRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
       
        #endregion

        #region handler AfterXXX and Before
        /// <summary>
        /// AfterInit_CustomCode - кастомный код проекта;
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }

        /// <summary>
        /// BeforeClose_CustomCode - кастомный код проекта;
        /// </summary>
        /// <param name="args"></param>
        protected override void BeforeClose_CustomCode(CancelEventArgs args)
        {
        }

        /// <summary>
        /// AfterControlCollectionValidate - кастомный код проекта;
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }

        /// <summary>
        /// AfterFormDesign_CustomCode - кастомный код проекта;
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        {
        }

        /// <summary>
        /// AfterSetButtons_CustomCode - кастомный код проекта;
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        {
        }

        /// <summary>
        /// AfterDelete_CustomCode - кастомный код проекта;
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {
        }

        /// <summary>
        /// AfterEdit_CustomCode - кастомный код проекта;
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {
        }

        /// <summary>
        /// AfterSelection_CustomCode - кастомный код проекта;
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {
        }

        /// <summary>
        /// BeforeEdit_CustomCode - кастомный код проекта;
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }

        #endregion
	}
}
