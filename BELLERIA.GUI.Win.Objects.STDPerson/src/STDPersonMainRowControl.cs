/*
 * Builds the edit form for one STDPersonMain row. It holds nine field editors on a single
 * scrolling panel, and each editor is bound to one FIELD_ property of that row. Init chooses where
 * the layout comes from, then passes control to the base class. The ControlCollection overrides
 * then set up each editor and register it, push field values into the editors, hand the fields
 * back through ChangeField, and validate the editors in a fixed order. The FieldControls
 * collection, keyed by field name, is the state these steps share, and doControlCollectionClear
 * empties it and disposes what it held. Localization reloads the editor resources and the row's
 * summary template from this class's own resource set.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
#region UsingInformator.User
using System.Resources;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Objects.STDPerson;
using BELLERIA.Resources;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using Microsoft.Win32;
#endregion
#region Using Slot.User
#endregion

using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDPerson
{
	/// <summary>
	/// Row control for STDPersonMain, built on PieceRowControlBase. The nine editor fields are
	/// public, so outside code can reach them directly as well as through GetFieldControl and the
	/// FieldControls collection.
	/// </summary>
	public class STDPersonMainRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// Parent of all nine editors. PanelMain returns it, doControlCollectionClear removes
		/// editors from it, and its Enter event raises the item-select notification.
		/// </summary>
		private System.Windows.Forms.Panel STDPersonRowPanelMain;
		/// <summary>
		/// Seven editors are FieldControlChildExField. ControlCollectionInit gives each of them an
		/// XmlValue naming a piece, a filter and a field, and the full type name of an editor
		/// control in ExternalControlName.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlChildExField fieldControlSurname;
		public BELLERIA.GUI.Win.Fields.FieldControlChildExField fieldControlName;
		public BELLERIA.GUI.Win.Fields.FieldControlChildExField fieldControlMiddleName;
		public BELLERIA.GUI.Win.Fields.FieldControlChildExField fieldControlEMail;
		/// <summary>
		/// The photo uses the image editor and the note uses the memo editor; neither gets an
		/// ExternalControlName.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlImage fieldControlPhoto;
		public BELLERIA.GUI.Win.Fields.FieldControlChildExField fieldControlBirthDay;
		public BELLERIA.GUI.Win.Fields.FieldControlChildExField fieldControlGender;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlNote;
		public BELLERIA.GUI.Win.Fields.FieldControlChildExField fieldControlPhoneNumber;
		#region CustomMembers

		/// <summary>
		/// Chains to the manager constructor with null. That constructor then skips localization,
		/// so a control built this way keeps the values InitializeComponent set, as the Windows
		/// Forms designer needs.
		/// </summary>
		public STDPersonMainRowControl() : this(null)
		{

		}
		/// <summary>
		/// Holds the prefix last passed to setPropertiesPrefix and starts as an empty string. It is
		/// protected, so derived classes can read it.
		/// </summary>
		protected string prop_extra_prefix = String.Empty;
		/// <summary>
		/// Designer container; Dispose(bool) disposes it only when disposing is true and it is not
		/// null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		/// <summary>
		/// The child controls are created before localization runs, because doLocalize works on
		/// those editor fields.
		/// </summary>
		public STDPersonMainRowControl(IGUIObjectManager manager)
			: base(manager)
		{
			InitializeComponent();
			#region Init. Code
			// Localization is skipped at design time and when no manager is given, as with the
			// parameterless constructor.
			if (!DesignMode && manager != null)
			{
				// Localizes with the application's current culture.
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,false,true, false));
			}
			#endregion
		}

        /// <summary>
        ///  Метод инициализации компонента
        /// </summary>
        /// <param name="guiManager">Менеджер компонентов GUI</param>
        /// <param name="rowToEdit">Строка, для которой строится интерфейс</param>
        /// <param name="parentRowCollection">Родительская коллекция документа</param>
        /// <param name="documentControl">Интерфейс работы с документом</param>
        /// <param name="readOnly">Признак режима ReadOnly</param>
        public override void  Init(IGUIManager guiManager, IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// With no row yet, the language and layout path come from the parent collection's
			// document and its manager, so parentRowCollection must not be null in that case. With
			// an existing row, both come from the row itself.
			if (rowToEdit == null)
			{	// Новая коллекция
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDPersonMain",
                    string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{	// Существующая строка 
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDPersonMain",
                    string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}
			// layoutHelper_ is assigned before the base call, so both properties below, which read
			// it, have a value from this point on.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}
		/// <summary>
		/// Метод установки дополнительного префикса для работы с пользовательскими настройками пунктов меню per user
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
			// Replaces any earlier prefix; the value is stored exactly as given, null included.
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Asks the layout helper built in Init for the settings file name, so its answer depends
		/// on Init having run.
		/// </summary>
		protected override string propertiesFileName {
			get 
			{
				return layoutHelper_.GetSettingsFileName();
			}
		}
        /// <summary>
        /// The layout helper's own FileName, as distinct from the settings file name returned
        /// above.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                return layoutHelper_.FileName;
            }
        }

		/// <summary>
		/// Binds each editor to the matching field of the row and copies this control's
		/// DocumentTypeMode and DocumentStructName into it. Row must be an STDPersonMain; any other
		/// IRow makes the cast throw InvalidCastException on the first line.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			// Установить значения полей из объекта
            fieldControlSurname.FieldValue = (IField)((STDPersonMain)Row).FIELD_Surname;
            fieldControlSurname.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlSurname.DocumentStructName = this.DocumentStructName;
            fieldControlName.FieldValue = (IField)((STDPersonMain)Row).FIELD_Name;
            fieldControlName.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlName.DocumentStructName = this.DocumentStructName;
            fieldControlMiddleName.FieldValue = (IField)((STDPersonMain)Row).FIELD_MiddleName;
            fieldControlMiddleName.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlMiddleName.DocumentStructName = this.DocumentStructName;
            fieldControlEMail.FieldValue = (IField)((STDPersonMain)Row).FIELD_EMail;
            fieldControlEMail.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlEMail.DocumentStructName = this.DocumentStructName;
            fieldControlPhoto.FieldValue = (IField)((STDPersonMain)Row).FIELD_Photo;
            fieldControlPhoto.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlPhoto.DocumentStructName = this.DocumentStructName;
            fieldControlBirthDay.FieldValue = (IField)((STDPersonMain)Row).FIELD_BirthDay;
            fieldControlBirthDay.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlBirthDay.DocumentStructName = this.DocumentStructName;
            fieldControlGender.FieldValue = (IField)((STDPersonMain)Row).FIELD_Gender;
            fieldControlGender.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlGender.DocumentStructName = this.DocumentStructName;
            fieldControlNote.FieldValue = (IField)((STDPersonMain)Row).FIELD_Note;
            fieldControlNote.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlNote.DocumentStructName = this.DocumentStructName;
            fieldControlPhoneNumber.FieldValue = (IField)((STDPersonMain)Row).FIELD_PhoneNumber;
            fieldControlPhoneNumber.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlPhoneNumber.DocumentStructName = this.DocumentStructName;
			// The base part runs last, once all nine editors are bound.
			base.ControlCollectionSetValues(Row);
		}

        /// <summary>
        /// Maps a field name to its editor, with exact, case-sensitive matching. An unknown name,
        /// or null, falls through every case and returns null instead of throwing. Example:
        /// "Gender" returns fieldControlGender, but "gender" returns null.
        /// </summary>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
			BELLERIA.GUI.Win.Fields.IFieldControl field = null; 
			switch(fieldName)
			{
				case "Surname":
				{	// Фамилия
					field = this.fieldControlSurname; 
				}
				break;
				case "Name":
				{	// Имя
					field = this.fieldControlName; 
				}
				break;
				case "MiddleName":
				{	// Отчество
					field = this.fieldControlMiddleName; 
				}
				break;
				case "EMail":
				{	// E-mail
					field = this.fieldControlEMail; 
				}
				break;
				case "Photo":
				{	// Фото
					field = this.fieldControlPhoto; 
				}
				break;
				case "BirthDay":
				{	// Дата рождения
					field = this.fieldControlBirthDay; 
				}
				break;
				case "Gender":
				{	// Пол
					field = this.fieldControlGender; 
				}
				break;
				case "Note":
				{	// Примечание
					field = this.fieldControlNote; 
				}
				break;
				case "PhoneNumber":
				{	// Телефон
					field = this.fieldControlPhoneNumber; 
				}
				break;
			}
			return field; 
        }

		/// <summary>
		/// The counterpart of ControlCollectionSetValues: each editor's ChangeField gets the row's
		/// current field object and the row, in the same field order, before the base part. The
		/// same STDPersonMain cast rule applies.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// Присвоить значения полей в объект
            fieldControlSurname.ChangeField((IField)((STDPersonMain)Row).FIELD_Surname, Row);
            fieldControlName.ChangeField((IField)((STDPersonMain)Row).FIELD_Name, Row);
            fieldControlMiddleName.ChangeField((IField)((STDPersonMain)Row).FIELD_MiddleName, Row);
            fieldControlEMail.ChangeField((IField)((STDPersonMain)Row).FIELD_EMail, Row);
            fieldControlPhoto.ChangeField((IField)((STDPersonMain)Row).FIELD_Photo, Row);
            fieldControlBirthDay.ChangeField((IField)((STDPersonMain)Row).FIELD_BirthDay, Row);
            fieldControlGender.ChangeField((IField)((STDPersonMain)Row).FIELD_Gender, Row);
            fieldControlNote.ChangeField((IField)((STDPersonMain)Row).FIELD_Note, Row);
            fieldControlPhoneNumber.ChangeField((IField)((STDPersonMain)Row).FIELD_PhoneNumber, Row);
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Runs the same sequence for each field in turn. It reads two tooltip strings from this
		/// class's resources and sets XmlValue and ParentControl, plus ExternalControlName for the
		/// child-field editors. It then calls ControlInit with the row's field, that field's
		/// AllowDBNull and Caption, and the shared toolTip1. Next it attaches the change and error
		/// handlers and adds the editor to FieldControls. Last, it subscribes the editor with the
		/// document control when one exists.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonMainRowControl));
			// These two locals are reused for every field. ResourceManager.GetString returns null
			// for a key that is not in the resources, so a missing tooltip arrives at ControlInit
			// as null.
			string labelCaptionToolTip = String.Empty;
			string labelEditToolTip = String.Empty;
            // Инициализация визуальных компонент полей
            // Фамилия
			labelCaptionToolTip = resources.GetString("fieldControlSurname.FieldCaptionToolTip");
			labelEditToolTip = resources.GetString("fieldControlSurname.FieldEditToolTip");
			// Child-field source for the surname. The name, middle name, birth day and gender
			// editors use the same piece, STDPersonPassport, and the same IsActive filter, and
			// differ only in base code and field name.
			fieldControlSurname.XmlValue = @"<ChildField><BaseCode>String</BaseCode><PieceName>STDPersonPassport</PieceName><FilterField>IsActive</FilterField><FilterOperand>equal</FilterOperand><FilterValue>-1</FilterValue><FieldName>PassportSurname</FieldName></ChildField>";
            fieldControlSurname.ParentControl = this;
            fieldControlSurname.ExternalControlName = "BELLERIA.GUI.Win.Fields.FieldControlString";
            // ReadOnly, GUIManager and Manager come from the base control. The row's field is read
            // three times here: as the bound field, for AllowDBNull, and for Caption.
            fieldControlSurname.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)((STDPersonMain)Row).FIELD_Surname, ReadOnly, Manager, ((STDPersonMain)Row).FIELD_Surname.AllowDBNull, ((STDPersonMain)Row).FIELD_Surname.Caption, toolTip1, labelCaptionToolTip, labelEditToolTip);
			// ctl_OnDataChanged is shared by every editor; the field-event arguments tell the
			// calls apart.
			fieldControlSurname.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlSurname.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            // Keyed by the business field's Name. doControlCollectionClear later walks this
            // collection to detach and dispose each editor.
            FieldControls.Add(((STDPersonMain)Row).FIELD_Surname.Name, fieldControlSurname);
			// Runs only when a document control is present, and that control must implement
			// IObjectUISubscriber. Otherwise the as-cast yields null and the call throws
			// NullReferenceException.
			if (documentControl_ != null) (this.documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlSurname, ((STDPersonMain)Row).FIELD_Surname); 
            // Имя
			labelCaptionToolTip = resources.GetString("fieldControlName.FieldCaptionToolTip");
			labelEditToolTip = resources.GetString("fieldControlName.FieldEditToolTip");
			fieldControlName.XmlValue = @"<ChildField><BaseCode>String</BaseCode><PieceName>STDPersonPassport</PieceName><FilterField>IsActive</FilterField><FilterOperand>equal</FilterOperand><FilterValue>-1</FilterValue><FieldName>PassportName</FieldName></ChildField>";
            fieldControlName.ParentControl = this;
            fieldControlName.ExternalControlName = "BELLERIA.GUI.Win.Fields.FieldControlString";
            fieldControlName.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)((STDPersonMain)Row).FIELD_Name, ReadOnly, Manager, ((STDPersonMain)Row).FIELD_Name.AllowDBNull, ((STDPersonMain)Row).FIELD_Name.Caption, toolTip1, labelCaptionToolTip, labelEditToolTip);
			fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((STDPersonMain)Row).FIELD_Name.Name, fieldControlName);
			if (documentControl_ != null) (this.documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlName, ((STDPersonMain)Row).FIELD_Name); 
            // Отчество
			labelCaptionToolTip = resources.GetString("fieldControlMiddleName.FieldCaptionToolTip");
			labelEditToolTip = resources.GetString("fieldControlMiddleName.FieldEditToolTip");
			fieldControlMiddleName.XmlValue = @"<ChildField><BaseCode>String</BaseCode><PieceName>STDPersonPassport</PieceName><FilterField>IsActive</FilterField><FilterOperand>equal</FilterOperand><FilterValue>-1</FilterValue><FieldName>PassportMiddleName</FieldName></ChildField>";
            fieldControlMiddleName.ParentControl = this;
            fieldControlMiddleName.ExternalControlName = "BELLERIA.GUI.Win.Fields.FieldControlString";
            fieldControlMiddleName.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)((STDPersonMain)Row).FIELD_MiddleName, ReadOnly, Manager, ((STDPersonMain)Row).FIELD_MiddleName.AllowDBNull, ((STDPersonMain)Row).FIELD_MiddleName.Caption, toolTip1, labelCaptionToolTip, labelEditToolTip);
			fieldControlMiddleName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlMiddleName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((STDPersonMain)Row).FIELD_MiddleName.Name, fieldControlMiddleName);
			if (documentControl_ != null) (this.documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlMiddleName, ((STDPersonMain)Row).FIELD_MiddleName); 
            // E-mail
			labelCaptionToolTip = resources.GetString("fieldControlEMail.FieldCaptionToolTip");
			labelEditToolTip = resources.GetString("fieldControlEMail.FieldEditToolTip");
			// The e-mail editor reads from a different piece, STDPersonEMails, with base code
			// EMAIL, and uses the same IsActive filter.
			fieldControlEMail.XmlValue = @"<ChildField><BaseCode>EMAIL</BaseCode><PieceName>STDPersonEMails</PieceName><FilterField>IsActive</FilterField><FilterOperand>equal</FilterOperand><FilterValue>-1</FilterValue><FieldName>EMail</FieldName></ChildField>";
            fieldControlEMail.ParentControl = this;
            fieldControlEMail.ExternalControlName = "BELLERIA.GUI.Win.Fields.FieldControlString";
            fieldControlEMail.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)((STDPersonMain)Row).FIELD_EMail, ReadOnly, Manager, ((STDPersonMain)Row).FIELD_EMail.AllowDBNull, ((STDPersonMain)Row).FIELD_EMail.Caption, toolTip1, labelCaptionToolTip, labelEditToolTip);
			fieldControlEMail.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlEMail.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((STDPersonMain)Row).FIELD_EMail.Name, fieldControlEMail);
			if (documentControl_ != null) (this.documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlEMail, ((STDPersonMain)Row).FIELD_EMail); 
            // Фото
			labelCaptionToolTip = resources.GetString("fieldControlPhoto.FieldCaptionToolTip");
			labelEditToolTip = resources.GetString("fieldControlPhoto.FieldEditToolTip");
			// The photo gets an empty XmlValue and no ExternalControlName, so its image editor is
			// set up without a child-field source.
			fieldControlPhoto.XmlValue = @"";
            fieldControlPhoto.ParentControl = this;
            fieldControlPhoto.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)((STDPersonMain)Row).FIELD_Photo, ReadOnly, Manager, ((STDPersonMain)Row).FIELD_Photo.AllowDBNull, ((STDPersonMain)Row).FIELD_Photo.Caption, toolTip1, labelCaptionToolTip, labelEditToolTip);
			fieldControlPhoto.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlPhoto.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((STDPersonMain)Row).FIELD_Photo.Name, fieldControlPhoto);
			if (documentControl_ != null) (this.documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlPhoto, ((STDPersonMain)Row).FIELD_Photo); 
            // Дата рождения
			labelCaptionToolTip = resources.GetString("fieldControlBirthDay.FieldCaptionToolTip");
			labelEditToolTip = resources.GetString("fieldControlBirthDay.FieldEditToolTip");
			// Birth day uses base code Date and names the date-time editor as its external
			// control.
			fieldControlBirthDay.XmlValue = @"<ChildField><BaseCode>Date</BaseCode><PieceName>STDPersonPassport</PieceName><FilterField>IsActive</FilterField><FilterOperand>equal</FilterOperand><FilterValue>-1</FilterValue><FieldName>PassportBirthDay</FieldName></ChildField>";
            fieldControlBirthDay.ParentControl = this;
            fieldControlBirthDay.ExternalControlName = "BELLERIA.GUI.Win.Fields.FieldControlDateTime";
            fieldControlBirthDay.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)((STDPersonMain)Row).FIELD_BirthDay, ReadOnly, Manager, ((STDPersonMain)Row).FIELD_BirthDay.AllowDBNull, ((STDPersonMain)Row).FIELD_BirthDay.Caption, toolTip1, labelCaptionToolTip, labelEditToolTip);
			fieldControlBirthDay.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlBirthDay.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((STDPersonMain)Row).FIELD_BirthDay.Name, fieldControlBirthDay);
			if (documentControl_ != null) (this.documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlBirthDay, ((STDPersonMain)Row).FIELD_BirthDay); 
            // Пол
			labelCaptionToolTip = resources.GetString("fieldControlGender.FieldCaptionToolTip");
			labelEditToolTip = resources.GetString("fieldControlGender.FieldEditToolTip");
			// Gender uses base code Gender and names the enum editor as its external control.
			fieldControlGender.XmlValue = @"<ChildField><BaseCode>Gender</BaseCode><PieceName>STDPersonPassport</PieceName><FilterField>IsActive</FilterField><FilterOperand>equal</FilterOperand><FilterValue>-1</FilterValue><FieldName>PassportGender</FieldName></ChildField>";
            fieldControlGender.ParentControl = this;
            fieldControlGender.ExternalControlName = "BELLERIA.GUI.Win.Fields.FieldControlEnum";
            fieldControlGender.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)((STDPersonMain)Row).FIELD_Gender, ReadOnly, Manager, ((STDPersonMain)Row).FIELD_Gender.AllowDBNull, ((STDPersonMain)Row).FIELD_Gender.Caption, toolTip1, labelCaptionToolTip, labelEditToolTip);
			fieldControlGender.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlGender.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((STDPersonMain)Row).FIELD_Gender.Name, fieldControlGender);
			if (documentControl_ != null) (this.documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlGender, ((STDPersonMain)Row).FIELD_Gender); 
            // Примечание
			labelCaptionToolTip = resources.GetString("fieldControlNote.FieldCaptionToolTip");
			labelEditToolTip = resources.GetString("fieldControlNote.FieldEditToolTip");
			// Like the photo, the memo editor for the note gets an empty XmlValue and no external
			// control.
			fieldControlNote.XmlValue = @"";
            fieldControlNote.ParentControl = this;
            fieldControlNote.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)((STDPersonMain)Row).FIELD_Note, ReadOnly, Manager, ((STDPersonMain)Row).FIELD_Note.AllowDBNull, ((STDPersonMain)Row).FIELD_Note.Caption, toolTip1, labelCaptionToolTip, labelEditToolTip);
			fieldControlNote.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlNote.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((STDPersonMain)Row).FIELD_Note.Name, fieldControlNote);
			if (documentControl_ != null) (this.documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlNote, ((STDPersonMain)Row).FIELD_Note); 
            // Телефон
			labelCaptionToolTip = resources.GetString("fieldControlPhoneNumber.FieldCaptionToolTip");
			labelEditToolTip = resources.GetString("fieldControlPhoneNumber.FieldEditToolTip");
			// The phone editor reads PersonPhoneNumber from the STDPersonPhones piece, under the
			// same IsActive filter.
			fieldControlPhoneNumber.XmlValue = @"<ChildField><BaseCode>String</BaseCode><PieceName>STDPersonPhones</PieceName><FilterField>IsActive</FilterField><FilterOperand>equal</FilterOperand><FilterValue>-1</FilterValue><FieldName>PersonPhoneNumber</FieldName></ChildField>";
            fieldControlPhoneNumber.ParentControl = this;
            fieldControlPhoneNumber.ExternalControlName = "BELLERIA.GUI.Win.Fields.FieldControlString";
            fieldControlPhoneNumber.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)((STDPersonMain)Row).FIELD_PhoneNumber, ReadOnly, Manager, ((STDPersonMain)Row).FIELD_PhoneNumber.AllowDBNull, ((STDPersonMain)Row).FIELD_PhoneNumber.Caption, toolTip1, labelCaptionToolTip, labelEditToolTip);
			fieldControlPhoneNumber.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlPhoneNumber.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((STDPersonMain)Row).FIELD_PhoneNumber.Name, fieldControlPhoneNumber);
			if (documentControl_ != null) (this.documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlPhoneNumber, ((STDPersonMain)Row).FIELD_PhoneNumber); 
			// The base part runs only after all nine editors are registered in FieldControls.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// For each registered editor, detaches the change handler, removes the editor from the
		/// main panel and disposes it, then empties FieldControls. Any exception stops the loop
		/// before Clear is reached and is reported only as a false return.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool res = true;
			try
			{
				foreach(DictionaryEntry de in FieldControls)
				{
					// The cast throws, and the method then returns false, if an entry's value is
					// not a FieldControlBase.
					BELLERIA.GUI.Win.Fields.FieldControlBase control = (BELLERIA.GUI.Win.Fields.FieldControlBase)de.Value; 
					// Removing with a newly created delegate works, because delegates compare
					// equal when they share the same target and method.
					control.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					STDPersonRowPanelMain.Controls.Remove(control);
					// Disposal happens only after removal from the panel, so the panel no longer
					// holds a disposed child.
					control.Dispose();
				}
				this.FieldControls.Clear();
			}
			catch 
			{					
				res = false;
			}
			return res;
		}

		/// <summary>
		/// Because &amp;&amp; short-circuits, checking stops at the first editor that fails, in
		/// this order: surname, name, middle name, e-mail, photo, birth day, gender, note, phone.
		/// Example: if the e-mail check fails, the photo through phone editors are never validated.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool res = true;
            // Фамилия
			res = res && fieldControlSurname.ValidateFieldValue();
            // Имя
			res = res && fieldControlName.ValidateFieldValue();
            // Отчество
			res = res && fieldControlMiddleName.ValidateFieldValue();
            // E-mail
			res = res && fieldControlEMail.ValidateFieldValue();
            // Фото
			res = res && fieldControlPhoto.ValidateFieldValue();
            // Дата рождения
			res = res && fieldControlBirthDay.ValidateFieldValue();
            // Пол
			res = res && fieldControlGender.ValidateFieldValue();
            // Примечание
			res = res && fieldControlNote.ValidateFieldValue();
            // Телефон
			res = res && fieldControlPhoneNumber.ValidateFieldValue();
			// Always runs, whether validation passed or not, and does not change the returned
			// result.
			AfterControlCollectionValidate();
			return res;
		}

		/// <summary>
		/// Attached to the panel's Enter event in InitializeComponent. When focus enters the panel
		/// at run time, it reports this control as the active IRowControl item.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{ 
			// In the designer, no selection event is raised.
			if (DesignMode) return;
			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this)); 
		}

		/// <summary>
		/// Lets the base class reach the panel that holds the editors.
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				return STDPersonRowPanelMain; 
			}
		}

        #region Localization
        /// <summary>
        /// Локализует визуальные компоненты.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Base localization runs before the editors are handled.
            base.doLocalize(localizeParameters);

            // Uses this class's resource set, the same one ControlCollectionInit reads the tooltip
            // strings from.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.STDPerson.STDPersonMainRowControl));
			// The summary template is set only when a row exists; if the key is missing, GetString
			// returns null and null is stored.
			if (Row!=null) Row.SummaryTemplate=resources.GetString("SummaryTemplate");
            // Each editor gets the resource set before its own Localize call. The null checks let
            // this run even if an editor field has not been created.
            if (fieldControlSurname != null)
            {
                fieldControlSurname.InterfaceResourceSet = resources;
                fieldControlSurname.Localize(localizeParameters);
            }
            if (fieldControlName != null)
            {
                fieldControlName.InterfaceResourceSet = resources;
                fieldControlName.Localize(localizeParameters);
            }
            if (fieldControlMiddleName != null)
            {
                fieldControlMiddleName.InterfaceResourceSet = resources;
                fieldControlMiddleName.Localize(localizeParameters);
            }
            if (fieldControlEMail != null)
            {
                fieldControlEMail.InterfaceResourceSet = resources;
                fieldControlEMail.Localize(localizeParameters);
            }
            if (fieldControlPhoto != null)
            {
                fieldControlPhoto.InterfaceResourceSet = resources;
                fieldControlPhoto.Localize(localizeParameters);
            }
            if (fieldControlBirthDay != null)
            {
                fieldControlBirthDay.InterfaceResourceSet = resources;
                fieldControlBirthDay.Localize(localizeParameters);
            }
            if (fieldControlGender != null)
            {
                fieldControlGender.InterfaceResourceSet = resources;
                fieldControlGender.Localize(localizeParameters);
            }
            if (fieldControlNote != null)
            {
                fieldControlNote.InterfaceResourceSet = resources;
                fieldControlNote.Localize(localizeParameters);
            }
            if (fieldControlPhoneNumber != null)
            {
                fieldControlPhoneNumber.InterfaceResourceSet = resources;
                fieldControlPhoneNumber.Localize(localizeParameters);
            }
        }
        #endregion Localization

		/// <summary>
		/// Освобождение всех используемых ресурсов.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only on an explicit dispose and only when it exists.
			// The base class then handles the rest.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows.Forms Designer generated code
		/// <summary>
		/// Обязательный метод для поддержки конструктора - не используйте
		/// для изменения содержимого этого метода с помощью редактора кода.
		/// </summary>
        private void InitializeComponent()
        {
            this.STDPersonRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSurname = new BELLERIA.GUI.Win.Fields.FieldControlChildExField(this.GUIObjectManager);
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlChildExField(this.GUIObjectManager);
            this.fieldControlMiddleName = new BELLERIA.GUI.Win.Fields.FieldControlChildExField(this.GUIObjectManager);
            this.fieldControlEMail = new BELLERIA.GUI.Win.Fields.FieldControlChildExField(this.GUIObjectManager);
            this.fieldControlPhoto = new BELLERIA.GUI.Win.Fields.FieldControlImage(this.GUIObjectManager);
            this.fieldControlBirthDay = new BELLERIA.GUI.Win.Fields.FieldControlChildExField(this.GUIObjectManager);
            this.fieldControlGender = new BELLERIA.GUI.Win.Fields.FieldControlChildExField(this.GUIObjectManager);
            this.fieldControlNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlPhoneNumber = new BELLERIA.GUI.Win.Fields.FieldControlChildExField(this.GUIObjectManager);
            this.STDPersonRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDPersonRowPanelMain
            // 
            this.STDPersonRowPanelMain.AutoScroll = true;
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlSurname);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlName);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlMiddleName);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlEMail);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlPhoto);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlBirthDay);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlGender);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlNote);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlPhoneNumber);
            this.STDPersonRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDPersonRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.STDPersonRowPanelMain.Name = "STDPersonRowPanelMain";
            this.STDPersonRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.STDPersonRowPanelMain.TabIndex = 0;
            this.STDPersonRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlSurname
            // 
            this.fieldControlSurname.AllowNull = true;
            this.fieldControlSurname.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQsNC80LjQu9C40Y8=");
            this.fieldControlSurname.IsFieldReadOnly = false;
            this.fieldControlSurname.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSurname.Name = "fieldControlSurname";
            this.fieldControlSurname.Row = null;
            this.fieldControlSurname.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSurname.TabIndex = 1;
            this.fieldControlSurname.Value = null;
            // 
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGP");
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.Location = new System.Drawing.Point(20, 70);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Row = null;
            this.fieldControlName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlName.TabIndex = 1;
            this.fieldControlName.Value = null;
            // 
            // fieldControlMiddleName
            // 
            this.fieldControlMiddleName.AllowNull = true;
            this.fieldControlMiddleName.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0LXRgdGC0LLQvg==");
            this.fieldControlMiddleName.IsFieldReadOnly = false;
            this.fieldControlMiddleName.Location = new System.Drawing.Point(20, 120);
            this.fieldControlMiddleName.Name = "fieldControlMiddleName";
            this.fieldControlMiddleName.Row = null;
            this.fieldControlMiddleName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlMiddleName.TabIndex = 1;
            this.fieldControlMiddleName.Value = null;
            // 
            // fieldControlEMail
            // 
            this.fieldControlEMail.AllowNull = true;
            this.fieldControlEMail.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("RS1tYWls");
            this.fieldControlEMail.IsFieldReadOnly = false;
            this.fieldControlEMail.Location = new System.Drawing.Point(20, 170);
            this.fieldControlEMail.Name = "fieldControlEMail";
            this.fieldControlEMail.Row = null;
            this.fieldControlEMail.Size = new System.Drawing.Size(450, 50);
            this.fieldControlEMail.TabIndex = 1;
            this.fieldControlEMail.Value = null;
            // 
            // fieldControlPhoto
            // 
            this.fieldControlPhoto.AllowNull = true;
            this.fieldControlPhoto.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQvtGC0L4=");
            this.fieldControlPhoto.IsFieldReadOnly = false;
            this.fieldControlPhoto.Location = new System.Drawing.Point(20, 220);
            this.fieldControlPhoto.Name = "fieldControlPhoto";
            this.fieldControlPhoto.Row = null;
            this.fieldControlPhoto.Size = new System.Drawing.Size(450, 50);
            this.fieldControlPhoto.TabIndex = 1;
            this.fieldControlPhoto.Value = null;
            // 
            // fieldControlBirthDay
            // 
            this.fieldControlBirthDay.AllowNull = true;
            this.fieldControlBirthDay.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0YDQvtC20LTQtdC90LjRjw==");
            this.fieldControlBirthDay.IsFieldReadOnly = false;
            this.fieldControlBirthDay.Location = new System.Drawing.Point(20, 270);
            this.fieldControlBirthDay.Name = "fieldControlBirthDay";
            this.fieldControlBirthDay.Row = null;
            this.fieldControlBirthDay.Size = new System.Drawing.Size(450, 50);
            this.fieldControlBirthDay.TabIndex = 1;
            this.fieldControlBirthDay.Value = null;
            // 
            // fieldControlGender
            // 
            this.fieldControlGender.AllowNull = true;
            this.fieldControlGender.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC7");
            this.fieldControlGender.IsFieldReadOnly = false;
            this.fieldControlGender.Location = new System.Drawing.Point(20, 320);
            this.fieldControlGender.Name = "fieldControlGender";
            this.fieldControlGender.Row = null;
            this.fieldControlGender.Size = new System.Drawing.Size(450, 50);
            this.fieldControlGender.TabIndex = 1;
            this.fieldControlGender.Value = null;
            // 
            // fieldControlNote
            // 
            this.fieldControlNote.AllowNull = true;
            this.fieldControlNote.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40LU=");
            this.fieldControlNote.IsFieldReadOnly = false;
            this.fieldControlNote.Location = new System.Drawing.Point(20, 370);
            this.fieldControlNote.Name = "fieldControlNote";
            this.fieldControlNote.Row = null;
            this.fieldControlNote.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNote.TabIndex = 1;
            this.fieldControlNote.Value = null;
            // 
            // fieldControlPhoneNumber
            // 
            this.fieldControlPhoneNumber.AllowNull = true;
            this.fieldControlPhoneNumber.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQtdC70LXRhNC+0L0=");
            this.fieldControlPhoneNumber.IsFieldReadOnly = false;
            this.fieldControlPhoneNumber.Location = new System.Drawing.Point(20, 420);
            this.fieldControlPhoneNumber.Name = "fieldControlPhoneNumber";
            this.fieldControlPhoneNumber.Row = null;
            this.fieldControlPhoneNumber.Size = new System.Drawing.Size(450, 50);
            this.fieldControlPhoneNumber.TabIndex = 1;
            this.fieldControlPhoneNumber.Value = null;
            // 
            // STDPersonMainRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDPersonRowPanelMain);
            this.Name = "STDPersonMainRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.STDPersonRowPanelMain, 0);
            this.STDPersonRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		#region Custom Event Handlers
        /// <summary>
        /// This hook and the other overrides in this region have empty bodies. They are the places
        /// for per-object code around init, close, validation, layout design, buttons, delete, edit
        /// and selection, and at this level they add nothing to the base behaviour.
        /// </summary>
        protected override void AfterInit_CustomCode()
		{
		}
		/// <summary>
		/// Процедура, вызываемая перед закрытия окна строки
		/// </summary>
		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
		{
		}
		/// <summary>
		/// Процедура, вызываемая после успешной проверки данных в контролах
		/// </summary>
		protected override void AfterControlCollectionValidate_CustomCode()
		{
		}
		/// <summary>
		/// Процедура, вызываемая после изменения UX документа
		/// </summary>
		protected override void AfterFormDesign_CustomCode()
		{
		}
		/// <summary>
		/// Процедура, вызываемая после установки кнопок на панели ButtonBar
		/// </summary>
		protected override void AfterSetButtons_CustomCode()
		{
		}
		/// <summary>
		/// Процедура, вызываемая после удачного удаления из базы данных
		/// </summary>
		protected override void AfterDelete_CustomCode()
		{
		}
        /// <summary>
        /// Процедура, вызываемая после редактирования данных строки
        /// </summary>
        protected override void AfterEdit_CustomCode()
		{
		}
        /// <summary>
        /// Процедура, вызываемая после события при загрузке или потере выделения с документа
        /// </summary>
        protected override void AfterSelection_CustomCode()
		{
		}
        /// <summary>
        /// Процедура, вызываемая перед началом редактирования
        /// </summary>
        protected override void BeforeEdit_CustomCode()
		{
		}
		#endregion
    }
}
