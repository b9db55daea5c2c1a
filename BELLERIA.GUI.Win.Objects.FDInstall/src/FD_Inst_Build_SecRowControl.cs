/*
 * Edits one FD_Inst_Build_Sec document row in a WinForms panel, using four field controls: a row
 * reference, a string, an enum and an int. The constructor builds the controls, then localizes
 * them when a manager is supplied. Init picks a layout helper from the row, or from the parent
 * collection's document when the row is null, and then defers to the base. The overridden hooks
 * then bind each control to its row field and register it in the shared FieldControls dictionary,
 * keyed by field name. They also push values in, write them back, validate them and tear them
 * down.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Objects.FDInstall;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Resources;

namespace BELLERIA.GUI.Win.Objects.FDInstall {
    /// <summary>
    /// Элемента коллекции строк FDInstall.FD_Inst_Build_Sec
    /// </summary>
	public class FD_Inst_Build_SecRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator {
		#region Личные поля
		/// <summary>
		/// Docked panel that hosts all four field controls; PanelMain exposes it, and
		/// doControlCollectionClear removes the controls from it.
		/// </summary>
		private System.Windows.Forms.Panel FDInstallRowPanelMain;
		/// <summary>
		/// FDInstall.FD_Inst_Build_Sec.TheSection
		/// </summary>
		public FieldControlRow fieldControlTheSection;
		/// <summary>
		/// FDInstall.FD_Inst_Build_Sec.TheDescription
		/// </summary>
		public FieldControlString fieldControlTheDescription;
		/// <summary>
		/// FDInstall.FD_Inst_Build_Sec.IsRewriteSectionDesc
		/// </summary>
		public FieldControlEnum fieldControlIsRewriteSectionDesc;
		#region Видимые, но не редактируемые поля
		/// <summary>
		/// FDInstall.FD_Inst_Build_Sec.SEQ
		/// </summary>
		public FieldControlInt fieldControlSEQ;
		#endregion // Видимые, но не редактируемые поля
		#endregion // Личные поля

		#region Конструкторы
		///<summary>
		/// Пустой конструктор для работоспособности редактора формы
		///</summary>
		public FD_Inst_Build_SecRowControl()
			: this(null) {
		}

		/// <summary>
		/// Starts empty and is replaced only through setPropertiesPrefix.
		/// </summary>
		protected string prop_extra_prefix = String.Empty;
		/// <summary>
		/// Dispose disposes this container only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		///<summary>
		/// Стандартный конструктор
		///</summary>
		public FD_Inst_Build_SecRowControl( IGUIObjectManager manager )
			: base(manager) {
			// Controls must exist before Localize runs, because doLocalize hands resources to each
			// field control that is not null.
			InitializeComponent();
			// The parameterless constructor passes a null manager, so in that case, and in design
			// mode, no localization happens here.
			if (!DesignMode && (manager != null)) {
				// Localizes with the application's current culture.
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
		}



		#endregion // Конструкторы

		#region Методы

		/// <summary>
		/// Инициализация элемента управления для документа.
		/// </summary>
		/// <param name="guiManager">Менеджер элементов управления.</param>
		/// <param name="rowToEdit">Строка для редактирования.</param>
		/// <param name="parentRowCollection">Родительская коллекция.</param>
		/// <param name="documentControl">Элемент управления документом.</param>
		/// <param name="readOnly">Только для чтения.</param>
		public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly) {
		// A null row means a new row, so language and layout path come from the parent
		// collection's document; parentRowCollection must then be non-null or this line throws.
		if( rowToEdit == null ) {
			layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FD_Inst_Build_Sec", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
		}
		else {
			// An existing row supplies its own language and layout path through its manager's
			// session info.
			layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FD_Inst_Build_Sec", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
		}
		// The helper is assigned first; propertiesFileName and propertiesFullFileName dereference
		// layoutHelper_ and would throw if read before it is set.
		base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

        /// <summary>
        /// Stores the prefix as given, with no check, so null is accepted.
        /// </summary>
        public void setPropertiesPrefix(string prefix) {
            prop_extra_prefix = prefix;
        }

		/// <summary>
		/// Имя XML-файла для сохранения свойств
		/// </summary>
		protected override string propertiesFileName {
			// Settings file name comes from the helper built in Init.
			get { return layoutHelper_.GetSettingsFileName(); }
		}
		/// <summary>
		/// Полный путь к файлу макета элемента управления
		/// </summary>
		protected override string propertiesFullFileName {
			// Full path of the layout file known to the helper built in Init.
			get { return layoutHelper_.FileName; }
		}

		/// <summary>
		/// Инициализация значений элементов управления значениями полей
		/// </summary>
		/// <param name="Row">Реализация элемента строки коллекции строк</param>
		protected override void ControlCollectionSetValues( BELLERIA.BLL.Document.IRow Row ) {
			// The row is cast with as, so a row of any other type yields null and the member
			// access throws. Each control gets its field plus this control's DocumentTypeMode and
			// DocumentStructName.
			this.fieldControlTheSection.FieldValue = (( Row as FD_Inst_Build_Sec ).FIELD_TheSection as BELLERIA.BLL.Document.IField);
			this.fieldControlTheSection.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlTheSection.DocumentStructName = DocumentStructName;
			this.fieldControlTheDescription.FieldValue = (( Row as FD_Inst_Build_Sec ).FIELD_TheDescription as BELLERIA.BLL.Document.IField);
			this.fieldControlTheDescription.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlTheDescription.DocumentStructName = DocumentStructName;
			this.fieldControlIsRewriteSectionDesc.FieldValue = (( Row as FD_Inst_Build_Sec ).FIELD_IsRewriteSectionDesc as BELLERIA.BLL.Document.IField);
			this.fieldControlIsRewriteSectionDesc.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlIsRewriteSectionDesc.DocumentStructName = DocumentStructName;
			this.fieldControlSEQ.FieldValue = (( Row as FD_Inst_Build_Sec ).FIELD_SEQ as BELLERIA.BLL.Document.IField);
			this.fieldControlSEQ.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlSEQ.DocumentStructName = DocumentStructName;
			// The base runs only after all four controls hold their field values.
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Возвращает элемент управления для поля с заданным именем
		/// </summary>
		/// <param name="fieldName">Имя поля</param>
		/// <returns>Элемент управления для поля с заданным именем</returns>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName) {
			// Unknown names fall through to default and return null. Matching is exact and
			// case-sensitive, so "SEQ" returns fieldControlSEQ but "seq" returns null.
			BELLERIA.GUI.Win.Fields.IFieldControl result = null;
			switch (fieldName) {
				case "TheSection":
					result = fieldControlTheSection;
					break;
				case "TheDescription":
					result = fieldControlTheDescription;
					break;
				case "IsRewriteSectionDesc":
					result = fieldControlIsRewriteSectionDesc;
					break;
				case "SEQ":
					result = fieldControlSEQ;
					break;
				default:
					break;
			}
			return result;
		}

		/// <summary>
		/// Подготовка значений элементов управления для сохранения
		/// </summary>
		/// <param name="Row">Строка документа</param>
		protected override void ControlCollectionChangeValues( BELLERIA.BLL.Document.IRow Row ) {
			// Each control writes its value back into the matching field of the same row, in the
			// same fixed order as the other hooks, before the base runs.
			this.fieldControlTheSection.ChangeField((( Row as FD_Inst_Build_Sec ).FIELD_TheSection as BELLERIA.BLL.Document.IField), Row);
			this.fieldControlTheDescription.ChangeField((( Row as FD_Inst_Build_Sec ).FIELD_TheDescription as BELLERIA.BLL.Document.IField), Row);
			this.fieldControlIsRewriteSectionDesc.ChangeField((( Row as FD_Inst_Build_Sec ).FIELD_IsRewriteSectionDesc as BELLERIA.BLL.Document.IField), Row);
			this.fieldControlSEQ.ChangeField((( Row as FD_Inst_Build_Sec ).FIELD_SEQ as BELLERIA.BLL.Document.IField), Row);
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Создание и инициализация элементов управления
		/// </summary>
		protected override void ControlCollectionInit() {
			// Данные о ресурсах
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FD_Inst_Build_SecRowControl));
			// These three strings are reused and overwritten for each field block below.
			string captionImagePath = string.Empty;
			string toolTipCaption = string.Empty;
			string toolTipEdit = string.Empty;

			// Инициализация поля [TheSection] - FD.BLL.Objects.FDInstall.FD_Inst_Build_Sec.TheSection
			toolTipCaption = resources.GetString("fieldControlTheSection.FieldCaptionToolTip");
			// ResourceManager.GetString returns null for a missing key, so a field without tooltip
			// resources receives null tooltips.
			toolTipEdit = resources.GetString("fieldControlTheSection.FieldEditToolTip");
			((FieldControlBase)fieldControlTheSection).XmlValue = "";
			((FieldControlBase)fieldControlTheSection).ParentControl = this;
			((FieldControlBase)fieldControlTheSection).ControlInit(GUIManager, this.Row, ((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Build_Sec).FIELD_TheSection as BELLERIA.BLL.Document.IField), this.ReadOnly, Manager, ((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Build_Sec).FIELD_TheSection as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Build_Sec).FIELD_TheSection as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			((FieldControlBase)fieldControlTheSection).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			((FieldControlBase)fieldControlTheSection).OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			// The key is the field's own Name. IDictionary.Add rejects a key already present, so
			// FieldControls must be emptied by doControlCollectionClear before this method runs
			// again.
			FieldControls.Add(((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Build_Sec).FIELD_TheSection as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlTheSection);
			// Subscription happens only when a document control exists; the cast throws if it does
			// not implement IObjectUISubscriber.
			if (documentControl_ != null ) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTheSection, (Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Build_Sec).FIELD_TheSection);


			// Инициализация поля [TheDescription] - FD.BLL.Objects.FDInstall.FD_Inst_Build_Sec.TheDescription
			toolTipCaption = resources.GetString("fieldControlTheDescription.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlTheDescription.FieldEditToolTip");
			((FieldControlBase)fieldControlTheDescription).XmlValue = "";
			((FieldControlBase)fieldControlTheDescription).ParentControl = this;
			((FieldControlBase)fieldControlTheDescription).ControlInit(GUIManager, this.Row, ((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Build_Sec).FIELD_TheDescription as BELLERIA.BLL.Document.IField), this.ReadOnly, Manager, ((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Build_Sec).FIELD_TheDescription as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Build_Sec).FIELD_TheDescription as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			((FieldControlBase)fieldControlTheDescription).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			((FieldControlBase)fieldControlTheDescription).OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			// Same pattern as TheSection: register under the field name, then subscribe if a
			// document control is present.
			FieldControls.Add(((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Build_Sec).FIELD_TheDescription as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlTheDescription);
			if (documentControl_ != null ) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTheDescription, (Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Build_Sec).FIELD_TheDescription);


			// Инициализация поля [IsRewriteSectionDesc] - FD.BLL.Objects.FDInstall.FD_Inst_Build_Sec.IsRewriteSectionDesc
			toolTipCaption = resources.GetString("fieldControlIsRewriteSectionDesc.FieldCaptionToolTip");
			// Tooltip keys follow the pattern control name plus ".FieldCaptionToolTip" or
			// ".FieldEditToolTip".
			toolTipEdit = resources.GetString("fieldControlIsRewriteSectionDesc.FieldEditToolTip");
			((FieldControlBase)fieldControlIsRewriteSectionDesc).XmlValue = "";
			((FieldControlBase)fieldControlIsRewriteSectionDesc).ParentControl = this;
			((FieldControlBase)fieldControlIsRewriteSectionDesc).ControlInit(GUIManager, this.Row, ((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Build_Sec).FIELD_IsRewriteSectionDesc as BELLERIA.BLL.Document.IField), this.ReadOnly, Manager, ((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Build_Sec).FIELD_IsRewriteSectionDesc as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Build_Sec).FIELD_IsRewriteSectionDesc as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			((FieldControlBase)fieldControlIsRewriteSectionDesc).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			((FieldControlBase)fieldControlIsRewriteSectionDesc).OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Build_Sec).FIELD_IsRewriteSectionDesc as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlIsRewriteSectionDesc);
			if (documentControl_ != null ) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsRewriteSectionDesc, (Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Build_Sec).FIELD_IsRewriteSectionDesc);


			// Инициализация поля [SEQ] - FD.BLL.Objects.FDInstall.FD_Inst_Build_Sec.SEQ
			toolTipCaption = resources.GetString("fieldControlSEQ.FieldCaptionToolTip");
			// SEQ is set up like the other three fields, with the same read-only flag and
			// handlers.
			toolTipEdit = resources.GetString("fieldControlSEQ.FieldEditToolTip");
			((FieldControlBase)fieldControlSEQ).XmlValue = "";
			((FieldControlBase)fieldControlSEQ).ParentControl = this;
			((FieldControlBase)fieldControlSEQ).ControlInit(GUIManager, this.Row, ((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Build_Sec).FIELD_SEQ as BELLERIA.BLL.Document.IField), this.ReadOnly, Manager, ((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Build_Sec).FIELD_SEQ as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Build_Sec).FIELD_SEQ as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			((FieldControlBase)fieldControlSEQ).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			((FieldControlBase)fieldControlSEQ).OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Build_Sec).FIELD_SEQ as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlSEQ);
			if (documentControl_ != null ) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSEQ, (Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Build_Sec).FIELD_SEQ);
			// The base hook runs only after all four controls are initialized and registered.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Очистка ссылок в элементов управления
		/// </summary>
		/// <returns>Отработало ли без ошибок</returns>
		protected override bool doControlCollectionClear() {
			// Stays true unless the teardown throws.
			bool result = true;
			try {
				// The loop only removes controls from the panel; the dictionary itself is cleared
				// after the loop, so it is not modified while being enumerated.
				foreach (System.Collections.DictionaryEntry item in this.FieldControls) {
					// Every value is assumed to be a FieldControlBase; any other value throws, and
					// the catch below turns that into false.
					BELLERIA.GUI.Win.Fields.FieldControlBase ctrl = (BELLERIA.GUI.Win.Fields.FieldControlBase)item.Value;
					// The data-change handler is detached before the control is removed from the
					// panel and disposed.
					ctrl.OnDataChanged -= ctl_OnDataChanged;
					FDInstallRowPanelMain.Controls.Remove(ctrl);
					ctrl.Dispose();
				}
				// Clearing lets ControlCollectionInit add the same field names again.
				this.FieldControls.Clear();
			} catch {
				result = false;
			}
			// Returns true when the whole teardown finished without an exception, false otherwise.
			return result;
		}

		/// <summary>
		/// Проверка значений полей
		/// </summary>
		/// <returns>Успешна ли проверка</returns>
		protected override bool ControlCollectionValidate() {
			// Starts true so that the first && evaluates the first control.
			bool result = true;
			// Checks short-circuit with &&: if TheDescription fails, IsRewriteSectionDesc and SEQ
			// are not validated at all.
			result = result && fieldControlTheSection.ValidateFieldValue();
			result = result && fieldControlTheDescription.ValidateFieldValue();
			result = result && fieldControlIsRewriteSectionDesc.ValidateFieldValue();
			result = result && fieldControlSEQ.ValidateFieldValue();
			// Runs whether validation passed or failed.
			AfterControlCollectionValidate() ;
			return result;
		}
		#endregion // Методы

		#region GUI
		/// <summary>
		/// Entering the panel raises item selection with this control as an IRowControl item.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e) {
			// No selection event is raised in the designer.
			if (DesignMode) return;
			Rise_OnItemSelect( new BELLERIA.GUI.GUIEvents.ActiveItemArgument( ActiveItemArgument.ActiveItemType.IRowControl, this ) );
		}

		/// <summary>
		/// Основная панель элемента управления
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain {
			// Exposes the docked panel to the base class as the control's main panel.
			get { return FDInstallRowPanelMain; }
		}

		/// <summary>
		/// Локализация
		/// </summary>
		/// <param name="localizeParameters">Параметры локализации</param>
		protected override void doLocalize(LocalizeParameters localizeParameters) {
			// Base localization runs first; field resources are then set from this type's
			// resources.
			base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FD_Inst_Build_SecRowControl));
			// The summary template is set only when a row is attached.
			if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			// Each field control gets the resource set before Localize is called on it; null
			// controls are skipped.
			if (fieldControlTheSection != null) {
				fieldControlTheSection.InterfaceResourceSet = resources;
				fieldControlTheSection.Localize(localizeParameters);
			}
			if (fieldControlTheDescription != null) {
				fieldControlTheDescription.InterfaceResourceSet = resources;
				fieldControlTheDescription.Localize(localizeParameters);
			}
			if (fieldControlIsRewriteSectionDesc != null) {
				fieldControlIsRewriteSectionDesc.InterfaceResourceSet = resources;
				fieldControlIsRewriteSectionDesc.Localize(localizeParameters);
			}
			if (fieldControlSEQ != null) {
				fieldControlSEQ.InterfaceResourceSet = resources;
				fieldControlSEQ.Localize(localizeParameters);
			}
		}
		#endregion // GUI

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose with a created container disposes it.
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			// The base dispose runs in every case.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.FDInstallRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlTheSection = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlTheDescription = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlIsRewriteSectionDesc = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlSEQ = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.FDInstallRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			//
			// FDInstallRowPanelMain
			//
			this.FDInstallRowPanelMain.AutoScroll = true;
			this.FDInstallRowPanelMain.Controls.Add(fieldControlTheSection);
			this.FDInstallRowPanelMain.Controls.Add(fieldControlTheDescription);
			this.FDInstallRowPanelMain.Controls.Add(fieldControlIsRewriteSectionDesc);
			this.FDInstallRowPanelMain.Controls.Add(fieldControlSEQ);
			this.FDInstallRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDInstallRowPanelMain.Location = new System.Drawing.Point( 0, 0 );
			this.FDInstallRowPanelMain.Name = "FDInstallRowPanelMain";
			this.FDInstallRowPanelMain.Size = new System.Drawing.Size( 734, 320 );
			this.FDInstallRowPanelMain.TabIndex = 0;
			this.FDInstallRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			//
			// fieldControlTheSection
			//
			this.fieldControlTheSection.AllowNull = true;
			this.fieldControlTheSection.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQtdC60YbQuNGP");
			this.fieldControlTheSection.IsFieldReadOnly = false;
			this.fieldControlTheSection.Location = new System.Drawing.Point(20, 20);
			this.fieldControlTheSection.Name = "fieldControlTheSection";
			this.fieldControlTheSection.Row = null;
			this.fieldControlTheSection.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheSection.TabIndex = 1;
			this.fieldControlTheSection.Value = null;
			//
			// fieldControlTheDescription
			//
			this.fieldControlTheDescription.AllowNull = true;
			this.fieldControlTheDescription.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
			this.fieldControlTheDescription.IsFieldReadOnly = false;
			this.fieldControlTheDescription.Location = new System.Drawing.Point(20, 70);
			this.fieldControlTheDescription.Name = "fieldControlTheDescription";
			this.fieldControlTheDescription.Row = null;
			this.fieldControlTheDescription.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheDescription.TabIndex = 1;
			this.fieldControlTheDescription.Value = null;
			//
			// fieldControlIsRewriteSectionDesc
			//
			this.fieldControlIsRewriteSectionDesc.AllowNull = true;
			this.fieldControlIsRewriteSectionDesc.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QtdGA0LXQt9Cw0L/QuNGB0YvQstCw0YLRjCDQutC+0LzQvNC10L3RgtCw0YDQuNC5INGB0LXQutGG0LjQuA==");
			this.fieldControlIsRewriteSectionDesc.IsFieldReadOnly = false;
			this.fieldControlIsRewriteSectionDesc.Location = new System.Drawing.Point(20, 120);
			this.fieldControlIsRewriteSectionDesc.Name = "fieldControlIsRewriteSectionDesc";
			this.fieldControlIsRewriteSectionDesc.Row = null;
			this.fieldControlIsRewriteSectionDesc.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsRewriteSectionDesc.TabIndex = 1;
			this.fieldControlIsRewriteSectionDesc.Value = null;
			//
			// fieldControlSEQ
			//
			this.fieldControlSEQ.AllowNull = true;
			this.fieldControlSEQ.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtGA0Y/QtNC+0LogKNC+0YIgMSDQtNC+IC4uLik=");
			this.fieldControlSEQ.IsFieldReadOnly = false;
			this.fieldControlSEQ.Location = new System.Drawing.Point(20, 170);
			this.fieldControlSEQ.Name = "fieldControlSEQ";
			this.fieldControlSEQ.Row = null;
			this.fieldControlSEQ.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSEQ.TabIndex = 1;
			this.fieldControlSEQ.Value = null;
			//
			// FD_Inst_Build_SecRowControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FDInstallRowPanelMain);
			this.Name = "FD_Inst_Build_SecRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.FDInstallRowPanelMain, 0);
			this.FDInstallRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region | Кастомный код c [AFTER_INIT] по [EDIT] включительно |
		/// <summary>
		/// Кастомный код, выполняемый после инициализации элемента управления
		/// </summary>
		protected override void AfterInit_CustomCode() {
		}
		/// <summary>
		/// Кастомный код, выполняемый перед закрытием редактора
		/// </summary>
		/// <param name="args">Аргументы события закрытия</param>
		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args) {
		}
		/// <summary>
		/// Кастомный код, выполняемый после проверки полей элементов управления
		/// </summary>
		protected override void AfterControlCollectionValidate_CustomCode() {
		}
		/// <summary>
		/// Кастомный код, выполняемый после построения формы
		/// </summary>
		protected override void AfterFormDesign_CustomCode() {
		}
		/// <summary>
		/// Кастомный код, выполняемый после установки кнопок
		/// </summary>
		protected override void AfterSetButtons_CustomCode() {
		}
		/// <summary>
		/// Кастомный код, выполняемый после удаления элемента строки
		/// </summary>
		protected override void AfterDelete_CustomCode() {
		}
		/// <summary>
		/// Кастомный код, выполняемый после редактирования
		/// </summary>
		protected override void AfterEdit_CustomCode() {
		}
		/// <summary>
		/// Кастомный код, выполняемый после выделения элемента
		/// </summary>
		protected override void AfterSelection_CustomCode() {
		}
		/// <summary>
		/// Кастомный код, выполняемый перед редактированием
		/// </summary>
		protected override void BeforeEdit_CustomCode() {
		}
		#endregion | Кастомный код c [AFTER_INIT] по [EDIT] включительно |
	}
}
