/*
 * Edits one STDPersonPassport document row through fourteen typed field editors placed on a single
 * auto-scrolling panel. Init builds a layout helper from the language and layout path of the row,
 * or of the parent collection's document when no row is given, and then hands over to the base
 * Init. ControlCollectionInit binds each editor to its row field, registers it in the shared
 * FieldControls dictionary under the field's Name and subscribes it to the document control.
 * ControlCollectionSetValues pushes row fields into the editors, ControlCollectionChangeValues
 * writes edits back, and ControlCollectionValidate checks them in a fixed order.
 * doControlCollectionClear detaches, removes and disposes every registered editor, and doLocalize
 * gives each editor this type's resource set.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.IO;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.STDPerson;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;


namespace BELLERIA.GUI.Win.Objects.STDPerson
{
	/// <summary>
	/// The Win implementation of the STDPersonPassport RowControl.
	/// </summary>
	public class STDPersonPassportRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// Chains to the main constructor with a null manager. Because manager is null there, the
		/// constructor skips localization, so an instance built this way has only the designer
		/// captions until Localize is called later.
		/// </summary>
		public STDPersonPassportRowControl()
			: this(null)
		{
		}

		/// <summary>
		/// Holds the prefix passed to setPropertiesPrefix. It starts as an empty string, is
		/// protected so subclasses can read it, and setPropertiesPrefix is the only code here that
		/// writes it.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;

		/// <summary>
		/// Container for designer components. Dispose disposes it only when it is non-null and
		/// disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region <<<  ACCESS  >>>
		/// <summary>
		/// The panel that hosts every field editor. InitializeComponent adds the editors to it,
		/// PanelMain exposes it, and doControlCollectionClear removes editors from it before
		/// disposing them.
		/// </summary>
		private System.Windows.Forms.Panel STDPersonRowPanelMain;
		/// <summary>
		/// Each public editor field is paired with the row field of the same suffix in
		/// ControlCollectionInit, ControlCollectionSetValues, ControlCollectionChangeValues,
		/// GetFieldControl, ControlCollectionValidate and doLocalize. Adding or renaming a field
		/// means changing all six places, or that field is silently skipped by whichever method was
		/// missed.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
		/// <summary>
		/// An enum editor. IsActive and PassportGender are the only two fields edited through
		/// FieldControlEnum.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlPassprotSeries;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlPassportNumber;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlPassportIssued;
		/// <summary>
		/// A date editor. PassportIssuedDate and PassportBirthDay are the only two fields edited
		/// through FieldControlDateTime.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlPassportIssuedDate;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlPassportSubdivisionCode;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlPassportPersonCode;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlPassportSurname;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlPassportName;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlPassportMiddleName;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlPassportGender;
		public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlPassportBirthDay;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlPassportPlaceOfBirth;

		#endregion

		/// <summary>
		/// The necessary constructor, with the GUI object manager.
		/// </summary>
		/// <param name="manager">
		/// The GUI object manager.
		/// </param>
		public STDPersonPassportRowControl(IGUIObjectManager manager)
			: base(manager)
		{
			// Must run before Localize, because doLocalize reads the editor fields that
			// InitializeComponent creates. base(manager) has already run at this point, so the
			// editors receive whatever GUIObjectManager the base constructor set up.
			InitializeComponent();

			// Localization is skipped in the designer and when there is no manager, which includes
			// every instance created through the parameterless constructor.
			if (!DesignMode && manager != null)
			{
				// Localizes against the application's current culture. doLocalize then sets the
				// summary template, when a row is bound, and localizes each editor in turn.
				Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
			}
		}

		/// <summary>
		/// The common initialization procedure of the GUI subsystem.
		/// </summary>
		/// <param name="guiManager">
		/// The GUI subsystem manager.
		/// </param>
		/// <param name="rowToEdit">
		/// The document row to edit on the control.
		/// </param>
		/// <param name="parentRowCollection">
		/// The parent document rows collection, that owns the document row being edited.
		/// </param>
		/// <param name="documentControl">
		/// The parent document control, that owns the rows collection being edited.
		/// </param>
		/// <param name="readOnly">
		/// The flag, that shows whether the control will be read-only.
		/// </param>
		public override void Init(IGUIManager guiManager,
			IRow rowToEdit,
			IRowCollection parentRowCollection,
			IDocumentControl documentControl,
			bool readOnly)
		{
			// With no row to edit, the language and layout path come from the parent collection's
			// document. parentRowCollection must then be non-null, because its Document and
			// Manager are dereferenced without a check.
			if(rowToEdit == null)
			{
				// The layout type is RowControl and the layout name is the literal
				// "STDPersonPassport", so every instance of this control shares one layout and
				// settings file per language and layout path.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
					@"STDPersonPassport",
					string.Empty,
					parentRowCollection.Document.Language,
					parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				// When a row is supplied, its own Language and its Manager's layout path take
				// precedence over the parent collection's.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
					@"STDPersonPassport",
					string.Empty,
					rowToEdit.Language,
					rowToEdit.Manager.SessionInfo.PathLayouts);
			}
			// layoutHelper_ is assigned before the base Init runs. propertiesFileName and
			// propertiesFullFileName read layoutHelper_ without a null check, so those properties
			// need Init to have run first.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		/// <summary>
		/// Stores the prefix as given, with no validation, so null and empty strings are both
		/// accepted.
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
			// Overwrites any earlier prefix; only the last call's value is kept.
			prop_extra_prefix = prefix;
		}

		#region ISettingsSave implementation
		/// <summary>
		/// File name formed using the layout helper.
		/// </summary>
		protected override string propertiesFileName
		{
			// Delegates to the layout helper created in Init, so the settings file name follows
			// the language and layout path chosen there.
			get { return layoutHelper_.GetSettingsFileName(); }
		}

		protected override string propertiesFullFileName
		{
			// Returns the layout helper's FileName, which is the full path rather than the bare
			// settings name returned by propertiesFileName.
			get { return layoutHelper_.FileName; }
		}
		#endregion ISettingsSave

		/// <summary>
		///  Set the values to the controls associated with the respective fields.
		/// </summary>
		/// <param name="Row">
		/// The STDPersonPassport type of row that contains the field values.
		/// </param>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			// Row is cast with 'as' on every line. If Row is not an STDPersonPassport, the cast
			// yields null and this first line throws NullReferenceException before any editor is
			// changed. Each editor receives the field object itself, not a copy of its value,
			// along with this control's DocumentTypeMode and DocumentStructName.
			this.fieldControlSequence.FieldValue = (Row as STDPersonPassport).FIELD_Sequence;
			// DocumentTypeMode and DocumentStructName are the same for every editor. They are
			// re-set on each call so editors follow any change to these values between calls.
			this.fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlSequence.DocumentStructName  = DocumentStructName;
			this.fieldControlIsActive.FieldValue = (Row as STDPersonPassport).FIELD_IsActive;
			this.fieldControlIsActive.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlIsActive.DocumentStructName  = DocumentStructName;
			this.fieldControlPassprotSeries.FieldValue = (Row as STDPersonPassport).FIELD_PassprotSeries;
			this.fieldControlPassprotSeries.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlPassprotSeries.DocumentStructName  = DocumentStructName;
			this.fieldControlPassportNumber.FieldValue = (Row as STDPersonPassport).FIELD_PassportNumber;
			this.fieldControlPassportNumber.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlPassportNumber.DocumentStructName  = DocumentStructName;
			this.fieldControlPassportIssued.FieldValue = (Row as STDPersonPassport).FIELD_PassportIssued;
			this.fieldControlPassportIssued.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlPassportIssued.DocumentStructName  = DocumentStructName;
			this.fieldControlPassportIssuedDate.FieldValue = (Row as STDPersonPassport).FIELD_PassportIssuedDate;
			this.fieldControlPassportIssuedDate.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlPassportIssuedDate.DocumentStructName  = DocumentStructName;
			this.fieldControlPassportSubdivisionCode.FieldValue = (Row as STDPersonPassport).FIELD_PassportSubdivisionCode;
			this.fieldControlPassportSubdivisionCode.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlPassportSubdivisionCode.DocumentStructName  = DocumentStructName;
			this.fieldControlPassportPersonCode.FieldValue = (Row as STDPersonPassport).FIELD_PassportPersonCode;
			this.fieldControlPassportPersonCode.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlPassportPersonCode.DocumentStructName  = DocumentStructName;
			this.fieldControlPassportSurname.FieldValue = (Row as STDPersonPassport).FIELD_PassportSurname;
			this.fieldControlPassportSurname.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlPassportSurname.DocumentStructName  = DocumentStructName;
			this.fieldControlPassportName.FieldValue = (Row as STDPersonPassport).FIELD_PassportName;
			this.fieldControlPassportName.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlPassportName.DocumentStructName  = DocumentStructName;
			this.fieldControlPassportMiddleName.FieldValue = (Row as STDPersonPassport).FIELD_PassportMiddleName;
			this.fieldControlPassportMiddleName.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlPassportMiddleName.DocumentStructName  = DocumentStructName;
			// The gender field goes to an enum editor, so the editor, not this method, decides how
			// the stored value maps to a choice.
			this.fieldControlPassportGender.FieldValue = (Row as STDPersonPassport).FIELD_PassportGender;
			this.fieldControlPassportGender.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlPassportGender.DocumentStructName  = DocumentStructName;
			this.fieldControlPassportBirthDay.FieldValue = (Row as STDPersonPassport).FIELD_PassportBirthDay;
			this.fieldControlPassportBirthDay.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlPassportBirthDay.DocumentStructName  = DocumentStructName;
			this.fieldControlPassportPlaceOfBirth.FieldValue = (Row as STDPersonPassport).FIELD_PassportPlaceOfBirth;
			this.fieldControlPassportPlaceOfBirth.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlPassportPlaceOfBirth.DocumentStructName  = DocumentStructName;

			// The base implementation runs only after all fourteen editors hold the new row's
			// fields, so anything it does sees fully updated editors.
			base.ControlCollectionSetValues(Row);
		}


		/// <summary>
		/// To find a control by the field name in Row
		/// </summary>
		/// <param name="fieldName">
		/// Field name
		/// </param>
		/// <returns>
		/// Returns control
		/// </returns>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			// Starts as null, so any name not listed below, including null, returns null instead
			// of throwing.
			IFieldControl resultControl = null;
			// A C# switch on a string compares ordinally and is case-sensitive. For example,
			// "PassportName" returns fieldControlPassportName, while "passportname" or "Passport
			// Name" fall through and return null.
			switch(fieldName)
			{
				case "Sequence":
				{
					resultControl = this.fieldControlSequence;
					break;
				}
				case "IsActive":
				{
					resultControl = this.fieldControlIsActive;
					break;
				}
				// The key must be spelled exactly "PassprotSeries" to match this case. A caller
				// passing "PassportSeries" gets null.
				case "PassprotSeries":
				{
					resultControl = this.fieldControlPassprotSeries;
					break;
				}
				case "PassportNumber":
				{
					resultControl = this.fieldControlPassportNumber;
					break;
				}
				case "PassportIssued":
				{
					resultControl = this.fieldControlPassportIssued;
					break;
				}
				case "PassportIssuedDate":
				{
					resultControl = this.fieldControlPassportIssuedDate;
					break;
				}
				case "PassportSubdivisionCode":
				{
					resultControl = this.fieldControlPassportSubdivisionCode;
					break;
				}
				case "PassportPersonCode":
				{
					resultControl = this.fieldControlPassportPersonCode;
					break;
				}
				case "PassportSurname":
				{
					resultControl = this.fieldControlPassportSurname;
					break;
				}
				case "PassportName":
				{
					resultControl = this.fieldControlPassportName;
					break;
				}
				case "PassportMiddleName":
				{
					resultControl = this.fieldControlPassportMiddleName;
					break;
				}
				case "PassportGender":
				{
					resultControl = this.fieldControlPassportGender;
					break;
				}
				case "PassportBirthDay":
				{
					resultControl = this.fieldControlPassportBirthDay;
					break;
				}
				case "PassportPlaceOfBirth":
				{
					resultControl = this.fieldControlPassportPlaceOfBirth;
					break;
				}
			}
			// These keys are fixed literals, whereas FieldControls is keyed by each field's Name
			// at run time. The two lookups agree only while the field Names equal these literals.
			return resultControl;
		}

		/// <summary>
		///  Transfers a data value from the control to the row's field's value
		/// </summary>
		/// <param name="Row">
		/// The STDPersonPassport type of document row to be changed.
		/// </param>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// Each editor writes its current value into the matching field of Row through
			// ChangeField, which also receives the row itself. The same 'as' cast rule as in
			// ControlCollectionSetValues applies: a Row of another type throws on this first line.
			this.fieldControlSequence.ChangeField((Row as STDPersonPassport).FIELD_Sequence, Row);
			// Fields are written in layout order, from Sequence through PassportPlaceOfBirth. If
			// ChangeField throws partway, the earlier fields have already been changed and the
			// later ones have not.
			this.fieldControlIsActive.ChangeField((Row as STDPersonPassport).FIELD_IsActive, Row);
			this.fieldControlPassprotSeries.ChangeField((Row as STDPersonPassport).FIELD_PassprotSeries, Row);
			this.fieldControlPassportNumber.ChangeField((Row as STDPersonPassport).FIELD_PassportNumber, Row);
			this.fieldControlPassportIssued.ChangeField((Row as STDPersonPassport).FIELD_PassportIssued, Row);
			this.fieldControlPassportIssuedDate.ChangeField((Row as STDPersonPassport).FIELD_PassportIssuedDate, Row);
			this.fieldControlPassportSubdivisionCode.ChangeField((Row as STDPersonPassport).FIELD_PassportSubdivisionCode, Row);
			this.fieldControlPassportPersonCode.ChangeField((Row as STDPersonPassport).FIELD_PassportPersonCode, Row);
			this.fieldControlPassportSurname.ChangeField((Row as STDPersonPassport).FIELD_PassportSurname, Row);
			this.fieldControlPassportName.ChangeField((Row as STDPersonPassport).FIELD_PassportName, Row);
			this.fieldControlPassportMiddleName.ChangeField((Row as STDPersonPassport).FIELD_PassportMiddleName, Row);
			this.fieldControlPassportGender.ChangeField((Row as STDPersonPassport).FIELD_PassportGender, Row);
			this.fieldControlPassportBirthDay.ChangeField((Row as STDPersonPassport).FIELD_PassportBirthDay, Row);
			this.fieldControlPassportPlaceOfBirth.ChangeField((Row as STDPersonPassport).FIELD_PassportPlaceOfBirth, Row);

			// The base implementation runs after every field has been written back, so it sees the
			// row with all edits applied.
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		///  Initilize the collection of controls for the document view.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// One resource manager for this type supplies the tooltips of every editor.
			// ResourceManager.GetString returns null when a key is absent, so an editor without
			// tooltip resources receives null tooltip strings rather than an error.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportRowControl));
			string sFieldCaptionToolTip = string.Empty;
			// The caption and edit tooltip variables are reused for each editor and reassigned
			// before every ControlInit call, so one editor's tooltip never carries over to the
			// next.
			string sFieldEditToolTip = string.Empty;
			string sFieldCaptionMaskType = string.Empty;
			// Resource keys are built from the editor's own Name plus the suffixes
			// ".FieldCaptionToolTip" and ".FieldEditToolTip". Renaming an editor therefore also
			// requires renaming its resource entries.
			sFieldCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			sFieldEditToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
			// XmlValue is reset to an empty string before ControlInit for each editor.
			this.fieldControlSequence.XmlValue = ("");
			// The editor gets this control as its parent before ControlInit runs.
			this.fieldControlSequence.ParentControl = this;
			// ControlInit receives the row, the field, the read-only flag, and the field's own
			// AllowDBNull and Caption, which come from the row at run time rather than from the
			// designer settings. Every editor shares the single toolTip1 instance.
			this.fieldControlSequence.ControlInit(GUIManager, Row, ((STDPersonPassport)Row).FIELD_Sequence, ReadOnly, Manager, ((STDPersonPassport)Row).FIELD_Sequence.AllowDBNull, ((STDPersonPassport)Row).FIELD_Sequence.Caption, this.toolTip1, sFieldCaptionToolTip, sFieldEditToolTip);
			// Every editor reports data changes and errors to the same two handlers.
			// doControlCollectionClear detaches the OnDataChanged subscription made here.
			this.fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlSequence.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			// FieldControls is enumerated as DictionaryEntry values, so it is a non-generic
			// IDictionary. IDictionary.Add rejects a duplicate key with ArgumentException, so
			// FieldControls must be emptied, as doControlCollectionClear does, before this method
			// runs again on the same instance.
			FieldControls.Add(((STDPersonPassport)Row).FIELD_Sequence.Name, this.fieldControlSequence);
			// The editor is subscribed only when a document control was given. The 'as' cast
			// assumes the document control implements IObjectUISubscriber; if it does not, the
			// cast yields null and the call throws NullReferenceException.
			if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlSequence, ((STDPersonPassport)Row).FIELD_Sequence);
			// The same six steps repeat for each remaining editor in layout order: tooltips,
			// XmlValue, parent, ControlInit, event handlers, registration and subscription.
			sFieldCaptionToolTip = resources.GetString("fieldControlIsActive.FieldCaptionToolTip");
			sFieldEditToolTip = resources.GetString("fieldControlIsActive.FieldEditToolTip");
			this.fieldControlIsActive.XmlValue = ("");
			this.fieldControlIsActive.ParentControl = this;
			this.fieldControlIsActive.ControlInit(GUIManager, Row, ((STDPersonPassport)Row).FIELD_IsActive, ReadOnly, Manager, ((STDPersonPassport)Row).FIELD_IsActive.AllowDBNull, ((STDPersonPassport)Row).FIELD_IsActive.Caption, this.toolTip1, sFieldCaptionToolTip, sFieldEditToolTip);
			this.fieldControlIsActive.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlIsActive.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDPersonPassport)Row).FIELD_IsActive.Name, this.fieldControlIsActive);
			if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlIsActive, ((STDPersonPassport)Row).FIELD_IsActive);
			sFieldCaptionToolTip = resources.GetString("fieldControlPassprotSeries.FieldCaptionToolTip");
			sFieldEditToolTip = resources.GetString("fieldControlPassprotSeries.FieldEditToolTip");
			this.fieldControlPassprotSeries.XmlValue = ("");
			this.fieldControlPassprotSeries.ParentControl = this;
			this.fieldControlPassprotSeries.ControlInit(GUIManager, Row, ((STDPersonPassport)Row).FIELD_PassprotSeries, ReadOnly, Manager, ((STDPersonPassport)Row).FIELD_PassprotSeries.AllowDBNull, ((STDPersonPassport)Row).FIELD_PassprotSeries.Caption, this.toolTip1, sFieldCaptionToolTip, sFieldEditToolTip);
			this.fieldControlPassprotSeries.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlPassprotSeries.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDPersonPassport)Row).FIELD_PassprotSeries.Name, this.fieldControlPassprotSeries);
			if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlPassprotSeries, ((STDPersonPassport)Row).FIELD_PassprotSeries);
			sFieldCaptionToolTip = resources.GetString("fieldControlPassportNumber.FieldCaptionToolTip");
			sFieldEditToolTip = resources.GetString("fieldControlPassportNumber.FieldEditToolTip");
			this.fieldControlPassportNumber.XmlValue = ("");
			this.fieldControlPassportNumber.ParentControl = this;
			this.fieldControlPassportNumber.ControlInit(GUIManager, Row, ((STDPersonPassport)Row).FIELD_PassportNumber, ReadOnly, Manager, ((STDPersonPassport)Row).FIELD_PassportNumber.AllowDBNull, ((STDPersonPassport)Row).FIELD_PassportNumber.Caption, this.toolTip1, sFieldCaptionToolTip, sFieldEditToolTip);
			this.fieldControlPassportNumber.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlPassportNumber.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDPersonPassport)Row).FIELD_PassportNumber.Name, this.fieldControlPassportNumber);
			if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlPassportNumber, ((STDPersonPassport)Row).FIELD_PassportNumber);
			sFieldCaptionToolTip = resources.GetString("fieldControlPassportIssued.FieldCaptionToolTip");
			sFieldEditToolTip = resources.GetString("fieldControlPassportIssued.FieldEditToolTip");
			this.fieldControlPassportIssued.XmlValue = ("");
			this.fieldControlPassportIssued.ParentControl = this;
			this.fieldControlPassportIssued.ControlInit(GUIManager, Row, ((STDPersonPassport)Row).FIELD_PassportIssued, ReadOnly, Manager, ((STDPersonPassport)Row).FIELD_PassportIssued.AllowDBNull, ((STDPersonPassport)Row).FIELD_PassportIssued.Caption, this.toolTip1, sFieldCaptionToolTip, sFieldEditToolTip);
			this.fieldControlPassportIssued.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlPassportIssued.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDPersonPassport)Row).FIELD_PassportIssued.Name, this.fieldControlPassportIssued);
			if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlPassportIssued, ((STDPersonPassport)Row).FIELD_PassportIssued);
			sFieldCaptionToolTip = resources.GetString("fieldControlPassportIssuedDate.FieldCaptionToolTip");
			sFieldEditToolTip = resources.GetString("fieldControlPassportIssuedDate.FieldEditToolTip");
			this.fieldControlPassportIssuedDate.XmlValue = ("");
			this.fieldControlPassportIssuedDate.ParentControl = this;
			this.fieldControlPassportIssuedDate.ControlInit(GUIManager, Row, ((STDPersonPassport)Row).FIELD_PassportIssuedDate, ReadOnly, Manager, ((STDPersonPassport)Row).FIELD_PassportIssuedDate.AllowDBNull, ((STDPersonPassport)Row).FIELD_PassportIssuedDate.Caption, this.toolTip1, sFieldCaptionToolTip, sFieldEditToolTip);
			this.fieldControlPassportIssuedDate.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlPassportIssuedDate.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDPersonPassport)Row).FIELD_PassportIssuedDate.Name, this.fieldControlPassportIssuedDate);
			if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlPassportIssuedDate, ((STDPersonPassport)Row).FIELD_PassportIssuedDate);
			sFieldCaptionToolTip = resources.GetString("fieldControlPassportSubdivisionCode.FieldCaptionToolTip");
			sFieldEditToolTip = resources.GetString("fieldControlPassportSubdivisionCode.FieldEditToolTip");
			this.fieldControlPassportSubdivisionCode.XmlValue = ("");
			this.fieldControlPassportSubdivisionCode.ParentControl = this;
			this.fieldControlPassportSubdivisionCode.ControlInit(GUIManager, Row, ((STDPersonPassport)Row).FIELD_PassportSubdivisionCode, ReadOnly, Manager, ((STDPersonPassport)Row).FIELD_PassportSubdivisionCode.AllowDBNull, ((STDPersonPassport)Row).FIELD_PassportSubdivisionCode.Caption, this.toolTip1, sFieldCaptionToolTip, sFieldEditToolTip);
			this.fieldControlPassportSubdivisionCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlPassportSubdivisionCode.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDPersonPassport)Row).FIELD_PassportSubdivisionCode.Name, this.fieldControlPassportSubdivisionCode);
			if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlPassportSubdivisionCode, ((STDPersonPassport)Row).FIELD_PassportSubdivisionCode);
			sFieldCaptionToolTip = resources.GetString("fieldControlPassportPersonCode.FieldCaptionToolTip");
			sFieldEditToolTip = resources.GetString("fieldControlPassportPersonCode.FieldEditToolTip");
			this.fieldControlPassportPersonCode.XmlValue = ("");
			this.fieldControlPassportPersonCode.ParentControl = this;
			this.fieldControlPassportPersonCode.ControlInit(GUIManager, Row, ((STDPersonPassport)Row).FIELD_PassportPersonCode, ReadOnly, Manager, ((STDPersonPassport)Row).FIELD_PassportPersonCode.AllowDBNull, ((STDPersonPassport)Row).FIELD_PassportPersonCode.Caption, this.toolTip1, sFieldCaptionToolTip, sFieldEditToolTip);
			this.fieldControlPassportPersonCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlPassportPersonCode.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDPersonPassport)Row).FIELD_PassportPersonCode.Name, this.fieldControlPassportPersonCode);
			if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlPassportPersonCode, ((STDPersonPassport)Row).FIELD_PassportPersonCode);
			sFieldCaptionToolTip = resources.GetString("fieldControlPassportSurname.FieldCaptionToolTip");
			sFieldEditToolTip = resources.GetString("fieldControlPassportSurname.FieldEditToolTip");
			this.fieldControlPassportSurname.XmlValue = ("");
			this.fieldControlPassportSurname.ParentControl = this;
			this.fieldControlPassportSurname.ControlInit(GUIManager, Row, ((STDPersonPassport)Row).FIELD_PassportSurname, ReadOnly, Manager, ((STDPersonPassport)Row).FIELD_PassportSurname.AllowDBNull, ((STDPersonPassport)Row).FIELD_PassportSurname.Caption, this.toolTip1, sFieldCaptionToolTip, sFieldEditToolTip);
			this.fieldControlPassportSurname.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlPassportSurname.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDPersonPassport)Row).FIELD_PassportSurname.Name, this.fieldControlPassportSurname);
			if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlPassportSurname, ((STDPersonPassport)Row).FIELD_PassportSurname);
			sFieldCaptionToolTip = resources.GetString("fieldControlPassportName.FieldCaptionToolTip");
			sFieldEditToolTip = resources.GetString("fieldControlPassportName.FieldEditToolTip");
			this.fieldControlPassportName.XmlValue = ("");
			this.fieldControlPassportName.ParentControl = this;
			this.fieldControlPassportName.ControlInit(GUIManager, Row, ((STDPersonPassport)Row).FIELD_PassportName, ReadOnly, Manager, ((STDPersonPassport)Row).FIELD_PassportName.AllowDBNull, ((STDPersonPassport)Row).FIELD_PassportName.Caption, this.toolTip1, sFieldCaptionToolTip, sFieldEditToolTip);
			this.fieldControlPassportName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlPassportName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDPersonPassport)Row).FIELD_PassportName.Name, this.fieldControlPassportName);
			if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlPassportName, ((STDPersonPassport)Row).FIELD_PassportName);
			sFieldCaptionToolTip = resources.GetString("fieldControlPassportMiddleName.FieldCaptionToolTip");
			sFieldEditToolTip = resources.GetString("fieldControlPassportMiddleName.FieldEditToolTip");
			this.fieldControlPassportMiddleName.XmlValue = ("");
			this.fieldControlPassportMiddleName.ParentControl = this;
			this.fieldControlPassportMiddleName.ControlInit(GUIManager, Row, ((STDPersonPassport)Row).FIELD_PassportMiddleName, ReadOnly, Manager, ((STDPersonPassport)Row).FIELD_PassportMiddleName.AllowDBNull, ((STDPersonPassport)Row).FIELD_PassportMiddleName.Caption, this.toolTip1, sFieldCaptionToolTip, sFieldEditToolTip);
			this.fieldControlPassportMiddleName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlPassportMiddleName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDPersonPassport)Row).FIELD_PassportMiddleName.Name, this.fieldControlPassportMiddleName);
			if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlPassportMiddleName, ((STDPersonPassport)Row).FIELD_PassportMiddleName);
			sFieldCaptionToolTip = resources.GetString("fieldControlPassportGender.FieldCaptionToolTip");
			sFieldEditToolTip = resources.GetString("fieldControlPassportGender.FieldEditToolTip");
			this.fieldControlPassportGender.XmlValue = ("");
			this.fieldControlPassportGender.ParentControl = this;
			this.fieldControlPassportGender.ControlInit(GUIManager, Row, ((STDPersonPassport)Row).FIELD_PassportGender, ReadOnly, Manager, ((STDPersonPassport)Row).FIELD_PassportGender.AllowDBNull, ((STDPersonPassport)Row).FIELD_PassportGender.Caption, this.toolTip1, sFieldCaptionToolTip, sFieldEditToolTip);
			this.fieldControlPassportGender.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlPassportGender.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDPersonPassport)Row).FIELD_PassportGender.Name, this.fieldControlPassportGender);
			if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlPassportGender, ((STDPersonPassport)Row).FIELD_PassportGender);
			sFieldCaptionToolTip = resources.GetString("fieldControlPassportBirthDay.FieldCaptionToolTip");
			sFieldEditToolTip = resources.GetString("fieldControlPassportBirthDay.FieldEditToolTip");
			this.fieldControlPassportBirthDay.XmlValue = ("");
			this.fieldControlPassportBirthDay.ParentControl = this;
			this.fieldControlPassportBirthDay.ControlInit(GUIManager, Row, ((STDPersonPassport)Row).FIELD_PassportBirthDay, ReadOnly, Manager, ((STDPersonPassport)Row).FIELD_PassportBirthDay.AllowDBNull, ((STDPersonPassport)Row).FIELD_PassportBirthDay.Caption, this.toolTip1, sFieldCaptionToolTip, sFieldEditToolTip);
			this.fieldControlPassportBirthDay.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlPassportBirthDay.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDPersonPassport)Row).FIELD_PassportBirthDay.Name, this.fieldControlPassportBirthDay);
			if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlPassportBirthDay, ((STDPersonPassport)Row).FIELD_PassportBirthDay);
			sFieldCaptionToolTip = resources.GetString("fieldControlPassportPlaceOfBirth.FieldCaptionToolTip");
			sFieldEditToolTip = resources.GetString("fieldControlPassportPlaceOfBirth.FieldEditToolTip");
			this.fieldControlPassportPlaceOfBirth.XmlValue = ("");
			this.fieldControlPassportPlaceOfBirth.ParentControl = this;
			this.fieldControlPassportPlaceOfBirth.ControlInit(GUIManager, Row, ((STDPersonPassport)Row).FIELD_PassportPlaceOfBirth, ReadOnly, Manager, ((STDPersonPassport)Row).FIELD_PassportPlaceOfBirth.AllowDBNull, ((STDPersonPassport)Row).FIELD_PassportPlaceOfBirth.Caption, this.toolTip1, sFieldCaptionToolTip, sFieldEditToolTip);
			this.fieldControlPassportPlaceOfBirth.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlPassportPlaceOfBirth.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDPersonPassport)Row).FIELD_PassportPlaceOfBirth.Name, this.fieldControlPassportPlaceOfBirth);
			if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlPassportPlaceOfBirth, ((STDPersonPassport)Row).FIELD_PassportPlaceOfBirth);


			// The base implementation runs last, when FieldControls already holds all fourteen
			// editors keyed by field Name.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Clears all the field controls in the collection
		/// </summary>
		/// <returns>
		/// Returns true in case of success, otherwise it returns false
		/// </returns>
		protected override bool doControlCollectionClear()
		{
			// Starts as true and turns false only if an exception is caught, so an empty
			// FieldControls also counts as success.
			bool doResult = true;
			try
			{
				// The loop only reads FieldControls. Clearing it inside the loop would invalidate
				// the enumerator, which is why Clear comes after the loop.
				foreach (DictionaryEntry DE in FieldControls)
				{
					FieldControlBase ctl = (FieldControlBase)DE.Value;
					// Removing a newly created delegate works because delegates compare equal when
					// they have the same target and method, so this detaches the handler added in
					// ControlCollectionInit.
					ctl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					// The editor is taken off the panel before it is disposed.
					this.STDPersonRowPanelMain.Controls.Remove(ctl);
					ctl.Dispose();
				}
				// Reached only when every editor was handled without an exception. A failure
				// partway leaves every entry in FieldControls, including those already disposed.
				FieldControls.Clear();
			}
			catch
			{
				// Any exception is swallowed and reported only through the false return value.
				doResult = false;
			}
			return doResult;
		}

		/// <summary>
		/// Validates the field values in the controls collection.
		/// If any control's value is invalid, focuses the control.
		/// </summary>
		/// <returns>
		/// Returns false if any control's value is invalid, otherwise
		/// returns true.
		/// </returns>
		protected override bool ControlCollectionValidate()
		{
			// Because && short-circuits, once one editor's ValidateFieldValue returns false, none
			// of the editors after it are called. For example, if PassportNumber fails,
			// PassportIssued through PassportPlaceOfBirth are not validated on this pass.
			bool doResult = true;
			doResult = doResult && fieldControlSequence.ValidateFieldValue();
			doResult = doResult && fieldControlIsActive.ValidateFieldValue();
			doResult = doResult && fieldControlPassprotSeries.ValidateFieldValue();
			doResult = doResult && fieldControlPassportNumber.ValidateFieldValue();
			doResult = doResult && fieldControlPassportIssued.ValidateFieldValue();
			doResult = doResult && fieldControlPassportIssuedDate.ValidateFieldValue();
			doResult = doResult && fieldControlPassportSubdivisionCode.ValidateFieldValue();
			doResult = doResult && fieldControlPassportPersonCode.ValidateFieldValue();
			doResult = doResult && fieldControlPassportSurname.ValidateFieldValue();
			doResult = doResult && fieldControlPassportName.ValidateFieldValue();
			doResult = doResult && fieldControlPassportMiddleName.ValidateFieldValue();
			doResult = doResult && fieldControlPassportGender.ValidateFieldValue();
			doResult = doResult && fieldControlPassportBirthDay.ValidateFieldValue();
			doResult = doResult && fieldControlPassportPlaceOfBirth.ValidateFieldValue();
			// Runs whether or not validation passed and does not change the returned result.
			AfterControlCollectionValidate();
			return doResult;
		}

		/// <summary>
		///  Handler
		/// </summary>
		/// <param name="sender">
		/// Source event
		/// </param>
		/// <param name="e">
		/// Event argument
		/// </param>
		private void panelMain_Enter(object sender, EventArgs e)
		{
			// No selection is raised in the designer.
			if (DesignMode ) return;
			// When focus enters the main panel, this control announces itself as the active item
			// of type IRowControl.
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		/// <summary>
		/// The Row control owner panel
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain
		{
			// Returns the designer-created panel, so the base sees the same panel that holds the
			// editors.
			get { return this.STDPersonRowPanelMain; }
		}

		/// <summary>
		///  Localize all the texts
		/// </summary>
		/// <param name="localizeParameters">
		/// Specifies whether localization should be recursive and forced
		/// </param>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The base localizes first; the summary template and the editors are localized
			// afterwards.
			base.doLocalize(localizeParameters);
			// A new resource manager is created on every call, and it is the same resource source
			// that ControlCollectionInit reads tooltips from.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportRowControl));
			// The summary template is assigned to the row only when a row is bound; otherwise this
			// step is skipped.
			if (Row != null ) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			// Each editor is null-checked before use. It receives the shared resource set before
			// its own Localize, so it localizes from this type's resources.
			if (fieldControlSequence != null)
			{
				fieldControlSequence.InterfaceResourceSet = resources;
				fieldControlSequence.Localize(localizeParameters);
			}
			if (fieldControlIsActive != null)
			{
				fieldControlIsActive.InterfaceResourceSet = resources;
				fieldControlIsActive.Localize(localizeParameters);
			}
			if (fieldControlPassprotSeries != null)
			{
				fieldControlPassprotSeries.InterfaceResourceSet = resources;
				fieldControlPassprotSeries.Localize(localizeParameters);
			}
			if (fieldControlPassportNumber != null)
			{
				fieldControlPassportNumber.InterfaceResourceSet = resources;
				fieldControlPassportNumber.Localize(localizeParameters);
			}
			if (fieldControlPassportIssued != null)
			{
				fieldControlPassportIssued.InterfaceResourceSet = resources;
				fieldControlPassportIssued.Localize(localizeParameters);
			}
			if (fieldControlPassportIssuedDate != null)
			{
				fieldControlPassportIssuedDate.InterfaceResourceSet = resources;
				fieldControlPassportIssuedDate.Localize(localizeParameters);
			}
			if (fieldControlPassportSubdivisionCode != null)
			{
				fieldControlPassportSubdivisionCode.InterfaceResourceSet = resources;
				fieldControlPassportSubdivisionCode.Localize(localizeParameters);
			}
			if (fieldControlPassportPersonCode != null)
			{
				fieldControlPassportPersonCode.InterfaceResourceSet = resources;
				fieldControlPassportPersonCode.Localize(localizeParameters);
			}
			if (fieldControlPassportSurname != null)
			{
				fieldControlPassportSurname.InterfaceResourceSet = resources;
				fieldControlPassportSurname.Localize(localizeParameters);
			}
			if (fieldControlPassportName != null)
			{
				fieldControlPassportName.InterfaceResourceSet = resources;
				fieldControlPassportName.Localize(localizeParameters);
			}
			if (fieldControlPassportMiddleName != null)
			{
				fieldControlPassportMiddleName.InterfaceResourceSet = resources;
				fieldControlPassportMiddleName.Localize(localizeParameters);
			}
			if (fieldControlPassportGender != null)
			{
				fieldControlPassportGender.InterfaceResourceSet = resources;
				fieldControlPassportGender.Localize(localizeParameters);
			}
			if (fieldControlPassportBirthDay != null)
			{
				fieldControlPassportBirthDay.InterfaceResourceSet = resources;
				fieldControlPassportBirthDay.Localize(localizeParameters);
			}
			if (fieldControlPassportPlaceOfBirth != null)
			{
				fieldControlPassportPlaceOfBirth.InterfaceResourceSet = resources;
				// The localize parameters are passed to each editor unchanged.
				fieldControlPassportPlaceOfBirth.Localize(localizeParameters);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Managed components are disposed only on the explicit disposing path and only when
			// the container exists.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			// The base Dispose always runs, on both the disposing and finalizer paths.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.STDPersonRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlPassprotSeries = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlPassportNumber = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlPassportIssued = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlPassportIssuedDate = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
			this.fieldControlPassportSubdivisionCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlPassportPersonCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlPassportSurname = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlPassportName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlPassportMiddleName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlPassportGender = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlPassportBirthDay = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
			this.fieldControlPassportPlaceOfBirth = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.STDPersonRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			//
			// STDPersonRowPanelMain
			//
			this.STDPersonRowPanelMain.AutoScroll = true;
			this.STDPersonRowPanelMain.Controls.Add(this.fieldControlSequence);
			this.STDPersonRowPanelMain.Controls.Add(this.fieldControlIsActive);
			this.STDPersonRowPanelMain.Controls.Add(this.fieldControlPassprotSeries);
			this.STDPersonRowPanelMain.Controls.Add(this.fieldControlPassportNumber);
			this.STDPersonRowPanelMain.Controls.Add(this.fieldControlPassportIssued);
			this.STDPersonRowPanelMain.Controls.Add(this.fieldControlPassportIssuedDate);
			this.STDPersonRowPanelMain.Controls.Add(this.fieldControlPassportSubdivisionCode);
			this.STDPersonRowPanelMain.Controls.Add(this.fieldControlPassportPersonCode);
			this.STDPersonRowPanelMain.Controls.Add(this.fieldControlPassportSurname);
			this.STDPersonRowPanelMain.Controls.Add(this.fieldControlPassportName);
			this.STDPersonRowPanelMain.Controls.Add(this.fieldControlPassportMiddleName);
			this.STDPersonRowPanelMain.Controls.Add(this.fieldControlPassportGender);
			this.STDPersonRowPanelMain.Controls.Add(this.fieldControlPassportBirthDay);
			this.STDPersonRowPanelMain.Controls.Add(this.fieldControlPassportPlaceOfBirth);
			this.STDPersonRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDPersonRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.STDPersonRowPanelMain.Name = "STDPersonRowPanelMain";
			this.STDPersonRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.STDPersonRowPanelMain.TabIndex = 0;
			this.STDPersonRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			//
			// fieldControlSequence
			//
			this.fieldControlSequence.AllowNull = true;
			this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"4oSW");
			this.fieldControlSequence.IsFieldReadOnly = false;
			this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
			this.fieldControlSequence.Name = "fieldControlSequence";
			this.fieldControlSequence.Row = null;
			this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSequence.TabIndex = 1;
			this.fieldControlSequence.Value = null;
			//
			// fieldControlIsActive
			//
			this.fieldControlIsActive.AllowNull = true;
			this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JDQutGC0LjQstC90YvQuQ==");
			this.fieldControlIsActive.IsFieldReadOnly = false;
			this.fieldControlIsActive.Location = new System.Drawing.Point(20, 70);
			this.fieldControlIsActive.Name = "fieldControlIsActive";
			this.fieldControlIsActive.Row = null;
			this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsActive.TabIndex = 1;
			this.fieldControlIsActive.Value = null;
			//
			// fieldControlPassprotSeries
			//
			this.fieldControlPassprotSeries.AllowNull = true;
			this.fieldControlPassprotSeries.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0KHQtdGA0LjRjyDQv9Cw0YHQv9C+0YDRgtCw");
			this.fieldControlPassprotSeries.IsFieldReadOnly = false;
			this.fieldControlPassprotSeries.Location = new System.Drawing.Point(20, 120);
			this.fieldControlPassprotSeries.Name = "fieldControlPassprotSeries";
			this.fieldControlPassprotSeries.Row = null;
			this.fieldControlPassprotSeries.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPassprotSeries.TabIndex = 1;
			this.fieldControlPassprotSeries.Value = null;
			//
			// fieldControlPassportNumber
			//
			this.fieldControlPassportNumber.AllowNull = true;
			this.fieldControlPassportNumber.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0J3QvtC80LXRgCDQv9Cw0YHQv9C+0YDRgtCw");
			this.fieldControlPassportNumber.IsFieldReadOnly = false;
			this.fieldControlPassportNumber.Location = new System.Drawing.Point(20, 170);
			this.fieldControlPassportNumber.Name = "fieldControlPassportNumber";
			this.fieldControlPassportNumber.Row = null;
			this.fieldControlPassportNumber.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPassportNumber.TabIndex = 1;
			this.fieldControlPassportNumber.Value = null;
			//
			// fieldControlPassportIssued
			//
			this.fieldControlPassportIssued.AllowNull = true;
			this.fieldControlPassportIssued.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0J/QsNGB0L/QvtGA0YIg0LLRi9C00LDQvQ==");
			this.fieldControlPassportIssued.IsFieldReadOnly = false;
			this.fieldControlPassportIssued.Location = new System.Drawing.Point(20, 220);
			this.fieldControlPassportIssued.Name = "fieldControlPassportIssued";
			this.fieldControlPassportIssued.Row = null;
			this.fieldControlPassportIssued.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPassportIssued.TabIndex = 1;
			this.fieldControlPassportIssued.Value = null;
			//
			// fieldControlPassportIssuedDate
			//
			this.fieldControlPassportIssuedDate.AllowNull = true;
			this.fieldControlPassportIssuedDate.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JTQsNGC0LAg0LLRi9C00LDRh9C4");
			this.fieldControlPassportIssuedDate.IsFieldReadOnly = false;
			this.fieldControlPassportIssuedDate.Location = new System.Drawing.Point(20, 270);
			this.fieldControlPassportIssuedDate.Name = "fieldControlPassportIssuedDate";
			this.fieldControlPassportIssuedDate.Row = null;
			this.fieldControlPassportIssuedDate.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPassportIssuedDate.TabIndex = 1;
			this.fieldControlPassportIssuedDate.Value = null;
			//
			// fieldControlPassportSubdivisionCode
			//
			this.fieldControlPassportSubdivisionCode.AllowNull = true;
			this.fieldControlPassportSubdivisionCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JrQvtC0INC/0L7QtNGA0LDQt9C00LXQu9C10L3QuNGP");
			this.fieldControlPassportSubdivisionCode.IsFieldReadOnly = false;
			this.fieldControlPassportSubdivisionCode.Location = new System.Drawing.Point(20, 320);
			this.fieldControlPassportSubdivisionCode.Name = "fieldControlPassportSubdivisionCode";
			this.fieldControlPassportSubdivisionCode.Row = null;
			this.fieldControlPassportSubdivisionCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPassportSubdivisionCode.TabIndex = 1;
			this.fieldControlPassportSubdivisionCode.Value = null;
			//
			// fieldControlPassportPersonCode
			//
			this.fieldControlPassportPersonCode.AllowNull = true;
			this.fieldControlPassportPersonCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JvQuNGH0L3Ri9C5INC60L7QtA==");
			this.fieldControlPassportPersonCode.IsFieldReadOnly = false;
			this.fieldControlPassportPersonCode.Location = new System.Drawing.Point(20, 370);
			this.fieldControlPassportPersonCode.Name = "fieldControlPassportPersonCode";
			this.fieldControlPassportPersonCode.Row = null;
			this.fieldControlPassportPersonCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPassportPersonCode.TabIndex = 1;
			this.fieldControlPassportPersonCode.Value = null;
			//
			// fieldControlPassportSurname
			//
			this.fieldControlPassportSurname.AllowNull = true;
			this.fieldControlPassportSurname.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0KTQsNC80LjQu9C40Y8=");
			this.fieldControlPassportSurname.IsFieldReadOnly = false;
			this.fieldControlPassportSurname.Location = new System.Drawing.Point(20, 420);
			this.fieldControlPassportSurname.Name = "fieldControlPassportSurname";
			this.fieldControlPassportSurname.Row = null;
			this.fieldControlPassportSurname.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPassportSurname.TabIndex = 1;
			this.fieldControlPassportSurname.Value = null;
			//
			// fieldControlPassportName
			//
			this.fieldControlPassportName.AllowNull = true;
			this.fieldControlPassportName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JjQvNGP");
			this.fieldControlPassportName.IsFieldReadOnly = false;
			this.fieldControlPassportName.Location = new System.Drawing.Point(20, 470);
			this.fieldControlPassportName.Name = "fieldControlPassportName";
			this.fieldControlPassportName.Row = null;
			this.fieldControlPassportName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPassportName.TabIndex = 1;
			this.fieldControlPassportName.Value = null;
			//
			// fieldControlPassportMiddleName
			//
			this.fieldControlPassportMiddleName.AllowNull = true;
			this.fieldControlPassportMiddleName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0J7RgtGH0LXRgdGC0LLQvg==");
			this.fieldControlPassportMiddleName.IsFieldReadOnly = false;
			this.fieldControlPassportMiddleName.Location = new System.Drawing.Point(490, 20);
			this.fieldControlPassportMiddleName.Name = "fieldControlPassportMiddleName";
			this.fieldControlPassportMiddleName.Row = null;
			this.fieldControlPassportMiddleName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPassportMiddleName.TabIndex = 1;
			this.fieldControlPassportMiddleName.Value = null;
			//
			// fieldControlPassportGender
			//
			this.fieldControlPassportGender.AllowNull = true;
			this.fieldControlPassportGender.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0J/QvtC7");
			this.fieldControlPassportGender.IsFieldReadOnly = false;
			this.fieldControlPassportGender.Location = new System.Drawing.Point(490, 70);
			this.fieldControlPassportGender.Name = "fieldControlPassportGender";
			this.fieldControlPassportGender.Row = null;
			this.fieldControlPassportGender.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPassportGender.TabIndex = 1;
			this.fieldControlPassportGender.Value = null;
			//
			// fieldControlPassportBirthDay
			//
			this.fieldControlPassportBirthDay.AllowNull = true;
			this.fieldControlPassportBirthDay.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JTQsNGC0LAg0YDQvtC20LTQtdC90LjRjw==");
			this.fieldControlPassportBirthDay.IsFieldReadOnly = false;
			this.fieldControlPassportBirthDay.Location = new System.Drawing.Point(490, 120);
			this.fieldControlPassportBirthDay.Name = "fieldControlPassportBirthDay";
			this.fieldControlPassportBirthDay.Row = null;
			this.fieldControlPassportBirthDay.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPassportBirthDay.TabIndex = 1;
			this.fieldControlPassportBirthDay.Value = null;
			//
			// fieldControlPassportPlaceOfBirth
			//
			this.fieldControlPassportPlaceOfBirth.AllowNull = true;
			this.fieldControlPassportPlaceOfBirth.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JzQtdGB0YLQviDRgNC+0LbQtNC10L3QuNGP");
			this.fieldControlPassportPlaceOfBirth.IsFieldReadOnly = false;
			this.fieldControlPassportPlaceOfBirth.Location = new System.Drawing.Point(490, 170);
			this.fieldControlPassportPlaceOfBirth.Name = "fieldControlPassportPlaceOfBirth";
			this.fieldControlPassportPlaceOfBirth.Row = null;
			this.fieldControlPassportPlaceOfBirth.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPassportPlaceOfBirth.TabIndex = 1;
			this.fieldControlPassportPlaceOfBirth.Value = null;
			//
			// STDPersonPassportRowControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDPersonRowPanelMain);
			this.Name = "STDPersonPassportRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.STDPersonRowPanelMain, 0);
			this.STDPersonRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		///<summary>
		/// This custom code depends on the code, that initializes the form.
		/// It is called when the form is inited.
		///</summary>
		protected override void AfterInit_CustomCode()
		{
		}

		///<summary>
		/// This custom code depends on the code, that is executed before
		/// closing the form (before the form instance is disposed).
		///</summary>
		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
		{
		}

		///<summary>
		/// This custom code depends on the code, that is executing after
		/// validating all the controls on the Control.
		/// </summary>
		protected override void AfterControlCollectionValidate_CustomCode()
		{
		}

		///<summary>
		/// This custom code depends on the code, that is executed after
		/// building the GUI of the control.
		///</summary>
		protected override void AfterFormDesign_CustomCode()
		{
		}

		///<summary>
		/// This custom code depends on the code,
		/// that sets the state of buttons
		/// </summary>
		protected override void AfterSetButtons_CustomCode()
		{
		}

		///<summary>
		/// This custom code depends on the code,
		/// that executes after delete button is pressed in the button toolbar
		/// </summary>
		protected override void AfterDelete_CustomCode()
		{
		}

		///<summary>
		/// This custom code depends on the code,
		/// that is executed after edit button is pressed in the button toolbar
		/// </summary>
		protected override void AfterEdit_CustomCode()
		{
		}
		///<summary>
		/// This custom code depends on the code,
		/// that is executed after selection of the Control item in the document tree
		/// </summary>
		protected override void AfterSelection_CustomCode()
		{
		}

		///<summary>
		/// This custom code depends on the code,
		/// that is executed before edit button is pressed in the button toolbar
		/// </summary>
		protected override void BeforeEdit_CustomCode()
		{
		}
	}
}
