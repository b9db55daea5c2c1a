/*
 * Binds the nine fields of a RALDEVIK_HEADER_PREV row to nine field controls stacked on one
 * docked, auto-scrolling panel, and moves values both ways between them. Init builds a layout
 * helper from the row's language, or from the parent collection's language when there is no row,
 * and then hands over to the base class. ControlCollectionInit sets up each control, hooks its
 * events, registers it in FieldControls by field name and subscribes it to the document control.
 * ControlCollectionSetValues pushes field values into the controls and
 * ControlCollectionChangeValues writes them back. ControlCollectionValidate and
 * doControlCollectionClear work over the same controls, and doLocalize re-reads captions and
 * templates from this type's resources.
 */
namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	/// <summary>
	/// Row, FieldControls, toolTip1, documentControl_, layoutHelper_ and the event handlers used
	/// below are not declared in this class, so they come from PieceRowControlBase. The overrides
	/// here fill in the per-field work that base class delegates.
	/// </summary>
	public class RALDEVIK_HEADER_PREVRowControl: BELLERIA.GUI.Win.Common.PieceRowControlBase, BELLERIA.GUI.Win.IRowControl, BELLERIA.GUI.Win.IActiveItem, BELLERIA.GUI.Win.IControlLocalizator
	{
		#region Variables

		/// <summary>
		/// Главная панель
		/// </summary>
		private System.Windows.Forms.Panel PRIVONEXRowPanelMain;

		/// <summary>
		/// Row-reference control for the CreatedByRef field. It is created in InitializeComponent,
		/// and Set/Change/Validate/Localize read it directly rather than looking it up in
		/// FieldControls.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedByRef;

		/// <summary>
		/// Date-time control bound to FIELD_CreatedDT; it is the second control on the panel, at
		/// vertical offset 70.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;

		/// <summary>
		/// Row-reference control bound to FIELD_CurrentHeader, of the same control type as
		/// fieldControlOldHeader.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCurrentHeader;

		/// <summary>
		/// The four string controls (NewControleCode, OldControleCode, NewCode, OldCode) each map
		/// one-to-one to the row field with the same suffix.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlNewControleCode;

		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlOldControleCode;

		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlNewCode;

		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlOldCode;

		/// <summary>
		/// Enum control bound to FIELD_IsPrevDeleted; it is the only FieldControlEnum among the
		/// nine.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsPrevDeleted;

		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlOldHeader;


		/// <summary>
		/// Конструктор по умолчанию
		/// </summary>
		public RALDEVIK_HEADER_PREVRowControl() : this(null)
		{
		}

		/// <summary>
		/// Starts as an empty string and is replaced by setPropertiesPrefix; protected, so derived
		/// controls can read it.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;

		#endregion

		/// <summary>
		/// Disposed in Dispose(bool) only when disposing is true and the reference is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Создание объекта контрола
		/// </summary>
		public RALDEVIK_HEADER_PREVRowControl(BELLERIA.GUI.Win.IGUIObjectManager manager) : base(manager)
		{
			// The child controls must exist before localization, because doLocalize hands
			// resources to each field control reference.
			InitializeComponent();
			// Localization is skipped in the designer and when manager is null, which is the case
			// for the parameterless constructor. Otherwise the application's current culture is
			// used.
			if (!DesignMode && manager != null)
			{
				Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
		}

		/// <summary>
		/// Инициализация
		/// </summary>
		/// <param name="rowToEdit">Строка</param>
		/// <param name="parentRowCollection">Коллекция строк</param>
		/// <param name="readOnly">Только для чтения</param>
		public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, BELLERIA.GUI.Win.IDocumentControl documentControl, bool readOnly)
		{
			// A null rowToEdit takes the language and layout path from the parent collection's
			// document, so parentRowCollection must then be non-null or this throws
			// NullReferenceException.
			if (rowToEdit == null)
			{
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_HEADER_PREV", string.Empty, parentRowCollection.Document.Language,parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				// Both branches pass the same layout type and the same "RALDEVIK_HEADER_PREV"
				// name; only the source of the language and layout path differs.
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_HEADER_PREV", string.Empty, rowToEdit.Language,rowToEdit.Manager.SessionInfo.PathLayouts);
			}
			// layoutHelper_ is assigned before base.Init runs. The propertiesFileName and
			// propertiesFullFileName overrides read it and would throw NullReferenceException if
			// queried before Init.
			base.Init(guiManager, rowToEdit, parentRowCollection,documentControl ,readOnly);
		}

		/// <summary>
		/// Stores the prefix as given, with no check, so null or empty values are accepted.
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Settings file name comes from the layout helper built in Init; it is valid only after
		/// Init has run.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				return layoutHelper_.GetSettingsFileName();
			}
		}

		/// <summary>
		/// Full path from the same layout helper; unlike propertiesFileName it reads the FileName
		/// property rather than calling a method.
		/// </summary>
		protected override string propertiesFullFileName
		{
			get
			{
				return layoutHelper_.FileName;
			}
		}


		/// <summary>
		/// Установить значения контролов коллекции
		/// </summary>
		/// <param name="Row"></param>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			// Each "as" cast gives null when Row is not a RALDEVIK_HEADER_PREV, so reading
			// the FIELD_ member then throws NullReferenceException. Only rows of that type may be
			// passed in.
			fieldControlCreatedByRef.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_CreatedByRef;
			// Every field control gets the same DocumentTypeMode and DocumentStructName taken from
			// this row control, so all nine stay consistent with it.
			fieldControlCreatedByRef.DocumentTypeMode = DocumentTypeMode;
			fieldControlCreatedByRef.DocumentStructName = DocumentStructName;
			fieldControlCreatedDT.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_CreatedDT;
			fieldControlCreatedDT.DocumentTypeMode = DocumentTypeMode;
			fieldControlCreatedDT.DocumentStructName = DocumentStructName;
			fieldControlCurrentHeader.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_CurrentHeader;
			fieldControlCurrentHeader.DocumentTypeMode = DocumentTypeMode;
			fieldControlCurrentHeader.DocumentStructName = DocumentStructName;
			fieldControlNewControleCode.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_NewControleCode;
			fieldControlNewControleCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlNewControleCode.DocumentStructName = DocumentStructName;
			fieldControlOldControleCode.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_OldControleCode;
			fieldControlOldControleCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlOldControleCode.DocumentStructName = DocumentStructName;
			fieldControlNewCode.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_NewCode;
			fieldControlNewCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlNewCode.DocumentStructName = DocumentStructName;
			fieldControlOldCode.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_OldCode;
			fieldControlOldCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlOldCode.DocumentStructName = DocumentStructName;
			fieldControlIsPrevDeleted.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_IsPrevDeleted;
			fieldControlIsPrevDeleted.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsPrevDeleted.DocumentStructName = DocumentStructName;
			fieldControlOldHeader.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_OldHeader;
			fieldControlOldHeader.DocumentTypeMode = DocumentTypeMode;
			fieldControlOldHeader.DocumentStructName = DocumentStructName;
			// The base implementation runs only after all nine field controls have been given
			// their field.
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Отдает ссылку на контрол поля по его имени
		/// </summary>
		/// <param name="fieldName">Имя поля</param>
		/// <returns></returns>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			// ret starts as null, so a name that matches no case returns null rather than
			// throwing.
			BELLERIA.GUI.Win.Fields.IFieldControl ret = null;
			// The string switch is an exact, case-sensitive match on the bare field name without
			// the "fieldControl" prefix: "CreatedDT" returns fieldControlCreatedDT, while
			// "createddt" or "fieldControlCreatedDT" return null.
			switch(fieldName)
			{
				case "CreatedDT":
					ret = fieldControlCreatedDT;
					break;
				case "OldHeader":
					ret = fieldControlOldHeader;
					break;
				case "CurrentHeader":
					ret = fieldControlCurrentHeader;
					break;
				case "IsPrevDeleted":
					ret = fieldControlIsPrevDeleted;
					break;
				case "NewControleCode":
					ret = fieldControlNewControleCode;
					break;
				case "OldControleCode":
					ret = fieldControlOldControleCode;
					break;
				case "NewCode":
					ret = fieldControlNewCode;
					break;
				case "OldCode":
					ret = fieldControlOldCode;
					break;
				case "CreatedByRef":
					ret = fieldControlCreatedByRef;
					break;

			}
			// The result is the public field itself, so it is the same instance that
			// ControlCollectionInit registered in FieldControls.
			return ret;
		}
		/// <summary>
		/// Записывает значение контролов в  коллекцию
		/// </summary>
		/// <param name="Row"></param>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			// ChangeField gets both the target field and the owning row. As in
			// ControlCollectionSetValues, a row of another type turns the as-cast into null and
			// throws NullReferenceException.
			fieldControlCreatedByRef.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_CreatedByRef, Row);
			fieldControlCreatedDT.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_CreatedDT, Row);
			fieldControlCurrentHeader.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_CurrentHeader, Row);
			fieldControlNewControleCode.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_NewControleCode, Row);
			fieldControlOldControleCode.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_OldControleCode, Row);
			fieldControlNewCode.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_NewCode, Row);
			fieldControlOldCode.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_OldCode, Row);
			fieldControlIsPrevDeleted.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_IsPrevDeleted, Row);
			fieldControlOldHeader.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_OldHeader, Row);
			// The nine fields are written first, then the base class handles its own part of the
			// row.
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Инициализация
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// The resource manager is keyed to this type, and keys follow the pattern "<control
			// name>.FieldCaptionToolTip" and "<control name>.FieldEditToolTip".
			// ResourceManager.GetString returns null for a missing key, and that null is passed on
			// to ControlInit.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_HEADER_PREVRowControl));
			string fieldCaption = string.Empty;
			string fieldCaptionToolTip = string.Empty;
			string fieldEditToolTip = string.Empty;
			// A direct cast, unlike the as-casts above: a row of another type throws
			// InvalidCastException here. A null Row passes the cast but fails at the first FIELD_
			// access.
			BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV headerRow = (BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row;


			// The two tooltip variables are reused and overwritten for each field, so each
			// ControlInit call sees only its own field's strings.
			fieldCaptionToolTip = resources.GetString("fieldControlCreatedByRef.FieldCaptionToolTip");
fieldEditToolTip = resources.GetString("fieldControlCreatedByRef.FieldEditToolTip");
// XmlValue is cleared to an empty string before ControlInit for every field in this control.
fieldControlCreatedByRef.XmlValue = @"";
// ParentControl is set before ControlInit. Caption and AllowDBNull come from the row's field, not
// from the FieldCaption and AllowNull values set in InitializeComponent, and all nine controls
// share the single toolTip1.
fieldControlCreatedByRef.ParentControl = this;fieldControlCreatedByRef.ControlInit(GUIManager, Row, headerRow.FIELD_CreatedByRef, ReadOnly, Manager, headerRow.FIELD_CreatedByRef.AllowDBNull, headerRow.FIELD_CreatedByRef.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			// Every control's changes go to the shared ctl_OnDataChanged handler and its errors to
			// fieldControl_OnSetError, both inherited.
			fieldControlCreatedByRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlCreatedByRef.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			// Keyed by the field's Name. IDictionary.Add throws ArgumentException on a duplicate
			// key, so this method cannot run twice without doControlCollectionClear in between.
			FieldControls.Add(headerRow.FIELD_CreatedByRef.Name, fieldControlCreatedByRef);
			// Subscription happens only when a document control was given. The direct cast throws
			// InvalidCastException if that control does not implement IObjectUISubscriber.
			if (documentControl_ != null)((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCreatedByRef, headerRow.FIELD_CreatedByRef);


			// The same five steps (tooltips, XmlValue, ControlInit, event hooks, registration and
			// subscription) repeat for each remaining field, in the same order as
			// ControlCollectionSetValues.
			fieldCaptionToolTip = resources.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
fieldEditToolTip = resources.GetString("fieldControlCreatedDT.FieldEditToolTip");
fieldControlCreatedDT.XmlValue = @"";
fieldControlCreatedDT.ParentControl = this;fieldControlCreatedDT.ControlInit(GUIManager, Row, headerRow.FIELD_CreatedDT, ReadOnly, Manager, headerRow.FIELD_CreatedDT.AllowDBNull, headerRow.FIELD_CreatedDT.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlCreatedDT.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlCreatedDT.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(headerRow.FIELD_CreatedDT.Name, fieldControlCreatedDT);
			if (documentControl_ != null)((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCreatedDT, headerRow.FIELD_CreatedDT);


			fieldCaptionToolTip = resources.GetString("fieldControlCurrentHeader.FieldCaptionToolTip");
fieldEditToolTip = resources.GetString("fieldControlCurrentHeader.FieldEditToolTip");
fieldControlCurrentHeader.XmlValue = @"";
fieldControlCurrentHeader.ParentControl = this;fieldControlCurrentHeader.ControlInit(GUIManager, Row, headerRow.FIELD_CurrentHeader, ReadOnly, Manager, headerRow.FIELD_CurrentHeader.AllowDBNull, headerRow.FIELD_CurrentHeader.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlCurrentHeader.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlCurrentHeader.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(headerRow.FIELD_CurrentHeader.Name, fieldControlCurrentHeader);
			if (documentControl_ != null)((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCurrentHeader, headerRow.FIELD_CurrentHeader);


			fieldCaptionToolTip = resources.GetString("fieldControlNewControleCode.FieldCaptionToolTip");
fieldEditToolTip = resources.GetString("fieldControlNewControleCode.FieldEditToolTip");
fieldControlNewControleCode.XmlValue = @"";
fieldControlNewControleCode.ParentControl = this;fieldControlNewControleCode.ControlInit(GUIManager, Row, headerRow.FIELD_NewControleCode, ReadOnly, Manager, headerRow.FIELD_NewControleCode.AllowDBNull, headerRow.FIELD_NewControleCode.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlNewControleCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlNewControleCode.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(headerRow.FIELD_NewControleCode.Name, fieldControlNewControleCode);
			if (documentControl_ != null)((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlNewControleCode, headerRow.FIELD_NewControleCode);


			fieldCaptionToolTip = resources.GetString("fieldControlOldControleCode.FieldCaptionToolTip");
fieldEditToolTip = resources.GetString("fieldControlOldControleCode.FieldEditToolTip");
fieldControlOldControleCode.XmlValue = @"";
fieldControlOldControleCode.ParentControl = this;fieldControlOldControleCode.ControlInit(GUIManager, Row, headerRow.FIELD_OldControleCode, ReadOnly, Manager, headerRow.FIELD_OldControleCode.AllowDBNull, headerRow.FIELD_OldControleCode.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlOldControleCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlOldControleCode.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(headerRow.FIELD_OldControleCode.Name, fieldControlOldControleCode);
			if (documentControl_ != null)((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlOldControleCode, headerRow.FIELD_OldControleCode);


			fieldCaptionToolTip = resources.GetString("fieldControlNewCode.FieldCaptionToolTip");
fieldEditToolTip = resources.GetString("fieldControlNewCode.FieldEditToolTip");
fieldControlNewCode.XmlValue = @"";
fieldControlNewCode.ParentControl = this;fieldControlNewCode.ControlInit(GUIManager, Row, headerRow.FIELD_NewCode, ReadOnly, Manager, headerRow.FIELD_NewCode.AllowDBNull, headerRow.FIELD_NewCode.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlNewCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlNewCode.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(headerRow.FIELD_NewCode.Name, fieldControlNewCode);
			if (documentControl_ != null)((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlNewCode, headerRow.FIELD_NewCode);


			fieldCaptionToolTip = resources.GetString("fieldControlOldCode.FieldCaptionToolTip");
fieldEditToolTip = resources.GetString("fieldControlOldCode.FieldEditToolTip");
fieldControlOldCode.XmlValue = @"";
fieldControlOldCode.ParentControl = this;fieldControlOldCode.ControlInit(GUIManager, Row, headerRow.FIELD_OldCode, ReadOnly, Manager, headerRow.FIELD_OldCode.AllowDBNull, headerRow.FIELD_OldCode.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlOldCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlOldCode.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(headerRow.FIELD_OldCode.Name, fieldControlOldCode);
			if (documentControl_ != null)((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlOldCode, headerRow.FIELD_OldCode);


			fieldCaptionToolTip = resources.GetString("fieldControlIsPrevDeleted.FieldCaptionToolTip");
fieldEditToolTip = resources.GetString("fieldControlIsPrevDeleted.FieldEditToolTip");
fieldControlIsPrevDeleted.XmlValue = @"";
// The enum control goes through the same ControlInit signature as the string, row and date-time
// controls.
fieldControlIsPrevDeleted.ParentControl = this;fieldControlIsPrevDeleted.ControlInit(GUIManager, Row, headerRow.FIELD_IsPrevDeleted, ReadOnly, Manager, headerRow.FIELD_IsPrevDeleted.AllowDBNull, headerRow.FIELD_IsPrevDeleted.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlIsPrevDeleted.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsPrevDeleted.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(headerRow.FIELD_IsPrevDeleted.Name, fieldControlIsPrevDeleted);
			if (documentControl_ != null)((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsPrevDeleted, headerRow.FIELD_IsPrevDeleted);


			fieldCaptionToolTip = resources.GetString("fieldControlOldHeader.FieldCaptionToolTip");
fieldEditToolTip = resources.GetString("fieldControlOldHeader.FieldEditToolTip");
fieldControlOldHeader.XmlValue = @"";
fieldControlOldHeader.ParentControl = this;fieldControlOldHeader.ControlInit(GUIManager, Row, headerRow.FIELD_OldHeader, ReadOnly, Manager, headerRow.FIELD_OldHeader.AllowDBNull, headerRow.FIELD_OldHeader.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlOldHeader.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlOldHeader.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(headerRow.FIELD_OldHeader.Name, fieldControlOldHeader);
			if (documentControl_ != null)((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlOldHeader, headerRow.FIELD_OldHeader);



			// The base initialisation runs only after all nine controls are registered in
			// FieldControls.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Убрать все элементы контролы
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			// Any exception ends the loop and the method returns false. In that case FieldControls
			// is not cleared and later entries are neither detached nor disposed.
			bool retVal = true;
			try
			{
				foreach(System.Collections.DictionaryEntry de in FieldControls)
				{
					// Each entry was added by ControlCollectionInit as a field control, so the
					// cast to FieldControlBase holds for everything registered there.
					BELLERIA.GUI.Win.Fields.FieldControlBase ctl = (BELLERIA.GUI.Win.Fields.FieldControlBase)de.Value;
					// A new delegate instance can unsubscribe the original handler because
					// delegate equality compares target and method, not the instance.
					ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					// Each control is detached from the panel before it is disposed, and the
					// public field still refers to the disposed instance afterwards.
					PRIVONEXRowPanelMain.Controls.Remove(ctl);
					ctl.Dispose();
				}
				// Clearing happens after the loop because changing the dictionary during foreach
				// would throw InvalidOperationException.
				FieldControls.Clear();
			}
			catch
			{
				retVal = false;
			}
			return retVal;
		}
		/// <summary>
		/// Проверить ввод контролов
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			// The && chain short-circuits. If fieldControlCreatedDT fails, the seven controls
			// after it are not validated, so only the first failing field reports its error.
			bool retVal = true;
			retVal = retVal && fieldControlCreatedByRef.ValidateFieldValue();
			retVal = retVal && fieldControlCreatedDT.ValidateFieldValue();
			retVal = retVal && fieldControlCurrentHeader.ValidateFieldValue();
			retVal = retVal && fieldControlNewControleCode.ValidateFieldValue();
			retVal = retVal && fieldControlOldControleCode.ValidateFieldValue();
			retVal = retVal && fieldControlNewCode.ValidateFieldValue();
			retVal = retVal && fieldControlOldCode.ValidateFieldValue();
			retVal = retVal && fieldControlIsPrevDeleted.ValidateFieldValue();
			retVal = retVal && fieldControlOldHeader.ValidateFieldValue();

			// Runs whatever the validation result is, and before the result is returned.
			AfterControlCollectionValidate();
			return retVal;
		}


		/// <summary>
		/// Hooked to the main panel's Enter event. It announces this control as the active
		/// IRowControl item when focus moves into any part of the panel.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			// In the designer no selection event is raised.
			if (DesignMode) return;
			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		/// <summary>
		/// Отдает главную панель документа
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain
		{
			// This is the panel that doControlCollectionClear removes the field controls from.
			get
			{
				return PRIVONEXRowPanelMain;
			}
		}

		protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
		{
			// The base class localises first, then this method applies the type's resources to the
			// row and to each field control.
			base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_HEADER_PREVRowControl));
			// Row is null until Init has given the control a row, so the summary template is set
			// only once a row is attached.
			if (Row != null)Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			// Each control gets the same resource manager before its own Localize call, so it can
			// read its resource keys from it. The null checks keep the method from throwing if any
			// field reference is null.
			if (fieldControlCreatedByRef != null)
			{
				fieldControlCreatedByRef.InterfaceResourceSet = resources;
				fieldControlCreatedByRef.Localize(localizeParameters);
			}
			if (fieldControlCreatedDT != null)
			{
				fieldControlCreatedDT.InterfaceResourceSet = resources;
				fieldControlCreatedDT.Localize(localizeParameters);
			}
			if (fieldControlCurrentHeader != null)
			{
				fieldControlCurrentHeader.InterfaceResourceSet = resources;
				fieldControlCurrentHeader.Localize(localizeParameters);
			}
			if (fieldControlNewControleCode != null)
			{
				fieldControlNewControleCode.InterfaceResourceSet = resources;
				fieldControlNewControleCode.Localize(localizeParameters);
			}
			if (fieldControlOldControleCode != null)
			{
				fieldControlOldControleCode.InterfaceResourceSet = resources;
				fieldControlOldControleCode.Localize(localizeParameters);
			}
			if (fieldControlNewCode != null)
			{
				fieldControlNewCode.InterfaceResourceSet = resources;
				fieldControlNewCode.Localize(localizeParameters);
			}
			if (fieldControlOldCode != null)
			{
				fieldControlOldCode.InterfaceResourceSet = resources;
				fieldControlOldCode.Localize(localizeParameters);
			}
			if (fieldControlIsPrevDeleted != null)
			{
				fieldControlIsPrevDeleted.InterfaceResourceSet = resources;
				fieldControlIsPrevDeleted.Localize(localizeParameters);
			}
			if (fieldControlOldHeader != null)
			{
				fieldControlOldHeader.InterfaceResourceSet = resources;
				fieldControlOldHeader.Localize(localizeParameters);
			}
		}


		/// <summary>
		/// components is disposed only on an explicit dispose (disposing true). base.Dispose always
		/// runs, and through the control tree it also disposes the panel and its child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlCreatedByRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
			this.fieldControlCurrentHeader = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlNewControleCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlOldControleCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlNewCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlOldCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlIsPrevDeleted = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlOldHeader = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.PRIVONEXRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// PRIVONEXRowPanelMain
			// 
			this.PRIVONEXRowPanelMain.AutoScroll = true;
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedByRef);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCurrentHeader);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewControleCode);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldControleCode);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewCode);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldCode);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsPrevDeleted);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldHeader);
			this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
			this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.PRIVONEXRowPanelMain.TabIndex = 0;
			this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlCreatedByRef
			// 
			this.fieldControlCreatedByRef.AllowNull = true;
			this.fieldControlCreatedByRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
			this.fieldControlCreatedByRef.IsFieldReadOnly = false;
			this.fieldControlCreatedByRef.Location = new System.Drawing.Point(20, 20);
			this.fieldControlCreatedByRef.Name = "fieldControlCreatedByRef";
			this.fieldControlCreatedByRef.Row = null;
			this.fieldControlCreatedByRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCreatedByRef.TabIndex = 1;
			this.fieldControlCreatedByRef.Value = null;
			// 
			// fieldControlCreatedDT
			// 
			this.fieldControlCreatedDT.AllowNull = true;
			this.fieldControlCreatedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0LLQvdC10YHQtdC90LjRjw==");
			this.fieldControlCreatedDT.IsFieldReadOnly = false;
			this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 70);
			this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
			this.fieldControlCreatedDT.Row = null;
			this.fieldControlCreatedDT.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCreatedDT.TabIndex = 1;
			this.fieldControlCreatedDT.Value = null;
			// 
			// fieldControlCurrentHeader
			// 
			this.fieldControlCurrentHeader.AllowNull = true;
			this.fieldControlCurrentHeader.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQtdC60YPRidCw0Y8g0LPRgNCw0YTQsA==");
			this.fieldControlCurrentHeader.IsFieldReadOnly = false;
			this.fieldControlCurrentHeader.Location = new System.Drawing.Point(20, 120);
			this.fieldControlCurrentHeader.Name = "fieldControlCurrentHeader";
			this.fieldControlCurrentHeader.Row = null;
			this.fieldControlCurrentHeader.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCurrentHeader.TabIndex = 1;
			this.fieldControlCurrentHeader.Value = null;
			// 
			// fieldControlNewControleCode
			// 
			this.fieldControlNewControleCode.AllowNull = true;
			this.fieldControlNewControleCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDQutC+0LQg0LrQvtC90YLRgNC+0LvRjyAo0LXRgdC70Lgg0LjQt9C80LXQvdGP0LvRgdGPKQ==");
			this.fieldControlNewControleCode.IsFieldReadOnly = false;
			this.fieldControlNewControleCode.Location = new System.Drawing.Point(20, 170);
			this.fieldControlNewControleCode.Name = "fieldControlNewControleCode";
			this.fieldControlNewControleCode.Row = null;
			this.fieldControlNewControleCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlNewControleCode.TabIndex = 1;
			this.fieldControlNewControleCode.Value = null;
			// 
			// fieldControlOldControleCode
			// 
			this.fieldControlOldControleCode.AllowNull = true;
			this.fieldControlOldControleCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INC60L7QtCDQutC+0L3RgtGA0L7Qu9C10Lk=");
			this.fieldControlOldControleCode.IsFieldReadOnly = false;
			this.fieldControlOldControleCode.Location = new System.Drawing.Point(20, 220);
			this.fieldControlOldControleCode.Name = "fieldControlOldControleCode";
			this.fieldControlOldControleCode.Row = null;
			this.fieldControlOldControleCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlOldControleCode.TabIndex = 1;
			this.fieldControlOldControleCode.Value = null;
			// 
			// fieldControlNewCode
			// 
			this.fieldControlNewCode.AllowNull = true;
			this.fieldControlNewCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDRgdC40YHRgtC10LzQvdGL0Lkg0LrQvtC0");
			this.fieldControlNewCode.IsFieldReadOnly = false;
			this.fieldControlNewCode.Location = new System.Drawing.Point(20, 270);
			this.fieldControlNewCode.Name = "fieldControlNewCode";
			this.fieldControlNewCode.Row = null;
			this.fieldControlNewCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlNewCode.TabIndex = 1;
			this.fieldControlNewCode.Value = null;
			// 
			// fieldControlOldCode
			// 
			this.fieldControlOldCode.AllowNull = true;
			this.fieldControlOldCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INGB0LjRgdGC0LXQvNC90YvQuSDQutC+0LQ=");
			this.fieldControlOldCode.IsFieldReadOnly = false;
			this.fieldControlOldCode.Location = new System.Drawing.Point(20, 320);
			this.fieldControlOldCode.Name = "fieldControlOldCode";
			this.fieldControlOldCode.Row = null;
			this.fieldControlOldCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlOldCode.TabIndex = 1;
			this.fieldControlOldCode.Value = null;
			// 
			// fieldControlIsPrevDeleted
			// 
			this.fieldControlIsPrevDeleted.AllowNull = true;
			this.fieldControlIsPrevDeleted.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNCw0YTQsCDRg9C00LDQu9C10L3QsCDQv9C+0LvQvdC+0YHRgtGM0Y4=");
			this.fieldControlIsPrevDeleted.IsFieldReadOnly = false;
			this.fieldControlIsPrevDeleted.Location = new System.Drawing.Point(20, 370);
			this.fieldControlIsPrevDeleted.Name = "fieldControlIsPrevDeleted";
			this.fieldControlIsPrevDeleted.Row = null;
			this.fieldControlIsPrevDeleted.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsPrevDeleted.TabIndex = 1;
			this.fieldControlIsPrevDeleted.Value = null;
			// 
			// fieldControlOldHeader
			// 
			this.fieldControlOldHeader.AllowNull = true;
			this.fieldControlOldHeader.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRi9C00YPRidCw0Y8g0LPRgNCw0YTQsA==");
			this.fieldControlOldHeader.IsFieldReadOnly = false;
			this.fieldControlOldHeader.Location = new System.Drawing.Point(20, 420);
			this.fieldControlOldHeader.Name = "fieldControlOldHeader";
			this.fieldControlOldHeader.Row = null;
			this.fieldControlOldHeader.Size = new System.Drawing.Size(450, 50);
			this.fieldControlOldHeader.TabIndex = 1;
			this.fieldControlOldHeader.Value = null;
			// 
			// RALDEVIK_HEADER_PREVRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PRIVONEXRowPanelMain);
			this.Name = "RALDEVIK_HEADER_PREVRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
			this.PRIVONEXRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion


    /// <summary>
    /// These hook overrides have empty bodies and do not call base, so any base implementation of
    /// these hooks does not run for this control.
    /// </summary>
    protected override void AfterInit_CustomCode()
    {
    }
    /// <summary>
    /// Args is left unchanged, so this hook never cancels closing.
    /// </summary>
    protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
    {
    }
    /// <summary>
    /// Empty, so validation adds no checks of its own beyond the nine ValidateFieldValue calls.
    /// </summary>
    protected override void AfterControlCollectionValidate_CustomCode()
    {
    }
    protected override void AfterFormDesign_CustomCode()
    {
    }
    protected override void AfterSetButtons_CustomCode()
    {
    }
    /// <summary>
    /// Nothing extra happens after a delete.
    /// </summary>
    protected override void AfterDelete_CustomCode()
    {
    }
    /// <summary>
    /// Nothing extra happens after an edit.
    /// </summary>
    protected override void AfterEdit_CustomCode()
    {
    }
    protected override void AfterSelection_CustomCode()
    {
    }
    /// <summary>
    /// Nothing is prepared before an edit starts.
    /// </summary>
    protected override void BeforeEdit_CustomCode()
    {
    }

	}

}
