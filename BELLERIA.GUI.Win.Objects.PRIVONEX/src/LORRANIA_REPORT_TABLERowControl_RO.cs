/*
 * Shows one LORRANIA_REPORT_TABLE row as fourteen field controls on a single scrolling panel, in
 * the "RO" mode set by the constructor. The constructor builds the panel and controls in
 * InitializeComponent. When a manager is given outside the designer, it also localizes them. Init
 * then creates the layout helper and only after that calls the base Init. The overrides
 * ControlCollectionInit, ControlCollectionSetValues, ControlCollectionChangeValues,
 * ControlCollectionValidate and doLocalize each visit the same fourteen controls in the same
 * order, and GetFieldControl maps field names onto them. ControlCollectionInit fills the shared
 * FieldControls collection and wires events; doControlCollectionClear unwires, detaches and
 * disposes what it finds there, then empties it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Objects.PRIVONEX;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
  /// <summary>
  /// Контрол для работы со строкой doc_type=LORRANIA_REPORT_TABLE, mode=RO
  /// </summary>
  public class LORRANIA_REPORT_TABLERowControl_RO : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
  {
    /// <summary>
    /// The one container for all fourteen field controls. It is docked to fill the row control and
    /// scrolls when they do not fit. PanelMain exposes it to the base, and doControlCollectionClear
    /// removes the controls from it. Its Enter event is what marks this row as the active item.
    /// </summary>
    private Panel PRIVONEXRowPanelMain;
    /// <summary>
    /// The field controls are public, so outside code can reach them directly as well as through
    /// GetFieldControl. The type of each one matches the kind of value its row field holds.
    /// Sequence and the four Excel-number fields use FieldControlInt.
    /// </summary>
    public FieldControlInt fieldControlSequence;
    /// <summary>
    /// Name, DBCode and ControlCode use FieldControlString, and Note uses the multi-line
    /// FieldControlMemo.
    /// </summary>
    public FieldControlString fieldControlName;
    public FieldControlMemo fieldControlNote;
    /// <summary>
    /// IsActive, IsUseDataGraphOnly and IsAutoNIT are FieldControlEnum controls, so their values
    /// come from a fixed set rather than free text.
    /// </summary>
    public FieldControlEnum fieldControlIsActive;
    public FieldControlString fieldControlDBCode;
    /// <summary>
    /// HeaderExcel, RowExcel, HeaderLastExcel and RowLastExcel are laid out one under another in
    /// the left column, at y = 270, 320, 370 and 420.
    /// </summary>
    public FieldControlInt fieldControlHeaderExcel;
    public FieldControlInt fieldControlRowExcel;
    public FieldControlInt fieldControlHeaderLastExcel;
    public FieldControlInt fieldControlRowLastExcel;
    public FieldControlString fieldControlControlCode;
    /// <summary>
    /// NextTablePart and NITTableFor are FieldControlRow controls, which hold a reference to
    /// another row rather than a scalar value. Both sit in the right-hand column at x = 490.
    /// </summary>
    public FieldControlRow fieldControlNextTablePart;
    public FieldControlEnum fieldControlIsUseDataGraphOnly;
    public FieldControlEnum fieldControlIsAutoNIT;
    /// <summary>
    /// Last of the fourteen. Every per-field method in this class ends with this control, so a
    /// field added after it must be appended to each of those methods in the same position.
    /// </summary>
    public FieldControlRow fieldControlNITTableFor;
		/// <summary>
    /// Конструктор входного параметра
    /// </summary>
    public LORRANIA_REPORT_TABLERowControl_RO() : this(null)
    {
    }

		protected string prop_extra_prefix = string.Empty;

    /// <summary>
    /// Dispose releases this container only when it is not null.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

		/// <summary>
    /// Конструктор входного параметра
    /// </summary>
    /// <param name="manager">Менеджер объектов</param>
    public LORRANIA_REPORT_TABLERowControl_RO(IGUIObjectManager manager)
      : base(manager)
    {
      // Mode and structure name are copied onto every field control in ControlCollectionSetValues,
      // and Init builds its layout helper from the same literals "LORRANIA_REPORT_TABLE" and "RO".
      // Change both places together or the controls and the layout will describe different
      // documents.
      documentTypeMode_ = "RO";
      documentStructName_ = "LORRANIA_REPORT_TABLE";

      // Runs after the base constructor has completed, so the field controls are created with the
      // GUIObjectManager the control holds at that point. It must also precede the Localize call
      // below, because doLocalize hands resources to the controls this creates.
      InitializeComponent();

      // The parameterless constructor passes a null manager, and the designer hosts the control
      // with DesignMode set. In both cases localization is skipped, so the captions set in
      // InitializeComponent stay as they are.
      if (!DesignMode && manager != null)
      {
        // This runs before Init, so Row is still unset here, and doLocalize skips the summary
        // template. The template is only applied once a later Localize call finds a row.
        Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
      }
    }

    /// <summary>
    /// Инициализация
    /// </summary>
    /// <param name="guiManager">менеджер интерфейса</param>
    /// <param name="rowToEdit">Строка</param>
    /// <param name="parentRowCollection">Коллекция строк - родитель</param>
    /// <param name="documentControl">Родительский контрол</param>
    /// <param name="readOnly">Признак работы только на чтение</param>
    public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
    {
      // A null rowToEdit means no row is attached yet. Language and layout path then come from the
      // parent collection's document, so parentRowCollection must not be null in that case, or
      // this branch throws NullReferenceException.
      if (rowToEdit == null)
      {
        // The layout helper is created before base.Init so that propertiesFileName and
        // propertiesFullFileName already have a helper to read from when the base runs.
        layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "LORRANIA_REPORT_TABLE", "RO", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
      }
      else
      {
        // With a row present, language and layout path come from the row itself, so
        // parentRowCollection may be null on this branch.
        layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "LORRANIA_REPORT_TABLE", "RO", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
      }

      // Must stay last: the layout helper above has to exist first.
      base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
    }

		/// <summary>
		/// Stores the given prefix in prop_extra_prefix exactly as passed, with no check, so a null
		/// prefix is kept as null.
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}


    /// <summary>
    /// Valid only after Init, because layoutHelper_ is null until then and reading this throws
    /// NullReferenceException.
    /// </summary>
    protected override string propertiesFileName { get { return layoutHelper_.GetSettingsFileName(); } }


    /// <summary>
    /// Same precondition as propertiesFileName: Init must have created layoutHelper_.
    /// </summary>
    protected override string propertiesFullFileName { get { return layoutHelper_.FileName; } }

    /// <summary>
    /// Заполнение управляющих элементов контрола
    /// </summary>
    /// <param name="Row">Текущая строка</param>
    protected override void ControlCollectionSetValues(IRow Row)
    {
          // Every cast in this method throws InvalidCastException if Row is not a
          // LORRANIA_REPORT_TABLE. This control serves only that row type. For each field the value is
          // set first and then the mode and structure name.
          this.fieldControlSequence.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_Sequence;
          // Each field control receives the row control's own DocumentTypeMode and
          // DocumentStructName, so all fourteen report the same pair.
          this.fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
          this.fieldControlSequence.DocumentStructName = this.DocumentStructName;
          // Same three steps as Sequence. Only the cast target field and the receiving control
          // change from block to block.
          this.fieldControlName.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_Name;
          this.fieldControlName.DocumentTypeMode = this.DocumentTypeMode;
          this.fieldControlName.DocumentStructName = this.DocumentStructName;
          this.fieldControlNote.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_Note;
          this.fieldControlNote.DocumentTypeMode = this.DocumentTypeMode;
          this.fieldControlNote.DocumentStructName = this.DocumentStructName;
          this.fieldControlIsActive.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_IsActive;
          this.fieldControlIsActive.DocumentTypeMode = this.DocumentTypeMode;
          this.fieldControlIsActive.DocumentStructName = this.DocumentStructName;
          this.fieldControlDBCode.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_DBCode;
          this.fieldControlDBCode.DocumentTypeMode = this.DocumentTypeMode;
          this.fieldControlDBCode.DocumentStructName = this.DocumentStructName;
          // The four Excel-number fields are set in the same order in which they are laid out on
          // the panel, top to bottom.
          this.fieldControlHeaderExcel.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_HeaderExcel;
          this.fieldControlHeaderExcel.DocumentTypeMode = this.DocumentTypeMode;
          this.fieldControlHeaderExcel.DocumentStructName = this.DocumentStructName;
          this.fieldControlRowExcel.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_RowExcel;
          this.fieldControlRowExcel.DocumentTypeMode = this.DocumentTypeMode;
          this.fieldControlRowExcel.DocumentStructName = this.DocumentStructName;
          this.fieldControlHeaderLastExcel.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_HeaderLastExcel;
          this.fieldControlHeaderLastExcel.DocumentTypeMode = this.DocumentTypeMode;
          this.fieldControlHeaderLastExcel.DocumentStructName = this.DocumentStructName;
          this.fieldControlRowLastExcel.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_RowLastExcel;
          this.fieldControlRowLastExcel.DocumentTypeMode = this.DocumentTypeMode;
          this.fieldControlRowLastExcel.DocumentStructName = this.DocumentStructName;
          this.fieldControlControlCode.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_ControlCode;
          this.fieldControlControlCode.DocumentTypeMode = this.DocumentTypeMode;
          this.fieldControlControlCode.DocumentStructName = this.DocumentStructName;
          // A row-reference field is set the same way as the scalar ones. FieldValue receives the
          // field object read from the row, whatever its type.
          this.fieldControlNextTablePart.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_NextTablePart;
          this.fieldControlNextTablePart.DocumentTypeMode = this.DocumentTypeMode;
          this.fieldControlNextTablePart.DocumentStructName = this.DocumentStructName;
          this.fieldControlIsUseDataGraphOnly.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_IsUseDataGraphOnly;
          this.fieldControlIsUseDataGraphOnly.DocumentTypeMode = this.DocumentTypeMode;
          this.fieldControlIsUseDataGraphOnly.DocumentStructName = this.DocumentStructName;
          this.fieldControlIsAutoNIT.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_IsAutoNIT;
          this.fieldControlIsAutoNIT.DocumentTypeMode = this.DocumentTypeMode;
          this.fieldControlIsAutoNIT.DocumentStructName = this.DocumentStructName;
          // Last field set. The base call below depends on all fourteen being filled before it
          // runs.
          this.fieldControlNITTableFor.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_NITTableFor;
          this.fieldControlNITTableFor.DocumentTypeMode = this.DocumentTypeMode;
          this.fieldControlNITTableFor.DocumentStructName = this.DocumentStructName;
      // The base call comes after all field controls are filled, so whatever the base does with
      // them sees current values.
      base.ControlCollectionSetValues(Row);
    }

    /// <summary>
    /// Получение элемента управления по имени поля
    /// </summary>
    /// <param name="fieldName">Имя поля</param>
    public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
    {
      // Stays null for any name not listed, including a null string, so callers must handle a null
      // result.
      BELLERIA.GUI.Win.Fields.IFieldControl result = null;
      // The match is exact and case-sensitive. "Sequence" returns fieldControlSequence, while
      // "sequence" or "FIELD_Sequence" fall through and the method returns null.
      switch (fieldName)
      {
        
        // Case labels are the row's field names without the FIELD_ prefix. A new field needs a
        // case here as well as a slot in the other per-field methods.
        case "Sequence": result = this.fieldControlSequence; break;
        case "Name": result = this.fieldControlName; break;
        case "Note": result = this.fieldControlNote; break;
        case "IsActive": result = this.fieldControlIsActive; break;
        case "DBCode": result = this.fieldControlDBCode; break;
        // The Excel-number names each map to their own FieldControlInt. For example,
        // "RowLastExcel" returns fieldControlRowLastExcel.
        case "HeaderExcel": result = this.fieldControlHeaderExcel; break;
        case "RowExcel": result = this.fieldControlRowExcel; break;
        case "HeaderLastExcel": result = this.fieldControlHeaderLastExcel; break;
        case "RowLastExcel": result = this.fieldControlRowLastExcel; break;
        case "ControlCode": result = this.fieldControlControlCode; break;
        // NextTablePart and NITTableFor return FieldControlRow instances typed as IFieldControl,
        // so a caller needing row-specific members must cast.
        case "NextTablePart": result = this.fieldControlNextTablePart; break;
        case "IsUseDataGraphOnly": result = this.fieldControlIsUseDataGraphOnly; break;
        case "IsAutoNIT": result = this.fieldControlIsAutoNIT; break;
        case "NITTableFor": result = this.fieldControlNITTableFor; break;
      }
      // Returns the same instance that the public field holds. Changes a caller makes through it
      // show on the panel.
      return result;
    }

    /// <summary>
    /// Установка свойств полям отчета данными из текущей строки 
    /// ControlCollection.Row -> ReportControl
    /// </summary>
    /// <param name="Row">Текущая строка</param>
    protected override void ControlCollectionChangeValues(IRow Row)
    {
      // Rebinds each control to the field object of the row it is given. Field order matches
      // ControlCollectionSetValues, and the base call again runs last.
      this.fieldControlSequence.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_Sequence, Row);
      // Unlike ControlCollectionSetValues, ChangeField receives the row as well as the field, so
      // each control can follow a different row object. FieldControls keys and document-control
      // subscriptions made in ControlCollectionInit are not touched here.
      this.fieldControlName.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_Name, Row);
      this.fieldControlNote.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_Note, Row);
      this.fieldControlIsActive.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_IsActive, Row);
      this.fieldControlDBCode.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_DBCode, Row);
      this.fieldControlHeaderExcel.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_HeaderExcel, Row);
      this.fieldControlRowExcel.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_RowExcel, Row);
      this.fieldControlHeaderLastExcel.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_HeaderLastExcel, Row);
      this.fieldControlRowLastExcel.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_RowLastExcel, Row);
      this.fieldControlControlCode.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_ControlCode, Row);
      // The two row-reference controls are rebound the same way as the scalar ones.
      this.fieldControlNextTablePart.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_NextTablePart, Row);
      this.fieldControlIsUseDataGraphOnly.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_IsUseDataGraphOnly, Row);
      this.fieldControlIsAutoNIT.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_IsAutoNIT, Row);
      this.fieldControlNITTableFor.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_NITTableFor, Row);
      // The base call runs only after all fourteen controls point at the new row's fields.
      base.ControlCollectionChangeValues(Row);
    }

    /// <summary>
    /// Инициализация коллекции FieldControls
    /// </summary>
    protected override void ControlCollectionInit()
    {
      // ResourceManager.GetString returns null for a missing key. If a
      // "fieldControlX.FieldCaptionToolTip" or "FieldEditToolTip" entry is absent, ControlInit
      // receives null for that text.
      System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(LORRANIA_REPORT_TABLERowControl_RO));
			// Reused for each field in turn. Each block overwrites caption and toolTip before its
			// ControlInit reads them.
			string caption = string.Empty;
			string toolTip = string.Empty;
			string toolTipLabel = string.Empty;

      // Sequence
      caption = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
      // The resource keys are the control's Name followed by ".FieldCaptionToolTip" or
      // ".FieldEditToolTip". Renaming a control without renaming its resource entries makes these
      // lookups return null.
      toolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
      // ParentControl is assigned before ControlInit, so it is already in place while ControlInit
      // runs.
      this.fieldControlSequence.ParentControl = this;
      // Null permission and caption passed here come from the business field (AllowDBNull,
      // Caption), not from the designer values AllowNull and FieldCaption set in
      // InitializeComponent.
      this.fieldControlSequence.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_Sequence, true, Manager, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_Sequence).AllowDBNull, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_Sequence).Caption, this.toolTip1, caption, toolTip);
      // Every field control reports changes through the one shared handler, ctl_OnDataChanged.
      // doControlCollectionClear detaches it by the same method.
      this.fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      // Error notifications go to fieldControl_OnSetError, a handler this class inherits from its
      // base rather than declares.
      this.fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
      // The key is the business field's Name. doControlCollectionClear enumerates FieldControls to
      // remove and dispose these controls, so a control not added here is never cleaned up by it.
      FieldControls.Add(((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_Sequence).Name, this.fieldControlSequence);
      // Subscription happens only when the control is hosted in a document control. The cast
      // throws InvalidCastException if that document control does not implement
      // IObjectUISubscriber.
      if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSequence, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_Sequence);
      // Name
      caption = resources.GetString("fieldControlName.FieldCaptionToolTip");
      // Name block. It uses the same six steps as Sequence, in the same order: resources, parent,
      // ControlInit, two event hookups, collection entry, subscription.
      toolTip = resources.GetString("fieldControlName.FieldEditToolTip");
      this.fieldControlName.ParentControl = this;
      this.fieldControlName.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_Name, true, Manager, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_Name).AllowDBNull, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_Name).Caption, this.toolTip1, caption, toolTip);
      this.fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      this.fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
      // Each block keys FieldControls by the business field's Name. Running ControlCollectionInit
      // a second time without doControlCollectionClear in between would add each name again.
      FieldControls.Add(((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_Name).Name, this.fieldControlName);
      if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlName, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_Name);
      // Note
      caption = resources.GetString("fieldControlNote.FieldCaptionToolTip");
      toolTip = resources.GetString("fieldControlNote.FieldEditToolTip");
      this.fieldControlNote.ParentControl = this;
      this.fieldControlNote.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_Note, true, Manager, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_Note).AllowDBNull, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_Note).Caption, this.toolTip1, caption, toolTip);
      this.fieldControlNote.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      this.fieldControlNote.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_Note).Name, this.fieldControlNote);
      // The subscription passes the row, the control and the field object, so the document control
      // can link this exact field of this exact row to the control.
      if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlNote, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_Note);
      // IsActive
      caption = resources.GetString("fieldControlIsActive.FieldCaptionToolTip");
      toolTip = resources.GetString("fieldControlIsActive.FieldEditToolTip");
      this.fieldControlIsActive.ParentControl = this;
      this.fieldControlIsActive.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_IsActive, true, Manager, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_IsActive).AllowDBNull, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_IsActive).Caption, this.toolTip1, caption, toolTip);
      this.fieldControlIsActive.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      this.fieldControlIsActive.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_IsActive).Name, this.fieldControlIsActive);
      if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsActive, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_IsActive);
      // DBCode
      caption = resources.GetString("fieldControlDBCode.FieldCaptionToolTip");
      toolTip = resources.GetString("fieldControlDBCode.FieldEditToolTip");
      this.fieldControlDBCode.ParentControl = this;
      this.fieldControlDBCode.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_DBCode, true, Manager, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_DBCode).AllowDBNull, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_DBCode).Caption, this.toolTip1, caption, toolTip);
      this.fieldControlDBCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      this.fieldControlDBCode.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_DBCode).Name, this.fieldControlDBCode);
      if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlDBCode, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_DBCode);
      // HeaderExcel
      caption = resources.GetString("fieldControlHeaderExcel.FieldCaptionToolTip");
      toolTip = resources.GetString("fieldControlHeaderExcel.FieldEditToolTip");
      this.fieldControlHeaderExcel.ParentControl = this;
      // The Excel-number controls pass the business field's AllowDBNull. Whether the row control
      // accepts an empty value therefore depends on the field definition, not on the designer's
      // AllowNull = true.
      this.fieldControlHeaderExcel.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_HeaderExcel, true, Manager, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_HeaderExcel).AllowDBNull, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_HeaderExcel).Caption, this.toolTip1, caption, toolTip);
      this.fieldControlHeaderExcel.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      this.fieldControlHeaderExcel.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_HeaderExcel).Name, this.fieldControlHeaderExcel);
      if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlHeaderExcel, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_HeaderExcel);
      // RowExcel
      caption = resources.GetString("fieldControlRowExcel.FieldCaptionToolTip");
      toolTip = resources.GetString("fieldControlRowExcel.FieldEditToolTip");
      this.fieldControlRowExcel.ParentControl = this;
      this.fieldControlRowExcel.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_RowExcel, true, Manager, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_RowExcel).AllowDBNull, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_RowExcel).Caption, this.toolTip1, caption, toolTip);
      this.fieldControlRowExcel.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      this.fieldControlRowExcel.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_RowExcel).Name, this.fieldControlRowExcel);
      if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlRowExcel, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_RowExcel);
      // HeaderLastExcel
      caption = resources.GetString("fieldControlHeaderLastExcel.FieldCaptionToolTip");
      toolTip = resources.GetString("fieldControlHeaderLastExcel.FieldEditToolTip");
      this.fieldControlHeaderLastExcel.ParentControl = this;
      this.fieldControlHeaderLastExcel.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_HeaderLastExcel, true, Manager, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_HeaderLastExcel).AllowDBNull, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_HeaderLastExcel).Caption, this.toolTip1, caption, toolTip);
      this.fieldControlHeaderLastExcel.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      this.fieldControlHeaderLastExcel.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_HeaderLastExcel).Name, this.fieldControlHeaderLastExcel);
      if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlHeaderLastExcel, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_HeaderLastExcel);
      // RowLastExcel
      caption = resources.GetString("fieldControlRowLastExcel.FieldCaptionToolTip");
      toolTip = resources.GetString("fieldControlRowLastExcel.FieldEditToolTip");
      this.fieldControlRowLastExcel.ParentControl = this;
      this.fieldControlRowLastExcel.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_RowLastExcel, true, Manager, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_RowLastExcel).AllowDBNull, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_RowLastExcel).Caption, this.toolTip1, caption, toolTip);
      this.fieldControlRowLastExcel.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      this.fieldControlRowLastExcel.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_RowLastExcel).Name, this.fieldControlRowLastExcel);
      if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlRowLastExcel, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_RowLastExcel);
      // ControlCode
      caption = resources.GetString("fieldControlControlCode.FieldCaptionToolTip");
      toolTip = resources.GetString("fieldControlControlCode.FieldEditToolTip");
      this.fieldControlControlCode.ParentControl = this;
      // ControlCode block. Its resource keys are built from "fieldControlControlCode", matching
      // the control's Name set in InitializeComponent.
      this.fieldControlControlCode.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_ControlCode, true, Manager, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_ControlCode).AllowDBNull, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_ControlCode).Caption, this.toolTip1, caption, toolTip);
      this.fieldControlControlCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      this.fieldControlControlCode.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_ControlCode).Name, this.fieldControlControlCode);
      if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlControlCode, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_ControlCode);
      // NextTablePart
      caption = resources.GetString("fieldControlNextTablePart.FieldCaptionToolTip");
      toolTip = resources.GetString("fieldControlNextTablePart.FieldEditToolTip");
      this.fieldControlNextTablePart.ParentControl = this;
      // NextTablePart is initialized through the same ControlInit signature as the scalar
      // controls. The field object passed in carries whatever row reference the business layer
      // holds.
      this.fieldControlNextTablePart.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_NextTablePart, true, Manager, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_NextTablePart).AllowDBNull, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_NextTablePart).Caption, this.toolTip1, caption, toolTip);
      this.fieldControlNextTablePart.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      this.fieldControlNextTablePart.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_NextTablePart).Name, this.fieldControlNextTablePart);
      if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlNextTablePart, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_NextTablePart);
      // IsUseDataGraphOnly
      caption = resources.GetString("fieldControlIsUseDataGraphOnly.FieldCaptionToolTip");
      toolTip = resources.GetString("fieldControlIsUseDataGraphOnly.FieldEditToolTip");
      this.fieldControlIsUseDataGraphOnly.ParentControl = this;
      // IsUseDataGraphOnly block. As an enum control, its choices come from the business field
      // passed to ControlInit.
      this.fieldControlIsUseDataGraphOnly.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_IsUseDataGraphOnly, true, Manager, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_IsUseDataGraphOnly).AllowDBNull, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_IsUseDataGraphOnly).Caption, this.toolTip1, caption, toolTip);
      this.fieldControlIsUseDataGraphOnly.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      this.fieldControlIsUseDataGraphOnly.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_IsUseDataGraphOnly).Name, this.fieldControlIsUseDataGraphOnly);
      if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsUseDataGraphOnly, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_IsUseDataGraphOnly);
      // IsAutoNIT
      caption = resources.GetString("fieldControlIsAutoNIT.FieldCaptionToolTip");
      toolTip = resources.GetString("fieldControlIsAutoNIT.FieldEditToolTip");
      this.fieldControlIsAutoNIT.ParentControl = this;
      this.fieldControlIsAutoNIT.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_IsAutoNIT, true, Manager, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_IsAutoNIT).AllowDBNull, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_IsAutoNIT).Caption, this.toolTip1, caption, toolTip);
      this.fieldControlIsAutoNIT.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      this.fieldControlIsAutoNIT.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_IsAutoNIT).Name, this.fieldControlIsAutoNIT);
      if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsAutoNIT, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_IsAutoNIT);
      // NITTableFor
      caption = resources.GetString("fieldControlNITTableFor.FieldCaptionToolTip");
      toolTip = resources.GetString("fieldControlNITTableFor.FieldEditToolTip");
      this.fieldControlNITTableFor.ParentControl = this;
      // NITTableFor is the last control added. The base call below therefore sees FieldControls
      // with all fourteen entries.
      this.fieldControlNITTableFor.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_NITTableFor, true, Manager, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_NITTableFor).AllowDBNull, ((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_NITTableFor).Caption, this.toolTip1, caption, toolTip);
      this.fieldControlNITTableFor.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      this.fieldControlNITTableFor.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_NITTableFor).Name, this.fieldControlNITTableFor);
      if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlNITTableFor, ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)Row).FIELD_NITTableFor);

      // Runs after all fourteen controls are in FieldControls, so the base sees the complete
      // collection.
      base.ControlCollectionInit();
    }

    /// <summary>
    /// Закрытие коллекции FieldControls
    /// </summary>
    protected override bool doControlCollectionClear()
    {
      // Starts true. Only the catch block sets it to false, so true means every entry was unwired,
      // detached and disposed and the collection was emptied.
      bool res = true;
      // A single try covers both the loop and the Clear. An exception at any entry skips every
      // later entry as well as the Clear.
      try
      {
        // The loop removes controls from the panel, not from FieldControls, so the enumeration
        // itself is not modified. The collection is emptied only after the loop.
        foreach (DictionaryEntry de in FieldControls)
        {
          // The cast throws for an entry that is not a FieldControlBase. The catch below then
          // turns that into a false result.
          FieldControlBase ctl = (FieldControlBase)de.Value;
          // Removing a freshly created delegate works because delegates compare equal by target
          // and method.
          ctl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
          // Detaching from the panel comes before Dispose, so the panel never holds a control that
          // has already been disposed.
          this.PRIVONEXRowPanelMain.Controls.Remove(ctl);
          // If any step throws, the loop stops there. Entries after it are neither removed nor
          // disposed, FieldControls is not cleared, and the method returns false.
          ctl.Dispose();
        }
        // Reached only when every entry succeeded. FieldControls is then empty, ready for a later
        // ControlCollectionInit to refill it.
        FieldControls.Clear();
      }
      catch { res = false;}
      // Callers learn about failure only through this value. The exception itself is swallowed by
      // the catch above.
      return res;
    }

    /// <summary>
    /// Валидация значений полей
    /// </summary>
    protected override bool ControlCollectionValidate()
    {
      // The && short-circuits, so validation stops at the first field that fails. Later fields are
      // not validated in that pass. The order of these lines decides which field is reported
      // first.
      bool Result = true;
      // Sequence is checked first. If Sequence passes but Name fails, Result becomes false and
      // Note through NITTableFor are skipped, since each later line sees false on the left of &&.
      Result = Result && fieldControlSequence.ValidateFieldValue();
      Result = Result && fieldControlName.ValidateFieldValue();
      Result = Result && fieldControlNote.ValidateFieldValue();
      Result = Result && fieldControlIsActive.ValidateFieldValue();
      Result = Result && fieldControlDBCode.ValidateFieldValue();
      Result = Result && fieldControlHeaderExcel.ValidateFieldValue();
      Result = Result && fieldControlRowExcel.ValidateFieldValue();
      Result = Result && fieldControlHeaderLastExcel.ValidateFieldValue();
      Result = Result && fieldControlRowLastExcel.ValidateFieldValue();
      Result = Result && fieldControlControlCode.ValidateFieldValue();
      Result = Result && fieldControlNextTablePart.ValidateFieldValue();
      Result = Result && fieldControlIsUseDataGraphOnly.ValidateFieldValue();
      Result = Result && fieldControlIsAutoNIT.ValidateFieldValue();
      // Last field checked. It is validated only when all thirteen before it passed.
      Result = Result && fieldControlNITTableFor.ValidateFieldValue();
      // Runs whether or not validation failed, and before the result is returned.
      this.AfterControlCollectionValidate();
      // True only when all fourteen ValidateFieldValue calls returned true.
      return Result;
    }

    /// <summary>
    /// Handles the panel's Enter event, wired in InitializeComponent.
    /// </summary>
    private void panelMain_Enter(object sender, EventArgs e)
    {
      // The designer can raise Enter too, and selecting an item there is skipped.
      if (DesignMode) return;
      // Focus entering any field on the panel marks this row as the active item.
      Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
    }

    /// <summary>
    /// The base reaches the field panel through this property.
    /// </summary>
    protected override Panel PanelMain
    {
      // Returns the panel created in InitializeComponent. The base reaches the field controls
      // through it, so it holds them from the constructor on.
      get { return this.PRIVONEXRowPanelMain; }
    }

    /// <summary>
    /// Applies the current culture's resources of this class to the row's summary template and to
    /// every field control. It is entered both from the constructor's Localize call and from any
    /// later Localize.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      // Base localization runs first, and the field controls are localized after it.
      base.doLocalize(localizeParameters);

      // Only interface localization touches the field controls. Other kinds of localization stop
      // after the base call.
      if (localizeParameters.LocalizeInterface)
      {
        // Each call builds a new resource manager for the current culture lookups. The same
        // instance is handed to every field control below.
        System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(LORRANIA_REPORT_TABLERowControl_RO));
        // Skipped while no row is attached, as happens during the constructor's Localize call.
        if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
        
        // These null checks keep doLocalize from failing if it is called before
        // InitializeComponent has created the field controls.
        if (this.fieldControlSequence != null)
        {
          // InterfaceResourceSet is assigned before Localize, so the control's own localization
          // can already read from this class's resources.
          this.fieldControlSequence.InterfaceResourceSet = resources;
          this.fieldControlSequence.Localize(localizeParameters);
        }
        
        // Name gets the same resource manager instance as Sequence. All fourteen controls share it
        // for this pass.
        if (this.fieldControlName != null)
        {
          this.fieldControlName.InterfaceResourceSet = resources;
          this.fieldControlName.Localize(localizeParameters);
        }
        
        if (this.fieldControlNote != null)
        {
          this.fieldControlNote.InterfaceResourceSet = resources;
          this.fieldControlNote.Localize(localizeParameters);
        }
        
        if (this.fieldControlIsActive != null)
        {
          this.fieldControlIsActive.InterfaceResourceSet = resources;
          this.fieldControlIsActive.Localize(localizeParameters);
        }
        
        if (this.fieldControlDBCode != null)
        {
          this.fieldControlDBCode.InterfaceResourceSet = resources;
          this.fieldControlDBCode.Localize(localizeParameters);
        }
        
        // The four Excel-number controls are localized in their panel order, like the rest.
        if (this.fieldControlHeaderExcel != null)
        {
          this.fieldControlHeaderExcel.InterfaceResourceSet = resources;
          this.fieldControlHeaderExcel.Localize(localizeParameters);
        }
        
        if (this.fieldControlRowExcel != null)
        {
          this.fieldControlRowExcel.InterfaceResourceSet = resources;
          this.fieldControlRowExcel.Localize(localizeParameters);
        }
        
        if (this.fieldControlHeaderLastExcel != null)
        {
          this.fieldControlHeaderLastExcel.InterfaceResourceSet = resources;
          this.fieldControlHeaderLastExcel.Localize(localizeParameters);
        }
        
        if (this.fieldControlRowLastExcel != null)
        {
          this.fieldControlRowLastExcel.InterfaceResourceSet = resources;
          this.fieldControlRowLastExcel.Localize(localizeParameters);
        }
        
        if (this.fieldControlControlCode != null)
        {
          this.fieldControlControlCode.InterfaceResourceSet = resources;
          this.fieldControlControlCode.Localize(localizeParameters);
        }
        
        // The row-reference controls receive the same resource set and parameters as the scalar
        // ones.
        if (this.fieldControlNextTablePart != null)
        {
          this.fieldControlNextTablePart.InterfaceResourceSet = resources;
          this.fieldControlNextTablePart.Localize(localizeParameters);
        }
        
        if (this.fieldControlIsUseDataGraphOnly != null)
        {
          this.fieldControlIsUseDataGraphOnly.InterfaceResourceSet = resources;
          this.fieldControlIsUseDataGraphOnly.Localize(localizeParameters);
        }
        
        if (this.fieldControlIsAutoNIT != null)
        {
          this.fieldControlIsAutoNIT.InterfaceResourceSet = resources;
          this.fieldControlIsAutoNIT.Localize(localizeParameters);
        }
        
        // Last control localized. A field added to the class needs its own null-checked block here
        // too, or it keeps its designer caption.
        if (this.fieldControlNITTableFor != null)
        {
          this.fieldControlNITTableFor.InterfaceResourceSet = resources;
          this.fieldControlNITTableFor.Localize(localizeParameters);
        }
      }
    }

    /// <summary>
    /// Освобождение занятых ресурсов
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Only the designer component container is released here. The panel and the field controls
      // are child controls and are disposed through base.Dispose.
      if (disposing && (components != null))
      {
        // components is disposed only for an explicit Dispose (disposing true). On a finalizer
        // path it is left alone.
        components.Dispose();
      }
      // Must run even when components is null, so that child controls and base resources are
      // released.
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Метод поддержки конструктора - не изменяйте содержимое этого метода с помощью редактора кода.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(LORRANIA_REPORT_TABLERowControl_RO));
      this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();

  
      this.fieldControlSequence = new FieldControlInt(this.GUIObjectManager);
      this.fieldControlName = new FieldControlString(this.GUIObjectManager);
      this.fieldControlNote = new FieldControlMemo(this.GUIObjectManager);
      this.fieldControlIsActive = new FieldControlEnum(this.GUIObjectManager);
      this.fieldControlDBCode = new FieldControlString(this.GUIObjectManager);
      this.fieldControlHeaderExcel = new FieldControlInt(this.GUIObjectManager);
      this.fieldControlRowExcel = new FieldControlInt(this.GUIObjectManager);
      this.fieldControlHeaderLastExcel = new FieldControlInt(this.GUIObjectManager);
      this.fieldControlRowLastExcel = new FieldControlInt(this.GUIObjectManager);
      this.fieldControlControlCode = new FieldControlString(this.GUIObjectManager);
      this.fieldControlNextTablePart = new FieldControlRow(this.GUIObjectManager);
      this.fieldControlIsUseDataGraphOnly = new FieldControlEnum(this.GUIObjectManager);
      this.fieldControlIsAutoNIT = new FieldControlEnum(this.GUIObjectManager);
      this.fieldControlNITTableFor = new FieldControlRow(this.GUIObjectManager);
      this.PRIVONEXRowPanelMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // PRIVONEXRowPanelMain
      // 
      this.PRIVONEXRowPanelMain.AutoScroll = true;
      this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlSequence);
      this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlName);
      this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNote);
      this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsActive);
      this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlDBCode);
      this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlHeaderExcel);
      this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlRowExcel);
      this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlHeaderLastExcel);
      this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlRowLastExcel);
      this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlControlCode);
      this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNextTablePart);
      this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsUseDataGraphOnly);
      this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsAutoNIT);
      this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNITTableFor);
      this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
      this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
      this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
      this.PRIVONEXRowPanelMain.TabIndex = 4;
      this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
      // 
      // fieldControlSequence
      // 
      this.fieldControlSequence.AllowNull = true;
      this.fieldControlSequence.FieldCaption = SystemUtils.StringFromBase64String("4oSWINC/L9C/");
      this.fieldControlSequence.IsFieldReadOnly = false;
      this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
      this.fieldControlSequence.Name = "fieldControlSequence";
      this.fieldControlSequence.Row = null;
      this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
      this.fieldControlSequence.TabIndex = 0;
      this.fieldControlSequence.Value = null;
      // 
      // fieldControlName
      // 
      this.fieldControlName.AllowNull = true;
      this.fieldControlName.FieldCaption = SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
      this.fieldControlName.IsFieldReadOnly = false;
      this.fieldControlName.Location = new System.Drawing.Point(20, 70);
      this.fieldControlName.Name = "fieldControlName";
      this.fieldControlName.Row = null;
      this.fieldControlName.Size = new System.Drawing.Size(450, 50);
      this.fieldControlName.TabIndex = 0;
      this.fieldControlName.Value = null;
      // 
      // fieldControlNote
      // 
      this.fieldControlNote.AllowNull = true;
      this.fieldControlNote.FieldCaption = SystemUtils.StringFromBase64String("0KDQsNGB0YjQuNGA0LXQvdC90L7QtSDQvtC/0LjRgdCw0L3QuNC1");
      this.fieldControlNote.IsFieldReadOnly = false;
      this.fieldControlNote.Location = new System.Drawing.Point(20, 120);
      this.fieldControlNote.Name = "fieldControlNote";
      this.fieldControlNote.Row = null;
      this.fieldControlNote.Size = new System.Drawing.Size(450, 50);
      this.fieldControlNote.TabIndex = 0;
      this.fieldControlNote.Value = null;
      // 
      // fieldControlIsActive
      // 
      this.fieldControlIsActive.AllowNull = true;
      this.fieldControlIsActive.FieldCaption = SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90LDRjw==");
      this.fieldControlIsActive.IsFieldReadOnly = false;
      this.fieldControlIsActive.Location = new System.Drawing.Point(20, 170);
      this.fieldControlIsActive.Name = "fieldControlIsActive";
      this.fieldControlIsActive.Row = null;
      this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
      this.fieldControlIsActive.TabIndex = 0;
      this.fieldControlIsActive.Value = null;
      // 
      // fieldControlDBCode
      // 
      this.fieldControlDBCode.AllowNull = true;
      this.fieldControlDBCode.FieldCaption = SystemUtils.StringFromBase64String("0JrQvtC0INGC0LDQsdC70LjRhtGLINCyINCh0KPQkdCU");
      this.fieldControlDBCode.IsFieldReadOnly = false;
      this.fieldControlDBCode.Location = new System.Drawing.Point(20, 220);
      this.fieldControlDBCode.Name = "fieldControlDBCode";
      this.fieldControlDBCode.Row = null;
      this.fieldControlDBCode.Size = new System.Drawing.Size(450, 50);
      this.fieldControlDBCode.TabIndex = 0;
      this.fieldControlDBCode.Value = null;
      // 
      // fieldControlHeaderExcel
      // 
      this.fieldControlHeaderExcel.AllowNull = true;
      this.fieldControlHeaderExcel.FieldCaption = SystemUtils.StringFromBase64String("0J3QvtC80LXRgCDQutC+0LvQvdC60LggRXhjZWw=");
      this.fieldControlHeaderExcel.IsFieldReadOnly = false;
      this.fieldControlHeaderExcel.Location = new System.Drawing.Point(20, 270);
      this.fieldControlHeaderExcel.Name = "fieldControlHeaderExcel";
      this.fieldControlHeaderExcel.Row = null;
      this.fieldControlHeaderExcel.Size = new System.Drawing.Size(450, 50);
      this.fieldControlHeaderExcel.TabIndex = 0;
      this.fieldControlHeaderExcel.Value = null;
      // 
      // fieldControlRowExcel
      // 
      this.fieldControlRowExcel.AllowNull = true;
      this.fieldControlRowExcel.FieldCaption = SystemUtils.StringFromBase64String("0J3QvtC80LXRgCDRgdGC0YDQvtC60LggRXhjZWw=");
      this.fieldControlRowExcel.IsFieldReadOnly = false;
      this.fieldControlRowExcel.Location = new System.Drawing.Point(20, 320);
      this.fieldControlRowExcel.Name = "fieldControlRowExcel";
      this.fieldControlRowExcel.Row = null;
      this.fieldControlRowExcel.Size = new System.Drawing.Size(450, 50);
      this.fieldControlRowExcel.TabIndex = 0;
      this.fieldControlRowExcel.Value = null;
      // 
      // fieldControlHeaderLastExcel
      // 
      this.fieldControlHeaderLastExcel.AllowNull = true;
      this.fieldControlHeaderLastExcel.FieldCaption = SystemUtils.StringFromBase64String("0J3QvtC80LXRgCDQv9C+0YHQu9C10LTQvdC10Lkg0LrQvtC70L3QutC4IEV4Y2Vs");
      this.fieldControlHeaderLastExcel.IsFieldReadOnly = false;
      this.fieldControlHeaderLastExcel.Location = new System.Drawing.Point(20, 370);
      this.fieldControlHeaderLastExcel.Name = "fieldControlHeaderLastExcel";
      this.fieldControlHeaderLastExcel.Row = null;
      this.fieldControlHeaderLastExcel.Size = new System.Drawing.Size(450, 50);
      this.fieldControlHeaderLastExcel.TabIndex = 0;
      this.fieldControlHeaderLastExcel.Value = null;
      // 
      // fieldControlRowLastExcel
      // 
      this.fieldControlRowLastExcel.AllowNull = true;
      this.fieldControlRowLastExcel.FieldCaption = SystemUtils.StringFromBase64String("0J3QvtC80LXRgCDQv9C+0YHQu9C10LTQvdC10Lkg0YHRgtGA0L7QutC4IEV4Y2Vs");
      this.fieldControlRowLastExcel.IsFieldReadOnly = false;
      this.fieldControlRowLastExcel.Location = new System.Drawing.Point(20, 420);
      this.fieldControlRowLastExcel.Name = "fieldControlRowLastExcel";
      this.fieldControlRowLastExcel.Row = null;
      this.fieldControlRowLastExcel.Size = new System.Drawing.Size(450, 50);
      this.fieldControlRowLastExcel.TabIndex = 0;
      this.fieldControlRowLastExcel.Value = null;
      // 
      // fieldControlControlCode
      // 
      this.fieldControlControlCode.AllowNull = true;
      this.fieldControlControlCode.FieldCaption = SystemUtils.StringFromBase64String("0JrQvtC0INC60L7QvdGC0YDQvtC70LXQuQ==");
      this.fieldControlControlCode.IsFieldReadOnly = false;
      this.fieldControlControlCode.Location = new System.Drawing.Point(20, 470);
      this.fieldControlControlCode.Name = "fieldControlControlCode";
      this.fieldControlControlCode.Row = null;
      this.fieldControlControlCode.Size = new System.Drawing.Size(450, 50);
      this.fieldControlControlCode.TabIndex = 0;
      this.fieldControlControlCode.Value = null;
      // 
      // fieldControlNextTablePart
      // 
      this.fieldControlNextTablePart.AllowNull = true;
      this.fieldControlNextTablePart.FieldCaption = SystemUtils.StringFromBase64String("0KHQu9C10LTRg9GO0YnQsNGPINGH0LDRgdGC0Ywg0YLQsNCx0LvQuNGG0Ys=");
      this.fieldControlNextTablePart.IsFieldReadOnly = false;
      this.fieldControlNextTablePart.Location = new System.Drawing.Point(490, 20);
      this.fieldControlNextTablePart.Name = "fieldControlNextTablePart";
      this.fieldControlNextTablePart.Row = null;
      this.fieldControlNextTablePart.Size = new System.Drawing.Size(450, 50);
      this.fieldControlNextTablePart.TabIndex = 0;
      this.fieldControlNextTablePart.Value = null;
      // 
      // fieldControlIsUseDataGraphOnly
      // 
      this.fieldControlIsUseDataGraphOnly.AllowNull = true;
      this.fieldControlIsUseDataGraphOnly.FieldCaption = SystemUtils.StringFromBase64String("0JPRgNCw0YTQsCDQtNC70Y8g0L7RgtGB0YfRkdGC0LAg0LrQvtC90YLRgNC+0LvQtdC5IC0g0YLQvtC70YzQutC+INGBINC00LDQvdC90YvQvNC4");
      this.fieldControlIsUseDataGraphOnly.IsFieldReadOnly = false;
      this.fieldControlIsUseDataGraphOnly.Location = new System.Drawing.Point(490, 70);
      this.fieldControlIsUseDataGraphOnly.Name = "fieldControlIsUseDataGraphOnly";
      this.fieldControlIsUseDataGraphOnly.Row = null;
      this.fieldControlIsUseDataGraphOnly.Size = new System.Drawing.Size(450, 50);
      this.fieldControlIsUseDataGraphOnly.TabIndex = 0;
      this.fieldControlIsUseDataGraphOnly.Value = null;
      // 
      // fieldControlIsAutoNIT
      // 
      this.fieldControlIsAutoNIT.AllowNull = true;
      this.fieldControlIsAutoNIT.FieldCaption = SystemUtils.StringFromBase64String("0JDQstGC0L7QvNCw0YLQuNGH0LXRgdC60LjQuSDQvdCw0YDQsNGB0YLQsNGO0YnQuNC5INC40YLQvtCz");
      this.fieldControlIsAutoNIT.IsFieldReadOnly = false;
      this.fieldControlIsAutoNIT.Location = new System.Drawing.Point(490, 120);
      this.fieldControlIsAutoNIT.Name = "fieldControlIsAutoNIT";
      this.fieldControlIsAutoNIT.Row = null;
      this.fieldControlIsAutoNIT.Size = new System.Drawing.Size(450, 50);
      this.fieldControlIsAutoNIT.TabIndex = 0;
      this.fieldControlIsAutoNIT.Value = null;
      // 
      // fieldControlNITTableFor
      // 
      this.fieldControlNITTableFor.AllowNull = true;
      this.fieldControlNITTableFor.FieldCaption = SystemUtils.StringFromBase64String("0J3QsNGA0LDRgdGC0LDRjtGJ0LDRjyDRgtCw0LHQu9C40YbQsCDQtNC70Y8=");
      this.fieldControlNITTableFor.IsFieldReadOnly = false;
      this.fieldControlNITTableFor.Location = new System.Drawing.Point(490, 170);
      this.fieldControlNITTableFor.Name = "fieldControlNITTableFor";
      this.fieldControlNITTableFor.Row = null;
      this.fieldControlNITTableFor.Size = new System.Drawing.Size(450, 50);
      this.fieldControlNITTableFor.TabIndex = 0;
      this.fieldControlNITTableFor.Value = null;

      
      //
      // LORRANIA_REPORT_TABLERowControl_RO
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.PRIVONEXRowPanelMain);
      this.Name = "LORRANIA_REPORT_TABLERowControl_RO";
      this.Size = new System.Drawing.Size(734, 320);
      this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
      this.PRIVONEXRowPanelMain.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
