/*
 * Binds one account row's fields to a scrollable panel of field editors and keeps them in step
 * with the row. ControlCollectionInit sets up each editor, wires its change and error events and
 * registers it in FieldControls under the field's name. ControlCollectionSetValues then pushes the
 * row's field objects into the editors, ControlCollectionChangeValues rebinds them to another row,
 * and ControlCollectionValidate checks them in a fixed order. Init must run first, because it
 * creates layoutHelper_, which the settings-file properties read. Surname, name, middle name,
 * email, birth date, gender and phone are child fields taken from the person document referenced
 * by PersonRef.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using BELLERIA.Resources;
using BELLERIA.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Common;
using MessageBox = BELLERIA.GUI.Win.Common.MessageBox;

using BllSTDAccount = BELLERIA.BLL.Objects.STDAccount;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDAccount
{
	/// <summary>
	/// Элемент ввода и редактирования документа 'Учётная запись'
	/// </summary>
	public class STDAcc_AccountRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// Hosts every field editor. PanelMain returns it to the base class, and
		/// doControlCollectionClear removes editors from it.
		/// </summary>
		private Panel STDAccountRowPanelMain;



                    //FIELD CONTROLS
		/// <summary>
		/// Поле 'Активны'
		/// </summary>
		public FieldControlEnum fieldControlIsActive;

		/// <summary>
		/// Поле 'Физическое лицо'
		/// </summary>
		public FieldControlDocument fieldControlPersonRef;

		/// <summary>
		/// Поле 'Фамилия'
		/// </summary>
		public FieldControlChildExField fieldControlPersonSurname;

		/// <summary>
		/// Поле 'Имя'
		/// </summary>
		public FieldControlChildExField fieldControlPersonName;

		/// <summary>
		/// Поле 'Отчество'
		/// </summary>
		public FieldControlChildExField fieldControlPersonMiddleName;

		/// <summary>
		/// Поле 'Email'
		/// </summary>
		public FieldControlChildExField fieldControlPersonEMail;

		/// <summary>
		/// Поле 'День рождения'
		/// </summary>
		public FieldControlChildExField fieldControlBirthDate;

		/// <summary>
		/// Поле 'Пол'
		/// </summary>
		public FieldControlChildExField fieldControlPersonGender;

		/// <summary>
		/// Поле 'Телефон'
		/// </summary>
		public FieldControlChildExField fieldControlPersonPhoneNumber;

		/// <summary>
		/// Поле 'Логин'
		/// </summary>
		public FieldControlRow fieldControlLogin;

		/// <summary>
		/// Поле 'Примечание'
		/// </summary>
		public FieldControlMemo fieldControlNote;

		/// <summary>
		/// Passes a null manager, so the main constructor skips localization and only builds the
		/// controls.
		/// </summary>
		public STDAcc_AccountRowControl() : this(null )
		{
		}


        /// <summary>
        /// Префикс файла локализации управляющего элемента
        /// </summary>
        protected string prop_extra_prefix = string.Empty;
		
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
	    /// <summary>
		/// Элемент ввода и редактирования документа 'Учётная запись'
        /// </summary>
		public STDAcc_AccountRowControl(IGUIObjectManager manager) : base( manager )
		{
			// Creates the editors before localization runs, so the localize step finds them
			// non-null.
			InitializeComponent();

			// Localization needs a real manager and a running application. The designer and the
			// parameterless constructor both skip it.
			if ( ! DesignMode && manager != null )
			{
	            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
			}        
        }


		/// <summary>
		/// Creates the layout helper for the "STDAcc_Account" row layout before handing over to the
		/// base Init. The language and the layouts path come from the row being edited or, for a
		/// new row, from the parent collection's document.
		/// </summary>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			if ( rowToEdit == null )
			{
				// New-row case. The caller must supply parentRowCollection here; a null row
				// together with a null collection throws when its Document is read.
				layoutHelper_ = new LayoutHelper( LayoutHelper.LayoutTypeEnum.RowControl, 
					"STDAcc_Account", 
					string.Empty, 
					parentRowCollection.Document.Language,
					parentRowCollection.Document.Manager.SessionInfo.PathLayouts );
			}
			else
			{
				// Edit case. The row's own language and manager decide which layout file is used,
				// whatever document the collection belongs to.
				layoutHelper_ = new LayoutHelper( LayoutHelper.LayoutTypeEnum.RowControl, 
					"STDAcc_Account", 
					string.Empty, 
					rowToEdit.Language,
					rowToEdit.Manager.SessionInfo.PathLayouts);
			}

            // Runs after layoutHelper_ is set. propertiesFileName and propertiesFullFileName read
            // that helper and would throw on null before this point.
            base.Init (guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}


		
        /// <summary>
        /// Установить префикс файла локализации
        /// </summary>
        /// <param name="prefix">Префикс</param>
        public void  setPropertiesPrefix(string prefix)
        {
			// Stores the prefix only. Nothing in this class reads prop_extra_prefix; any use of it
			// belongs to the base class or to callers.
			prop_extra_prefix = prefix;
        }


		/// <summary>
		/// Имя файла настроек
		/// </summary>
		protected override string propertiesFileName
		{
			// Delegates to the helper built in Init, so this property throws if it is read before
			// Init.
			get{ return layoutHelper_.GetSettingsFileName(); }
		}


		/// <summary>
		/// Полное имя файла раскладки
		/// </summary>
		protected override string propertiesFullFileName
		{
			// Full path of the layout file, taken from the same helper. It is likewise valid only
			// after Init.
			get{ return layoutHelper_.FileName; }
		}


		/// <summary>
		/// Заполнить управляющие элементы полей данными строки
		/// </summary>
		protected override void ControlCollectionSetValues(BLL.Document.IRow Row)
		{
            #region SetControl fieldControlIsActive
            {
            ( (FieldControlBase) fieldControlIsActive ).FieldValue = (FieldEnum) ( (BllSTDAccount.STDAcc_Account) Row ).FIELD_IsActive;
			( (FieldControlBase) fieldControlIsActive ).DocumentTypeMode = this.DocumentTypeMode;
			( (FieldControlBase) fieldControlIsActive ).DocumentStructName = this.DocumentStructName;
		 } 
		    #endregion SetControl fieldControlIsActive

            #region SetControl fieldControlPersonRef
            {
            ( (FieldControlBase) fieldControlPersonRef ).FieldValue = (GalbeTec) ( (BllSTDAccount.STDAcc_Account) Row ).FIELD_PersonRef;
			( (FieldControlBase) fieldControlPersonRef ).DocumentTypeMode = this.DocumentTypeMode;
			( (FieldControlBase) fieldControlPersonRef ).DocumentStructName = this.DocumentStructName;
		 } 
		    #endregion SetControl fieldControlPersonRef

            #region SetControl fieldControlPersonSurname
            {
            // The child-field editors expose FieldValue directly, so they need no cast to
            // FieldControlBase. Each one receives the row's own field object plus the control's
            // DocumentTypeMode and DocumentStructName.
            fieldControlPersonSurname.FieldValue = (BLL.Fields.FieldBase) ( (BllSTDAccount.STDAcc_Account) Row ).FIELD_PersonSurname;
			fieldControlPersonSurname.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlPersonSurname.DocumentStructName = this.DocumentStructName;
		} 
		    #endregion SetControl fieldControlPersonSurname

            #region SetControl fieldControlPersonName
            {
            fieldControlPersonName.FieldValue = (BLL.Fields.FieldBase) ( (BllSTDAccount.STDAcc_Account) Row ).FIELD_PersonName;
			fieldControlPersonName.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlPersonName.DocumentStructName = this.DocumentStructName;
		} 
		    #endregion SetControl fieldControlPersonName

            #region SetControl fieldControlPersonMiddleName
            {
            fieldControlPersonMiddleName.FieldValue = (BLL.Fields.FieldBase) ( (BllSTDAccount.STDAcc_Account) Row ).FIELD_PersonMiddleName;
			fieldControlPersonMiddleName.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlPersonMiddleName.DocumentStructName = this.DocumentStructName;
		} 
		    #endregion SetControl fieldControlPersonMiddleName

            #region SetControl fieldControlPersonEMail
            {
            fieldControlPersonEMail.FieldValue = (BLL.Fields.FieldBase) ( (BllSTDAccount.STDAcc_Account) Row ).FIELD_PersonEMail;
			fieldControlPersonEMail.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlPersonEMail.DocumentStructName = this.DocumentStructName;
		} 
		    #endregion SetControl fieldControlPersonEMail

            #region SetControl fieldControlBirthDate
            {
            fieldControlBirthDate.FieldValue = (BLL.Fields.FieldBase) ( (BllSTDAccount.STDAcc_Account) Row ).FIELD_BirthDate;
			fieldControlBirthDate.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlBirthDate.DocumentStructName = this.DocumentStructName;
		} 
		    #endregion SetControl fieldControlBirthDate

            #region SetControl fieldControlPersonGender
            {
            fieldControlPersonGender.FieldValue = (BLL.Fields.FieldBase) ( (BllSTDAccount.STDAcc_Account) Row ).FIELD_PersonGender;
			fieldControlPersonGender.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlPersonGender.DocumentStructName = this.DocumentStructName;
		} 
		    #endregion SetControl fieldControlPersonGender

            #region SetControl fieldControlPersonPhoneNumber
            {
            fieldControlPersonPhoneNumber.FieldValue = (BLL.Fields.FieldBase) ( (BllSTDAccount.STDAcc_Account) Row ).FIELD_PersonPhoneNumber;
			fieldControlPersonPhoneNumber.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlPersonPhoneNumber.DocumentStructName = this.DocumentStructName;
		} 
		    #endregion SetControl fieldControlPersonPhoneNumber

            #region SetControl fieldControlLogin
            {
            ( (FieldControlBase) fieldControlLogin ).FieldValue = ( (BllSTDAccount.STDAcc_Account) Row ).FIELD_Login;
			( (FieldControlBase) fieldControlLogin ).DocumentTypeMode = this.DocumentTypeMode;
			( (FieldControlBase) fieldControlLogin ).DocumentStructName = this.DocumentStructName;
		 } 
		    #endregion SetControl fieldControlLogin

            #region SetControl fieldControlNote
            {
            ( (FieldControlBase) fieldControlNote ).FieldValue = (BLL.Fields.FieldString) ( (BllSTDAccount.STDAcc_Account) Row ).FIELD_Note;
			( (FieldControlBase) fieldControlNote ).DocumentTypeMode = this.DocumentTypeMode;
			( (FieldControlBase) fieldControlNote ).DocumentStructName = this.DocumentStructName;
		} 
		    #endregion SetControl fieldControlNote


			// Called only after every editor holds its field, so base logic that runs here sees
			// fully bound editors.
			base.ControlCollectionSetValues( Row );
		}



		/// <summary>
		/// Maps a field-name constant to its editor. Any name outside the eleven cases falls
		/// through the switch and returns null, so callers must check the result.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl fieldControl = null;
			switch(fieldName)
			{
				case BllSTDAccount.STDAcc_Account_Constants.IsActive:
					fieldControl = fieldControlIsActive;
					break;
				case BllSTDAccount.STDAcc_Account_Constants.PersonRef:
					fieldControl = fieldControlPersonRef;
					break;
				case BllSTDAccount.STDAcc_Account_Constants.PersonSurname:
					fieldControl = fieldControlPersonSurname;
					break;
				case BllSTDAccount.STDAcc_Account_Constants.PersonName:
					fieldControl = fieldControlPersonName;
					break;
				case BllSTDAccount.STDAcc_Account_Constants.PersonMiddleName:
					fieldControl = fieldControlPersonMiddleName;
					break;
				case BllSTDAccount.STDAcc_Account_Constants.PersonEMail:
					fieldControl = fieldControlPersonEMail;
					break;
				case BllSTDAccount.STDAcc_Account_Constants.BirthDate:
					fieldControl = fieldControlBirthDate;
					break;
				case BllSTDAccount.STDAcc_Account_Constants.PersonGender:
					fieldControl = fieldControlPersonGender;
					break;
				case BllSTDAccount.STDAcc_Account_Constants.PersonPhoneNumber:
					fieldControl = fieldControlPersonPhoneNumber;
					break;
				case BllSTDAccount.STDAcc_Account_Constants.Login:
					fieldControl = fieldControlLogin;
					break;
				case BllSTDAccount.STDAcc_Account_Constants.Note:
					fieldControl = fieldControlNote;
					break;
			}

			return fieldControl;
		}



		/// <summary>
		/// Rebinds each existing editor to the matching field of a different row through
		/// ChangeField, passing the row as well. Editors are not recreated, unlike
		/// ControlCollectionInit. Row must be an STDAcc_Account, or the casts throw
		/// InvalidCastException.
		/// </summary>
		protected override void ControlCollectionChangeValues(BLL.Document.IRow Row)
		{
            #region ChangeControl fieldControlIsActive
            {
            ( (FieldControlBase) fieldControlIsActive ).ChangeField ( (FieldEnum) ( (BllSTDAccount.STDAcc_Account) Row ).FIELD_IsActive, ( (BllSTDAccount.STDAcc_Account) Row ) );
		} 
		    #endregion ChangeControl fieldControlIsActive

            #region ChangeControl fieldControlPersonRef
            {
            ( (FieldControlBase) fieldControlPersonRef ).ChangeField ( (GalbeTec) ( (BllSTDAccount.STDAcc_Account) Row ).FIELD_PersonRef, ( (BllSTDAccount.STDAcc_Account) Row ) );
		} 
		    #endregion ChangeControl fieldControlPersonRef

            #region ChangeControl fieldControlPersonSurname
            {
            fieldControlPersonSurname.ChangeField ( (BLL.Fields.FieldBase) ( (BllSTDAccount.STDAcc_Account) Row ).FIELD_PersonSurname, ( (BllSTDAccount.STDAcc_Account) Row ) );
		} 
		    #endregion ChangeControl fieldControlPersonSurname

            #region ChangeControl fieldControlPersonName
            {
            fieldControlPersonName.ChangeField ( (BLL.Fields.FieldBase) ( (BllSTDAccount.STDAcc_Account) Row ).FIELD_PersonName, ( (BllSTDAccount.STDAcc_Account) Row ) );
		} 
		    #endregion ChangeControl fieldControlPersonName

            #region ChangeControl fieldControlPersonMiddleName
            {
            fieldControlPersonMiddleName.ChangeField ( (BLL.Fields.FieldBase) ( (BllSTDAccount.STDAcc_Account) Row ).FIELD_PersonMiddleName, ( (BllSTDAccount.STDAcc_Account) Row ) );
		} 
		    #endregion ChangeControl fieldControlPersonMiddleName

            #region ChangeControl fieldControlPersonEMail
            {
            fieldControlPersonEMail.ChangeField ( (BLL.Fields.FieldBase) ( (BllSTDAccount.STDAcc_Account) Row ).FIELD_PersonEMail, ( (BllSTDAccount.STDAcc_Account) Row ) );
		} 
		    #endregion ChangeControl fieldControlPersonEMail

            #region ChangeControl fieldControlBirthDate
            {
            fieldControlBirthDate.ChangeField ( (BLL.Fields.FieldBase) ( (BllSTDAccount.STDAcc_Account) Row ).FIELD_BirthDate, ( (BllSTDAccount.STDAcc_Account) Row ) );
		} 
		    #endregion ChangeControl fieldControlBirthDate

            #region ChangeControl fieldControlPersonGender
            {
            fieldControlPersonGender.ChangeField ( (BLL.Fields.FieldBase) ( (BllSTDAccount.STDAcc_Account) Row ).FIELD_PersonGender, ( (BllSTDAccount.STDAcc_Account) Row ) );
		} 
		    #endregion ChangeControl fieldControlPersonGender

            #region ChangeControl fieldControlPersonPhoneNumber
            {
            fieldControlPersonPhoneNumber.ChangeField ( (BLL.Fields.FieldBase) ( (BllSTDAccount.STDAcc_Account) Row ).FIELD_PersonPhoneNumber, ( (BllSTDAccount.STDAcc_Account) Row ) );
		} 
		    #endregion ChangeControl fieldControlPersonPhoneNumber

            #region ChangeControl fieldControlLogin
            {
            ( (FieldControlBase) fieldControlLogin ).ChangeField ( ( (BllSTDAccount.STDAcc_Account) Row ).FIELD_Login, ( (BllSTDAccount.STDAcc_Account) Row ) );
		} 
		    #endregion ChangeControl fieldControlLogin

            #region ChangeControl fieldControlNote
            {
            ( (FieldControlBase) fieldControlNote ).ChangeField ( (BLL.Fields.FieldString) ( (BllSTDAccount.STDAcc_Account) Row ).FIELD_Note, ( (BllSTDAccount.STDAcc_Account) Row ) );
		} 
		    #endregion ChangeControl fieldControlNote


			// The base step runs after every editor has been switched to the new row.
			base.ControlCollectionChangeValues( Row );
		}


		/// <summary>
		/// Создание управляющих элементов на панели 
		/// </summary>
		protected override void ControlCollectionInit()
		{
            // Resources come from this type's resource set. GetString returns null for a missing
            // key, which then reaches ControlInit as a null tooltip.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof(  STDAcc_AccountRowControl) ) ;

			string elementName = string.Empty;
			string toolTipCaption = string.Empty;
			string toolTipEdit = string.Empty;

			// The single cast up front fails fast with InvalidCastException if Row is not an
			// account row. Every block below relies on it.
			BllSTDAccount.STDAcc_Account accountRow = (BllSTDAccount.STDAcc_Account) Row;

            #region fieldControlIsActive
            // Each editor reads two tooltips by key: "<controlName>.FieldCaptionToolTip" for the
            // caption and "<controlName>.FieldEditToolTip" for the edit area.
            toolTipCaption = resources.GetString("fieldControlIsActive.FieldCaptionToolTip");
            toolTipEdit    = resources.GetString("fieldControlIsActive.FieldEditToolTip");

            // An empty XmlValue marks a field stored directly on the account row. Child fields set
            // an XML description here instead.
            fieldControlIsActive.XmlValue = "";
            fieldControlIsActive.ParentControl = this;
            // ControlInit gives the editor its row, its field, the control's read-only flag,
            // whether the field allows DB nulls, the field's caption, and the shared toolTip1 with
            // both tooltip texts.
            fieldControlIsActive.ControlInit( this.GUIManager, Row, accountRow.FIELD_IsActive, this.ReadOnly, Manager, accountRow.FIELD_IsActive.AllowDBNull, accountRow.FIELD_IsActive.Caption, toolTip1, toolTipCaption, toolTipEdit);
			// Every editor reports edits to ctl_OnDataChanged and errors to
			// fieldControl_OnSetError. doControlCollectionClear detaches only the first of these
			// two handlers.
			fieldControlIsActive.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsActive.OnSetError    += new EventHandler(fieldControl_OnSetError);
			// Registering under the field's Name is what lets doControlCollectionClear find and
			// dispose the editor later. IDictionary.Add rejects a key that is already present, so
			// a second Init without a clear in between throws here.
			FieldControls.Add (accountRow.FIELD_IsActive.Name, fieldControlIsActive );
            // A subscription is made only when a document control is attached; a standalone row
            // control skips it.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsActive, accountRow.FIELD_IsActive );
            #endregion fieldControlIsActive

            #region fieldControlPersonRef
            toolTipCaption = resources.GetString("fieldControlPersonRef.FieldCaptionToolTip");
            toolTipEdit    = resources.GetString("fieldControlPersonRef.FieldEditToolTip");

            fieldControlPersonRef.XmlValue = "";
            fieldControlPersonRef.ParentControl = this;
            fieldControlPersonRef.ControlInit( this.GUIManager, Row, accountRow.FIELD_PersonRef, this.ReadOnly, Manager, accountRow.FIELD_PersonRef.AllowDBNull, accountRow.FIELD_PersonRef.Caption, toolTip1, toolTipCaption, toolTipEdit);
			fieldControlPersonRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlPersonRef.OnSetError    += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add (accountRow.FIELD_PersonRef.Name, fieldControlPersonRef );
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlPersonRef, accountRow.FIELD_PersonRef );
            #endregion fieldControlPersonRef

            #region fieldControlPersonSurname
            toolTipCaption = resources.GetString("fieldControlPersonSurname.FieldCaptionToolTip");
            toolTipEdit    = resources.GetString("fieldControlPersonSurname.FieldEditToolTip");

            // This XML marks the editor as a child field. It reads FieldName "Surname" of piece
            // "STDPersonMain" in the document that the row's PersonRef field points to, with a
            // String base code.
            fieldControlPersonSurname.XmlValue = "<ChildField><BaseCode>String</BaseCode><DocumentReference>PersonRef</DocumentReference><PieceName>STDPersonMain</PieceName><FieldName>Surname</FieldName></ChildField>";
            fieldControlPersonSurname.ParentControl = this;
            // This names the concrete editor class the child-field control uses for the value: a
            // string editor here, a date-time editor for BirthDate and an enum editor for
            // PersonGender.
            fieldControlPersonSurname.ExternalControlName = "BELLERIA.GUI.Win.Fields.FieldControlString";
            fieldControlPersonSurname.ControlInit( this.GUIManager, Row, accountRow.FIELD_PersonSurname, this.ReadOnly, Manager, accountRow.FIELD_PersonSurname.AllowDBNull, accountRow.FIELD_PersonSurname.Caption, toolTip1, toolTipCaption, toolTipEdit);
			fieldControlPersonSurname.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlPersonSurname.OnSetError    += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add (accountRow.FIELD_PersonSurname.Name, fieldControlPersonSurname );
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlPersonSurname, accountRow.FIELD_PersonSurname );
            #endregion fieldControlPersonSurname

            #region fieldControlPersonName
            toolTipCaption = resources.GetString("fieldControlPersonName.FieldCaptionToolTip");
            toolTipEdit    = resources.GetString("fieldControlPersonName.FieldEditToolTip");

            fieldControlPersonName.XmlValue = "<ChildField><BaseCode>String</BaseCode><DocumentReference>PersonRef</DocumentReference><PieceName>STDPersonMain</PieceName><FieldName>Name</FieldName></ChildField>";
            fieldControlPersonName.ParentControl = this;
            fieldControlPersonName.ExternalControlName = "BELLERIA.GUI.Win.Fields.FieldControlString";
            fieldControlPersonName.ControlInit( this.GUIManager, Row, accountRow.FIELD_PersonName, this.ReadOnly, Manager, accountRow.FIELD_PersonName.AllowDBNull, accountRow.FIELD_PersonName.Caption, toolTip1, toolTipCaption, toolTipEdit);
			fieldControlPersonName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlPersonName.OnSetError    += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add (accountRow.FIELD_PersonName.Name, fieldControlPersonName );
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlPersonName, accountRow.FIELD_PersonName );
            #endregion fieldControlPersonName

            #region fieldControlPersonMiddleName
            toolTipCaption = resources.GetString("fieldControlPersonMiddleName.FieldCaptionToolTip");
            toolTipEdit    = resources.GetString("fieldControlPersonMiddleName.FieldEditToolTip");

            fieldControlPersonMiddleName.XmlValue = "<ChildField><BaseCode>String</BaseCode><DocumentReference>PersonRef</DocumentReference><PieceName>STDPersonMain</PieceName><FieldName>MiddleName</FieldName></ChildField>";
            fieldControlPersonMiddleName.ParentControl = this;
            fieldControlPersonMiddleName.ExternalControlName = "BELLERIA.GUI.Win.Fields.FieldControlString";
            fieldControlPersonMiddleName.ControlInit( this.GUIManager, Row, accountRow.FIELD_PersonMiddleName, this.ReadOnly, Manager, accountRow.FIELD_PersonMiddleName.AllowDBNull, accountRow.FIELD_PersonMiddleName.Caption, toolTip1, toolTipCaption, toolTipEdit);
			fieldControlPersonMiddleName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlPersonMiddleName.OnSetError    += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add (accountRow.FIELD_PersonMiddleName.Name, fieldControlPersonMiddleName );
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlPersonMiddleName, accountRow.FIELD_PersonMiddleName );
            #endregion fieldControlPersonMiddleName

            #region fieldControlPersonEMail
            toolTipCaption = resources.GetString("fieldControlPersonEMail.FieldCaptionToolTip");
            toolTipEdit    = resources.GetString("fieldControlPersonEMail.FieldEditToolTip");

            // Same path through PersonRef and "STDPersonMain" as the other child fields, but with
            // the EMAIL base code, while still using the string editor.
            fieldControlPersonEMail.XmlValue = "<ChildField><BaseCode>EMAIL</BaseCode><DocumentReference>PersonRef</DocumentReference><PieceName>STDPersonMain</PieceName><FieldName>EMail</FieldName></ChildField>";
            fieldControlPersonEMail.ParentControl = this;
            fieldControlPersonEMail.ExternalControlName = "BELLERIA.GUI.Win.Fields.FieldControlString";
            fieldControlPersonEMail.ControlInit( this.GUIManager, Row, accountRow.FIELD_PersonEMail, this.ReadOnly, Manager, accountRow.FIELD_PersonEMail.AllowDBNull, accountRow.FIELD_PersonEMail.Caption, toolTip1, toolTipCaption, toolTipEdit);
			fieldControlPersonEMail.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlPersonEMail.OnSetError    += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add (accountRow.FIELD_PersonEMail.Name, fieldControlPersonEMail );
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlPersonEMail, accountRow.FIELD_PersonEMail );
            #endregion fieldControlPersonEMail

            #region fieldControlBirthDate
            toolTipCaption = resources.GetString("fieldControlBirthDate.FieldCaptionToolTip");
            toolTipEdit    = resources.GetString("fieldControlBirthDate.FieldEditToolTip");

            // The Date base code together with the date-time editor shows the person's BirthDay
            // field as a date.
            fieldControlBirthDate.XmlValue = "<ChildField><BaseCode>Date</BaseCode><DocumentReference>PersonRef</DocumentReference><PieceName>STDPersonMain</PieceName><FieldName>BirthDay</FieldName></ChildField>";
            fieldControlBirthDate.ParentControl = this;
            fieldControlBirthDate.ExternalControlName = "BELLERIA.GUI.Win.Fields.FieldControlDateTime";
            fieldControlBirthDate.ControlInit( this.GUIManager, Row, accountRow.FIELD_BirthDate, this.ReadOnly, Manager, accountRow.FIELD_BirthDate.AllowDBNull, accountRow.FIELD_BirthDate.Caption, toolTip1, toolTipCaption, toolTipEdit);
			fieldControlBirthDate.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlBirthDate.OnSetError    += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add (accountRow.FIELD_BirthDate.Name, fieldControlBirthDate );
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlBirthDate, accountRow.FIELD_BirthDate );
            #endregion fieldControlBirthDate

            #region fieldControlPersonGender
            toolTipCaption = resources.GetString("fieldControlPersonGender.FieldCaptionToolTip");
            toolTipEdit    = resources.GetString("fieldControlPersonGender.FieldEditToolTip");

            // The Gender base code is paired with the enum editor, so the value is picked from a
            // list instead of typed.
            fieldControlPersonGender.XmlValue = "<ChildField><BaseCode>Gender</BaseCode><DocumentReference>PersonRef</DocumentReference><PieceName>STDPersonMain</PieceName><FieldName>Gender</FieldName></ChildField>";
            fieldControlPersonGender.ParentControl = this;
            fieldControlPersonGender.ExternalControlName = "BELLERIA.GUI.Win.Fields.FieldControlEnum";
            fieldControlPersonGender.ControlInit( this.GUIManager, Row, accountRow.FIELD_PersonGender, this.ReadOnly, Manager, accountRow.FIELD_PersonGender.AllowDBNull, accountRow.FIELD_PersonGender.Caption, toolTip1, toolTipCaption, toolTipEdit);
			fieldControlPersonGender.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlPersonGender.OnSetError    += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add (accountRow.FIELD_PersonGender.Name, fieldControlPersonGender );
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlPersonGender, accountRow.FIELD_PersonGender );
            #endregion fieldControlPersonGender

            #region fieldControlPersonPhoneNumber
            toolTipCaption = resources.GetString("fieldControlPersonPhoneNumber.FieldCaptionToolTip");
            toolTipEdit    = resources.GetString("fieldControlPersonPhoneNumber.FieldEditToolTip");

            fieldControlPersonPhoneNumber.XmlValue = "<ChildField><BaseCode>String</BaseCode><DocumentReference>PersonRef</DocumentReference><PieceName>STDPersonMain</PieceName><FieldName>PhoneNumber</FieldName></ChildField>";
            fieldControlPersonPhoneNumber.ParentControl = this;
            fieldControlPersonPhoneNumber.ExternalControlName = "BELLERIA.GUI.Win.Fields.FieldControlString";
            fieldControlPersonPhoneNumber.ControlInit( this.GUIManager, Row, accountRow.FIELD_PersonPhoneNumber, this.ReadOnly, Manager, accountRow.FIELD_PersonPhoneNumber.AllowDBNull, accountRow.FIELD_PersonPhoneNumber.Caption, toolTip1, toolTipCaption, toolTipEdit);
			fieldControlPersonPhoneNumber.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlPersonPhoneNumber.OnSetError    += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add (accountRow.FIELD_PersonPhoneNumber.Name, fieldControlPersonPhoneNumber );
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlPersonPhoneNumber, accountRow.FIELD_PersonPhoneNumber );
            #endregion fieldControlPersonPhoneNumber

            #region fieldControlLogin
            toolTipCaption = resources.GetString("fieldControlLogin.FieldCaptionToolTip");
            toolTipEdit    = resources.GetString("fieldControlLogin.FieldEditToolTip");

            fieldControlLogin.XmlValue = "";
            fieldControlLogin.ParentControl = this;
            fieldControlLogin.ControlInit( this.GUIManager, Row, accountRow.FIELD_Login, this.ReadOnly, Manager, accountRow.FIELD_Login.AllowDBNull, accountRow.FIELD_Login.Caption, toolTip1, toolTipCaption, toolTipEdit);
			fieldControlLogin.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlLogin.OnSetError    += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add (accountRow.FIELD_Login.Name, fieldControlLogin );
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlLogin, accountRow.FIELD_Login );
            #endregion fieldControlLogin

            #region fieldControlNote
            toolTipCaption = resources.GetString("fieldControlNote.FieldCaptionToolTip");
            toolTipEdit    = resources.GetString("fieldControlNote.FieldEditToolTip");

            fieldControlNote.XmlValue = "";
            fieldControlNote.ParentControl = this;
            fieldControlNote.ControlInit( this.GUIManager, Row, accountRow.FIELD_Note, this.ReadOnly, Manager, accountRow.FIELD_Note.AllowDBNull, accountRow.FIELD_Note.Caption, toolTip1, toolTipCaption, toolTipEdit);
			fieldControlNote.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlNote.OnSetError    += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add (accountRow.FIELD_Note.Name, fieldControlNote );
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlNote, accountRow.FIELD_Note );
            #endregion fieldControlNote


			// The base step runs only after all eleven editors are initialised and registered in
			// FieldControls.
			base.ControlCollectionInit();
		}


		/// <summary>
		/// Detaches, removes and disposes every registered editor, then empties FieldControls. It
		/// returns true on success and false if any step throws.
		/// </summary>
		protected override bool doControlCollectionClear()
		{	
			// This value turns false only in the catch block below.
			bool successfull = true;

			// An exception partway through leaves FieldControls uncleared, and some editors still
			// on the panel, undisposed.
			try
			{
				foreach ( System.Collections.DictionaryEntry fieldEntry in FieldControls )
				{
					FieldControlBase fieldControl = (FieldControlBase) fieldEntry.Value;
					// Only the OnDataChanged handler is detached here. OnSetError stays attached
					// until the editor is disposed.
					fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					// The editor is taken off the panel before it is disposed, so the panel never
					// holds a disposed child.
					STDAccountRowPanelMain.Controls.Remove( fieldControl );
					// The field members above still point to these editors after disposal. Binding
					// again needs controls that have not been disposed.
					fieldControl.Dispose();
				}
				// Cleared after the loop rather than inside it, because changing the dictionary
				// during foreach would throw.
				FieldControls.Clear();
			}
				
			catch
			{		
				// Any exception is swallowed and reported only through the false return value.
				successfull = false;
			}

			return successfull;

		}


		/// <summary>
		/// Validates the editors top to bottom. The &amp;&amp; chain stops at the first failure, so
		/// later editors are not checked. For example, if PersonRef fails, the next nine editors,
		/// Surname through Note, never run ValidateFieldValue.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool successfull = true;

            successfull = successfull && ( (FieldControlBase) fieldControlIsActive ).ValidateFieldValue();
			successfull = successfull && ( (FieldControlBase) fieldControlPersonRef ).ValidateFieldValue();
			successfull = successfull && fieldControlPersonSurname.ValidateFieldValue();
			successfull = successfull && fieldControlPersonName.ValidateFieldValue();
			successfull = successfull && fieldControlPersonMiddleName.ValidateFieldValue();
			successfull = successfull && fieldControlPersonEMail.ValidateFieldValue();
			successfull = successfull && fieldControlBirthDate.ValidateFieldValue();
			successfull = successfull && fieldControlPersonGender.ValidateFieldValue();
			successfull = successfull && fieldControlPersonPhoneNumber.ValidateFieldValue();
			successfull = successfull && ( (FieldControlBase) fieldControlLogin ).ValidateFieldValue();
			successfull = successfull && ( (FieldControlBase) fieldControlNote ).ValidateFieldValue();

			// Runs whether validation passed or failed, before the result is returned.
			AfterControlCollectionValidate();

			return successfull;

		}


		/// <summary>
		/// Entering the panel reports this control as the active item.
		/// </summary>
		private void panelMain_Enter(object sender, EventArgs e)
		{
			// Skipped in the designer, where no listeners or manager exist.
			if ( DesignMode )
				return;
			// Raises the item-select event with this control typed as IRowControl.
			Rise_OnItemSelect( new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this) );
		}


		#region PanelMain Propery
		/// <summary>
		/// Supplies the panel the base class uses as the host for field editors.
		/// </summary>
		protected override Panel PanelMain
		{
			get	{	return STDAccountRowPanelMain;}
		}
		#endregion


		#region Localize
		/// <summary>
		/// Base localization runs first. Then the row's summary template and each editor's texts
		/// are refreshed from this type's resources.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);

			// One resource manager is shared by all editors. Each editor gets it through
			// InterfaceResourceSet before its own Localize call.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof(  STDAcc_AccountRowControl) ) ;

			// With no row bound yet, the summary template is left unchanged.
			if ( this.Row != null )
				this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            #region Localize control fieldControlIsActive
            // Each editor is localized only when its field is non-null, so a missing editor is
            // skipped instead of throwing.
            if ( fieldControlIsActive != null )
			{
				fieldControlIsActive.InterfaceResourceSet = resources;
				fieldControlIsActive.Localize(localizeParameters);
			}
            #endregion Localize control fieldControlIsActive

            #region Localize control fieldControlPersonRef
            if ( fieldControlPersonRef != null )
			{
				fieldControlPersonRef.InterfaceResourceSet = resources;
				fieldControlPersonRef.Localize(localizeParameters);
			}
            #endregion Localize control fieldControlPersonRef

            #region Localize control fieldControlPersonSurname
            if ( fieldControlPersonSurname != null )
			{
				fieldControlPersonSurname.InterfaceResourceSet = resources;
				fieldControlPersonSurname.Localize(localizeParameters);
			}
            #endregion Localize control fieldControlPersonSurname

            #region Localize control fieldControlPersonName
            if ( fieldControlPersonName != null )
			{
				fieldControlPersonName.InterfaceResourceSet = resources;
				fieldControlPersonName.Localize(localizeParameters);
			}
            #endregion Localize control fieldControlPersonName

            #region Localize control fieldControlPersonMiddleName
            if ( fieldControlPersonMiddleName != null )
			{
				fieldControlPersonMiddleName.InterfaceResourceSet = resources;
				fieldControlPersonMiddleName.Localize(localizeParameters);
			}
            #endregion Localize control fieldControlPersonMiddleName

            #region Localize control fieldControlPersonEMail
            if ( fieldControlPersonEMail != null )
			{
				fieldControlPersonEMail.InterfaceResourceSet = resources;
				fieldControlPersonEMail.Localize(localizeParameters);
			}
            #endregion Localize control fieldControlPersonEMail

            #region Localize control fieldControlBirthDate
            if ( fieldControlBirthDate != null )
			{
				fieldControlBirthDate.InterfaceResourceSet = resources;
				fieldControlBirthDate.Localize(localizeParameters);
			}
            #endregion Localize control fieldControlBirthDate

            #region Localize control fieldControlPersonGender
            if ( fieldControlPersonGender != null )
			{
				fieldControlPersonGender.InterfaceResourceSet = resources;
				fieldControlPersonGender.Localize(localizeParameters);
			}
            #endregion Localize control fieldControlPersonGender

            #region Localize control fieldControlPersonPhoneNumber
            if ( fieldControlPersonPhoneNumber != null )
			{
				fieldControlPersonPhoneNumber.InterfaceResourceSet = resources;
				fieldControlPersonPhoneNumber.Localize(localizeParameters);
			}
            #endregion Localize control fieldControlPersonPhoneNumber

            #region Localize control fieldControlLogin
            if ( fieldControlLogin != null )
			{
				fieldControlLogin.InterfaceResourceSet = resources;
				fieldControlLogin.Localize(localizeParameters);
			}
            #endregion Localize control fieldControlLogin

            #region Localize control fieldControlNote
            if ( fieldControlNote != null )
			{
				fieldControlNote.InterfaceResourceSet = resources;
				fieldControlNote.Localize(localizeParameters);
			}
            #endregion Localize control fieldControlNote

		}
		#endregion Localize




        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed cleanup happens only on an explicit Dispose, not from the finalizer path.
            if( disposing )
            {
                if(components != null)
                {
                    // This class disposes only the components container here. Disposing the panel
                    // and the editors is left to the base Dispose call below.
                    components.Dispose();
                }
            }
            // Always called, so the base class can release its own resources and child controls.
            base.Dispose( disposing );
        }


        #region Code Owner
        /// <summary>
        /// Creates the panel and eleven editors. Ten are stacked at x=20 from y=20 in steps of 50
        /// (20, 70, ... 470), and Note sits at x=490, y=20. The panel fills the control with
        /// AutoScroll, so editors beyond 734x320 are reached by scrolling. Captions are set here by
        /// decoding Base64 text through SystemUtils. Layout is suspended while the controls are
        /// added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.STDAccountRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum( GUIObjectManager );
            this.fieldControlPersonRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument( GUIObjectManager );
            this.fieldControlPersonSurname = new BELLERIA.GUI.Win.Fields.FieldControlChildExField( GUIObjectManager );
            this.fieldControlPersonName = new BELLERIA.GUI.Win.Fields.FieldControlChildExField( GUIObjectManager );
            this.fieldControlPersonMiddleName = new BELLERIA.GUI.Win.Fields.FieldControlChildExField( GUIObjectManager );
            this.fieldControlPersonEMail = new BELLERIA.GUI.Win.Fields.FieldControlChildExField( GUIObjectManager );
            this.fieldControlBirthDate = new BELLERIA.GUI.Win.Fields.FieldControlChildExField( GUIObjectManager );
            this.fieldControlPersonGender = new BELLERIA.GUI.Win.Fields.FieldControlChildExField( GUIObjectManager );
            this.fieldControlPersonPhoneNumber = new BELLERIA.GUI.Win.Fields.FieldControlChildExField( GUIObjectManager );
            this.fieldControlLogin = new BELLERIA.GUI.Win.Fields.FieldControlRow( GUIObjectManager );
            this.fieldControlNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo( GUIObjectManager );
            this.STDAccountRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDAccountRowPanelMain
            // 
            this.STDAccountRowPanelMain.AutoScroll = true;
            this.STDAccountRowPanelMain.Controls.Add( this.fieldControlIsActive );
            this.STDAccountRowPanelMain.Controls.Add( this.fieldControlPersonRef );
            this.STDAccountRowPanelMain.Controls.Add( this.fieldControlPersonSurname );
            this.STDAccountRowPanelMain.Controls.Add( this.fieldControlPersonName );
            this.STDAccountRowPanelMain.Controls.Add( this.fieldControlPersonMiddleName );
            this.STDAccountRowPanelMain.Controls.Add( this.fieldControlPersonEMail );
            this.STDAccountRowPanelMain.Controls.Add( this.fieldControlBirthDate );
            this.STDAccountRowPanelMain.Controls.Add( this.fieldControlPersonGender );
            this.STDAccountRowPanelMain.Controls.Add( this.fieldControlPersonPhoneNumber );
            this.STDAccountRowPanelMain.Controls.Add( this.fieldControlLogin );
            this.STDAccountRowPanelMain.Controls.Add( this.fieldControlNote );
            this.STDAccountRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDAccountRowPanelMain.Location = new System.Drawing.Point( 0, 0 );
            this.STDAccountRowPanelMain.Name = "STDAccountRowPanelMain";
            this.STDAccountRowPanelMain.Size = new System.Drawing.Size( 734, 320 );
            this.STDAccountRowPanelMain.TabIndex = 0;
            this.STDAccountRowPanelMain.Enter += new System.EventHandler( this.panelMain_Enter );
            // 
            // fieldControlIsActive
            // 
            this.fieldControlIsActive.AllowNull = true;
            this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90YvQuQ==");
            this.fieldControlIsActive.IsFieldReadOnly = false;
            this.fieldControlIsActive.Location = new System.Drawing.Point( 20, 20 );
            this.fieldControlIsActive.Name = "fieldControlIsActive";
            this.fieldControlIsActive.Row = null;
            this.fieldControlIsActive.Size = new System.Drawing.Size( 450, 50 );
            this.fieldControlIsActive.TabIndex = 1;
            this.fieldControlIsActive.Value = null;
            // 
            // fieldControlPersonRef
            // 
            this.fieldControlPersonRef.AllowNull = true;
            this.fieldControlPersonRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQuNC30LjRh9C10YHQutC+0LUg0LvQuNGG0L4=");
            this.fieldControlPersonRef.IsFieldReadOnly = false;
            this.fieldControlPersonRef.Location = new System.Drawing.Point( 20, 70 );
            this.fieldControlPersonRef.Name = "fieldControlPersonRef";
            this.fieldControlPersonRef.Row = null;
            this.fieldControlPersonRef.Size = new System.Drawing.Size( 450, 50 );
            this.fieldControlPersonRef.TabIndex = 1;
            this.fieldControlPersonRef.Value = null;
            // 
            // fieldControlPersonSurname
            // 
            this.fieldControlPersonSurname.AllowNull = true;
            this.fieldControlPersonSurname.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQsNC80LjQu9C40Y8=");
            this.fieldControlPersonSurname.IsFieldReadOnly = false;
            this.fieldControlPersonSurname.Location = new System.Drawing.Point( 20, 120 );
            this.fieldControlPersonSurname.Name = "fieldControlPersonSurname";
            this.fieldControlPersonSurname.Row = null;
            this.fieldControlPersonSurname.Size = new System.Drawing.Size( 450, 50 );
            this.fieldControlPersonSurname.TabIndex = 1;
            this.fieldControlPersonSurname.Value = null;
            // 
            // fieldControlPersonName
            // 
            this.fieldControlPersonName.AllowNull = true;
            this.fieldControlPersonName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGP");
            this.fieldControlPersonName.IsFieldReadOnly = false;
            this.fieldControlPersonName.Location = new System.Drawing.Point( 20, 170 );
            this.fieldControlPersonName.Name = "fieldControlPersonName";
            this.fieldControlPersonName.Row = null;
            this.fieldControlPersonName.Size = new System.Drawing.Size( 450, 50 );
            this.fieldControlPersonName.TabIndex = 1;
            this.fieldControlPersonName.Value = null;
            // 
            // fieldControlPersonMiddleName
            // 
            this.fieldControlPersonMiddleName.AllowNull = true;
            this.fieldControlPersonMiddleName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0LXRgdGC0LLQvg==");
            this.fieldControlPersonMiddleName.IsFieldReadOnly = false;
            this.fieldControlPersonMiddleName.Location = new System.Drawing.Point( 20, 220 );
            this.fieldControlPersonMiddleName.Name = "fieldControlPersonMiddleName";
            this.fieldControlPersonMiddleName.Row = null;
            this.fieldControlPersonMiddleName.Size = new System.Drawing.Size( 450, 50 );
            this.fieldControlPersonMiddleName.TabIndex = 1;
            this.fieldControlPersonMiddleName.Value = null;
            // 
            // fieldControlPersonEMail
            // 
            this.fieldControlPersonEMail.AllowNull = true;
            this.fieldControlPersonEMail.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RW1haWw=");
            this.fieldControlPersonEMail.IsFieldReadOnly = false;
            this.fieldControlPersonEMail.Location = new System.Drawing.Point( 20, 270 );
            this.fieldControlPersonEMail.Name = "fieldControlPersonEMail";
            this.fieldControlPersonEMail.Row = null;
            this.fieldControlPersonEMail.Size = new System.Drawing.Size( 450, 50 );
            this.fieldControlPersonEMail.TabIndex = 1;
            this.fieldControlPersonEMail.Value = null;
            // 
            // fieldControlBirthDate
            // 
            this.fieldControlBirthDate.AllowNull = true;
            this.fieldControlBirthDate.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQtdC90Ywg0YDQvtC20LTQtdC90LjRjw==");
            this.fieldControlBirthDate.IsFieldReadOnly = false;
            this.fieldControlBirthDate.Location = new System.Drawing.Point( 20, 320 );
            this.fieldControlBirthDate.Name = "fieldControlBirthDate";
            this.fieldControlBirthDate.Row = null;
            this.fieldControlBirthDate.Size = new System.Drawing.Size( 450, 50 );
            this.fieldControlBirthDate.TabIndex = 1;
            this.fieldControlBirthDate.Value = null;
            // 
            // fieldControlPersonGender
            // 
            this.fieldControlPersonGender.AllowNull = true;
            this.fieldControlPersonGender.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC7");
            this.fieldControlPersonGender.IsFieldReadOnly = false;
            this.fieldControlPersonGender.Location = new System.Drawing.Point( 20, 370 );
            this.fieldControlPersonGender.Name = "fieldControlPersonGender";
            this.fieldControlPersonGender.Row = null;
            this.fieldControlPersonGender.Size = new System.Drawing.Size( 450, 50 );
            this.fieldControlPersonGender.TabIndex = 1;
            this.fieldControlPersonGender.Value = null;
            // 
            // fieldControlPersonPhoneNumber
            // 
            this.fieldControlPersonPhoneNumber.AllowNull = true;
            this.fieldControlPersonPhoneNumber.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQtdC70LXRhNC+0L0=");
            this.fieldControlPersonPhoneNumber.IsFieldReadOnly = false;
            this.fieldControlPersonPhoneNumber.Location = new System.Drawing.Point( 20, 420 );
            this.fieldControlPersonPhoneNumber.Name = "fieldControlPersonPhoneNumber";
            this.fieldControlPersonPhoneNumber.Row = null;
            this.fieldControlPersonPhoneNumber.Size = new System.Drawing.Size( 450, 50 );
            this.fieldControlPersonPhoneNumber.TabIndex = 1;
            this.fieldControlPersonPhoneNumber.Value = null;
            // 
            // fieldControlLogin
            // 
            this.fieldControlLogin.AllowNull = true;
            this.fieldControlLogin.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JvQvtCz0LjQvQ==");
            this.fieldControlLogin.IsFieldReadOnly = false;
            this.fieldControlLogin.Location = new System.Drawing.Point( 20, 470 );
            this.fieldControlLogin.Name = "fieldControlLogin";
            this.fieldControlLogin.Row = null;
            this.fieldControlLogin.Size = new System.Drawing.Size( 450, 50 );
            this.fieldControlLogin.TabIndex = 1;
            this.fieldControlLogin.Value = null;
            // 
            // fieldControlNote
            // 
            this.fieldControlNote.AllowNull = true;
            this.fieldControlNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40Y8=");
            this.fieldControlNote.IsFieldReadOnly = false;
            this.fieldControlNote.Location = new System.Drawing.Point( 490, 20 );
            this.fieldControlNote.Name = "fieldControlNote";
            this.fieldControlNote.Row = null;
            this.fieldControlNote.Size = new System.Drawing.Size( 450, 50 );
            this.fieldControlNote.TabIndex = 1;
            this.fieldControlNote.Value = null;
            // 
            // STDAcc_AccountRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.STDAccountRowPanelMain );
            this.Name = "STDAcc_AccountRowControl";
            this.Size = new System.Drawing.Size( 734, 320 );
            this.Controls.SetChildIndex( this.STDAccountRowPanelMain, 0 );
            this.STDAccountRowPanelMain.ResumeLayout( false );
            this.ResumeLayout( false );
        }
        #endregion


        #region custom code



        #region Custom Code AfterInit
		/// <summary>
		/// This override is empty and does not call the base, so any base behaviour for this hook
		/// is skipped for this control. The same holds for the hooks below.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
		}
		#endregion

        #region Custom Code BeforeClose
		/// <summary>
		/// Empty. It never sets args.Cancel, so this control never blocks closing.
		/// </summary>
		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
		{
        }
        #endregion

        #region Custom Code AfterControlCollectionValidate_CustomCode
		/// <summary>
		/// Empty hook. It adds nothing to the validation that ControlCollectionValidate performs.
		/// </summary>
		protected override void AfterControlCollectionValidate_CustomCode()
		{
		}
        #endregion

        #region Custom Code AfterFormDesign_CustomCode
        /// <summary>
        /// Empty hook. The layout stays as InitializeComponent and the base class leave it.
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        {
        }
        #endregion

        #region Custom Code AfterSetButtons_CustomCode
        /// <summary>
        /// Empty hook. Button states stay as the base class sets them.
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        {
        }
        #endregion

        #region Custom Code AfterDelete_CustomCode
		/// <summary>
		/// Empty hook. No extra work is done after a delete.
		/// </summary>
		protected override void AfterDelete_CustomCode()
		{
		}
        #endregion

        #region Custom Code AfterEdit_CustomCode
		/// <summary>
		/// Empty hook. No extra work is done after an edit.
		/// </summary>
		protected override void AfterEdit_CustomCode()
		{
		}
        #endregion

        #region Custom Code AfterSelection_CustomCode
		/// <summary>
		/// Empty hook. No extra work is done after a selection.
		/// </summary>
		protected override void AfterSelection_CustomCode()
		{
		}
        #endregion

        #region Custom Code BeforeEdit_CustomCode
		/// <summary>
		/// Empty hook. No extra work is done before an edit starts.
		/// </summary>
		protected override void BeforeEdit_CustomCode()
		{
		}
        #endregion


        #endregion


	}
}
