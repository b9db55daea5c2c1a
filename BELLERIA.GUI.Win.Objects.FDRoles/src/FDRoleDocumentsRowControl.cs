/*
 * Edits one FDRoleDocuments row: a panel holds one row-reference field control for TheDocument and
 * five enum field controls for the rights, each bound to the same-named field of the row. The
 * constructor builds the controls and localizes them when a manager is given. Init creates
 * layoutHelper_ from the row or the parent document before calling the base, because the
 * properties file names depend on it. ControlCollectionInit binds each control to Row and
 * registers it in FieldControls. ControlCollectionSetValues copies row values into the controls,
 * ControlCollectionChangeValues writes them back, ControlCollectionValidate checks them, and
 * doControlCollectionClear tears them down. The shared state is Row, documentControl_,
 * FieldControls, layoutHelper_ and the six control fields.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.BLL.Objects.FDRoles;
using BELLERIA.GUI.Win.Fields;
namespace BELLERIA.GUI.Win.Objects.FDRoles
{
	/// <summary>
	/// Every override that touches Row casts it to FDRoleDocuments, so this control only works with
	/// rows of that type; any other row type throws InvalidCastException at the first cast.
	/// </summary>
	public class FDRoleDocumentsRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		#region Components

		/// <summary>
		/// This panel hosts all six field controls and fills the control. PanelMain returns it, and
		/// doControlCollectionClear removes field controls from it.
		/// </summary>
		private System.Windows.Forms.Panel FDRolesRowPanelMain;
		/// <summary>
		/// This is a FieldControlRow, so the value it gets in ControlCollectionSetValues is cast to
		/// FieldRow, unlike the five enum controls below, whose values are cast to FieldEnum.
		/// </summary>
		public FieldControlRow fieldControlTheDocument;
		/// <summary>
		/// The five enum controls differ only in the field they bind to and their choice list XML,
		/// which ControlCollectionInit assigns.
		/// </summary>
		public FieldControlEnum fieldControlAllowRead;
		public FieldControlEnum fieldControlAllowWrite;
		public FieldControlEnum fieldControlAllowDelete;
		public FieldControlEnum fieldControlAllowStatusChange;
		public FieldControlEnum fieldControlAllowAccessControlList;
		/// <summary>
		/// Passes a null manager, so the constructor skips localization.
		/// </summary>
		public FDRoleDocumentsRowControl():this(null){}

		#endregion
		/// <summary>
		/// Starts as String.Empty until setPropertiesPrefix overwrites it.
		/// </summary>
		protected string prop_extra_prefix = String.Empty;
		/// <summary>
		/// Dispose(bool) disposes this container only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// base(manager) runs before InitializeComponent, which builds each field control with
		/// this.GUIObjectManager.
		/// </summary>
		public FDRoleDocumentsRowControl(IGUIObjectManager manager)
			: base(manager)
		{
			// Must precede Localize: doLocalize hands resources to the field controls, and before
			// this call they are null, so its null checks would skip every one of them.
			InitializeComponent();

			#region Design Time loc
			// Localization runs only at run time with a manager. In the designer, or through the
			// parameterless constructor, which passes a null manager, it is skipped.
			if (!base.DesignMode && manager != null)
			{
				// The culture comes from Application.CurrentCulture, which is the current thread's
				// culture.
				Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
			}
			#endregion

		}

        public override  void Init( IGUIManager guiManager , IRow rowToEdit , IRowCollection parentRowCollection , IDocumentControl documentControl ,  bool readOnly   )
		{
            // A new row has no row object yet, so the language and layout path come from the
            // parent collection's document, which must then be non-null. An existing row supplies
            // its own language and layout path.
            if (rowToEdit == null)
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl ,"FDRoleDocuments", String.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDRoleDocuments", String.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
			// layoutHelper_ is assigned before base.Init because propertiesFileName and
			// propertiesFullFileName dereference it with no null check.
			base.Init( guiManager , rowToEdit ,parentRowCollection , documentControl , readOnly  );
		}

		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix=prefix;
		}

		// Overridable

		protected override string propertiesFileName { get { return layoutHelper_.GetSettingsFileName(); } }
		/// <summary>
		/// Both properties read layoutHelper_ on each access, and each Init call builds a new
		/// LayoutHelper, so a later Init with another row or language changes the file names
		/// returned here.
		/// </summary>
		protected override string propertiesFullFileName { get { return layoutHelper_.FileName; } }

		/// <summary>
		/// Row must be an FDRoleDocuments, otherwise the cast throws InvalidCastException. Each
		/// control gets its field value, then the row's DocumentTypeMode and DocumentStructName;
		/// the base class runs last.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			// Each field is cast to the value type its control expects: FieldRow for the document
			// field, FieldEnum for the rights fields. A field of another type makes the cast
			// throw.
			fieldControlTheDocument.FieldValue = (BELLERIA.BLL.Fields.FieldRow)((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_TheDocument;
			// DocumentTypeMode and DocumentStructName come from the base class and are copied
			// unchanged into every one of the six controls.
			fieldControlTheDocument.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheDocument.DocumentStructName = DocumentStructName;
			fieldControlAllowRead.FieldValue = (BELLERIA.BLL.Fields.FieldEnum)((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowRead;
			fieldControlAllowRead.DocumentTypeMode = DocumentTypeMode;
			fieldControlAllowRead.DocumentStructName = DocumentStructName;
			fieldControlAllowWrite.FieldValue = (BELLERIA.BLL.Fields.FieldEnum)((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowWrite;
			fieldControlAllowWrite.DocumentTypeMode = DocumentTypeMode;
			fieldControlAllowWrite.DocumentStructName = DocumentStructName;
			fieldControlAllowDelete.FieldValue = (BELLERIA.BLL.Fields.FieldEnum)((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowDelete;
			fieldControlAllowDelete.DocumentTypeMode = DocumentTypeMode;
			fieldControlAllowDelete.DocumentStructName = DocumentStructName;
			fieldControlAllowStatusChange.FieldValue = (BELLERIA.BLL.Fields.FieldEnum)((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowStatusChange;
			fieldControlAllowStatusChange.DocumentTypeMode = DocumentTypeMode;
			fieldControlAllowStatusChange.DocumentStructName = DocumentStructName;
			fieldControlAllowAccessControlList.FieldValue = (BELLERIA.BLL.Fields.FieldEnum)((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowAccessControlList;
			fieldControlAllowAccessControlList.DocumentTypeMode = DocumentTypeMode;
			fieldControlAllowAccessControlList.DocumentStructName = DocumentStructName;
			// The base call comes after all six controls hold their values.
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Matching is exact and case-sensitive. An unknown name returns null rather than throwing.
		/// </summary>
		public override IFieldControl GetFieldControl( string fieldName)
		{
			// Stays null when no case matches, which is how an unknown name yields null.
			IFieldControl fc = null;
			switch(fieldName)
			{
				#region Поля
				// These literal names must equal the FIELD_x.Name values that
				// ControlCollectionInit uses as FieldControls keys. Otherwise a lookup through
				// this switch and one through FieldControls would disagree.
				case "TheDocument":
					fc = fieldControlTheDocument;
					break;
				case "AllowRead":
					fc = fieldControlAllowRead;
					break;
				case "AllowWrite":
					fc = fieldControlAllowWrite;
					break;
				case "AllowDelete":
					fc = fieldControlAllowDelete;
					break;
				case "AllowStatusChange":
					fc = fieldControlAllowStatusChange;
					break;
				case "AllowAccessControlList":
					fc = fieldControlAllowAccessControlList;
					break;
				#endregion
			}
			return fc;			
		}

		/// <summary>
		/// Writes each control's edited value back into the matching field of the row, then lets
		/// the base class finish.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// Each control writes into the same field it was loaded from in
			// ControlCollectionSetValues. Adding a field therefore needs matching lines here, in
			// ControlCollectionSetValues, ControlCollectionInit, GetFieldControl,
			// ControlCollectionValidate, doLocalize and InitializeComponent.
			fieldControlTheDocument.ChangeField(((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_TheDocument, Row);
			fieldControlAllowRead.ChangeField(((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowRead, Row);
			fieldControlAllowWrite.ChangeField(((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowWrite, Row);
			fieldControlAllowDelete.ChangeField(((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowDelete, Row);
			fieldControlAllowStatusChange.ChangeField(((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowStatusChange, Row);
			fieldControlAllowAccessControlList.ChangeField(((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowAccessControlList, Row);
			// The base runs only after all six fields of the row have been updated.
			base.ControlCollectionChangeValues(Row);
		}	

		/// <summary>
		/// Wires each field in the same order: tooltips, choice list, parent, ControlInit, events,
		/// registration in FieldControls, then the optional document subscription. FieldControls is
		/// keyed by field name, so each field can be registered only once until
		/// doControlCollectionClear empties it.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// Tooltip keys take the form "<controlName>.FieldCaptionToolTip" and
			// "<controlName>.FieldEditToolTip" in this type's resources.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDRoleDocumentsRowControl));
			// toolTipCaption and toolTipEdit are reassigned before each ControlInit, even to null,
			// so one field's tooltips never carry over to the next field.
			string toolTipCaption = String.Empty;
			string toolTipEdit = String.Empty;
			string toolTipStatus = String.Empty;
			// GetString returns null for a missing key, so a field without tooltip resources gets
			// null tooltips.
			toolTipCaption = resources.GetString("fieldControlTheDocument.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlTheDocument.FieldEditToolTip");
			// The document field refers to a row rather than a fixed list, so it has no choice
			// list.
			fieldControlTheDocument.XmlValue = "";
			// ParentControl is set before ControlInit, so the control already knows its host while
			// it initializes.
			fieldControlTheDocument.ParentControl = this;
			// The null permission and the caption are taken from the business field (AllowDBNull,
			// Caption). They are not taken from the AllowNull and FieldCaption values set in
			// InitializeComponent. The shared toolTip1 shows the texts.
			fieldControlTheDocument.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_TheDocument, ReadOnly, Manager, ((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_TheDocument.AllowDBNull, ((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_TheDocument.Caption, toolTip1, toolTipCaption, toolTipEdit);
			// Both handlers belong to the base class; every field control reports changes and
			// errors to this one row control.
			fieldControlTheDocument.OnDataChanged +=new FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlTheDocument.OnSetError +=new EventHandler(fieldControl_OnSetError);
			// The key is the field's own Name, so a second Add for the same field without a clear
			// in between throws on the duplicate key.
			FieldControls.Add(((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_TheDocument.Name, fieldControlTheDocument);
			// The subscription happens only when Init received a document control.
			if (documentControl_!=null) documentControl_.SubScribe_Field(Row,fieldControlTheDocument,((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_TheDocument);
			// The same sequence repeats for AllowRead and then for each remaining rights field.
			toolTipCaption = resources.GetString("fieldControlAllowRead.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlAllowRead.FieldEditToolTip");
			// The enum field offers two choices, each with ru-ru and en-us text. The second
			// choice, full control, is the same for all five rights.
			fieldControlAllowRead.XmlValue = "<value><text lang=\"ru-ru\">Чтение, Чтение, Чтение</text><text lang=\"en-us\">Read, Read, Read</text></value><value><text lang=\"ru-ru\">Полный доступ, Полный доступ, Полный доступ</text><text lang=\"en-us\">Full control, Full control, Full control</text></value>";
			fieldControlAllowRead.ParentControl = this;
			fieldControlAllowRead.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowRead, ReadOnly, Manager, ((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowRead.AllowDBNull, ((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowRead.Caption, toolTip1, toolTipCaption, toolTipEdit);
			fieldControlAllowRead.OnDataChanged +=new FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlAllowRead.OnSetError +=new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowRead.Name, fieldControlAllowRead);
			if (documentControl_!=null) documentControl_.SubScribe_Field(Row,fieldControlAllowRead,((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowRead);
			toolTipCaption = resources.GetString("fieldControlAllowWrite.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlAllowWrite.FieldEditToolTip");
			fieldControlAllowWrite.XmlValue = "<value><text lang=\"ru-ru\">Запись, Запись, Запись</text><text lang=\"en-us\">Write, Write, Write</text></value><value><text lang=\"ru-ru\">Полный доступ, Полный доступ, Полный доступ</text><text lang=\"en-us\">Full control, Full control, Full control</text></value>";
			fieldControlAllowWrite.ParentControl = this;
			fieldControlAllowWrite.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowWrite, ReadOnly, Manager, ((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowWrite.AllowDBNull, ((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowWrite.Caption, toolTip1, toolTipCaption, toolTipEdit);
			fieldControlAllowWrite.OnDataChanged +=new FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlAllowWrite.OnSetError +=new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowWrite.Name, fieldControlAllowWrite);
			if (documentControl_!=null) documentControl_.SubScribe_Field(Row,fieldControlAllowWrite,((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowWrite);
			toolTipCaption = resources.GetString("fieldControlAllowDelete.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlAllowDelete.FieldEditToolTip");
			fieldControlAllowDelete.XmlValue = "<value><text lang=\"ru-ru\">Удаление, Удаление, Удаление</text><text lang=\"en-us\">Delete, Delete, Delete</text></value><value><text lang=\"ru-ru\">Полный доступ, Полный доступ, Полный доступ</text><text lang=\"en-us\">Full control, Full control, Full control</text></value>";
			fieldControlAllowDelete.ParentControl = this;
			fieldControlAllowDelete.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowDelete, ReadOnly, Manager, ((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowDelete.AllowDBNull, ((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowDelete.Caption, toolTip1, toolTipCaption, toolTipEdit);
			fieldControlAllowDelete.OnDataChanged +=new FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlAllowDelete.OnSetError +=new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowDelete.Name, fieldControlAllowDelete);
			if (documentControl_!=null) documentControl_.SubScribe_Field(Row,fieldControlAllowDelete,((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowDelete);
			toolTipCaption = resources.GetString("fieldControlAllowStatusChange.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlAllowStatusChange.FieldEditToolTip");
			fieldControlAllowStatusChange.XmlValue = "<value><text lang=\"ru-ru\">Смена статуса, Смена статуса, Смена статуса</text><text lang=\"en-us\">Change status, Change status, Change status</text></value><value><text lang=\"ru-ru\">Полный доступ, Полный доступ, Полный доступ</text><text lang=\"en-us\">Full control, Full control, Full control</text></value>";
			fieldControlAllowStatusChange.ParentControl = this;
			fieldControlAllowStatusChange.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowStatusChange, ReadOnly, Manager, ((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowStatusChange.AllowDBNull, ((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowStatusChange.Caption, toolTip1, toolTipCaption, toolTipEdit);
			fieldControlAllowStatusChange.OnDataChanged +=new FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlAllowStatusChange.OnSetError +=new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowStatusChange.Name, fieldControlAllowStatusChange);
			if (documentControl_!=null) documentControl_.SubScribe_Field(Row,fieldControlAllowStatusChange,((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowStatusChange);
			toolTipCaption = resources.GetString("fieldControlAllowAccessControlList.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlAllowAccessControlList.FieldEditToolTip");
			fieldControlAllowAccessControlList.XmlValue = "<value><text lang=\"ru-ru\">Назначение прав, Назначение прав, Назначение прав</text><text lang=\"en-us\">Change access, Change access, Change access</text></value><value><text lang=\"ru-ru\">Полный доступ, Полный доступ, Полный доступ</text><text lang=\"en-us\">Full control, Full control, Full control</text></value>";
			fieldControlAllowAccessControlList.ParentControl = this;
			fieldControlAllowAccessControlList.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowAccessControlList, ReadOnly, Manager, ((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowAccessControlList.AllowDBNull, ((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowAccessControlList.Caption, toolTip1, toolTipCaption, toolTipEdit);
			fieldControlAllowAccessControlList.OnDataChanged +=new FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlAllowAccessControlList.OnSetError +=new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowAccessControlList.Name, fieldControlAllowAccessControlList);
			if (documentControl_!=null) documentControl_.SubScribe_Field(Row,fieldControlAllowAccessControlList,((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)Row).FIELD_AllowAccessControlList);
			// The base runs after all six fields are bound, registered and subscribed.
			base.ControlCollectionInit();
		}
		
		/// <summary>
		/// Detaches each field control, removes it from the panel and disposes it. If any step
		/// throws, the method returns false and FieldControls is left uncleared, while the controls
		/// handled before the failure are already disposed.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			// Starts true, so an empty FieldControls returns true without doing anything.
			bool ready=true;
			try
			{
				foreach (DictionaryEntry de in FieldControls)
				{
					// A value that is not a FieldControlBase throws InvalidCastException here,
					// which the catch turns into a false result.
					FieldControlBase fc=(FieldControlBase)de.Value;
					// A newly created delegate removes the earlier subscription, because delegates
					// compare equal when their target and method match.
					fc.OnDataChanged -= new FieldEventHandler(this.ctl_OnDataChanged);
					FDRolesRowPanelMain.Controls.Remove(fc);
					fc.Dispose();
				}
				// Reached only when the loop finishes without throwing, so a failure leaves every
				// key, including those of disposed controls, in FieldControls.
				FieldControls.Clear();
			}
			catch
			{
				ready=false;
			}
			return ready;
		}

		/// <summary>
		/// The &amp;&amp; chain short-circuits. Once a field fails, the later fields are not
		/// checked, so only the first bad field in this order is validated and flagged.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			// For example, if TheDocument passes and AllowRead fails, validateValue becomes false.
			// The last four ValidateFieldValue calls never run, and the method returns false.
			// Reordering these lines changes which field gets flagged first.
			bool validateValue=true;
			validateValue = validateValue && fieldControlTheDocument.ValidateFieldValue();
			validateValue = validateValue && fieldControlAllowRead.ValidateFieldValue();
			validateValue = validateValue && fieldControlAllowWrite.ValidateFieldValue();
			validateValue = validateValue && fieldControlAllowDelete.ValidateFieldValue();
			validateValue = validateValue && fieldControlAllowStatusChange.ValidateFieldValue();
			validateValue = validateValue && fieldControlAllowAccessControlList.ValidateFieldValue();
			// Runs whether or not validation passed.
			this.AfterControlCollectionValidate();
			return validateValue;
		}			

		/// <summary>
		/// InitializeComponent attaches this handler to the panel's Enter event, which fires when
		/// focus moves into the panel or one of its field controls.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			// Raises no selection events while hosted in the designer.
			if (DesignMode) return;
			// Entering the panel reports this row control as the selected item.
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl,(IActiveItem)this));
		}

		/// <summary>
		/// The base class reaches the designer-built panel through this property.
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain {get {return FDRolesRowPanelMain;}}

		#region Localization

		/// <summary>
		/// The constructor calls this through Localize, and later calls can pass other cultures.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Base localization runs first, so the settings below are applied after whatever the
			// base sets.
			base.doLocalize(localizeParameters);
			// A new resource manager is built on each call, so a culture change is picked up on
			// the next localization.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDRoleDocumentsRowControl));
			// The summary template is set only when a row is bound. It comes from this control's
			// resources, so it follows the current UI culture.
			if (Row!=null) Row.SummaryTemplate=resources.GetString("SummaryTemplate");
			// Each field control is null-checked, so localization of the present controls goes
			// ahead even if one is not created.
			if (fieldControlTheDocument!=null)
			{
				// Every field shares this control's resource set, so field captions and tooltips
				// are looked up under this control's resource names.
				fieldControlTheDocument.InterfaceResourceSet = resources;
				fieldControlTheDocument.Localize(localizeParameters);
			}
			if (fieldControlAllowRead!=null)
			{
				fieldControlAllowRead.InterfaceResourceSet = resources;
				fieldControlAllowRead.Localize(localizeParameters);
			}
			if (fieldControlAllowWrite!=null)
			{
				fieldControlAllowWrite.InterfaceResourceSet = resources;
				fieldControlAllowWrite.Localize(localizeParameters);
			}
			if (fieldControlAllowDelete!=null)
			{
				fieldControlAllowDelete.InterfaceResourceSet = resources;
				fieldControlAllowDelete.Localize(localizeParameters);
			}
			if (fieldControlAllowStatusChange!=null)
			{
				fieldControlAllowStatusChange.InterfaceResourceSet = resources;
				fieldControlAllowStatusChange.Localize(localizeParameters);
			}
			if (fieldControlAllowAccessControlList!=null)
			{
				fieldControlAllowAccessControlList.InterfaceResourceSet = resources;
				fieldControlAllowAccessControlList.Localize(localizeParameters);
			}
		}

		#endregion  Localization

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false, as on a finalizer path, managed components are left alone.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base is disposed on both paths.
			base.Dispose( disposing );
		}
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.FDRolesRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlTheDocument = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlAllowRead = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlAllowWrite = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlAllowDelete = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlAllowStatusChange = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlAllowAccessControlList = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.FDRolesRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// FDRolesRowPanelMain
			// 
			this.FDRolesRowPanelMain.AutoScroll = true;
			this.FDRolesRowPanelMain.Controls.Add(this.fieldControlTheDocument);
			this.FDRolesRowPanelMain.Controls.Add(this.fieldControlAllowRead);
			this.FDRolesRowPanelMain.Controls.Add(this.fieldControlAllowWrite);
			this.FDRolesRowPanelMain.Controls.Add(this.fieldControlAllowDelete);
			this.FDRolesRowPanelMain.Controls.Add(this.fieldControlAllowStatusChange);
			this.FDRolesRowPanelMain.Controls.Add(this.fieldControlAllowAccessControlList);
			this.FDRolesRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			this.FDRolesRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDRolesRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.FDRolesRowPanelMain.Name = "FDRolesRowPanelMain";
			this.FDRolesRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.FDRolesRowPanelMain.TabIndex = 0;
			// 
			// fieldControlTheDocument
			// 
			this.fieldControlTheDocument.AllowNull = true;
			this.fieldControlTheDocument.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC00L7QutGD0LzQtdC90YLQsA==");
			this.fieldControlTheDocument.IsFieldReadOnly = false;
			this.fieldControlTheDocument.Location = new System.Drawing.Point(20, 20);
			this.fieldControlTheDocument.Name = "fieldControlTheDocument";
			this.fieldControlTheDocument.Row = null;
			this.fieldControlTheDocument.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheDocument.TabIndex = 1;
			this.fieldControlTheDocument.Value = null;
			// 
			// fieldControlAllowRead
			// 
			this.fieldControlAllowRead.AllowNull = true;
			this.fieldControlAllowRead.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KfRgtC10L3QuNC1");
			this.fieldControlAllowRead.IsFieldReadOnly = false;
			this.fieldControlAllowRead.Location = new System.Drawing.Point(20, 70);
			this.fieldControlAllowRead.Name = "fieldControlAllowRead";
			this.fieldControlAllowRead.Row = null;
			this.fieldControlAllowRead.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAllowRead.TabIndex = 1;
			this.fieldControlAllowRead.Value = null;
			// 
			// fieldControlAllowWrite
			// 
			this.fieldControlAllowWrite.AllowNull = true;
			this.fieldControlAllowWrite.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNC/0LjRgdGM");
			this.fieldControlAllowWrite.IsFieldReadOnly = false;
			this.fieldControlAllowWrite.Location = new System.Drawing.Point(20, 120);
			this.fieldControlAllowWrite.Name = "fieldControlAllowWrite";
			this.fieldControlAllowWrite.Row = null;
			this.fieldControlAllowWrite.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAllowWrite.TabIndex = 1;
			this.fieldControlAllowWrite.Value = null;
			// 
			// fieldControlAllowDelete
			// 
			this.fieldControlAllowDelete.AllowNull = true;
			this.fieldControlAllowDelete.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPQtNCw0LvQtdC90LjQtQ==");
			this.fieldControlAllowDelete.IsFieldReadOnly = false;
			this.fieldControlAllowDelete.Location = new System.Drawing.Point(20, 170);
			this.fieldControlAllowDelete.Name = "fieldControlAllowDelete";
			this.fieldControlAllowDelete.Row = null;
			this.fieldControlAllowDelete.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAllowDelete.TabIndex = 1;
			this.fieldControlAllowDelete.Value = null;
			// 
			// fieldControlAllowStatusChange
			// 
			this.fieldControlAllowStatusChange.AllowNull = true;
			this.fieldControlAllowStatusChange.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvNC10L3QsCDRgdGC0LDRgtGD0YHQsA==");
			this.fieldControlAllowStatusChange.IsFieldReadOnly = false;
			this.fieldControlAllowStatusChange.Location = new System.Drawing.Point(20, 220);
			this.fieldControlAllowStatusChange.Name = "fieldControlAllowStatusChange";
			this.fieldControlAllowStatusChange.Row = null;
			this.fieldControlAllowStatusChange.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAllowStatusChange.TabIndex = 1;
			this.fieldControlAllowStatusChange.Value = null;
			// 
			// fieldControlAllowAccessControlList
			// 
			this.fieldControlAllowAccessControlList.AllowNull = true;
			this.fieldControlAllowAccessControlList.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30L3QsNGH0LXQvdC40LUg0L/RgNCw0LI=");
			this.fieldControlAllowAccessControlList.IsFieldReadOnly = false;
			this.fieldControlAllowAccessControlList.Location = new System.Drawing.Point(20, 270);
			this.fieldControlAllowAccessControlList.Name = "fieldControlAllowAccessControlList";
			this.fieldControlAllowAccessControlList.Row = null;
			this.fieldControlAllowAccessControlList.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAllowAccessControlList.TabIndex = 1;
			this.fieldControlAllowAccessControlList.Value = null;
			// 
			// FDRoleDocumentsRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FDRolesRowPanelMain);
			this.Name = "FDRoleDocumentsRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.FDRolesRowPanelMain, 0);
			this.FDRolesRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion Cod from from Component Designer generated code

		#region Form Events

		/// <summary>
		/// All nine custom-code hooks are empty overrides here, so these steps add no behavior for
		/// this row control.
		/// </summary>
		protected override void AfterInit_CustomCode() { }
		protected override void BeforeClose_CustomCode(CancelEventArgs args) { }
		protected override void AfterControlCollectionValidate_CustomCode() { }
		protected override void AfterFormDesign_CustomCode() { }
		protected override void AfterSetButtons_CustomCode() { }
		protected override void AfterDelete_CustomCode() { }
		protected override void AfterEdit_CustomCode() { }
		protected override void AfterSelection_CustomCode() { }
		protected override void BeforeEdit_CustomCode() { }

		#endregion
	}

}
