/*
 * Hosts an editor for one STDLegalEntityMain row in DRAFT mode, built from twelve field controls
 * on a single scrolling panel. The constructor builds the controls and, when a manager is given
 * outside the designer, localizes them. Init creates the layout helper and then defers to the
 * base. The base class then drives the overrides here: ControlCollectionInit wires each control to
 * its field and registers it, ControlCollectionSetValues and ControlCollectionChangeValues rebind
 * controls to a row, ControlCollectionValidate checks them, and doControlCollectionClear tears
 * them down. Every per-field method walks the controls in the same fixed order, from address to
 * account.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using BELLERIA.Resources;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.STDLegalEntity;
using BELLERIA.BLL.Fields;
#pragma warning disable IDE1006 		// Naming Styles
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDLegalEntity
{
	/// <summary>
	/// Класс визуального контрола строки документа
	/// </summary>
	public class STDLegalEntityMainRowControl_DRAFT: PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		#region Constructor
			
			/// <summary>
			/// Passes a null manager to the other constructor; the cast gives null the
			/// IGUIObjectManager type for that call. With a null manager that constructor skips
			/// localization, so this overload suits the designer or later set-up.
			/// </summary>
			public STDLegalEntityMainRowControl_DRAFT():
				this((IGUIObjectManager)null)
			{
			}

			/// <summary>
			/// Sets the mode and structure name before InitializeComponent, so those values are in
			/// place before any field control exists.
			/// </summary>
			public STDLegalEntityMainRowControl_DRAFT(IGUIObjectManager manager):
				base(manager)
			{
				// These two strings are the same "DRAFT" and "STDLegalEntityMain" literals that
				// Init passes to LayoutHelper, so the two places must be changed together.
				documentTypeMode_ = "DRAFT";
				documentStructName_ = "STDLegalEntityMain";

				// Creates the panel and all twelve field controls and places them, so doLocalize
				// finds them when the next line runs.
				InitializeComponent();

				// Localization uses Application.CurrentCulture and runs only at run time with a
				// real manager. A designer instance or a null-manager instance keeps the captions
				// set in InitializeComponent.
				if(!DesignMode && manager != null)
					Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
			}

			/// <summary>
			/// Builds the layout helper before calling base.Init. The propertiesFileName and
			/// propertiesFullFileName overrides dereference layoutHelper_ with no null check, so
			/// the helper has to exist before they are read.
			/// </summary>
			public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
			{
				// A null rowToEdit means a new row, so the language and layout path are taken from
				// the parent collection's document. In that case parentRowCollection must not be
				// null. For an existing row, the language and path come from the row and its
				// manager.
				if(rowToEdit == null)
					layoutHelper_      = new LayoutHelper( LayoutHelper.LayoutTypeEnum.RowControl, "STDLegalEntityMain", "DRAFT", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
				else
					layoutHelper_      = new LayoutHelper( LayoutHelper.LayoutTypeEnum.RowControl, "STDLegalEntityMain", "DRAFT", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

				// Runs last, after the helper is built; the rest of the set-up belongs to the
				// base.
				base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
			}

			/// <summary>
			/// Stores the given prefix in prop_extra_prefix and replaces any earlier value.
			/// </summary>
			public void setPropertiesPrefix(string prefix)
			{
				prop_extra_prefix = prefix;
			}

			/// <summary>
			/// Starts empty until setPropertiesPrefix is called.
			/// </summary>
			protected string prop_extra_prefix = string.Empty;
		#endregion Constructor
		#region System
			#region Properties
			/// <summary>
			/// Asks the layout helper for the settings file name, so the value depends on the
			/// structure name, mode, language and path given to it in Init.
			/// </summary>
			protected override string propertiesFileName
			{
				get{
					return layoutHelper_.GetSettingsFileName();
				}
			}
			/// <summary>
			/// Returns the helper's full FileName rather than the settings name; like
			/// propertiesFileName, it is only usable after Init.
			/// </summary>
			protected override string propertiesFullFileName
			{
				get{
					return layoutHelper_.FileName;
				}
			}
			#endregion Properties
		#endregion System

		#region Методы работы с контролами

		/// <summary>
		/// Binds each field control to the matching field of the row and gives it this control's
		/// DocumentTypeMode and DocumentStructName. Row must be an STDLegalEntityMain: any other
		/// type makes the direct cast throw InvalidCastException. A null Row casts to null, so the
		/// first field access throws NullReferenceException. The base version runs only after all
		/// twelve controls are bound.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			// устанавливае данные adress
			fieldControlEntityAddress.FieldValue = (IField)((STDLegalEntityMain)Row as STDLegalEntityMain).FIELD_EntityAddress;
			fieldControlEntityAddress.DocumentTypeMode = DocumentTypeMode;
			fieldControlEntityAddress.DocumentStructName = DocumentStructName;
			// устанавливае данные shortname
			fieldControlEntityShortName.FieldValue = (IField)((STDLegalEntityMain)Row as STDLegalEntityMain).FIELD_EntityShortName;
			fieldControlEntityShortName.DocumentTypeMode = DocumentTypeMode;
			fieldControlEntityShortName.DocumentStructName = DocumentStructName;
			// устанавливае данные fullname
			fieldControlEntityFullName.FieldValue = (IField)((STDLegalEntityMain)Row as STDLegalEntityMain).FIELD_EntityFullName;
			fieldControlEntityFullName.DocumentTypeMode = DocumentTypeMode;
			fieldControlEntityFullName.DocumentStructName = DocumentStructName;
			// устанавливае данные officialaddress
			fieldControlEntityOfficialAddress.FieldValue = (IField)((STDLegalEntityMain)Row as STDLegalEntityMain).FIELD_EntityOfficialAddress;
			fieldControlEntityOfficialAddress.DocumentTypeMode = DocumentTypeMode;
			fieldControlEntityOfficialAddress.DocumentStructName = DocumentStructName;
			// устанавливае данные inn
			fieldControlEntityINN.FieldValue = (IField)((STDLegalEntityMain)Row as STDLegalEntityMain).FIELD_EntityINN;
			fieldControlEntityINN.DocumentTypeMode = DocumentTypeMode;
			fieldControlEntityINN.DocumentStructName = DocumentStructName;
			// устанавливае данные kpp
			fieldControlEntityKPP.FieldValue = (IField)((STDLegalEntityMain)Row as STDLegalEntityMain).FIELD_EntityKPP;
			fieldControlEntityKPP.DocumentTypeMode = DocumentTypeMode;
			fieldControlEntityKPP.DocumentStructName = DocumentStructName;
			// устанавливае данные okpo
			fieldControlEntityOKPO.FieldValue = (IField)((STDLegalEntityMain)Row as STDLegalEntityMain).FIELD_EntityOKPO;
			fieldControlEntityOKPO.DocumentTypeMode = DocumentTypeMode;
			fieldControlEntityOKPO.DocumentStructName = DocumentStructName;
			// устанавливае данные okogu
			fieldControlEntityOKOGU.FieldValue = (IField)((STDLegalEntityMain)Row as STDLegalEntityMain).FIELD_EntityOKOGU;
			fieldControlEntityOKOGU.DocumentTypeMode = DocumentTypeMode;
			fieldControlEntityOKOGU.DocumentStructName = DocumentStructName;
			// устанавливае данные okato
			fieldControlEntityOKATO.FieldValue = (IField)((STDLegalEntityMain)Row as STDLegalEntityMain).FIELD_EntityOKATO;
			fieldControlEntityOKATO.DocumentTypeMode = DocumentTypeMode;
			fieldControlEntityOKATO.DocumentStructName = DocumentStructName;
			// устанавливае данные chief
			fieldControlEntityChief.FieldValue = (IField)((STDLegalEntityMain)Row as STDLegalEntityMain).FIELD_EntityChief;
			fieldControlEntityChief.DocumentTypeMode = DocumentTypeMode;
			fieldControlEntityChief.DocumentStructName = DocumentStructName;
			// устанавливае данные division
			fieldControlEntityDivision.FieldValue = (IField)((STDLegalEntityMain)Row as STDLegalEntityMain).FIELD_EntityDivision;
			fieldControlEntityDivision.DocumentTypeMode = DocumentTypeMode;
			fieldControlEntityDivision.DocumentStructName = DocumentStructName;
			// устанавливае данные account
			fieldControlEntityAccount.FieldValue = (IField)((STDLegalEntityMain)Row as STDLegalEntityMain).FIELD_EntityAccount;
			fieldControlEntityAccount.DocumentTypeMode = DocumentTypeMode;
			fieldControlEntityAccount.DocumentStructName = DocumentStructName;
			// Called last, so the base sees every control already pointing at the new row's
			// fields.
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Поиск контрола поля
		/// </summary>
		/// <param name="fieldName">имя поля искомого контрола</param>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			// Stays null when no case matches, so an unknown name returns null instead of
			// throwing.
			IFieldControl fieldControl = null;
			// Matching is exact and case-sensitive on the field name without the "FIELD_" prefix.
			// For example, "EntityINN" returns fieldControlEntityINN, while "entityinn" or a null
			// name matches no case and returns null.
			switch(fieldName)
			{
				case "EntityAddress":
				    fieldControl = fieldControlEntityAddress;
				    break;
				case "EntityShortName":
				    fieldControl = fieldControlEntityShortName;
				    break;
				case "EntityFullName":
				    fieldControl = fieldControlEntityFullName;
				    break;
				case "EntityOfficialAddress":
				    fieldControl = fieldControlEntityOfficialAddress;
				    break;
				case "EntityINN":
				    fieldControl = fieldControlEntityINN;
				    break;
				case "EntityKPP":
				    fieldControl = fieldControlEntityKPP;
				    break;
				case "EntityOKPO":
				    fieldControl = fieldControlEntityOKPO;
				    break;
				case "EntityOKOGU":
				    fieldControl = fieldControlEntityOKOGU;
				    break;
				case "EntityOKATO":
				    fieldControl = fieldControlEntityOKATO;
				    break;
				case "EntityChief":
				    fieldControl = fieldControlEntityChief;
				    break;
				case "EntityDivision":
				    fieldControl = fieldControlEntityDivision;
				    break;
				case "EntityAccount":
				    fieldControl = fieldControlEntityAccount;
				    break;
			}

			return fieldControl;
		}

		/// <summary>
		/// Hands each control its new field together with the row itself, unlike
		/// ControlCollectionSetValues, which sets FieldValue only. The same cast rules apply, and
		/// the base version runs after all twelve controls have changed.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// изменяем данные компонента adress
			fieldControlEntityAddress.ChangeField((BLL.Document.IField)((STDLegalEntityMain)Row as STDLegalEntityMain).FIELD_EntityAddress, Row);
			// изменяем данные компонента shortname
			fieldControlEntityShortName.ChangeField((BLL.Document.IField)((STDLegalEntityMain)Row as STDLegalEntityMain).FIELD_EntityShortName, Row);
			// изменяем данные компонента fullname
			fieldControlEntityFullName.ChangeField((BLL.Document.IField)((STDLegalEntityMain)Row as STDLegalEntityMain).FIELD_EntityFullName, Row);
			// изменяем данные компонента officialaddress
			fieldControlEntityOfficialAddress.ChangeField((BLL.Document.IField)((STDLegalEntityMain)Row as STDLegalEntityMain).FIELD_EntityOfficialAddress, Row);
			// изменяем данные компонента inn
			fieldControlEntityINN.ChangeField((BLL.Document.IField)((STDLegalEntityMain)Row as STDLegalEntityMain).FIELD_EntityINN, Row);
			// изменяем данные компонента kpp
			fieldControlEntityKPP.ChangeField((BLL.Document.IField)((STDLegalEntityMain)Row as STDLegalEntityMain).FIELD_EntityKPP, Row);
			// изменяем данные компонента okpo
			fieldControlEntityOKPO.ChangeField((BLL.Document.IField)((STDLegalEntityMain)Row as STDLegalEntityMain).FIELD_EntityOKPO, Row);
			// изменяем данные компонента okogu
			fieldControlEntityOKOGU.ChangeField((BLL.Document.IField)((STDLegalEntityMain)Row as STDLegalEntityMain).FIELD_EntityOKOGU, Row);
			// изменяем данные компонента okato
			fieldControlEntityOKATO.ChangeField((BLL.Document.IField)((STDLegalEntityMain)Row as STDLegalEntityMain).FIELD_EntityOKATO, Row);
			// изменяем данные компонента chief
			fieldControlEntityChief.ChangeField((BLL.Document.IField)((STDLegalEntityMain)Row as STDLegalEntityMain).FIELD_EntityChief, Row);
			// изменяем данные компонента division
			fieldControlEntityDivision.ChangeField((BLL.Document.IField)((STDLegalEntityMain)Row as STDLegalEntityMain).FIELD_EntityDivision, Row);
			// изменяем данные компонента account
			fieldControlEntityAccount.ChangeField((BLL.Document.IField)((STDLegalEntityMain)Row as STDLegalEntityMain).FIELD_EntityAccount, Row);

			// Runs after every control has been switched to the new row's fields.
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Runs one fixed sequence per field: it reads two tooltip strings, sets XmlValue on the
		/// child-field controls, sets the parent, calls ControlInit with the field's nullability
		/// and caption, hooks the shared change and error handlers, registers the control in
		/// FieldControls under the field's Name, and subscribes it to the document control if one
		/// exists. The base version runs after all twelve fields.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// Reads tooltips from this type's resources. ResourceManager.GetString returns null
			// for a missing key, so a missing entry passes a null tooltip to ControlInit.
			System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof (STDLegalEntityMainRowControl_DRAFT));

			// Both tooltip variables are reused and overwritten by each field section in turn.
			string captionToolTip = string.Empty;
			string valueToolTip = string.Empty;

			#region  Адрес
			captionToolTip = res.GetString("fieldControlEntityAddress.FieldCaptionToolTip");
			valueToolTip = res.GetString("fieldControlEntityAddress.FieldEditToolTip");
			// Describes the child value to show: the Address field of the STDLegalEntityAddress
			// piece, filtered to rows whose IsDefault equals %true%.
			fieldControlEntityAddress.XmlValue = "<ChildField><PieceName>"+@"STDLegalEntityAddress"+"</PieceName><FilterField>"+@"IsDefault"+"</FilterField><FilterOperand>"+@"equal"+"</FilterOperand><FilterValue>"+@"%true%"+"</FilterValue><FieldName>"+@"Address"+"</FieldName></ChildField>";
			// The parent is set before ControlInit, so the control is attached to this row control
			// when it initializes.
			fieldControlEntityAddress.ParentControl = this;
			// Takes the current Row and its field. AllowDBNull and Caption are read by casting the
			// field to FieldBase, so this field must derive from FieldBase or the cast throws.
			fieldControlEntityAddress.ControlInit(GUIManager, this.Row, (IField)(((STDLegalEntityMain)Row).FIELD_EntityAddress), ReadOnly, Manager, ((FieldBase)((STDLegalEntityMain)Row).FIELD_EntityAddress).AllowDBNull, ((FieldBase)((STDLegalEntityMain)Row).FIELD_EntityAddress).Caption, toolTip1, captionToolTip, valueToolTip);
			// All twelve controls share ctl_OnDataChanged and fieldControl_OnSetError; the
			// handlers tell controls apart only by what they receive.
			fieldControlEntityAddress.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlEntityAddress.OnSetError += new EventHandler(fieldControl_OnSetError);
			// The key is the field's own Name. doControlCollectionClear later walks this map to
			// unhook and dispose each control.
			FieldControls.Add(((BLL.Fields.FieldBase)((STDLegalEntityMain)Row).FIELD_EntityAddress).Name, fieldControlEntityAddress);
			// Subscription happens only when a document control was supplied. It is cast directly
			// to IObjectUISubscriber, so a document control that does not implement it throws
			// here.
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEntityAddress, (IField)(((STDLegalEntityMain)Row).FIELD_EntityAddress));
			#endregion Адрес

			#region  Сокращенное наименование предприятия
			// Plain string fields set no XmlValue and otherwise follow the same steps as the
			// address block.
			captionToolTip = res.GetString("fieldControlEntityShortName.FieldCaptionToolTip");
			valueToolTip = res.GetString("fieldControlEntityShortName.FieldEditToolTip");
			fieldControlEntityShortName.ParentControl = this;
			fieldControlEntityShortName.ControlInit(GUIManager, this.Row, (IField)(((STDLegalEntityMain)Row).FIELD_EntityShortName), ReadOnly, Manager, ((FieldBase)((STDLegalEntityMain)Row).FIELD_EntityShortName).AllowDBNull, ((FieldBase)((STDLegalEntityMain)Row).FIELD_EntityShortName).Caption, toolTip1, captionToolTip, valueToolTip);
			fieldControlEntityShortName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlEntityShortName.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BLL.Fields.FieldBase)((STDLegalEntityMain)Row).FIELD_EntityShortName).Name, fieldControlEntityShortName);
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEntityShortName, (IField)(((STDLegalEntityMain)Row).FIELD_EntityShortName));
			#endregion Сокращенное наименование предприятия

			#region  Полное название предприятия
			captionToolTip = res.GetString("fieldControlEntityFullName.FieldCaptionToolTip");
			valueToolTip = res.GetString("fieldControlEntityFullName.FieldEditToolTip");
			fieldControlEntityFullName.ParentControl = this;
			fieldControlEntityFullName.ControlInit(GUIManager, this.Row, (IField)(((STDLegalEntityMain)Row).FIELD_EntityFullName), ReadOnly, Manager, ((FieldBase)((STDLegalEntityMain)Row).FIELD_EntityFullName).AllowDBNull, ((FieldBase)((STDLegalEntityMain)Row).FIELD_EntityFullName).Caption, toolTip1, captionToolTip, valueToolTip);
			fieldControlEntityFullName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlEntityFullName.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BLL.Fields.FieldBase)((STDLegalEntityMain)Row).FIELD_EntityFullName).Name, fieldControlEntityFullName);
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEntityFullName, (IField)(((STDLegalEntityMain)Row).FIELD_EntityFullName));
			#endregion Полное название предприятия

			#region  Юридический адрес
			captionToolTip = res.GetString("fieldControlEntityOfficialAddress.FieldCaptionToolTip");
			valueToolTip = res.GetString("fieldControlEntityOfficialAddress.FieldEditToolTip");
			// Same form as the address descriptor, but it reads OfficialAddress from the
			// STDLegalEntityOfficialAddress piece with the same IsDefault filter.
			fieldControlEntityOfficialAddress.XmlValue = "<ChildField><PieceName>"+@"STDLegalEntityOfficialAddress"+"</PieceName><FilterField>"+@"IsDefault"+"</FilterField><FilterOperand>"+@"equal"+"</FilterOperand><FilterValue>"+@"%true%"+"</FilterValue><FieldName>"+@"OfficialAddress"+"</FieldName></ChildField>";
			fieldControlEntityOfficialAddress.ParentControl = this;
			fieldControlEntityOfficialAddress.ControlInit(GUIManager, this.Row, (IField)(((STDLegalEntityMain)Row).FIELD_EntityOfficialAddress), ReadOnly, Manager, ((FieldBase)((STDLegalEntityMain)Row).FIELD_EntityOfficialAddress).AllowDBNull, ((FieldBase)((STDLegalEntityMain)Row).FIELD_EntityOfficialAddress).Caption, toolTip1, captionToolTip, valueToolTip);
			fieldControlEntityOfficialAddress.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlEntityOfficialAddress.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BLL.Fields.FieldBase)((STDLegalEntityMain)Row).FIELD_EntityOfficialAddress).Name, fieldControlEntityOfficialAddress);
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEntityOfficialAddress, (IField)(((STDLegalEntityMain)Row).FIELD_EntityOfficialAddress));
			#endregion Юридический адрес

			#region  ИНН
			captionToolTip = res.GetString("fieldControlEntityINN.FieldCaptionToolTip");
			valueToolTip = res.GetString("fieldControlEntityINN.FieldEditToolTip");
			fieldControlEntityINN.ParentControl = this;
			fieldControlEntityINN.ControlInit(GUIManager, this.Row, (IField)(((STDLegalEntityMain)Row).FIELD_EntityINN), ReadOnly, Manager, ((FieldBase)((STDLegalEntityMain)Row).FIELD_EntityINN).AllowDBNull, ((FieldBase)((STDLegalEntityMain)Row).FIELD_EntityINN).Caption, toolTip1, captionToolTip, valueToolTip);
			fieldControlEntityINN.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlEntityINN.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BLL.Fields.FieldBase)((STDLegalEntityMain)Row).FIELD_EntityINN).Name, fieldControlEntityINN);
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEntityINN, (IField)(((STDLegalEntityMain)Row).FIELD_EntityINN));
			#endregion ИНН

			#region  КПП
			captionToolTip = res.GetString("fieldControlEntityKPP.FieldCaptionToolTip");
			valueToolTip = res.GetString("fieldControlEntityKPP.FieldEditToolTip");
			fieldControlEntityKPP.ParentControl = this;
			fieldControlEntityKPP.ControlInit(GUIManager, this.Row, (IField)(((STDLegalEntityMain)Row).FIELD_EntityKPP), ReadOnly, Manager, ((FieldBase)((STDLegalEntityMain)Row).FIELD_EntityKPP).AllowDBNull, ((FieldBase)((STDLegalEntityMain)Row).FIELD_EntityKPP).Caption, toolTip1, captionToolTip, valueToolTip);
			fieldControlEntityKPP.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlEntityKPP.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BLL.Fields.FieldBase)((STDLegalEntityMain)Row).FIELD_EntityKPP).Name, fieldControlEntityKPP);
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEntityKPP, (IField)(((STDLegalEntityMain)Row).FIELD_EntityKPP));
			#endregion КПП

			#region  ОКПО
			captionToolTip = res.GetString("fieldControlEntityOKPO.FieldCaptionToolTip");
			valueToolTip = res.GetString("fieldControlEntityOKPO.FieldEditToolTip");
			fieldControlEntityOKPO.ParentControl = this;
			fieldControlEntityOKPO.ControlInit(GUIManager, this.Row, (IField)(((STDLegalEntityMain)Row).FIELD_EntityOKPO), ReadOnly, Manager, ((FieldBase)((STDLegalEntityMain)Row).FIELD_EntityOKPO).AllowDBNull, ((FieldBase)((STDLegalEntityMain)Row).FIELD_EntityOKPO).Caption, toolTip1, captionToolTip, valueToolTip);
			fieldControlEntityOKPO.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlEntityOKPO.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BLL.Fields.FieldBase)((STDLegalEntityMain)Row).FIELD_EntityOKPO).Name, fieldControlEntityOKPO);
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEntityOKPO, (IField)(((STDLegalEntityMain)Row).FIELD_EntityOKPO));
			#endregion ОКПО

			#region  ОКОГУ
			captionToolTip = res.GetString("fieldControlEntityOKOGU.FieldCaptionToolTip");
			valueToolTip = res.GetString("fieldControlEntityOKOGU.FieldEditToolTip");
			fieldControlEntityOKOGU.ParentControl = this;
			fieldControlEntityOKOGU.ControlInit(GUIManager, this.Row, (IField)(((STDLegalEntityMain)Row).FIELD_EntityOKOGU), ReadOnly, Manager, ((FieldBase)((STDLegalEntityMain)Row).FIELD_EntityOKOGU).AllowDBNull, ((FieldBase)((STDLegalEntityMain)Row).FIELD_EntityOKOGU).Caption, toolTip1, captionToolTip, valueToolTip);
			fieldControlEntityOKOGU.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlEntityOKOGU.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BLL.Fields.FieldBase)((STDLegalEntityMain)Row).FIELD_EntityOKOGU).Name, fieldControlEntityOKOGU);
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEntityOKOGU, (IField)(((STDLegalEntityMain)Row).FIELD_EntityOKOGU));
			#endregion ОКОГУ

			#region  ОКАТО
			captionToolTip = res.GetString("fieldControlEntityOKATO.FieldCaptionToolTip");
			valueToolTip = res.GetString("fieldControlEntityOKATO.FieldEditToolTip");
			fieldControlEntityOKATO.ParentControl = this;
			fieldControlEntityOKATO.ControlInit(GUIManager, this.Row, (IField)(((STDLegalEntityMain)Row).FIELD_EntityOKATO), ReadOnly, Manager, ((FieldBase)((STDLegalEntityMain)Row).FIELD_EntityOKATO).AllowDBNull, ((FieldBase)((STDLegalEntityMain)Row).FIELD_EntityOKATO).Caption, toolTip1, captionToolTip, valueToolTip);
			fieldControlEntityOKATO.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlEntityOKATO.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BLL.Fields.FieldBase)((STDLegalEntityMain)Row).FIELD_EntityOKATO).Name, fieldControlEntityOKATO);
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEntityOKATO, (IField)(((STDLegalEntityMain)Row).FIELD_EntityOKATO));
			#endregion ОКАТО

			#region  Генеральный директор
			captionToolTip = res.GetString("fieldControlEntityChief.FieldCaptionToolTip");
			valueToolTip = res.GetString("fieldControlEntityChief.FieldEditToolTip");
			// Uses two filters on STDEntityLeaderShip, IsDefault and IsChief both equal to %true%,
			// and shows FullName. The account block below differs only in using IsAccount as the
			// second filter.
			fieldControlEntityChief.XmlValue = "<ChildField><PieceName>"+@"STDEntityLeaderShip"+"</PieceName><FilterField>"+@"IsDefault"+"</FilterField><FilterOperand>"+@"equal"+"</FilterOperand><FilterValue>"+@"%true%"+"</FilterValue><FilterField2>"+@"IsChief"+"</FilterField2><FilterOperand2>"+@"equal"+"</FilterOperand2><FilterValue2>"+@"%true%"+"</FilterValue2><FieldName>"+@"FullName"+"</FieldName></ChildField>";
			fieldControlEntityChief.ParentControl = this;
			fieldControlEntityChief.ControlInit(GUIManager, this.Row, (IField)(((STDLegalEntityMain)Row).FIELD_EntityChief), ReadOnly, Manager, ((FieldBase)((STDLegalEntityMain)Row).FIELD_EntityChief).AllowDBNull, ((FieldBase)((STDLegalEntityMain)Row).FIELD_EntityChief).Caption, toolTip1, captionToolTip, valueToolTip);
			fieldControlEntityChief.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlEntityChief.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BLL.Fields.FieldBase)((STDLegalEntityMain)Row).FIELD_EntityChief).Name, fieldControlEntityChief);
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEntityChief, (IField)(((STDLegalEntityMain)Row).FIELD_EntityChief));
			#endregion Генеральный директор

			#region  Структурные подразделения (штатное расписание) или документ расписания
			captionToolTip = res.GetString("fieldControlEntityDivision.FieldCaptionToolTip");
			valueToolTip = res.GetString("fieldControlEntityDivision.FieldEditToolTip");
			fieldControlEntityDivision.ParentControl = this;
			// This is the only FieldControlDocument in the row. Like the string fields, it gets no
			// XmlValue.
			fieldControlEntityDivision.ControlInit(GUIManager, this.Row, (IField)(((STDLegalEntityMain)Row).FIELD_EntityDivision), ReadOnly, Manager, ((FieldBase)((STDLegalEntityMain)Row).FIELD_EntityDivision).AllowDBNull, ((FieldBase)((STDLegalEntityMain)Row).FIELD_EntityDivision).Caption, toolTip1, captionToolTip, valueToolTip);
			fieldControlEntityDivision.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlEntityDivision.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BLL.Fields.FieldBase)((STDLegalEntityMain)Row).FIELD_EntityDivision).Name, fieldControlEntityDivision);
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEntityDivision, (IField)(((STDLegalEntityMain)Row).FIELD_EntityDivision));
			#endregion Структурные подразделения (штатное расписание) или документ расписания

			#region  Главный бухгалтер
			captionToolTip = res.GetString("fieldControlEntityAccount.FieldCaptionToolTip");
			valueToolTip = res.GetString("fieldControlEntityAccount.FieldEditToolTip");
			// Selects the STDEntityLeaderShip row where IsDefault and IsAccount are both %true%
			// and shows its FullName.
			fieldControlEntityAccount.XmlValue = "<ChildField><PieceName>"+@"STDEntityLeaderShip"+"</PieceName><FilterField>"+@"IsDefault"+"</FilterField><FilterOperand>"+@"equal"+"</FilterOperand><FilterValue>"+@"%true%"+"</FilterValue><FilterField2>"+@"IsAccount"+"</FilterField2><FilterOperand2>"+@"equal"+"</FilterOperand2><FilterValue2>"+@"%true%"+"</FilterValue2><FieldName>"+@"FullName"+"</FieldName></ChildField>";
			fieldControlEntityAccount.ParentControl = this;
			fieldControlEntityAccount.ControlInit(GUIManager, this.Row, (IField)(((STDLegalEntityMain)Row).FIELD_EntityAccount), ReadOnly, Manager, ((FieldBase)((STDLegalEntityMain)Row).FIELD_EntityAccount).AllowDBNull, ((FieldBase)((STDLegalEntityMain)Row).FIELD_EntityAccount).Caption, toolTip1, captionToolTip, valueToolTip);
			fieldControlEntityAccount.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlEntityAccount.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BLL.Fields.FieldBase)((STDLegalEntityMain)Row).FIELD_EntityAccount).Name, fieldControlEntityAccount);
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEntityAccount, (IField)(((STDLegalEntityMain)Row).FIELD_EntityAccount));
			#endregion Главный бухгалтер

			// Called after all twelve controls are registered and subscribed.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Walks FieldControls, unhooks the change handler, takes each control off the panel,
		/// disposes it, and then empties the map. Any exception is caught and false is returned. In
		/// that case, entries handled before the failure are already disposed, the rest remain, and
		/// FieldControls is not cleared.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool clearOk= true;
			try
			{
				foreach(DictionaryEntry entry in FieldControls)
				{
					FieldControlBase ctl = (FieldControlBase)entry.Value;
					// Removing a newly built delegate works because delegates compare equal by
					// target and method, so this detaches the handler added in
					// ControlCollectionInit.
					ctl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					// Removes the control from STDLegalEntityRowPanelMain before disposing it, so
					// the panel holds no disposed child.
					STDLegalEntityRowPanelMain.Controls.Remove(ctl);
					ctl.Dispose();
				}
				FieldControls.Clear();
			}
			catch
			{
				clearOk = false;
			}
			return clearOk;
		}

		/// <summary>
		/// Проверка значений полей 
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			// Each step uses &&, so once one control fails, the controls after it are not
			// validated at all. For example, if the INN check fails, KPP through account are
			// skipped, and the result is false.
			bool isValid = true;
			isValid = isValid && fieldControlEntityAddress.ValidateFieldValue();
			isValid = isValid && fieldControlEntityShortName.ValidateFieldValue();
			isValid = isValid && fieldControlEntityFullName.ValidateFieldValue();
			isValid = isValid && fieldControlEntityOfficialAddress.ValidateFieldValue();
			isValid = isValid && fieldControlEntityINN.ValidateFieldValue();
			isValid = isValid && fieldControlEntityKPP.ValidateFieldValue();
			isValid = isValid && fieldControlEntityOKPO.ValidateFieldValue();
			isValid = isValid && fieldControlEntityOKOGU.ValidateFieldValue();
			isValid = isValid && fieldControlEntityOKATO.ValidateFieldValue();
			isValid = isValid && fieldControlEntityChief.ValidateFieldValue();
			isValid = isValid && fieldControlEntityDivision.ValidateFieldValue();
			isValid = isValid && fieldControlEntityAccount.ValidateFieldValue();
			// Runs whatever the outcome, even after an early failure, and its result does not
			// change the value returned.
			AfterControlCollectionValidate();
			return isValid;
		}

		#endregion

		/// <summary>
		/// Gives the base class the panel that holds all the field controls.
		/// </summary>
		protected override Panel PanelMain{get{return STDLegalEntityRowPanelMain;}}

		#region Обработка событии
			/// <summary>
			/// Wired to the panel's Enter event in InitializeComponent. Entering anywhere in the
			/// panel reports this row control to listeners as the active item, typed as
			/// IRowControl.
			/// </summary>
			private void panelMain_Enter(object sender, EventArgs e)
			{
				// Does nothing in the designer, where no listeners are expected.
				if(DesignMode) return;
				// Настройка соответствия контрола текущей секции
				Rise_OnItemSelect( new ActiveItemArgument( ActiveItemArgument.ActiveItemType.IRowControl, this));
			}
			#endregion

		#region Локализация
			/// <summary>
			/// Runs the base localization first, then works only when LocalizeInterface is set. It
			/// loads a fresh resource manager for this type and hands it to each field control
			/// before asking that control to localize.
			/// </summary>
			protected override void doLocalize(LocalizeParameters localizeParameters)
			{
				base.doLocalize(localizeParameters);
				if(localizeParameters.LocalizeInterface)
				{
					// Загружаем ресурсы
					System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof (STDLegalEntityMainRowControl_DRAFT));

					// Sets the row's summary template from the SummaryTemplate resource key. It is
					// skipped when no row is bound, and a missing key yields null.
					if(Row != null) Row.SummaryTemplate = res.GetString("SummaryTemplate");

					// Each control is checked for null, so a control that has not been created is
					// skipped instead of throwing.
					if(fieldControlEntityAddress != null)
					{
						// The resource set is assigned before Localize, so the control resolves
						// its texts from this row control's resources.
						fieldControlEntityAddress.InterfaceResourceSet = res;
						fieldControlEntityAddress.Localize(localizeParameters);
					}

					if(fieldControlEntityShortName != null)
					{
						fieldControlEntityShortName.InterfaceResourceSet = res;
						fieldControlEntityShortName.Localize(localizeParameters);
					}

					if(fieldControlEntityFullName != null)
					{
						fieldControlEntityFullName.InterfaceResourceSet = res;
						fieldControlEntityFullName.Localize(localizeParameters);
					}

					if(fieldControlEntityOfficialAddress != null)
					{
						fieldControlEntityOfficialAddress.InterfaceResourceSet = res;
						fieldControlEntityOfficialAddress.Localize(localizeParameters);
					}

					if(fieldControlEntityINN != null)
					{
						fieldControlEntityINN.InterfaceResourceSet = res;
						fieldControlEntityINN.Localize(localizeParameters);
					}

					if(fieldControlEntityKPP != null)
					{
						fieldControlEntityKPP.InterfaceResourceSet = res;
						fieldControlEntityKPP.Localize(localizeParameters);
					}

					if(fieldControlEntityOKPO != null)
					{
						fieldControlEntityOKPO.InterfaceResourceSet = res;
						fieldControlEntityOKPO.Localize(localizeParameters);
					}

					if(fieldControlEntityOKOGU != null)
					{
						fieldControlEntityOKOGU.InterfaceResourceSet = res;
						fieldControlEntityOKOGU.Localize(localizeParameters);
					}

					if(fieldControlEntityOKATO != null)
					{
						fieldControlEntityOKATO.InterfaceResourceSet = res;
						fieldControlEntityOKATO.Localize(localizeParameters);
					}

					if(fieldControlEntityChief != null)
					{
						fieldControlEntityChief.InterfaceResourceSet = res;
						fieldControlEntityChief.Localize(localizeParameters);
					}

					if(fieldControlEntityDivision != null)
					{
						fieldControlEntityDivision.InterfaceResourceSet = res;
						fieldControlEntityDivision.Localize(localizeParameters);
					}

					if(fieldControlEntityAccount != null)
					{
						fieldControlEntityAccount.InterfaceResourceSet = res;
						fieldControlEntityAccount.Localize(localizeParameters);
					}

				}

			}
			#endregion

		#region Конструктор, деструктор, инициализация визуальных компонент
			/// <summary>
			/// The single container for all twelve field controls, docked to fill this control. It
			/// is exposed through PanelMain and emptied by doControlCollectionClear.
			/// </summary>
			private Panel STDLegalEntityRowPanelMain;
			/// <summary>
			/// The child-field controls (address, official address, chief, account) get an XmlValue
			/// in ControlInit. The string controls and the division document control do not.
			/// </summary>
			public FieldControlChildExField fieldControlEntityAddress;
			public FieldControlString fieldControlEntityShortName;
			public FieldControlString fieldControlEntityFullName;
			public FieldControlChildExField fieldControlEntityOfficialAddress;
			public FieldControlString fieldControlEntityINN;
			public FieldControlString fieldControlEntityKPP;
			public FieldControlString fieldControlEntityOKPO;
			public FieldControlString fieldControlEntityOKOGU;
			public FieldControlString fieldControlEntityOKATO;
			public FieldControlChildExField fieldControlEntityChief;
			public FieldControlDocument fieldControlEntityDivision;
			public FieldControlChildExField fieldControlEntityAccount;

			private System.ComponentModel.IContainer components = null;

			/// <summary>
			/// Disposes components when disposing is true, then always calls the base so the child
			/// controls and the rest of the WinForms resources are released.
			/// </summary>
			protected override void Dispose( bool disposing )
			{
				if( disposing )
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}

			/// <summary>
			/// Builds every field control with GUIObjectManager, adds them all to the panel, and
			/// docks the panel to fill this control. Captions come from
			/// SystemUtils.StringFromBase64String, and all controls have TabIndex 0 and a null Row
			/// and Value. The left column sits at x=20 with y rising by 50, from 20 to 470;
			/// division and account sit at x=490. The panel is 279 high and AutoScroll is on. KPP
			/// at y=270 with height 50 ends at 320, and the second column ends at 490+450=940,
			/// wider than 734, so both directions scroll.
			/// </summary>
			private void InitializeComponent()
			{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDLegalEntityMainRowControl_DRAFT));
				this.STDLegalEntityRowPanelMain = new Panel();
				this.fieldControlEntityAddress = new FieldControlChildExField(this.GUIObjectManager);
				this.fieldControlEntityShortName = new FieldControlString(this.GUIObjectManager);
				this.fieldControlEntityFullName = new FieldControlString(this.GUIObjectManager);
				this.fieldControlEntityOfficialAddress = new FieldControlChildExField(this.GUIObjectManager);
				this.fieldControlEntityINN = new FieldControlString(this.GUIObjectManager);
				this.fieldControlEntityKPP = new FieldControlString(this.GUIObjectManager);
				this.fieldControlEntityOKPO = new FieldControlString(this.GUIObjectManager);
				this.fieldControlEntityOKOGU = new FieldControlString(this.GUIObjectManager);
				this.fieldControlEntityOKATO = new FieldControlString(this.GUIObjectManager);
				this.fieldControlEntityChief = new FieldControlChildExField(this.GUIObjectManager);
				this.fieldControlEntityDivision = new FieldControlDocument(this.GUIObjectManager);
				this.fieldControlEntityAccount = new FieldControlChildExField(this.GUIObjectManager);
				this.STDLegalEntityRowPanelMain.SuspendLayout();
				this.SuspendLayout();
				// 
				// STDLegalEntityRowPanelMain
				// 
				this.STDLegalEntityRowPanelMain.AutoScroll = true;
				this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityAddress);
				this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityShortName);
				this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityFullName);
				this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityOfficialAddress);
				this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityINN);
				this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityKPP);
				this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityOKPO);
				this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityOKOGU);
				this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityOKATO);
				this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityChief);
				this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityDivision);
				this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityAccount);
				this.STDLegalEntityRowPanelMain.Dock = DockStyle.Fill;
				this.STDLegalEntityRowPanelMain.Location = new Point(0, 0);
				this.STDLegalEntityRowPanelMain.Name = "STDLegalEntityRowPanelMain";
				this.STDLegalEntityRowPanelMain.Size = new Size(734, 279);
				this.STDLegalEntityRowPanelMain.TabIndex = 4;
				this.STDLegalEntityRowPanelMain.Enter += new EventHandler(this.panelMain_Enter);
				// 
				// fieldControlEntityAddress
				// 
				this.fieldControlEntityAddress.AllowNull = true;
				this.fieldControlEntityAddress.FieldCaption = SystemUtils.StringFromBase64String("0JDQtNGA0LXRgQ==");
				this.fieldControlEntityAddress.IsFieldReadOnly = false;
				this.fieldControlEntityAddress.Location = new Point(20, 20);
				this.fieldControlEntityAddress.Name = "fieldControlEntityAddress";
				this.fieldControlEntityAddress.Row = null;
				this.fieldControlEntityAddress.Size = new Size(450, 50);
				this.fieldControlEntityAddress.TabIndex = 0;
				this.fieldControlEntityAddress.Value = null;
				// 
				// fieldControlEntityShortName
				// 
				this.fieldControlEntityShortName.AllowNull = true;
				this.fieldControlEntityShortName.FieldCaption = SystemUtils.StringFromBase64String("0KHQvtC60YDQsNGJ0ZHQvdC90L7QtSDQvdCw0LjQvNC10L3QvtCy0LDQvdC40LU=");
				this.fieldControlEntityShortName.IsFieldReadOnly = false;
				this.fieldControlEntityShortName.Location = new Point(20, 70);
				this.fieldControlEntityShortName.Name = "fieldControlEntityShortName";
				this.fieldControlEntityShortName.Row = null;
				this.fieldControlEntityShortName.Size = new Size(450, 50);
				this.fieldControlEntityShortName.TabIndex = 0;
				this.fieldControlEntityShortName.Value = null;
				// 
				// fieldControlEntityFullName
				// 
				this.fieldControlEntityFullName.AllowNull = true;
				this.fieldControlEntityFullName.FieldCaption = SystemUtils.StringFromBase64String("0J/QvtC70L3QvtC1INC90LDQt9Cy0LDQvdC40LU=");
				this.fieldControlEntityFullName.IsFieldReadOnly = false;
				this.fieldControlEntityFullName.Location = new Point(20, 120);
				this.fieldControlEntityFullName.Name = "fieldControlEntityFullName";
				this.fieldControlEntityFullName.Row = null;
				this.fieldControlEntityFullName.Size = new Size(450, 50);
				this.fieldControlEntityFullName.TabIndex = 0;
				this.fieldControlEntityFullName.Value = null;
				// 
				// fieldControlEntityOfficialAddress
				// 
				this.fieldControlEntityOfficialAddress.AllowNull = true;
				this.fieldControlEntityOfficialAddress.FieldCaption = SystemUtils.StringFromBase64String("0K7RgNC40LTQuNGH0LXRgdC60LjQuSDQsNC00YDQtdGB");
				this.fieldControlEntityOfficialAddress.IsFieldReadOnly = false;
				this.fieldControlEntityOfficialAddress.Location = new Point(20, 170);
				this.fieldControlEntityOfficialAddress.Name = "fieldControlEntityOfficialAddress";
				this.fieldControlEntityOfficialAddress.Row = null;
				this.fieldControlEntityOfficialAddress.Size = new Size(450, 50);
				this.fieldControlEntityOfficialAddress.TabIndex = 0;
				this.fieldControlEntityOfficialAddress.Value = null;
				// 
				// fieldControlEntityINN
				// 
				this.fieldControlEntityINN.AllowNull = true;
				this.fieldControlEntityINN.FieldCaption = SystemUtils.StringFromBase64String("0JjQndCd");
				this.fieldControlEntityINN.IsFieldReadOnly = false;
				this.fieldControlEntityINN.Location = new Point(20, 220);
				this.fieldControlEntityINN.Name = "fieldControlEntityINN";
				this.fieldControlEntityINN.Row = null;
				this.fieldControlEntityINN.Size = new Size(450, 50);
				this.fieldControlEntityINN.TabIndex = 0;
				this.fieldControlEntityINN.Value = null;
				// 
				// fieldControlEntityKPP
				// 
				this.fieldControlEntityKPP.AllowNull = true;
				this.fieldControlEntityKPP.FieldCaption = SystemUtils.StringFromBase64String("0JrQn9Cf");
				this.fieldControlEntityKPP.IsFieldReadOnly = false;
				this.fieldControlEntityKPP.Location = new Point(20, 270);
				this.fieldControlEntityKPP.Name = "fieldControlEntityKPP";
				this.fieldControlEntityKPP.Row = null;
				this.fieldControlEntityKPP.Size = new Size(450, 50);
				this.fieldControlEntityKPP.TabIndex = 0;
				this.fieldControlEntityKPP.Value = null;
				// 
				// fieldControlEntityOKPO
				// 
				this.fieldControlEntityOKPO.AllowNull = true;
				this.fieldControlEntityOKPO.FieldCaption = SystemUtils.StringFromBase64String("0J7QmtCf0J4=");
				this.fieldControlEntityOKPO.IsFieldReadOnly = false;
				this.fieldControlEntityOKPO.Location = new Point(20, 320);
				this.fieldControlEntityOKPO.Name = "fieldControlEntityOKPO";
				this.fieldControlEntityOKPO.Row = null;
				this.fieldControlEntityOKPO.Size = new Size(450, 50);
				this.fieldControlEntityOKPO.TabIndex = 0;
				this.fieldControlEntityOKPO.Value = null;
				// 
				// fieldControlEntityOKOGU
				// 
				this.fieldControlEntityOKOGU.AllowNull = true;
				this.fieldControlEntityOKOGU.FieldCaption = SystemUtils.StringFromBase64String("0J7QmtCe0JPQow==");
				this.fieldControlEntityOKOGU.IsFieldReadOnly = false;
				this.fieldControlEntityOKOGU.Location = new Point(20, 370);
				this.fieldControlEntityOKOGU.Name = "fieldControlEntityOKOGU";
				this.fieldControlEntityOKOGU.Row = null;
				this.fieldControlEntityOKOGU.Size = new Size(450, 50);
				this.fieldControlEntityOKOGU.TabIndex = 0;
				this.fieldControlEntityOKOGU.Value = null;
				// 
				// fieldControlEntityOKATO
				// 
				this.fieldControlEntityOKATO.AllowNull = true;
				this.fieldControlEntityOKATO.FieldCaption = SystemUtils.StringFromBase64String("0J7QmtCQ0KLQng==");
				this.fieldControlEntityOKATO.IsFieldReadOnly = false;
				this.fieldControlEntityOKATO.Location = new Point(20, 420);
				this.fieldControlEntityOKATO.Name = "fieldControlEntityOKATO";
				this.fieldControlEntityOKATO.Row = null;
				this.fieldControlEntityOKATO.Size = new Size(450, 50);
				this.fieldControlEntityOKATO.TabIndex = 0;
				this.fieldControlEntityOKATO.Value = null;
				// 
				// fieldControlEntityChief
				// 
				this.fieldControlEntityChief.AllowNull = true;
				this.fieldControlEntityChief.FieldCaption = SystemUtils.StringFromBase64String("0JPQtdC90LXRgNCw0LvRjNC90YvQuSDQtNC40YDQtdC60YLQvtGA");
				this.fieldControlEntityChief.IsFieldReadOnly = false;
				this.fieldControlEntityChief.Location = new Point(20, 470);
				this.fieldControlEntityChief.Name = "fieldControlEntityChief";
				this.fieldControlEntityChief.Row = null;
				this.fieldControlEntityChief.Size = new Size(450, 50);
				this.fieldControlEntityChief.TabIndex = 0;
				this.fieldControlEntityChief.Value = null;
				// 
				// fieldControlEntityDivision
				// 
				this.fieldControlEntityDivision.AllowNull = true;
				this.fieldControlEntityDivision.FieldCaption = SystemUtils.StringFromBase64String("0KHRgtGA0YPQutGC0YPRgNC90YvQtSDQv9C+0LTRgNCw0LfQtNC10LvQtdC90LjRjyAo0YjRgtCw0YLQvdC+0LUg0YDQsNGB0L/QuNGB0LDQvdC40LUp");
				this.fieldControlEntityDivision.IsFieldReadOnly = false;
				this.fieldControlEntityDivision.Location = new Point(490, 20);
				this.fieldControlEntityDivision.Name = "fieldControlEntityDivision";
				this.fieldControlEntityDivision.Row = null;
				this.fieldControlEntityDivision.Size = new Size(450, 50);
				this.fieldControlEntityDivision.TabIndex = 0;
				this.fieldControlEntityDivision.Value = null;
				// 
				// fieldControlEntityAccount
				// 
				this.fieldControlEntityAccount.AllowNull = true;
				this.fieldControlEntityAccount.FieldCaption = SystemUtils.StringFromBase64String("0JPQu9Cw0LLQvdGL0Lkg0LHRg9GF0LPQsNC70YLQtdGA");
				this.fieldControlEntityAccount.IsFieldReadOnly = false;
				this.fieldControlEntityAccount.Location = new Point(490, 70);
				this.fieldControlEntityAccount.Name = "fieldControlEntityAccount";
				this.fieldControlEntityAccount.Row = null;
				this.fieldControlEntityAccount.Size = new Size(450, 50);
				this.fieldControlEntityAccount.TabIndex = 0;
				this.fieldControlEntityAccount.Value = null;
				// 
				// STDLegalEntityMainRowControl_DRAFT
				// 
				this.AutoScaleDimensions = new SizeF(6F, 13F);
				this.AutoScaleMode = AutoScaleMode.Font;
				this.Controls.Add(this.STDLegalEntityRowPanelMain);
				this.Name = "STDLegalEntityMainRowControl_DRAFT";
				this.Size = new Size(734, 320);
				this.Controls.SetChildIndex(this.STDLegalEntityRowPanelMain, 0);
				this.STDLegalEntityRowPanelMain.ResumeLayout(false);
				this.ResumeLayout(false);
			}
			#endregion
	}

}
