/*
 * Binds one WP2_2EntryPoints row to a panel of twenty-one field controls, one for each row field,
 * which InitializeComponent creates. Init picks the language and layout path for the layout
 * helper, taking them from the row or, for a new row, from the parent collection's document, and
 * then hands the rest to the base. ControlCollectionInit connects each control to its row field,
 * to the shared change and error handlers, to the FieldControls map and, when present, to the
 * document control's subscriber. ControlCollectionSetValues and ControlCollectionChangeValues push
 * the row's field objects into the controls, ControlCollectionValidate checks them in layout
 * order, and doControlCollectionClear undoes the registration and disposes the controls. Every
 * method that touches the row casts it to WP2_2EntryPoints, so the control works only with that
 * row type, and doLocalize gives each field control this class's resources.
 */
using BELLERIA.GUI.GUIEvents;
using System;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
	public partial class WP2_2EntryPointsRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase
	{
		#region Конструторы

        /// <summary>
        /// Parameterless constructor for the designer. It passes a null manager, so the constructor
        /// below skips localization.
        /// </summary>
        public WP2_2EntryPointsRowControl() : this(null) { }

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="manager">Менеджер объектов графической оболочки</param>
		public WP2_2EntryPointsRowControl (IGUIObjectManager manager) : base(manager)
		{
			// Builds FDWorkPlaceRowPanelMain and the twenty-one field controls, each constructed
			// with this.GUIObjectManager, and adds them to the panel at fixed positions in three
			// columns at x = 20, 490 and 960. Until this returns, every fieldControl field is
			// null. The null checks in doLocalize cover any call made while a field is still
			// unset.
			InitializeComponent();
			// Localize only at run time and only when a manager is supplied. In the designer, or
			// through the parameterless constructor, captions keep their designer values. This
			// runs after InitializeComponent, so the field controls that doLocalize touches
			// already exist.
			if (!DesignMode && manager != null)
				this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
		}

		#endregion

        #region Инициализация

        /// <summary>
        /// Both branches call the same LayoutHelper constructor with kind RowControl, the name
        /// "WP2_2EntryPoints" and an empty third argument. Only the language and the layout path
        /// differ. For example, editing an existing row takes rowToEdit.Language and
        /// rowToEdit.Manager.SessionInfo.PathLayouts, and parentRowCollection may then be null.
        /// Each call builds a new helper and replaces the previous one. guiManager, documentControl
        /// and readOnly go to the base unchanged.
        /// </summary>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // With no row to edit (a new entry), language and layout path come from the parent
            // collection's document. In that case parentRowCollection must not be null, or this
            // throws. With a row, the row's own language and manager are used.
            if (rowToEdit == null)
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl
                    , "WP2_2EntryPoints", string.Empty, parentRowCollection.Document.Language
                    , parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl
                    , "WP2_2EntryPoints", string.Empty, rowToEdit.Language
                    , rowToEdit.Manager.SessionInfo.PathLayouts);

            // layoutHelper_ is assigned before base.Init. propertiesFileName and
            // propertiesFullFileName dereference it, so anything that reads them needs it to exist
            // first.
            base.Init(guiManager,  rowToEdit, parentRowCollection,  documentControl,  readOnly);
        }
		#endregion

        #region Свойства
        /// <summary>
        /// Holds the value given to setPropertiesPrefix. It starts as an empty string, not null,
        /// and is protected, so derived classes can read or set it directly.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;
        /// <summary>
        /// Stores the argument exactly as given, with no trimming, validation or null check. A
        /// later call replaces the earlier value, and passing null leaves prop_extra_prefix null.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }
        
        /// <summary>
        /// Throws NullReferenceException if read before Init has assigned layoutHelper_.
        /// </summary>
        protected override string propertiesFileName
        {
            // Each read asks the current layoutHelper_ again rather than caching the result.
            // Because Init replaces layoutHelper_ on every call, a second Init with a row in
            // another language or with another layout path can change the name returned here.
            get { return  layoutHelper_.GetSettingsFileName();}
        }

        /// <summary>
        /// Like propertiesFileName, this depends on Init having created layoutHelper_.
        /// </summary>
        protected override string propertiesFullFileName
        {
            // Reads a property of the same helper that propertiesFileName uses, so both names
            // always describe the helper from the most recent Init call and change together when
            // Init runs again.
            get { return layoutHelper_.FileName; }
        }


        #endregion

		#region Сохранение данных в документ (DataItem)

		/// <summary>
		/// Сохранение данных в документ (DataItem)
		/// </summary>
		protected override void ControlCollectionSetValues (BELLERIA.BLL.Document.IRow Row)
		{
			// Each field control gets the row's field, then the document type mode and struct name
			// of this control. Row is cast with "as". A row that is not WP2_2EntryPoints yields
			// null, and the first member access throws NullReferenceException. The same holds for
			// every cast in this file. The base call comes last, after all field controls are
			// filled.
			fieldControlsequence.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_sequence;
			// DocumentTypeMode and DocumentStructName are this row control's own values. Assigning
			// them to each field control gives all twenty-one fields the same mode and struct
			// name, whatever the individual field is.
			fieldControlsequence.DocumentTypeMode = DocumentTypeMode;
			fieldControlsequence.DocumentStructName = DocumentStructName;
			// FieldValue receives the row's field object itself, the same FIELD_ member that
			// ControlInit and ChangeField take, not a value extracted from it.
			fieldControlName.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Name;
			fieldControlName.DocumentTypeMode = DocumentTypeMode;
			fieldControlName.DocumentStructName = DocumentStructName;
			fieldControlCaption.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Caption;
			fieldControlCaption.DocumentTypeMode = DocumentTypeMode;
			fieldControlCaption.DocumentStructName = DocumentStructName;
			fieldControlMenuOriginType.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_MenuOriginType;
			fieldControlMenuOriginType.DocumentTypeMode = DocumentTypeMode;
			fieldControlMenuOriginType.DocumentStructName = DocumentStructName;
			// Journal is one of four FieldControlDocument controls, along with DocumentRef,
			// ObjectType and WPRef. It receives its field object and the shared mode and struct
			// name in the same way as the string and enum fields.
			fieldControlJournal.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Journal;
			fieldControlJournal.DocumentTypeMode = DocumentTypeMode;
			fieldControlJournal.DocumentStructName = DocumentStructName;
			fieldControlDocumentRef.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_DocumentRef;
			fieldControlDocumentRef.DocumentTypeMode = DocumentTypeMode;
			fieldControlDocumentRef.DocumentStructName = DocumentStructName;
			fieldControlTheComment.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_TheComment;
			fieldControlTheComment.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheComment.DocumentStructName = DocumentStructName;
			fieldControlObjectType.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_ObjectType;
			fieldControlObjectType.DocumentTypeMode = DocumentTypeMode;
			fieldControlObjectType.DocumentStructName = DocumentStructName;
			fieldControlMode.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Mode;
			fieldControlMode.DocumentTypeMode = DocumentTypeMode;
			fieldControlMode.DocumentStructName = DocumentStructName;
			// Code is the only FieldControlRow. Apart from the control type, it gets the same
			// three assignments as every other field.
			fieldControlCode.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Code;
			fieldControlCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlCode.DocumentStructName = DocumentStructName;
			fieldControlActionType.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_ActionType;
			fieldControlActionType.DocumentTypeMode = DocumentTypeMode;
			fieldControlActionType.DocumentStructName = DocumentStructName;
			fieldControlAllowAdd.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowAdd;
			fieldControlAllowAdd.DocumentTypeMode = DocumentTypeMode;
			fieldControlAllowAdd.DocumentStructName = DocumentStructName;
			fieldControlAllowOpen.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowOpen;
			fieldControlAllowOpen.DocumentTypeMode = DocumentTypeMode;
			fieldControlAllowOpen.DocumentStructName = DocumentStructName;
			fieldControlAllowEdit.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowEdit;
			fieldControlAllowEdit.DocumentTypeMode = DocumentTypeMode;
			fieldControlAllowEdit.DocumentStructName = DocumentStructName;
			fieldControlAllowDelete.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowDelete;
			fieldControlAllowDelete.DocumentTypeMode = DocumentTypeMode;
			fieldControlAllowDelete.DocumentStructName = DocumentStructName;
			fieldControlAllowAction.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowAction;
			fieldControlAllowAction.DocumentTypeMode = DocumentTypeMode;
			fieldControlAllowAction.DocumentStructName = DocumentStructName;
			fieldControlAllowFilter.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowFilter;
			fieldControlAllowFilter.DocumentTypeMode = DocumentTypeMode;
			fieldControlAllowFilter.DocumentStructName = DocumentStructName;
			fieldControlAllowReport.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowReport;
			fieldControlAllowReport.DocumentTypeMode = DocumentTypeMode;
			fieldControlAllowReport.DocumentStructName = DocumentStructName;
			fieldControlAllowSearch.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowSearch;
			fieldControlAllowSearch.DocumentTypeMode = DocumentTypeMode;
			fieldControlAllowSearch.DocumentStructName = DocumentStructName;
			fieldControlAllowSettings.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowSettings;
			fieldControlAllowSettings.DocumentTypeMode = DocumentTypeMode;
			fieldControlAllowSettings.DocumentStructName = DocumentStructName;
			// WPRef closes the sequence. A field added to the row needs its own three lines here.
			// Without them its control gets no FieldValue and no mode or struct name from this
			// method.
			fieldControlWPRef.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_WPRef;
			fieldControlWPRef.DocumentTypeMode = DocumentTypeMode;
			fieldControlWPRef.DocumentStructName = DocumentStructName;
			// The base runs only after every field control holds its value, so anything it does
			// sees a fully populated panel.
			base.ControlCollectionSetValues(Row);
		}

		#endregion

		#region Получение полей ввода (IFieldControl)
		/// <summary>
		/// Получение полей ввода (IFieldControl) 
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl (string fieldName)
		{
			// Unknown or differently cased names fall through the switch and return null, so
			// callers must check for null. The case labels must match the row field names exactly,
			// including the lower-case "sequence".
			BELLERIA.GUI.Win.Fields.IFieldControl result = null;
			// A C# switch on a string compares ordinally and case-sensitively. A null fieldName
			// matches no label and returns null without throwing, just like an unknown name.
			switch (fieldName)
			{
				// This is the only lower-case label. For example, GetFieldControl("Sequence")
				// returns null, while GetFieldControl("sequence") returns fieldControlsequence.
				case "sequence":
					result = fieldControlsequence;
					break;
				case "Name":
					result = fieldControlName;
					break;
				case "Caption":
					result = fieldControlCaption;
					break;
				case "MenuOriginType":
					result = fieldControlMenuOriginType;
					break;
				case "Journal":
					result = fieldControlJournal;
					break;
				case "DocumentRef":
					result = fieldControlDocumentRef;
					break;
				case "TheComment":
					result = fieldControlTheComment;
					break;
				case "ObjectType":
					result = fieldControlObjectType;
					break;
				case "Mode":
					result = fieldControlMode;
					break;
				// Code comes back as a FieldControlRow, Mode as a FieldControlString and the enum
				// fields as FieldControlEnum. Callers receive each one only through the
				// IFieldControl interface and must cast to reach type-specific members.
				case "Code":
					result = fieldControlCode;
					break;
				case "ActionType":
					result = fieldControlActionType;
					break;
				case "AllowAdd":
					result = fieldControlAllowAdd;
					break;
				case "AllowOpen":
					result = fieldControlAllowOpen;
					break;
				case "AllowEdit":
					result = fieldControlAllowEdit;
					break;
				case "AllowDelete":
					result = fieldControlAllowDelete;
					break;
				case "AllowAction":
					result = fieldControlAllowAction;
					break;
				case "AllowFilter":
					result = fieldControlAllowFilter;
					break;
				case "AllowReport":
					result = fieldControlAllowReport;
					break;
				case "AllowSearch":
					result = fieldControlAllowSearch;
					break;
				case "AllowSettings":
					result = fieldControlAllowSettings;
					break;
				case "WPRef":
					result = fieldControlWPRef;
					break;
			}
			// The switch does not read FieldControls, which is keyed by the row fields' Name
			// values. The two lookups agree only while those names equal the labels written here.
			return result;
		}
		#endregion

		#region Чтение данных из документа (DataItem)

		/// <summary>
		/// Чтение данных из документа (DataItem)
		/// </summary>
		protected override void ControlCollectionChangeValues (BELLERIA.BLL.Document.IRow Row)
		{
			// Pushes the row's current field values into the matching controls, passing the row
			// along with each field. The order follows the layout order used everywhere else in
			// this class. The base call comes after all fields are updated.
			fieldControlsequence.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_sequence, Row);
			// Unlike ControlCollectionSetValues, this passes the row alongside each field object.
			// It leaves DocumentTypeMode and DocumentStructName as they were.
			fieldControlName.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Name, Row);
			fieldControlCaption.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Caption, Row);
			fieldControlMenuOriginType.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_MenuOriginType, Row);
			fieldControlJournal.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Journal, Row);
			fieldControlDocumentRef.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_DocumentRef, Row);
			fieldControlTheComment.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_TheComment, Row);
			fieldControlObjectType.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_ObjectType, Row);
			fieldControlMode.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Mode, Row);
			fieldControlCode.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Code, Row);
			// ActionType and the Allow fields that follow are all enum controls. Each receives its
			// own field object, so changing one field's value here does not touch the others.
			fieldControlActionType.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_ActionType, Row);
			fieldControlAllowAdd.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowAdd, Row);
			fieldControlAllowOpen.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowOpen, Row);
			fieldControlAllowEdit.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowEdit, Row);
			fieldControlAllowDelete.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowDelete, Row);
			fieldControlAllowAction.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowAction, Row);
			fieldControlAllowFilter.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowFilter, Row);
			fieldControlAllowReport.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowReport, Row);
			fieldControlAllowSearch.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowSearch, Row);
			fieldControlAllowSettings.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowSettings, Row);
			fieldControlWPRef.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_WPRef, Row);
			// As in the other overrides, the base comes last. A row of another type fails on the
			// first cast, before any control changes and before the base runs.
			base.ControlCollectionChangeValues(Row);
		}

		#endregion

		#region Создание и настройка компонентов, подписка на события
		/// <summary>
		/// Создание компонентов
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// Tooltip texts are read from this control's resources under the key "<control
			// name>.FieldCaptionToolTip" or "<control name>.FieldEditToolTip". A missing key makes
			// GetString return null, and that null goes to ControlInit as is.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WP2_2EntryPointsRowControl));
			string extra_prefix = System.String.Empty;
			// Both strings start empty, but GetString overwrites them before the first
			// ControlInit. The empty starting value therefore never reaches a control.
			string toolTipCaption = System.String.Empty;
			string toolTipEdit = System.String.Empty;
			// Every field below follows the same sequence: load tooltips, clear XmlValue, set the
			// parent, then ControlInit. ControlInit takes nullability and caption from the row's
			// field metadata, not from the designer's AllowNull and FieldCaption. Next come the
			// change and error handlers, then registration in FieldControls under the field's
			// Name, then optional subscription on the document control. This method needs Row set
			// and of type WP2_2EntryPoints, because every step casts it.
			toolTipCaption = resources.GetString("fieldControlsequence.FieldCaptionToolTip");
			// Both tooltip strings are reloaded for every field. A null from a missing key
			// therefore affects only the field whose key is missing and does not carry over to the
			// next one.
			toolTipEdit = resources.GetString("fieldControlsequence.FieldEditToolTip");
			// XmlValue is emptied before ControlInit for every field. Keep that order when adding
			// a field, so ControlInit always runs after the reset.
			fieldControlsequence.XmlValue = @"";
			// With ParentControl assigned first, the field control already refers to this row
			// control while ControlInit runs.
			fieldControlsequence.ParentControl = this;
			// All twenty-one controls share the single toolTip1 component, and each receives the
			// same ReadOnly value given to Init. AllowDBNull and Caption are read off the field
			// object at this moment, so a later change to that metadata is not picked up until
			// this method runs again.
			fieldControlsequence.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_sequence, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_sequence.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_sequence.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			// All fields share ctl_OnDataChanged and fieldControl_OnSetError.
			// doControlCollectionClear detaches ctl_OnDataChanged per control, so a new field must
			// use the same handler to be detached there.
			fieldControlsequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlsequence.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			// FieldControls is keyed by the row field's Name. doControlCollectionClear walks this
			// collection, so a control added to the panel but not registered here is neither
			// removed nor disposed there.
			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_sequence.Name, fieldControlsequence);

			// Subscription happens only when a document control is present. The explicit cast
			// throws InvalidCastException if documentControl_ does not implement
			// IObjectUISubscriber.
			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlsequence, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_sequence);
			// Name uses a FieldControlString and sits in the first column just below sequence,
			// which is the only FieldControlInt.
			toolTipCaption = resources.GetString("fieldControlName.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlName.FieldEditToolTip");
			fieldControlName.XmlValue = @"";
			fieldControlName.ParentControl = this;
			fieldControlName.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Name, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Name.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Name.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Name.Name, fieldControlName);

			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlName, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Name);
			// Caption is the second FieldControlString in the first column. Its wiring matches
			// Name step for step.
			toolTipCaption = resources.GetString("fieldControlCaption.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlCaption.FieldEditToolTip");
			fieldControlCaption.XmlValue = @"";
			fieldControlCaption.ParentControl = this;
			fieldControlCaption.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Caption, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Caption.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Caption.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			fieldControlCaption.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlCaption.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Caption.Name, fieldControlCaption);

			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlCaption, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Caption);
			// MenuOriginType is the first FieldControlEnum. ActionType and the nine Allow fields
			// use the same control type.
			toolTipCaption = resources.GetString("fieldControlMenuOriginType.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlMenuOriginType.FieldEditToolTip");
			fieldControlMenuOriginType.XmlValue = @"";
			fieldControlMenuOriginType.ParentControl = this;
			fieldControlMenuOriginType.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_MenuOriginType, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_MenuOriginType.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_MenuOriginType.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			fieldControlMenuOriginType.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlMenuOriginType.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_MenuOriginType.Name, fieldControlMenuOriginType);

			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlMenuOriginType, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_MenuOriginType);
			// Journal is the first of the four FieldControlDocument fields, the others being
			// DocumentRef, ObjectType and WPRef.
			toolTipCaption = resources.GetString("fieldControlJournal.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlJournal.FieldEditToolTip");
			fieldControlJournal.XmlValue = @"";
			fieldControlJournal.ParentControl = this;
			fieldControlJournal.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Journal, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Journal.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Journal.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			fieldControlJournal.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlJournal.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Journal.Name, fieldControlJournal);

			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlJournal, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Journal);
			// DocumentRef follows Journal in the first column and uses the same control type. It
			// registers under its own field's Name.
			toolTipCaption = resources.GetString("fieldControlDocumentRef.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlDocumentRef.FieldEditToolTip");
			fieldControlDocumentRef.XmlValue = @"";
			fieldControlDocumentRef.ParentControl = this;
			fieldControlDocumentRef.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_DocumentRef, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_DocumentRef.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_DocumentRef.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			fieldControlDocumentRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlDocumentRef.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_DocumentRef.Name, fieldControlDocumentRef);

			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlDocumentRef, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_DocumentRef);
			// TheComment is the only FieldControlMemo. Apart from the control type, its setup
			// matches every other field.
			toolTipCaption = resources.GetString("fieldControlTheComment.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlTheComment.FieldEditToolTip");
			fieldControlTheComment.XmlValue = @"";
			fieldControlTheComment.ParentControl = this;
			fieldControlTheComment.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_TheComment, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_TheComment.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_TheComment.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			fieldControlTheComment.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlTheComment.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_TheComment.Name, fieldControlTheComment);

			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlTheComment, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_TheComment);
			// ObjectType is the third FieldControlDocument and the eighth field in the first
			// column.
			toolTipCaption = resources.GetString("fieldControlObjectType.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlObjectType.FieldEditToolTip");
			fieldControlObjectType.XmlValue = @"";
			fieldControlObjectType.ParentControl = this;
			fieldControlObjectType.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_ObjectType, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_ObjectType.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_ObjectType.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			fieldControlObjectType.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlObjectType.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_ObjectType.Name, fieldControlObjectType);

			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlObjectType, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_ObjectType);
			// Mode is the third FieldControlString and goes through the same six steps as Name and
			// Caption.
			toolTipCaption = resources.GetString("fieldControlMode.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlMode.FieldEditToolTip");
			fieldControlMode.XmlValue = @"";
			fieldControlMode.ParentControl = this;
			fieldControlMode.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Mode, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Mode.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Mode.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			fieldControlMode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlMode.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Mode.Name, fieldControlMode);

			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlMode, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Mode);
			// Code is the only FieldControlRow and the last field of the first column, at y = 470.
			toolTipCaption = resources.GetString("fieldControlCode.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlCode.FieldEditToolTip");
			fieldControlCode.XmlValue = @"";
			fieldControlCode.ParentControl = this;
			fieldControlCode.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Code, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Code.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Code.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			fieldControlCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlCode.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Code.Name, fieldControlCode);

			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlCode, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_Code);
			// ActionType opens the second column at x = 490 and is a FieldControlEnum like
			// MenuOriginType.
			toolTipCaption = resources.GetString("fieldControlActionType.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlActionType.FieldEditToolTip");
			fieldControlActionType.XmlValue = @"";
			fieldControlActionType.ParentControl = this;
			fieldControlActionType.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_ActionType, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_ActionType.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_ActionType.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			fieldControlActionType.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlActionType.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_ActionType.Name, fieldControlActionType);

			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlActionType, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_ActionType);
			// AllowAdd starts the run of nine Allow fields, all FieldControlEnum, from AllowAdd to
			// AllowSettings. They share one handler pair, so the handlers tell them apart only
			// through the sender or event arguments.
			toolTipCaption = resources.GetString("fieldControlAllowAdd.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlAllowAdd.FieldEditToolTip");
			fieldControlAllowAdd.XmlValue = @"";
			fieldControlAllowAdd.ParentControl = this;
			fieldControlAllowAdd.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowAdd, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowAdd.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowAdd.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			fieldControlAllowAdd.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlAllowAdd.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowAdd.Name, fieldControlAllowAdd);

			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlAllowAdd, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowAdd);
			toolTipCaption = resources.GetString("fieldControlAllowOpen.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlAllowOpen.FieldEditToolTip");
			fieldControlAllowOpen.XmlValue = @"";
			fieldControlAllowOpen.ParentControl = this;
			fieldControlAllowOpen.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowOpen, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowOpen.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowOpen.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			fieldControlAllowOpen.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlAllowOpen.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowOpen.Name, fieldControlAllowOpen);

			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlAllowOpen, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowOpen);
			// AllowEdit is wired in the same order as the other fields. Tooltip keys are built
			// from the control name, here "fieldControlAllowEdit", not from the row field name.
			toolTipCaption = resources.GetString("fieldControlAllowEdit.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlAllowEdit.FieldEditToolTip");
			fieldControlAllowEdit.XmlValue = @"";
			fieldControlAllowEdit.ParentControl = this;
			fieldControlAllowEdit.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowEdit, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowEdit.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowEdit.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			fieldControlAllowEdit.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlAllowEdit.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowEdit.Name, fieldControlAllowEdit);

			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlAllowEdit, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowEdit);
			toolTipCaption = resources.GetString("fieldControlAllowDelete.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlAllowDelete.FieldEditToolTip");
			fieldControlAllowDelete.XmlValue = @"";
			fieldControlAllowDelete.ParentControl = this;
			fieldControlAllowDelete.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowDelete, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowDelete.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowDelete.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			fieldControlAllowDelete.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlAllowDelete.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowDelete.Name, fieldControlAllowDelete);

			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlAllowDelete, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowDelete);
			// AllowAction sits at y = 270 in the second column. Its registration key comes from
			// FIELD_AllowAction.Name, like every other key in FieldControls.
			toolTipCaption = resources.GetString("fieldControlAllowAction.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlAllowAction.FieldEditToolTip");
			fieldControlAllowAction.XmlValue = @"";
			fieldControlAllowAction.ParentControl = this;
			fieldControlAllowAction.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowAction, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowAction.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowAction.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			fieldControlAllowAction.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlAllowAction.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowAction.Name, fieldControlAllowAction);

			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlAllowAction, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowAction);
			toolTipCaption = resources.GetString("fieldControlAllowFilter.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlAllowFilter.FieldEditToolTip");
			fieldControlAllowFilter.XmlValue = @"";
			fieldControlAllowFilter.ParentControl = this;
			fieldControlAllowFilter.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowFilter, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowFilter.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowFilter.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			fieldControlAllowFilter.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlAllowFilter.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowFilter.Name, fieldControlAllowFilter);

			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlAllowFilter, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowFilter);
			// AllowReport is subscribed on the document control, if present, only after it has
			// been added to FieldControls, matching the order of every field before it.
			toolTipCaption = resources.GetString("fieldControlAllowReport.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlAllowReport.FieldEditToolTip");
			fieldControlAllowReport.XmlValue = @"";
			fieldControlAllowReport.ParentControl = this;
			fieldControlAllowReport.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowReport, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowReport.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowReport.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			fieldControlAllowReport.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlAllowReport.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowReport.Name, fieldControlAllowReport);

			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlAllowReport, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowReport);
			toolTipCaption = resources.GetString("fieldControlAllowSearch.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlAllowSearch.FieldEditToolTip");
			fieldControlAllowSearch.XmlValue = @"";
			fieldControlAllowSearch.ParentControl = this;
			fieldControlAllowSearch.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowSearch, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowSearch.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowSearch.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			fieldControlAllowSearch.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlAllowSearch.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowSearch.Name, fieldControlAllowSearch);

			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlAllowSearch, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowSearch);
			// AllowSettings is the last field of the second column, at y = 470, and the last of
			// the nine Allow fields.
			toolTipCaption = resources.GetString("fieldControlAllowSettings.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlAllowSettings.FieldEditToolTip");
			fieldControlAllowSettings.XmlValue = @"";
			fieldControlAllowSettings.ParentControl = this;
			fieldControlAllowSettings.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowSettings, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowSettings.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowSettings.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			fieldControlAllowSettings.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlAllowSettings.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowSettings.Name, fieldControlAllowSettings);

			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlAllowSettings, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_AllowSettings);
			// WPRef is the only field in the third column, at x = 960, and the fourth
			// FieldControlDocument.
			toolTipCaption = resources.GetString("fieldControlWPRef.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlWPRef.FieldEditToolTip");
			fieldControlWPRef.XmlValue = @"";
			fieldControlWPRef.ParentControl = this;
			fieldControlWPRef.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_WPRef, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_WPRef.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_WPRef.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
			fieldControlWPRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlWPRef.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_WPRef.Name, fieldControlWPRef);

			// When every Add has succeeded, FieldControls holds twenty-one entries.
			// doControlCollectionClear later walks exactly these entries.
			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlWPRef, (this.Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints).FIELD_WPRef);
			// The base runs after all twenty-one field controls are initialized and registered.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Уничтожаем все компоненты
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			// Returns false if any step throws. The loop may then have removed and disposed only
			// some controls, and FieldControls is left uncleared.
			bool result = true;
			// One try spans the whole loop and the Clear. A control that throws stops the loop,
			// and the controls after it are neither detached, removed nor disposed.
			try
			{
				// Only the entry's Value is used. The key, a field Name, is ignored here.
				foreach (System.Collections.DictionaryEntry item in FieldControls)
				{
					// Every value in FieldControls must derive from FieldControlBase, or this cast
					// throws and the method returns false.
					BELLERIA.GUI.Win.Fields.FieldControlBase ctl = (BELLERIA.GUI.Win.Fields.FieldControlBase)item.Value;
					// A new delegate for the same method on the same instance compares equal to
					// the one added in ControlCollectionInit, so this removes that subscription.
					ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					// Removing from the panel before Dispose takes the control out of the panel's
					// layout first. The loop enumerates FieldControls, not the panel's Controls,
					// so removing from the panel does not disturb the iteration.
					FDWorkPlaceRowPanelMain.Controls.Remove(ctl);
					// The fieldControl fields are not reset, so after the loop they still refer to
					// the disposed controls.
					ctl.Dispose();
				}
				// FieldControls is cleared only after the loop, because changing a collection
				// while enumerating it throws.
				FieldControls.Clear();
			}
			catch
			{
				// The exception is swallowed. Callers see only false and get no details of which
				// control or step failed.
				result = false;
			}
			// Also returns true when FieldControls was already empty, since the loop then does
			// nothing and Clear succeeds.
			return result;
		}
		#endregion

		#region Проверка
		/// <summary>
		/// Проверяет выполнение обязательных полей
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			// The && short-circuits. Once one field fails, the fields after it are not validated
			// at all, so only the first failing field in this order reports its error. Reordering
			// these lines changes which field shows it.
			bool result = true;

			// result starts true, so sequence is always validated. For example, if Name fails,
			// result becomes false at the next line and Caption through WPRef are never called.
			result = result && fieldControlsequence.ValidateFieldValue();
			result = result && fieldControlName.ValidateFieldValue();
			result = result && fieldControlCaption.ValidateFieldValue();
			result = result && fieldControlMenuOriginType.ValidateFieldValue();
			result = result && fieldControlJournal.ValidateFieldValue();
			result = result && fieldControlDocumentRef.ValidateFieldValue();
			result = result && fieldControlTheComment.ValidateFieldValue();
			result = result && fieldControlObjectType.ValidateFieldValue();
			result = result && fieldControlMode.ValidateFieldValue();
			result = result && fieldControlCode.ValidateFieldValue();
			result = result && fieldControlActionType.ValidateFieldValue();
			result = result && fieldControlAllowAdd.ValidateFieldValue();
			result = result && fieldControlAllowOpen.ValidateFieldValue();
			result = result && fieldControlAllowEdit.ValidateFieldValue();
			result = result && fieldControlAllowDelete.ValidateFieldValue();
			result = result && fieldControlAllowAction.ValidateFieldValue();
			result = result && fieldControlAllowFilter.ValidateFieldValue();
			result = result && fieldControlAllowReport.ValidateFieldValue();
			result = result && fieldControlAllowSearch.ValidateFieldValue();
			result = result && fieldControlAllowSettings.ValidateFieldValue();
			// WPRef is validated only when all twenty fields before it passed. These lines use the
			// designer fields directly, not FieldControls, so a control registered there but not
			// listed here is not validated.
			result = result && fieldControlWPRef.ValidateFieldValue();

			// Runs whether validation passed or failed. It does not change the result.
			AfterControlCollectionValidate();
			// True only when all twenty-one ValidateFieldValue calls returned true.
			return result;
		}

		#endregion

		#region Методы для вызова событий
		/// <summary>
		/// Обработчик события Enter
		/// </summary>
		private void panelMain_Enter (object sender, System.EventArgs e)
		{
			// Skip selection events in the designer, where no owning form listens.
			if (DesignMode)	return;
			// Entering the panel reports this row control as the active item.
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}
		#endregion

		/// <summary>
		/// Панель отображения данных
		/// </summary>
		protected override Panel PanelMain
		{
			// The base class places and finds field controls through this panel.
			get { return this.FDWorkPlaceRowPanelMain; }
		}

		/// <summary>
		/// Локализация
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The base localizes first. Then the row's summary template is taken from this
			// control's resources, only when a row is attached. A missing "SummaryTemplate" key
			// sets it to null.
			base.doLocalize(localizeParameters);
			// A new resource manager is built on each call, keyed to this type like the one in
			// ControlCollectionInit, so both read the same resources.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (WP2_2EntryPointsRowControl));
			// The template is reassigned on every localization, so a later culture change updates
			// it too, replacing any template assigned to the row in between.
			if (Row != null) Row.SummaryTemplate = resources.GetString ("SummaryTemplate");
			// The null checks allow this to run even if field controls are absent. Each control
			// gets this class's resource set before it localizes, so its texts resolve against
			// these resources.
			if (fieldControlsequence != null)
			{
				// In every block the resource set is assigned before Localize. Reversing the two
				// would localize the control against the resource set it held before.
				fieldControlsequence.InterfaceResourceSet = resources;
				fieldControlsequence.Localize(localizeParameters);
			}
			if (fieldControlName != null)
			{
				fieldControlName.InterfaceResourceSet = resources;
				fieldControlName.Localize(localizeParameters);
			}
			if (fieldControlCaption != null)
			{
				fieldControlCaption.InterfaceResourceSet = resources;
				fieldControlCaption.Localize(localizeParameters);
			}
			if (fieldControlMenuOriginType != null)
			{
				fieldControlMenuOriginType.InterfaceResourceSet = resources;
				fieldControlMenuOriginType.Localize(localizeParameters);
			}
			if (fieldControlJournal != null)
			{
				fieldControlJournal.InterfaceResourceSet = resources;
				fieldControlJournal.Localize(localizeParameters);
			}
			// DocumentRef is localized in the same position it holds in every other method here,
			// right after Journal.
			if (fieldControlDocumentRef != null)
			{
				fieldControlDocumentRef.InterfaceResourceSet = resources;
				fieldControlDocumentRef.Localize(localizeParameters);
			}
			if (fieldControlTheComment != null)
			{
				fieldControlTheComment.InterfaceResourceSet = resources;
				fieldControlTheComment.Localize(localizeParameters);
			}
			if (fieldControlObjectType != null)
			{
				fieldControlObjectType.InterfaceResourceSet = resources;
				fieldControlObjectType.Localize(localizeParameters);
			}
			if (fieldControlMode != null)
			{
				fieldControlMode.InterfaceResourceSet = resources;
				fieldControlMode.Localize(localizeParameters);
			}
			if (fieldControlCode != null)
			{
				fieldControlCode.InterfaceResourceSet = resources;
				fieldControlCode.Localize(localizeParameters);
			}
			// ActionType begins the second-column controls. The order of these blocks follows the
			// same layout order as the rest of the class.
			if (fieldControlActionType != null)
			{
				fieldControlActionType.InterfaceResourceSet = resources;
				fieldControlActionType.Localize(localizeParameters);
			}
			if (fieldControlAllowAdd != null)
			{
				fieldControlAllowAdd.InterfaceResourceSet = resources;
				fieldControlAllowAdd.Localize(localizeParameters);
			}
			if (fieldControlAllowOpen != null)
			{
				fieldControlAllowOpen.InterfaceResourceSet = resources;
				fieldControlAllowOpen.Localize(localizeParameters);
			}
			if (fieldControlAllowEdit != null)
			{
				fieldControlAllowEdit.InterfaceResourceSet = resources;
				fieldControlAllowEdit.Localize(localizeParameters);
			}
			if (fieldControlAllowDelete != null)
			{
				fieldControlAllowDelete.InterfaceResourceSet = resources;
				fieldControlAllowDelete.Localize(localizeParameters);
			}
			// Each Allow field gets the same resources object, so all nine resolve their texts
			// from this class's resources.
			if (fieldControlAllowAction != null)
			{
				fieldControlAllowAction.InterfaceResourceSet = resources;
				fieldControlAllowAction.Localize(localizeParameters);
			}
			if (fieldControlAllowFilter != null)
			{
				fieldControlAllowFilter.InterfaceResourceSet = resources;
				fieldControlAllowFilter.Localize(localizeParameters);
			}
			if (fieldControlAllowReport != null)
			{
				fieldControlAllowReport.InterfaceResourceSet = resources;
				fieldControlAllowReport.Localize(localizeParameters);
			}
			if (fieldControlAllowSearch != null)
			{
				fieldControlAllowSearch.InterfaceResourceSet = resources;
				fieldControlAllowSearch.Localize(localizeParameters);
			}
			if (fieldControlAllowSettings != null)
			{
				fieldControlAllowSettings.InterfaceResourceSet = resources;
				fieldControlAllowSettings.Localize(localizeParameters);
			}
			if (fieldControlWPRef != null)
			{
				fieldControlWPRef.InterfaceResourceSet = resources;
				// WPRef is localized last. localizeParameters reaches each control unchanged, so
				// every field uses the same culture and flags the caller passed in.
				fieldControlWPRef.Localize(localizeParameters);
			}
		}



	}
}
