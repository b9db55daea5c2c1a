/*
 * Edits one STDMail_Info row in a Windows Forms control: nine field controls, created in
 * InitializeComponent and placed on one scrolling panel, are each bound to one field of the row.
 * The constructor builds the controls and may localize them. Init then creates layoutHelper_ and
 * hands over to the base class. The overridden ControlCollection methods bind the controls to a
 * row, rebind them to another row, validate them in a fixed order and tear them down. The nine
 * fieldControl fields, the base FieldControls dictionary keyed by field name, and layoutHelper_
 * are the state these methods share, while doLocalize pushes this class's resources into every
 * control.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Objects.STDMail;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Common;
using BELLERIA.BLL.Common;
namespace BELLERIA.GUI.Win.Objects.STDMail
{
	/// <summary>
	/// Класс для представления сообщения
	/// </summary>
	public class STDMail_InfoRowControl : PieceRowControlBase, IRowControl
	{
		/// <summary>
		/// Hosts all nine field controls, fills the row control and has AutoScroll on. The designer
		/// stacks the controls 50 pixels apart from y=20, so the last one ends at 420+50=470, past
		/// the 320-pixel panel height, and the panel scrolls to reach it.
		/// </summary>
		private System.Windows.Forms.Panel STDMailRowPanelMain;
		/// <summary>
		/// Each public field control below is created in InitializeComponent from
		/// this.GUIObjectManager. Its row field is assigned in ControlCollectionSetValues and
		/// replaced in ControlCollectionChangeValues.
		/// </summary>
		public FieldControlString
			fieldControlSubject;
		/// <summary>
		/// Memo control for the body, the only multi-line text field in this row control.
		/// </summary>
		public FieldControlMemo
			fieldControlTheBody;
		public FieldControlString
			fieldControlTheFromName;
		/// <summary>
		/// The three enum controls (Sended, IsDelete, IsHTML) share one control type and differ
		/// only in the row field bound to them.
		/// </summary>
		public FieldControlEnum
			fieldControlSended;
		public FieldControlEnum
			fieldControlIsDelete;
		/// <summary>
		/// CreatedDT and SentDT both use the date-time control.
		/// </summary>
		public FieldControlDateTime
			fieldControlCreatedDT;
		public FieldControlDateTime
			fieldControlSentDT;
		public FieldControlEnum
			fieldControlIsHTML;
		/// <summary>
		/// The SMTP server is edited through a document control, not a plain text control.
		/// </summary>
		public FieldControlDocument
			fieldControlSMTPServer;
	
		#region Конструктор

		/// <summary>
		/// Passes a null manager, so the control is built without localization.
		/// </summary>
		public STDMail_InfoRowControl() : this(null)
		{

		}

		/// <summary>
		/// Starts empty. It is protected, so a derived class can read whatever setPropertiesPrefix
		/// stored.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
		/// <summary>
		/// base(manager) runs before InitializeComponent, so the base class is set up before the
		/// field controls are created from GUIObjectManager.
		/// </summary>
		public STDMail_InfoRowControl(IGUIObjectManager manager) : base(manager)
		{
		    // Creates the panel and all nine field controls and wires panelMain_Enter to the
		    // panel's Enter event.
		    InitializeComponent();
			if (!DesignMode && manager != null)
			{
                // Localization runs only when a manager is supplied, so the parameterless
                // constructor never localizes. InitializeComponent must come first so that
                // doLocalize finds the field controls already created.
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            };
		}

		#endregion
		
		#region Инициализация неизменяемых данных, выбор лэйаута

		/// <summary>
		/// Инициализация контрола первоначальными данными
		/// </summary>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			if (rowToEdit == null)
			{
				// A null rowToEdit means there is no row yet, so the language and layout path come
				// from the parent collection's document. parentRowCollection must then be
				// non-null, or this throws.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDMail_Info", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				// Same layout type, name "STDMail_Info" and empty third argument as the other
				// branch. Only the source of the language and the layouts path differs: here it is
				// the row itself rather than the parent collection's document.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDMail_Info", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			};
		    // layoutHelper_ is assigned before base.Init because propertiesFileName and
		    // propertiesFullFileName dereference it. Reading either one before Init throws
		    // NullReferenceException.
		    base.Init(guiManager, rowToEdit, parentRowCollection, documentControl,readOnly);		    			
		}

		#endregion
		
		/// <summary>
		/// The prefix is only stored here; nothing in this class reads it back.
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
			// Overwrites any earlier prefix; a null argument is stored as null.
			prop_extra_prefix = prefix;
		}
		
		#region Abstract properties of pire controls
		
		/// <summary>
		/// Valid only after Init has created layoutHelper_.
		/// </summary>
		protected override string propertiesFileName 
		{
			get 
			{
				// Returns the settings file name that the layout helper derives for the
				// "STDMail_Info" row-control layout.
				return layoutHelper_.GetSettingsFileName();
			}
		}
	
		/// <summary>
		/// Full-path counterpart of propertiesFileName. It reads layoutHelper_.FileName and has the
		/// same dependency on Init having run.
		/// </summary>
		protected override string propertiesFullFileName 
		{
			get 
			{
				return layoutHelper_.FileName;
			}
		}		
	
		#endregion Abstract properties of pire controls

		#region Инициализация контролов

		/// <summary>
		/// Установка значений в контроллах
		/// </summary>
		/// <param name="Row">Строка с данными</param>
		protected override void ControlCollectionSetValues(IRow Row)
		{			
			// Row must be an STDMail_Info. With any other type the "as" cast yields null and the
			// first member access throws. Every control gets its field, DocumentTypeMode and
			// DocumentStructName before the base class handles the row.
			fieldControlSubject.FieldValue = (IField)(Row as STDMail_Info).FIELD_Subject;			
			// DocumentTypeMode and DocumentStructName are read from this row control and copied
			// onto each field control, so all nine share the same values.
			fieldControlSubject.DocumentTypeMode = DocumentTypeMode;
			fieldControlSubject.DocumentStructName = DocumentStructName;
			fieldControlTheBody.FieldValue = (IField)(Row as STDMail_Info).FIELD_TheBody;			
			fieldControlTheBody.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheBody.DocumentStructName = DocumentStructName;
			fieldControlTheFromName.FieldValue = (IField)(Row as STDMail_Info).FIELD_TheFromName;			
			fieldControlTheFromName.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheFromName.DocumentStructName = DocumentStructName;
			fieldControlSended.FieldValue = (IField)(Row as STDMail_Info).FIELD_Sended;			
			fieldControlSended.DocumentTypeMode = DocumentTypeMode;
			fieldControlSended.DocumentStructName = DocumentStructName;
			fieldControlIsDelete.FieldValue = (IField)(Row as STDMail_Info).FIELD_IsDelete;			
			fieldControlIsDelete.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsDelete.DocumentStructName = DocumentStructName;
			fieldControlCreatedDT.FieldValue = (IField)(Row as STDMail_Info).FIELD_CreatedDT;			
			fieldControlCreatedDT.DocumentTypeMode = DocumentTypeMode;
			fieldControlCreatedDT.DocumentStructName = DocumentStructName;
			fieldControlSentDT.FieldValue = (IField)(Row as STDMail_Info).FIELD_SentDT;			
			fieldControlSentDT.DocumentTypeMode = DocumentTypeMode;
			fieldControlSentDT.DocumentStructName = DocumentStructName;
			fieldControlIsHTML.FieldValue = (IField)(Row as STDMail_Info).FIELD_IsHTML;			
			fieldControlIsHTML.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsHTML.DocumentStructName = DocumentStructName;
			fieldControlSMTPServer.FieldValue = (IField)(Row as STDMail_Info).FIELD_SMTPServer;			
			fieldControlSMTPServer.DocumentTypeMode = DocumentTypeMode;
			fieldControlSMTPServer.DocumentStructName = DocumentStructName;
			// The base class receives the row only after all nine controls hold their fields.
			base.ControlCollectionSetValues (Row);
		}
		
		/// <summary>
		/// These case labels are literal strings, while ControlCollectionInit keys FieldControls by
		/// each field's Name property. The two lookups find the same control only while those names
		/// match the strings here.
		/// </summary>
		override public IFieldControl GetFieldControl(string fieldName)
		{		
			IFieldControl res = null;
			// Matching on a string switch is exact and case-sensitive; an unknown name returns
			// null rather than throwing.
			switch(fieldName)
			{
				case "Subject":
					res = fieldControlSubject;
					break;
				case "TheBody":
					res = fieldControlTheBody;
					break;
				case "TheFromName":
					res = fieldControlTheFromName;
					break;
				case "Sended":
					res = fieldControlSended;
					break;
				case "IsDelete":
					res = fieldControlIsDelete;
					break;
				case "CreatedDT":
					res = fieldControlCreatedDT;
					break;
				case "SentDT":
					res = fieldControlSentDT;
					break;
				case "IsHTML":
					res = fieldControlIsHTML;
					break;
				case "SMTPServer":
					res = fieldControlSMTPServer;
					break;
			}
			return res;
		}
		
		/// <summary>
		/// Установка списков в контролах
		/// </summary>
		/// <param name="Row">Строка с данными</param>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// Rebinds each existing control to the matching field of the given row instead of
			// recreating it. The same STDMail_Info requirement applies to Row.
			fieldControlSubject.ChangeField((IField)(Row as STDMail_Info).FIELD_Subject,Row);
			// Each ChangeField call receives both the new field and the row that owns it.
			fieldControlTheBody.ChangeField((IField)(Row as STDMail_Info).FIELD_TheBody,Row);
			fieldControlTheFromName.ChangeField((IField)(Row as STDMail_Info).FIELD_TheFromName,Row);
			fieldControlSended.ChangeField((IField)(Row as STDMail_Info).FIELD_Sended,Row);
			fieldControlIsDelete.ChangeField((IField)(Row as STDMail_Info).FIELD_IsDelete,Row);
			fieldControlCreatedDT.ChangeField((IField)(Row as STDMail_Info).FIELD_CreatedDT,Row);
			fieldControlSentDT.ChangeField((IField)(Row as STDMail_Info).FIELD_SentDT,Row);
			fieldControlIsHTML.ChangeField((IField)(Row as STDMail_Info).FIELD_IsHTML,Row);
			fieldControlSMTPServer.ChangeField((IField)(Row as STDMail_Info).FIELD_SMTPServer,Row);
			// The base rebind runs after every field control points at the new row.
			base.ControlCollectionChangeValues (Row);
		}

		/// <summary>
		/// Инициализация всех полей для редактирования при первоначальной загрузки данных
		/// </summary>
		protected override void ControlCollectionInit()
		{
            // GetString returns null for a missing key, so a field without tooltip resources gets
            // null tooltip texts.
            System.ComponentModel.ComponentResourceManager resourceLoaderManager = new System.ComponentModel.ComponentResourceManager(typeof(STDMail_InfoRowControl));
            string s = string.Empty;
            string sToolTip = string.Empty;
            string sEditToolTip = string.Empty;

			
			// Every field repeats the same sequence: read the two tooltip strings, reset XmlValue,
			// set ParentControl, call ControlInit, attach the two handlers, add the control to
			// FieldControls and, optionally, subscribe it. Here Row is the bound row property and
			// is cast with a hard cast, so a row of another type throws InvalidCastException
			// instead of the null result the "as" casts give elsewhere.
			sToolTip = resourceLoaderManager.GetString("fieldControlSubject.FieldCaptionToolTip");
			sEditToolTip = resourceLoaderManager.GetString("fieldControlSubject.FieldEditToolTip");
			fieldControlSubject.XmlValue= "";
			// ParentControl is set before ControlInit, so the control knows its owner while it
			// initializes.
			fieldControlSubject.ParentControl = this;
			// ControlInit runs before the handlers are attached, so changes raised while the
			// control initializes do not reach ctl_OnDataChanged or fieldControl_OnSetError.
			fieldControlSubject.ControlInit(GUIManager,Row, (IField)((STDMail_Info)Row).FIELD_Subject, ReadOnly, Manager, ((STDMail_Info)Row).FIELD_Subject.AllowDBNull, ((STDMail_Info)Row).FIELD_Subject.Caption, toolTip1,sToolTip,sEditToolTip);
			fieldControlSubject.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlSubject.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Entries are keyed by the field's Name. Everything added here must be a
			// FieldControlBase, because doControlCollectionClear casts each value to that type.
			FieldControls.Add(((STDMail_Info)Row).FIELD_Subject.Name, fieldControlSubject);
			// The subscription happens only when a document control was passed in; without one the
			// field is edited with no document-level notification.
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSubject, (IField)((STDMail_Info)Row).FIELD_Subject);
			// Body field: same sequence as Subject, with the memo control.
			sToolTip = resourceLoaderManager.GetString("fieldControlTheBody.FieldCaptionToolTip");
			sEditToolTip = resourceLoaderManager.GetString("fieldControlTheBody.FieldEditToolTip");
			fieldControlTheBody.XmlValue= "";
			fieldControlTheBody.ParentControl = this;
			fieldControlTheBody.ControlInit(GUIManager,Row, (IField)((STDMail_Info)Row).FIELD_TheBody, ReadOnly, Manager, ((STDMail_Info)Row).FIELD_TheBody.AllowDBNull, ((STDMail_Info)Row).FIELD_TheBody.Caption, toolTip1,sToolTip,sEditToolTip);
			fieldControlTheBody.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlTheBody.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDMail_Info)Row).FIELD_TheBody.Name, fieldControlTheBody);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTheBody, (IField)((STDMail_Info)Row).FIELD_TheBody);
			// Sender-name field: same sequence, string control.
			sToolTip = resourceLoaderManager.GetString("fieldControlTheFromName.FieldCaptionToolTip");
			sEditToolTip = resourceLoaderManager.GetString("fieldControlTheFromName.FieldEditToolTip");
			fieldControlTheFromName.XmlValue= "";
			fieldControlTheFromName.ParentControl = this;
			fieldControlTheFromName.ControlInit(GUIManager,Row, (IField)((STDMail_Info)Row).FIELD_TheFromName, ReadOnly, Manager, ((STDMail_Info)Row).FIELD_TheFromName.AllowDBNull, ((STDMail_Info)Row).FIELD_TheFromName.Caption, toolTip1,sToolTip,sEditToolTip);
			fieldControlTheFromName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlTheFromName.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDMail_Info)Row).FIELD_TheFromName.Name, fieldControlTheFromName);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTheFromName, (IField)((STDMail_Info)Row).FIELD_TheFromName);
			// Sended flag: same sequence, enum control.
			sToolTip = resourceLoaderManager.GetString("fieldControlSended.FieldCaptionToolTip");
			sEditToolTip = resourceLoaderManager.GetString("fieldControlSended.FieldEditToolTip");
			fieldControlSended.XmlValue= "";
			fieldControlSended.ParentControl = this;
			fieldControlSended.ControlInit(GUIManager,Row, (IField)((STDMail_Info)Row).FIELD_Sended, ReadOnly, Manager, ((STDMail_Info)Row).FIELD_Sended.AllowDBNull, ((STDMail_Info)Row).FIELD_Sended.Caption, toolTip1,sToolTip,sEditToolTip);
			fieldControlSended.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlSended.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDMail_Info)Row).FIELD_Sended.Name, fieldControlSended);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSended, (IField)((STDMail_Info)Row).FIELD_Sended);
			// IsDelete flag: same sequence, enum control.
			sToolTip = resourceLoaderManager.GetString("fieldControlIsDelete.FieldCaptionToolTip");
			sEditToolTip = resourceLoaderManager.GetString("fieldControlIsDelete.FieldEditToolTip");
			fieldControlIsDelete.XmlValue= "";
			fieldControlIsDelete.ParentControl = this;
			fieldControlIsDelete.ControlInit(GUIManager,Row, (IField)((STDMail_Info)Row).FIELD_IsDelete, ReadOnly, Manager, ((STDMail_Info)Row).FIELD_IsDelete.AllowDBNull, ((STDMail_Info)Row).FIELD_IsDelete.Caption, toolTip1,sToolTip,sEditToolTip);
			fieldControlIsDelete.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsDelete.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDMail_Info)Row).FIELD_IsDelete.Name, fieldControlIsDelete);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsDelete, (IField)((STDMail_Info)Row).FIELD_IsDelete);
			// Creation time: same sequence, date-time control.
			sToolTip = resourceLoaderManager.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
			sEditToolTip = resourceLoaderManager.GetString("fieldControlCreatedDT.FieldEditToolTip");
			fieldControlCreatedDT.XmlValue= "";
			fieldControlCreatedDT.ParentControl = this;
			fieldControlCreatedDT.ControlInit(GUIManager,Row, (IField)((STDMail_Info)Row).FIELD_CreatedDT, ReadOnly, Manager, ((STDMail_Info)Row).FIELD_CreatedDT.AllowDBNull, ((STDMail_Info)Row).FIELD_CreatedDT.Caption, toolTip1,sToolTip,sEditToolTip);
			fieldControlCreatedDT.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlCreatedDT.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDMail_Info)Row).FIELD_CreatedDT.Name, fieldControlCreatedDT);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCreatedDT, (IField)((STDMail_Info)Row).FIELD_CreatedDT);
			// Sent time: same sequence, date-time control.
			sToolTip = resourceLoaderManager.GetString("fieldControlSentDT.FieldCaptionToolTip");
			sEditToolTip = resourceLoaderManager.GetString("fieldControlSentDT.FieldEditToolTip");
			fieldControlSentDT.XmlValue= "";
			fieldControlSentDT.ParentControl = this;
			fieldControlSentDT.ControlInit(GUIManager,Row, (IField)((STDMail_Info)Row).FIELD_SentDT, ReadOnly, Manager, ((STDMail_Info)Row).FIELD_SentDT.AllowDBNull, ((STDMail_Info)Row).FIELD_SentDT.Caption, toolTip1,sToolTip,sEditToolTip);
			fieldControlSentDT.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlSentDT.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDMail_Info)Row).FIELD_SentDT.Name, fieldControlSentDT);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSentDT, (IField)((STDMail_Info)Row).FIELD_SentDT);
			// IsHTML flag: same sequence, enum control.
			sToolTip = resourceLoaderManager.GetString("fieldControlIsHTML.FieldCaptionToolTip");
			sEditToolTip = resourceLoaderManager.GetString("fieldControlIsHTML.FieldEditToolTip");
			fieldControlIsHTML.XmlValue= "";
			fieldControlIsHTML.ParentControl = this;
			fieldControlIsHTML.ControlInit(GUIManager,Row, (IField)((STDMail_Info)Row).FIELD_IsHTML, ReadOnly, Manager, ((STDMail_Info)Row).FIELD_IsHTML.AllowDBNull, ((STDMail_Info)Row).FIELD_IsHTML.Caption, toolTip1,sToolTip,sEditToolTip);
			fieldControlIsHTML.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsHTML.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDMail_Info)Row).FIELD_IsHTML.Name, fieldControlIsHTML);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsHTML, (IField)((STDMail_Info)Row).FIELD_IsHTML);
			// SMTP server: same sequence, document control.
			sToolTip = resourceLoaderManager.GetString("fieldControlSMTPServer.FieldCaptionToolTip");
			sEditToolTip = resourceLoaderManager.GetString("fieldControlSMTPServer.FieldEditToolTip");
			fieldControlSMTPServer.XmlValue= "";
			fieldControlSMTPServer.ParentControl = this;
			fieldControlSMTPServer.ControlInit(GUIManager,Row, (IField)((STDMail_Info)Row).FIELD_SMTPServer, ReadOnly, Manager, ((STDMail_Info)Row).FIELD_SMTPServer.AllowDBNull, ((STDMail_Info)Row).FIELD_SMTPServer.Caption, toolTip1,sToolTip,sEditToolTip);
			fieldControlSMTPServer.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlSMTPServer.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDMail_Info)Row).FIELD_SMTPServer.Name, fieldControlSMTPServer);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSMTPServer, (IField)((STDMail_Info)Row).FIELD_SMTPServer);
			// The base initialization runs only after all nine controls are initialized, wired and
			// registered in FieldControls.
			base.ControlCollectionInit ();
		}
		
		/// <summary>
		///  Перегруженный метод в котором убираем все контролы и правим ссылки 
		/// </summary>
		/// <returns></returns>
		protected override bool doControlCollectionClear()
		{
			// Any exception returns false at once. Controls handled before the failure stay
			// removed and disposed, and FieldControls is then not cleared, so later entries keep
			// their references.
			bool res = true;
			try
			{
				// The loop only removes controls from the panel and disposes them; FieldControls
				// itself is changed once, after the loop. This leaves the dictionary unchanged
				// while it is being enumerated.
				foreach (DictionaryEntry c in FieldControls)
				{					
					FieldControlBase ctl = (FieldControlBase) c.Value;
					// A freshly created delegate still detaches the handler added in
					// ControlCollectionInit, because delegates compare equal when their target and
					// method match. Only OnDataChanged is detached here; the OnSetError
					// subscription is left as it is.
					ctl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					// Removal takes the control off the panel before it is disposed, so the panel
					// no longer lists a disposed child.
					this.STDMailRowPanelMain.Controls.Remove(ctl);
			        // Disposal releases each control's window resources. The field references
			        // still point at the disposed objects until new ones are assigned.
			        ctl.Dispose();
				}
				FieldControls.Clear();//Необходимо для удаления ссылок на контроллы
			}
			catch
			{
				res = false;
			}
			return res;
		}

		#endregion Инициализация контроллов полей

		#region Дополнительные функции и подпрограммы

		/// <summary>
		/// Проверка корректности заполнений полей перед сохранением строки
		/// </summary>
		/// <returns>Результат валидации</returns>
		protected override bool ControlCollectionValidate()
		{
			// Starts true, so the result is false exactly when one of the nine checks returns
			// false. For example, if Subject passes and TheBody fails, res becomes false at
			// TheBody and the seven later controls are never asked.
			bool res = true;
			// The && short-circuits, so once a field fails the later fields are not validated at
			// all. The order of these lines decides which field is checked first and reports its
			// error.
			res = res && fieldControlSubject.ValidateFieldValue();
			res = res && fieldControlTheBody.ValidateFieldValue();
			res = res && fieldControlTheFromName.ValidateFieldValue();
			res = res && fieldControlSended.ValidateFieldValue();
			res = res && fieldControlIsDelete.ValidateFieldValue();
			res = res && fieldControlCreatedDT.ValidateFieldValue();
			res = res && fieldControlSentDT.ValidateFieldValue();
			res = res && fieldControlIsHTML.ValidateFieldValue();
			res = res && fieldControlSMTPServer.ValidateFieldValue();
			// Runs whether or not validation passed, and cannot change the returned result.
			AfterControlCollectionValidate();
			return res;
		}

		#endregion Дополнительные функции и подпрограммы
		
		#region Обработчики событий страницы
		#region Основная панель для строки документа
		/// <summary>
		/// Enter is raised when focus moves into the panel or any of its child controls, so tabbing
		/// or clicking into any field reports this whole row control as the selected item.
		/// </summary>
		private void panelMain_Enter(object sender, EventArgs e)
		{
			// Skipped in the designer so that no selection event fires while the form is being
			// designed.
			if (DesignMode) return;
			// The argument names this object as an IRowControl, which identifies the row control
			// rather than the single field that took focus.
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}
		#endregion
		#endregion Обработчики событий страницы

		/// <summary>
		/// This is the same panel that doControlCollectionClear removes field controls from;
		/// returning a different panel would leave those removals with nothing to remove.
		/// </summary>
		protected override Panel PanelMain 
		{
			get 
			{
				return this.STDMailRowPanelMain;
			}
		}
		
		#region Language
		
		/// <summary>
		/// Called again whenever the control is localized, not only from the constructor. Each call
		/// replaces the summary template and the resource set of every field control.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The base class is localized before the field controls.
			base.doLocalize(localizeParameters);
            // A new resource manager is built on every call from this class's own resources, the
            // same source ControlCollectionInit reads its tooltips from.
            System.ComponentModel.ComponentResourceManager resourceLoaderManager = new System.ComponentModel.ComponentResourceManager(typeof(STDMail_InfoRowControl));
            // The summary template is applied only when a row is bound. It becomes null if the
            // resource key is missing.
            if (Row != null) Row.SummaryTemplate = resourceLoaderManager.GetString("SummaryTemplate");
			// The null checks let this run before InitializeComponent has created the field
			// controls. Each control localizes from this class's resources, not its own.
			if (fieldControlSubject != null)
			{
				// The resource set is assigned before Localize, so the control's Localize call has
				// this class's resources in place.
				fieldControlSubject.InterfaceResourceSet = resourceLoaderManager;
				fieldControlSubject.Localize(localizeParameters);
			};
			if (fieldControlTheBody != null)
			{
				fieldControlTheBody.InterfaceResourceSet = resourceLoaderManager;
				fieldControlTheBody.Localize(localizeParameters);
			};
			if (fieldControlTheFromName != null)
			{
				fieldControlTheFromName.InterfaceResourceSet = resourceLoaderManager;
				fieldControlTheFromName.Localize(localizeParameters);
			};
			if (fieldControlSended != null)
			{
				fieldControlSended.InterfaceResourceSet = resourceLoaderManager;
				fieldControlSended.Localize(localizeParameters);
			};
			if (fieldControlIsDelete != null)
			{
				fieldControlIsDelete.InterfaceResourceSet = resourceLoaderManager;
				fieldControlIsDelete.Localize(localizeParameters);
			};
			if (fieldControlCreatedDT != null)
			{
				fieldControlCreatedDT.InterfaceResourceSet = resourceLoaderManager;
				fieldControlCreatedDT.Localize(localizeParameters);
			};
			if (fieldControlSentDT != null)
			{
				fieldControlSentDT.InterfaceResourceSet = resourceLoaderManager;
				fieldControlSentDT.Localize(localizeParameters);
			};
			if (fieldControlIsHTML != null)
			{
				fieldControlIsHTML.InterfaceResourceSet = resourceLoaderManager;
				fieldControlIsHTML.Localize(localizeParameters);
			};
			if (fieldControlSMTPServer != null)
			{
				fieldControlSMTPServer.InterfaceResourceSet = resourceLoaderManager;
				fieldControlSMTPServer.Localize(localizeParameters);
			};
		}

		#endregion
		
	
		
		/// <summary>
		/// The disposing flag is true for an explicit Dispose call and false from a finalizer. Only
		/// in the first case are managed members such as components released.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds only non-visual designer components. The field controls are
			// children of the panel and are disposed along with it by the base Control disposal.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs on both paths, so the base class always gets to release its own resources.
			base.Dispose( disposing );
		}
		


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.STDMailRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSubject = new FieldControlString(this.GUIObjectManager);
            this.fieldControlTheBody = new FieldControlMemo(this.GUIObjectManager);
            this.fieldControlTheFromName = new FieldControlString(this.GUIObjectManager);
            this.fieldControlSended = new FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsDelete = new FieldControlEnum(this.GUIObjectManager);
            this.fieldControlCreatedDT = new FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlSentDT = new FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlIsHTML = new FieldControlEnum(this.GUIObjectManager);
            this.fieldControlSMTPServer = new FieldControlDocument(this.GUIObjectManager);
            this.STDMailRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDMailRowPanelMain
            // 
            this.STDMailRowPanelMain.AutoScroll = true;
            this.STDMailRowPanelMain.Controls.Add(this.fieldControlSubject);
            this.STDMailRowPanelMain.Controls.Add(this.fieldControlTheBody);
            this.STDMailRowPanelMain.Controls.Add(this.fieldControlTheFromName);
            this.STDMailRowPanelMain.Controls.Add(this.fieldControlSended);
            this.STDMailRowPanelMain.Controls.Add(this.fieldControlIsDelete);
            this.STDMailRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
            this.STDMailRowPanelMain.Controls.Add(this.fieldControlSentDT);
            this.STDMailRowPanelMain.Controls.Add(this.fieldControlIsHTML);
            this.STDMailRowPanelMain.Controls.Add(this.fieldControlSMTPServer);
            this.STDMailRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDMailRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.STDMailRowPanelMain.Name = "STDMailRowPanelMain";
            this.STDMailRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.STDMailRowPanelMain.TabIndex = 0;
            this.STDMailRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlSubject
            //
            this.fieldControlSubject.AllowNull = true;            
            this.fieldControlSubject.FieldCaption = SystemUtils.StringFromBase64String("0KLQtdC80LA=");
            this.fieldControlSubject.IsFieldReadOnly = false;
            this.fieldControlSubject.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSubject.Name = "fieldControlSubject";
            this.fieldControlSubject.Row = null;
            this.fieldControlSubject.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSubject.TabIndex = 1;
            this.fieldControlSubject.Value = null;
            // 
            // fieldControlTheBody
            // 
            this.fieldControlTheBody.AllowNull = true;            
            this.fieldControlTheBody.FieldCaption = SystemUtils.StringFromBase64String("0KHQvtC+0LHRidC10L3QuNC1");
            this.fieldControlTheBody.IsFieldReadOnly = false;
            this.fieldControlTheBody.Location = new System.Drawing.Point(20, 70);
            this.fieldControlTheBody.Name = "fieldControlTheBody";
            this.fieldControlTheBody.Row = null;
            this.fieldControlTheBody.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheBody.TabIndex = 1;
            this.fieldControlTheBody.Value = null;
            // 
            // fieldControlTheFromName
            // 
            this.fieldControlTheFromName.AllowNull = true;            
            this.fieldControlTheFromName.FieldCaption = SystemUtils.StringFromBase64String("0J7RgiDQuNC80LXQvdC4");
            this.fieldControlTheFromName.IsFieldReadOnly = false;
            this.fieldControlTheFromName.Location = new System.Drawing.Point(20, 120);
            this.fieldControlTheFromName.Name = "fieldControlTheFromName";
            this.fieldControlTheFromName.Row = null;
            this.fieldControlTheFromName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheFromName.TabIndex = 1;
            this.fieldControlTheFromName.Value = null;
            // 
            // fieldControlSended
            // 
            this.fieldControlSended.AllowNull = true;
            this.fieldControlSended.FieldCaption = SystemUtils.StringFromBase64String("0J7RgtC+0YHQu9Cw0L3Qvg==");
            this.fieldControlSended.IsFieldReadOnly = false;
            this.fieldControlSended.Location = new System.Drawing.Point(20, 170);
            this.fieldControlSended.Name = "fieldControlSended";
            this.fieldControlSended.Row = null;
            this.fieldControlSended.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSended.TabIndex = 1;
            this.fieldControlSended.Value = null;
            // 
            // fieldControlIsDelete
            // 
            this.fieldControlIsDelete.AllowNull = true;
            this.fieldControlIsDelete.FieldCaption = SystemUtils.StringFromBase64String("0KPQtNCw0LvQuNGC0Ywg0L/QvtGB0LvQtSDQvtGC0L/RgNCw0LLQutC4");
            this.fieldControlIsDelete.IsFieldReadOnly = false;
            this.fieldControlIsDelete.Location = new System.Drawing.Point(20, 220);
            this.fieldControlIsDelete.Name = "fieldControlIsDelete";
            this.fieldControlIsDelete.Row = null;
            this.fieldControlIsDelete.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsDelete.TabIndex = 1;
            this.fieldControlIsDelete.Value = null;
            // 
            // fieldControlCreatedDT
            // 
            this.fieldControlCreatedDT.AllowNull = true;
            this.fieldControlCreatedDT.FieldCaption = SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC90L4=");
            this.fieldControlCreatedDT.IsFieldReadOnly = false;
            this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 270);
            this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
            this.fieldControlCreatedDT.Row = null;
            this.fieldControlCreatedDT.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedDT.TabIndex = 1;
            this.fieldControlCreatedDT.Value = null;
            // 
            // fieldControlSentDT
            // 
            this.fieldControlSentDT.AllowNull = true;
            this.fieldControlSentDT.FieldCaption = SystemUtils.StringFromBase64String("0J7RgtC/0YDQsNCy0LvQtdC90L4=");
            this.fieldControlSentDT.IsFieldReadOnly = false;
            this.fieldControlSentDT.Location = new System.Drawing.Point(20, 320);
            this.fieldControlSentDT.Name = "fieldControlSentDT";
            this.fieldControlSentDT.Row = null;
            this.fieldControlSentDT.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSentDT.TabIndex = 1;
            this.fieldControlSentDT.Value = null;
            // 
            // fieldControlIsHTML
            // 
            this.fieldControlIsHTML.AllowNull = true;
            this.fieldControlIsHTML.FieldCaption = SystemUtils.StringFromBase64String("0K/QstC70Y/QtdGC0YHRjyBIVE1M");
            this.fieldControlIsHTML.IsFieldReadOnly = false;
            this.fieldControlIsHTML.Location = new System.Drawing.Point(20, 370);
            this.fieldControlIsHTML.Name = "fieldControlIsHTML";
            this.fieldControlIsHTML.Row = null;
            this.fieldControlIsHTML.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsHTML.TabIndex = 1;
            this.fieldControlIsHTML.Value = null;
            // 
            // fieldControlSMTPServer
            // 
            this.fieldControlSMTPServer.AllowNull = true;
            this.fieldControlSMTPServer.FieldCaption = SystemUtils.StringFromBase64String("U01UUCBTZXJ2ZXI=");
            this.fieldControlSMTPServer.IsFieldReadOnly = false;
            this.fieldControlSMTPServer.Location = new System.Drawing.Point(20, 420);
            this.fieldControlSMTPServer.Name = "fieldControlSMTPServer";
            this.fieldControlSMTPServer.Row = null;
            this.fieldControlSMTPServer.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSMTPServer.TabIndex = 1;
            this.fieldControlSMTPServer.Value = null;
            // 
            // STDMail_InfoRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDMailRowPanelMain);
            this.Name = "STDMail_InfoRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.STDMailRowPanelMain, 0);
            this.STDMailRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region CUSTOM_CODE
        /// <summary>
        /// Each hook in this region overrides the base method with an empty body and does not call
        /// base, so nothing the base version does runs for this control.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        
        }
        
        /// <summary>
        /// args is left untouched, so its Cancel value stays as the caller set it and this hook
        /// never blocks closing.
        /// </summary>
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {
          
        }
        
        /// <summary>
        /// Left empty, so validation adds no custom step after the nine field checks.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
           
        }
        
        /// <summary>
        /// Empty, so the form layout stays as the designer and layout helper leave it.
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        {
           
        }
        
        /// <summary>
        /// Empty; the button state is whatever the base class sets.
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        {
         
        }
        
        /// <summary>
        /// Empty; nothing extra happens after a delete.
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {
          
        }
        
        /// <summary>
        /// Empty; nothing extra happens after an edit.
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {
          
        }
        
        /// <summary>
        /// Empty; selection adds no custom step beyond the event raised in panelMain_Enter.
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {
          
        }
        
        /// <summary>
        /// Empty; nothing is prepared before an edit starts.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
         
        }
        
		#endregion CUSTOM_CODE

	}
}
