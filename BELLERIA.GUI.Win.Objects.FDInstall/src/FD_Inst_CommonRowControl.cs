/*
 * A row editor for one FD_Inst_Common row of a document, built from four field controls (a string,
 * a memo, an enum and an int) laid out on one scrolling panel. Init picks a layout helper from the
 * row, or from the parent collection when there is no row, and then hands over to the base class.
 * ControlCollectionInit binds each field control to its field of the row, registers it in
 * FieldControls under the field's name and subscribes it to the document control. Values then flow
 * in through ControlCollectionSetValues and back out through ControlCollectionChangeValues, with
 * ControlCollectionValidate checking them in between. doControlCollectionClear undoes the
 * registration and disposes the controls.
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
    /// Элемента коллекции строк FDInstall.FD_Inst_Common
    /// </summary>
	public class FD_Inst_CommonRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator {
		#region Личные поля
		/// <summary>
		/// Docked panel that holds all four field controls. PanelMain returns it to the base class,
		/// and its Enter event marks this row as the selected item.
		/// </summary>
		private System.Windows.Forms.Panel FDInstallRowPanelMain;
		/// <summary>
		/// FDInstall.FD_Inst_Common.TheName
		/// </summary>
		public FieldControlString fieldControlTheName;
		/// <summary>
		/// FDInstall.FD_Inst_Common.TheInstallScript
		/// </summary>
		public FieldControlMemo fieldControlTheInstallScript;
		/// <summary>
		/// FDInstall.FD_Inst_Common.IsDeinstallUSE
		/// </summary>
		public FieldControlEnum fieldControlIsDeinstallUSE;
		#region Видимые, но не редактируемые поля
		/// <summary>
		/// FDInstall.FD_Inst_Common.SEQ
		/// </summary>
		public FieldControlInt fieldControlSEQ;
		#endregion // Видимые, но не редактируемые поля
		#endregion // Личные поля

		#region Конструкторы
		///<summary>
		/// Пустой конструктор для работоспособности редактора формы
		///</summary>
		public FD_Inst_CommonRowControl()
			: this(null) {
		}

		/// <summary>
		/// Extra prefix for properties, empty by default; setPropertiesPrefix is the only member
		/// here that writes it.
		/// </summary>
		protected string prop_extra_prefix = String.Empty;
		private System.ComponentModel.IContainer components = null;


		///<summary>
		/// Стандартный конструктор
		///</summary>
		public FD_Inst_CommonRowControl( IGUIObjectManager manager )
			: base(manager) {
			// The field controls are created here, so this call must come before Localize;
			// otherwise doLocalize would find them null and skip every one.
			InitializeComponent();
			// The parameterless constructor passes null, so an instance built by the form designer
			// skips localization and gets only the designer layout.
			if (!DesignMode && (manager != null)) {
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
		// With no row to edit, the language and the layouts path come from the parent collection's
		// document, so parentRowCollection must not be null on this path or the call throws.
		if( rowToEdit == null ) {
			layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FD_Inst_Common", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
		}
		else {
			// With a row, the language and the layouts path come from the row and its manager
			// instead, so the layout can follow that row's own language.
			layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FD_Inst_Common", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
		}
		// layoutHelper_ is assigned before the base Init runs; propertiesFileName and
		// propertiesFullFileName dereference it and would throw if it were still null.
		base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

        /// <summary>
        /// Only stores the prefix; nothing in this class reads prop_extra_prefix after that.
        /// </summary>
        public void setPropertiesPrefix(string prefix) {
            prop_extra_prefix = prefix;
        }

		/// <summary>
		/// Имя XML-файла для сохранения свойств
		/// </summary>
		protected override string propertiesFileName {
			// The settings file name comes from the layout helper built in Init, so it changes
			// with the row's language.
			get { return layoutHelper_.GetSettingsFileName(); }
		}
		/// <summary>
		/// Полный путь к файлу макета элемента управления
		/// </summary>
		protected override string propertiesFullFileName {
			// Full path of the layout file, also taken from the helper built in Init.
			get { return layoutHelper_.FileName; }
		}

		/// <summary>
		/// Инициализация значений элементов управления значениями полей
		/// </summary>
		/// <param name="Row">Реализация элемента строки коллекции строк</param>
		protected override void ControlCollectionSetValues( BELLERIA.BLL.Document.IRow Row ) {
			// Each field control is bound to the matching field of the row; the row must be an
			// FD_Inst_Common, otherwise the "as" cast yields null and this line throws.
			this.fieldControlTheName.FieldValue = (( Row as FD_Inst_Common ).FIELD_TheName as BELLERIA.BLL.Document.IField);
			// Every field control also takes this control's DocumentTypeMode and
			// DocumentStructName, so all four share the same document context.
			this.fieldControlTheName.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlTheName.DocumentStructName = DocumentStructName;
			this.fieldControlTheInstallScript.FieldValue = (( Row as FD_Inst_Common ).FIELD_TheInstallScript as BELLERIA.BLL.Document.IField);
			this.fieldControlTheInstallScript.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlTheInstallScript.DocumentStructName = DocumentStructName;
			this.fieldControlIsDeinstallUSE.FieldValue = (( Row as FD_Inst_Common ).FIELD_IsDeinstallUSE as BELLERIA.BLL.Document.IField);
			this.fieldControlIsDeinstallUSE.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlIsDeinstallUSE.DocumentStructName = DocumentStructName;
			// SEQ is bound the same way as the editable fields, even though it sits in the region
			// of visible but non-editable fields.
			this.fieldControlSEQ.FieldValue = (( Row as FD_Inst_Common ).FIELD_SEQ as BELLERIA.BLL.Document.IField);
			this.fieldControlSEQ.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlSEQ.DocumentStructName = DocumentStructName;
			// The base class runs only after all four controls are bound, so it sees them already
			// holding their new fields.
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Возвращает элемент управления для поля с заданным именем
		/// </summary>
		/// <param name="fieldName">Имя поля</param>
		/// <returns>Элемент управления для поля с заданным именем</returns>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName) {
			// Stays null for any name that no case matches.
			BELLERIA.GUI.Win.Fields.IFieldControl result = null;
			// The match is exact and case-sensitive: "SEQ" returns fieldControlSEQ, but "seq"
			// falls to the default branch and returns null.
			switch (fieldName) {
				case "TheName":
					result = fieldControlTheName;
					break;
				case "TheInstallScript":
					result = fieldControlTheInstallScript;
					break;
				case "IsDeinstallUSE":
					result = fieldControlIsDeinstallUSE;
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
			// Each control writes its value back into the matching field of the given row, which
			// again must be an FD_Inst_Common, or the cast yields null and the call throws.
			this.fieldControlTheName.ChangeField((( Row as FD_Inst_Common ).FIELD_TheName as BELLERIA.BLL.Document.IField), Row);
			this.fieldControlTheInstallScript.ChangeField((( Row as FD_Inst_Common ).FIELD_TheInstallScript as BELLERIA.BLL.Document.IField), Row);
			this.fieldControlIsDeinstallUSE.ChangeField((( Row as FD_Inst_Common ).FIELD_IsDeinstallUSE as BELLERIA.BLL.Document.IField), Row);
			this.fieldControlSEQ.ChangeField((( Row as FD_Inst_Common ).FIELD_SEQ as BELLERIA.BLL.Document.IField), Row);
			// The base class runs after the four fields have been written, so any work it does on
			// the row sees the edited values.
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Создание и инициализация элементов управления
		/// </summary>
		protected override void ControlCollectionInit() {
			// Данные о ресурсах
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FD_Inst_CommonRowControl));
			// The two tooltip strings below are reused for every field and are reassigned before
			// each ControlInit.
			string captionImagePath = string.Empty;
			string toolTipCaption = string.Empty;
			string toolTipEdit = string.Empty;

			// Инициализация поля [TheName] - FD.BLL.Objects.FDInstall.FD_Inst_Common.TheName
			toolTipCaption = resources.GetString("fieldControlTheName.FieldCaptionToolTip");
			// ResourceManager.GetString returns null when a key is missing, so a field without
			// tooltip resources gets null tooltips, not an exception.
			toolTipEdit = resources.GetString("fieldControlTheName.FieldEditToolTip");
			((FieldControlBase)fieldControlTheName).XmlValue = "";
			((FieldControlBase)fieldControlTheName).ParentControl = this;
			((FieldControlBase)fieldControlTheName).ControlInit(GUIManager, this.Row, ((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Common).FIELD_TheName as BELLERIA.BLL.Document.IField), this.ReadOnly, Manager, ((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Common).FIELD_TheName as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Common).FIELD_TheName as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			((FieldControlBase)fieldControlTheName).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			((FieldControlBase)fieldControlTheName).OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			// The key is the field's Name from the BLL; doControlCollectionClear later walks these
			// entries to detach and dispose each control.
			FieldControls.Add(((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Common).FIELD_TheName as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlTheName);
			// Subscription takes place only when a document control was supplied; without one the
			// field still works inside the row but is not linked to the document.
			if (documentControl_ != null ) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTheName, (Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Common).FIELD_TheName);


			// Инициализация поля [TheInstallScript] - FD.BLL.Objects.FDInstall.FD_Inst_Common.TheInstallScript
			toolTipCaption = resources.GetString("fieldControlTheInstallScript.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlTheInstallScript.FieldEditToolTip");
			((FieldControlBase)fieldControlTheInstallScript).XmlValue = "";
			((FieldControlBase)fieldControlTheInstallScript).ParentControl = this;
			((FieldControlBase)fieldControlTheInstallScript).ControlInit(GUIManager, this.Row, ((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Common).FIELD_TheInstallScript as BELLERIA.BLL.Document.IField), this.ReadOnly, Manager, ((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Common).FIELD_TheInstallScript as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Common).FIELD_TheInstallScript as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			((FieldControlBase)fieldControlTheInstallScript).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			((FieldControlBase)fieldControlTheInstallScript).OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			// TheInstallScript is registered under its own field name, in the same order as the
			// other fields.
			FieldControls.Add(((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Common).FIELD_TheInstallScript as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlTheInstallScript);
			if (documentControl_ != null ) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTheInstallScript, (Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Common).FIELD_TheInstallScript);


			// Инициализация поля [IsDeinstallUSE] - FD.BLL.Objects.FDInstall.FD_Inst_Common.IsDeinstallUSE
			toolTipCaption = resources.GetString("fieldControlIsDeinstallUSE.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlIsDeinstallUSE.FieldEditToolTip");
			((FieldControlBase)fieldControlIsDeinstallUSE).XmlValue = "";
			((FieldControlBase)fieldControlIsDeinstallUSE).ParentControl = this;
			((FieldControlBase)fieldControlIsDeinstallUSE).ControlInit(GUIManager, this.Row, ((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Common).FIELD_IsDeinstallUSE as BELLERIA.BLL.Document.IField), this.ReadOnly, Manager, ((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Common).FIELD_IsDeinstallUSE as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Common).FIELD_IsDeinstallUSE as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			((FieldControlBase)fieldControlIsDeinstallUSE).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			((FieldControlBase)fieldControlIsDeinstallUSE).OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			// IsDeinstallUSE is registered just as TheName is, with the same handlers.
			FieldControls.Add(((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Common).FIELD_IsDeinstallUSE as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlIsDeinstallUSE);
			if (documentControl_ != null ) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsDeinstallUSE, (Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Common).FIELD_IsDeinstallUSE);


			// Инициализация поля [SEQ] - FD.BLL.Objects.FDInstall.FD_Inst_Common.SEQ
			toolTipCaption = resources.GetString("fieldControlSEQ.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlSEQ.FieldEditToolTip");
			((FieldControlBase)fieldControlSEQ).XmlValue = "";
			((FieldControlBase)fieldControlSEQ).ParentControl = this;
			((FieldControlBase)fieldControlSEQ).ControlInit(GUIManager, this.Row, ((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Common).FIELD_SEQ as BELLERIA.BLL.Document.IField), this.ReadOnly, Manager, ((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Common).FIELD_SEQ as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Common).FIELD_SEQ as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			((FieldControlBase)fieldControlSEQ).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			((FieldControlBase)fieldControlSEQ).OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			// SEQ is registered last, so after this line FieldControls holds exactly the four
			// fields of this row.
			FieldControls.Add(((Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Common).FIELD_SEQ as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlSEQ);
			if (documentControl_ != null ) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSEQ, (Row as BELLERIA.BLL.Objects.FDInstall.FD_Inst_Common).FIELD_SEQ);
			// The base initialization runs only after all four controls are registered, so it sees
			// the complete FieldControls collection.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Очистка ссылок в элементов управления
		/// </summary>
		/// <returns>Отработало ли без ошибок</returns>
		protected override bool doControlCollectionClear() {
			// Starts as true and turns false only if a step below throws.
			bool result = true;
			try {
				// The loop reads FieldControls but never changes it; the collection is emptied
				// only after the loop ends, because changing a collection during foreach throws.
				foreach (System.Collections.DictionaryEntry item in this.FieldControls) {
					BELLERIA.GUI.Win.Fields.FieldControlBase ctrl = (BELLERIA.GUI.Win.Fields.FieldControlBase)item.Value;
					// The data-changed handler is detached before Dispose so that the disposed
					// control no longer calls back into this row.
					ctrl.OnDataChanged -= ctl_OnDataChanged;
					// The control is removed from the panel before it is disposed, so the panel
					// holds no disposed child.
					FDInstallRowPanelMain.Controls.Remove(ctrl);
					ctrl.Dispose();
				}
				// Emptying the collection lets ControlCollectionInit register the controls again
				// under the same field names.
				this.FieldControls.Clear();
			} catch {
				// Any exception is swallowed and reported only through the false result; the
				// controls after the failing one may be left attached.
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Проверка значений полей
		/// </summary>
		/// <returns>Успешна ли проверка</returns>
		protected override bool ControlCollectionValidate() {
			// The checks run in tab order and short-circuit: if TheName fails, the other three
			// ValidateFieldValue calls are skipped, and the result is false.
			bool result = true;
			result = result && fieldControlTheName.ValidateFieldValue();
			result = result && fieldControlTheInstallScript.ValidateFieldValue();
			result = result && fieldControlIsDeinstallUSE.ValidateFieldValue();
			result = result && fieldControlSEQ.ValidateFieldValue();
			// Runs whether validation passed or failed, before the result is returned.
			AfterControlCollectionValidate() ;
			return result;
		}
		#endregion // Методы

		#region GUI
		/// <summary>
		/// Entering the panel, meaning focus moving into any of its field controls, makes this row
		/// the active item.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e) {
			// In the designer there is no manager to tell, so the event is ignored.
			if (DesignMode) return;
			// The argument names this control as an IRowControl, so listeners can tell a row
			// selection from other kinds of active items.
			Rise_OnItemSelect( new BELLERIA.GUI.GUIEvents.ActiveItemArgument( ActiveItemArgument.ActiveItemType.IRowControl, this ) );
		}

		/// <summary>
		/// Основная панель элемента управления
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain {
			// The base class reaches the field panel only through this property.
			get { return FDInstallRowPanelMain; }
		}

		/// <summary>
		/// Локализация
		/// </summary>
		/// <param name="localizeParameters">Параметры локализации</param>
		protected override void doLocalize(LocalizeParameters localizeParameters) {
			// The base localizes first; the row's summary template and the field controls are set
			// afterwards from this class's own resources.
			base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FD_Inst_CommonRowControl));
			// The summary template is set only when a row is bound; when Localize runs from the
			// constructor no row is bound yet, so the template is not set there.
			if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			// Each control is null-checked, so localizing is safe even before InitializeComponent
			// has created the controls.
			if (fieldControlTheName != null) {
				// The resource set is assigned before Localize so that the control looks up its
				// strings in this class's resources.
				fieldControlTheName.InterfaceResourceSet = resources;
				fieldControlTheName.Localize(localizeParameters);
			}
			if (fieldControlTheInstallScript != null) {
				fieldControlTheInstallScript.InterfaceResourceSet = resources;
				fieldControlTheInstallScript.Localize(localizeParameters);
			}
			if (fieldControlIsDeinstallUSE != null) {
				fieldControlIsDeinstallUSE.InterfaceResourceSet = resources;
				fieldControlIsDeinstallUSE.Localize(localizeParameters);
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
			// Disposes the component container when there is one, then leaves the rest of the
			// cleanup to the base class.
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.FDInstallRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlTheName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlTheInstallScript = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.fieldControlIsDeinstallUSE = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlSEQ = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.FDInstallRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			//
			// FDInstallRowPanelMain
			//
			this.FDInstallRowPanelMain.AutoScroll = true;
			this.FDInstallRowPanelMain.Controls.Add(fieldControlTheName);
			this.FDInstallRowPanelMain.Controls.Add(fieldControlTheInstallScript);
			this.FDInstallRowPanelMain.Controls.Add(fieldControlIsDeinstallUSE);
			this.FDInstallRowPanelMain.Controls.Add(fieldControlSEQ);
			this.FDInstallRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDInstallRowPanelMain.Location = new System.Drawing.Point( 0, 0 );
			this.FDInstallRowPanelMain.Name = "FDInstallRowPanelMain";
			this.FDInstallRowPanelMain.Size = new System.Drawing.Size( 734, 320 );
			this.FDInstallRowPanelMain.TabIndex = 0;
			this.FDInstallRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			//
			// fieldControlTheName
			//
			this.fieldControlTheName.AllowNull = true;
			this.fieldControlTheName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQtdC60YbQuNGP");
			this.fieldControlTheName.IsFieldReadOnly = false;
			this.fieldControlTheName.Location = new System.Drawing.Point(20, 20);
			this.fieldControlTheName.Name = "fieldControlTheName";
			this.fieldControlTheName.Row = null;
			this.fieldControlTheName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheName.TabIndex = 1;
			this.fieldControlTheName.Value = null;
			//
			// fieldControlTheInstallScript
			//
			this.fieldControlTheInstallScript.AllowNull = true;
			this.fieldControlTheInstallScript.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
			this.fieldControlTheInstallScript.IsFieldReadOnly = false;
			this.fieldControlTheInstallScript.Location = new System.Drawing.Point(20, 70);
			this.fieldControlTheInstallScript.Name = "fieldControlTheInstallScript";
			this.fieldControlTheInstallScript.Row = null;
			this.fieldControlTheInstallScript.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheInstallScript.TabIndex = 1;
			this.fieldControlTheInstallScript.Value = null;
			//
			// fieldControlIsDeinstallUSE
			//
			this.fieldControlIsDeinstallUSE.AllowNull = true;
			this.fieldControlIsDeinstallUSE.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QtdGA0LXQt9Cw0L/QuNGB0YvQstCw0YLRjCDQutC+0LzQvNC10L3RgtCw0YDQuNC5INGB0LXQutGG0LjQuA==");
			this.fieldControlIsDeinstallUSE.IsFieldReadOnly = false;
			this.fieldControlIsDeinstallUSE.Location = new System.Drawing.Point(20, 120);
			this.fieldControlIsDeinstallUSE.Name = "fieldControlIsDeinstallUSE";
			this.fieldControlIsDeinstallUSE.Row = null;
			this.fieldControlIsDeinstallUSE.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsDeinstallUSE.TabIndex = 1;
			this.fieldControlIsDeinstallUSE.Value = null;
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
			// FD_Inst_CommonRowControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FDInstallRowPanelMain);
			this.Name = "FD_Inst_CommonRowControl";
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
