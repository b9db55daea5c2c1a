/*
 * Edits one IXRIFEN_RPORT_EXTRA_CELLS row through nine field controls that sit on a single panel.
 * Init builds a LayoutHelper for the "EDIT" layout, taking language and layout path from the row,
 * or from the parent collection's document when no row is given, and then calls the base Init.
 * ControlCollectionInit wires each control to its field, tooltips, change and error handlers and
 * the document subscriber, and registers it in FieldControls under the field's name.
 * ControlCollectionSetValues and ControlCollectionChangeValues later point the same controls at a
 * row. Validation, clearing and localization walk the same nine controls, and every method that
 * takes a row casts it to IXRIFEN_RPORT_EXTRA_CELLS.
 */
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using System;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Fields;
using System.Collections;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    public partial class IXRIFEN_RPORT_EXTRA_CELLSRowControl_EDIT : PieceRowControlBase, IRowControl, IActiveItem,IControlLocalizator
  {
  /// <summary>
  /// Chains to the manager constructor with null, so this path skips the localization step in that
  /// constructor and leaves it to a later Localize call.
  /// </summary>
  public IXRIFEN_RPORT_EXTRA_CELLSRowControl_EDIT() : this (null) {
  }
    public IXRIFEN_RPORT_EXTRA_CELLSRowControl_EDIT(IGUIObjectManager manager) : base (manager)
    {
        // Mode and struct name are set before InitializeComponent. They are the same "EDIT" and
        // "IXRIFEN_RPORT_EXTRA_CELLS" values that Init passes to LayoutHelper, and
        // ControlCollectionSetValues copies them onto every field control.
        this.documentTypeMode_ = "EDIT";
        this.documentStructName_ = "IXRIFEN_RPORT_EXTRA_CELLS";
        // InitializeComponent creates the panel and the nine field controls, so it must run before
        // Localize, because doLocalize configures those controls.
        InitializeComponent();
        // Localizes only at run time and only when a manager is given; in design mode or with a
        // null manager the controls keep the captions set in InitializeComponent.
        if ((!base.DesignMode) && (manager != null))
        {
            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
        }
    }
        /// <summary>
        /// Creates layoutHelper_ first and then delegates to base.Init, so propertiesFileName and
        /// propertiesFullFileName can be read once this method has run.
        /// </summary>
        public override void Init(  IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // With no row to edit, language and layout path come from
            // parentRowCollection.Document, so parentRowCollection must not be null in this case,
            // or a NullReferenceException is thrown.
            if (rowToEdit == null)
            {
                this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_RPORT_EXTRA_CELLS", "EDIT",
                    parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_RPORT_EXTRA_CELLS", "EDIT", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            // Runs after layoutHelper_ is assigned in both branches, so the base sees a helper
            // built for this control's struct name and "EDIT" mode.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Holds the prefix last passed to setPropertiesPrefix; it starts as an empty string and
        /// nothing else in this class changes it.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;
        /// <summary>
        /// Stores the prefix as given, without checking it; null is accepted and replaces the empty
        /// default.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }
        

    /// <summary>
    /// Asks layoutHelper_ for the settings file name, so it depends on Init having run; before that
    /// layoutHelper_ may not be set.
    /// </summary>
    protected override string propertiesFileName
    {
            get
            {
                return this.layoutHelper_.GetSettingsFileName();
            }
    }

    /// <summary>
    /// Returns the helper's FileName rather than a built path, and like propertiesFileName it needs
    /// layoutHelper_ from Init.
    /// </summary>
    protected override string propertiesFullFileName
    {
        get
        {
            return this.layoutHelper_.FileName; 
        }
    }
        /// <summary>
        /// Binds each field control to its field on Row and hands it this control's mode and struct
        /// name. Row must be a IXRIFEN_RPORT_EXTRA_CELLS, or the cast throws InvalidCastException. The
        /// base call comes last, after all nine controls are bound.
        /// </summary>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
      this.fieldControlRowRef.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) Row).FIELD_RowRef;
      this.fieldControlRowRef.DocumentTypeMode = this.DocumentTypeMode;
      this.fieldControlRowRef.DocumentStructName = this.DocumentStructName;
      this.fieldControlHeaderRef.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) Row).FIELD_HeaderRef;
      this.fieldControlHeaderRef.DocumentTypeMode = this.DocumentTypeMode;
      this.fieldControlHeaderRef.DocumentStructName = this.DocumentStructName;
      this.fieldControlIsActive.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) Row).FIELD_IsActive;
      this.fieldControlIsActive.DocumentTypeMode = this.DocumentTypeMode;
      this.fieldControlIsActive.DocumentStructName = this.DocumentStructName;
      this.fieldControlDataType.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) Row).FIELD_DataType;
      this.fieldControlDataType.DocumentTypeMode = this.DocumentTypeMode;
      this.fieldControlDataType.DocumentStructName = this.DocumentStructName;
      this.fieldControlExcelMask.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) Row).FIELD_ExcelMask;
      this.fieldControlExcelMask.DocumentTypeMode = this.DocumentTypeMode;
      this.fieldControlExcelMask.DocumentStructName = this.DocumentStructName;
      this.fieldControlPresetValue.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) Row).FIELD_PresetValue;
      this.fieldControlPresetValue.DocumentTypeMode = this.DocumentTypeMode;
      this.fieldControlPresetValue.DocumentStructName = this.DocumentStructName;
      this.fieldControlNewRowIndex.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) Row).FIELD_NewRowIndex;
      this.fieldControlNewRowIndex.DocumentTypeMode = this.DocumentTypeMode;
      this.fieldControlNewRowIndex.DocumentStructName = this.DocumentStructName;
      this.fieldControlNewColumnIndex.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) Row).FIELD_NewColumnIndex;
      this.fieldControlNewColumnIndex.DocumentTypeMode = this.DocumentTypeMode;
      this.fieldControlNewColumnIndex.DocumentStructName = this.DocumentStructName;
      this.fieldControlPresetDRAROLIOData.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) Row).FIELD_PresetDRAROLIOData;
      this.fieldControlPresetDRAROLIOData.DocumentTypeMode = this.DocumentTypeMode;
      this.fieldControlPresetDRAROLIOData.DocumentStructName = this.DocumentStructName;
      base.ControlCollectionSetValues(Row);
        }
        
        /// <summary>
        /// Maps a field name to its control through an exact, case-sensitive string match on the
        /// nine names used in this control.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl ret = null;
            switch (fieldName)
      {
      case "RowRef": ret =this.fieldControlRowRef; break;
      case "HeaderRef": ret =this.fieldControlHeaderRef; break;
      case "IsActive": ret =this.fieldControlIsActive; break;
      case "DataType": ret =this.fieldControlDataType; break;
      case "ExcelMask": ret =this.fieldControlExcelMask; break;
      case "PresetValue": ret =this.fieldControlPresetValue; break;
      case "NewRowIndex": ret =this.fieldControlNewRowIndex; break;
      case "NewColumnIndex": ret =this.fieldControlNewColumnIndex; break;
      case "PresetDRAROLIOData": ret =this.fieldControlPresetDRAROLIOData; break;
            }
            // Stays null for any name not in the switch, including null or a different letter
            // case, so callers must check the result.
            return ret;
        }
        /// <summary>
        /// Moves each of the nine controls to the matching field of a new row by passing both the
        /// field and the row to ChangeField, then lets the base finish; a row of another type makes
        /// the first cast throw InvalidCastException.
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
      this.fieldControlRowRef.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) Row).FIELD_RowRef,Row);
      this.fieldControlHeaderRef.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) Row).FIELD_HeaderRef,Row);
      this.fieldControlIsActive.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) Row).FIELD_IsActive,Row);
      this.fieldControlDataType.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) Row).FIELD_DataType,Row);
      this.fieldControlExcelMask.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) Row).FIELD_ExcelMask,Row);
      this.fieldControlPresetValue.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) Row).FIELD_PresetValue,Row);
      this.fieldControlNewRowIndex.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) Row).FIELD_NewRowIndex,Row);
      this.fieldControlNewColumnIndex.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) Row).FIELD_NewColumnIndex,Row);
      this.fieldControlPresetDRAROLIOData.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) Row).FIELD_PresetDRAROLIOData,Row);
            // Called only after all nine controls have switched fields, so base logic sees a
            // consistent set of controls.
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Sets up each field control in one fixed sequence: tooltips from resources, parent,
        /// ControlInit with the field's AllowDBNull and Caption, event handlers, registration in
        /// FieldControls, and an optional subscription with the document control.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // One resource manager tied to this control type serves every tooltip lookup below;
            // keys follow the pattern "<controlName>.FieldCaptionToolTip" and
            // "<controlName>.FieldEditToolTip".
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_RPORT_EXTRA_CELLSRowControl_EDIT));
      // Both strings are reused for every field and overwritten before each control's ControlInit,
      // so each control gets only its own tooltips.
      string strFieldCaptionToolTip = string.Empty;
      string strFieldEditToolTip = string.Empty;

      // ComponentResourceManager.GetString returns null when the key is missing, so a field
      // without tooltip entries passes null tooltips to ControlInit.
      strFieldCaptionToolTip = resources.GetString("fieldControlRowRef.FieldCaptionToolTip");
      strFieldEditToolTip = resources.GetString("fieldControlRowRef.FieldEditToolTip");
      this.fieldControlRowRef.ParentControl = this;
      // Reads AllowDBNull and Caption by casting the field to FieldBase, so each field of the row
      // must derive from FieldBase or the cast throws InvalidCastException.
      this.fieldControlRowRef.ControlInit(this.GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_RowRef, this.ReadOnly,this.Manager,((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_RowRef).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_RowRef).Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
      // Routes value changes and error reports of every control to the shared handlers
      // ctl_OnDataChanged and fieldControl_OnSetError.
      this.fieldControlRowRef.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
      this.fieldControlRowRef.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
      // FieldControls is keyed by the field's Name; doControlCollectionClear later walks this
      // collection to unsubscribe and dispose the controls.
      this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase) ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_RowRef).Name,this.fieldControlRowRef);
            // Subscription happens only when a document control is set, and that object must
            // implement IObjectUISubscriber or the cast throws InvalidCastException.
            if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, this.fieldControlRowRef, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) this.Row).FIELD_RowRef);

      // Same sequence for HeaderRef as for RowRef above; the remaining seven blocks differ only in
      // control and field.
      strFieldCaptionToolTip = resources.GetString("fieldControlHeaderRef.FieldCaptionToolTip");
      strFieldEditToolTip = resources.GetString("fieldControlHeaderRef.FieldEditToolTip");
      this.fieldControlHeaderRef.ParentControl = this;
      this.fieldControlHeaderRef.ControlInit(this.GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_HeaderRef, this.ReadOnly,this.Manager,((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_HeaderRef).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_HeaderRef).Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
      this.fieldControlHeaderRef.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
      this.fieldControlHeaderRef.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
      this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase) ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_HeaderRef).Name,this.fieldControlHeaderRef);
            if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, this.fieldControlHeaderRef, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) this.Row).FIELD_HeaderRef);

      strFieldCaptionToolTip = resources.GetString("fieldControlIsActive.FieldCaptionToolTip");
      strFieldEditToolTip = resources.GetString("fieldControlIsActive.FieldEditToolTip");
      this.fieldControlIsActive.ParentControl = this;
      this.fieldControlIsActive.ControlInit(this.GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_IsActive, this.ReadOnly,this.Manager,((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_IsActive).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_IsActive).Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
      this.fieldControlIsActive.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
      this.fieldControlIsActive.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
      this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase) ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_IsActive).Name,this.fieldControlIsActive);
            if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, this.fieldControlIsActive, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) this.Row).FIELD_IsActive);

      strFieldCaptionToolTip = resources.GetString("fieldControlDataType.FieldCaptionToolTip");
      strFieldEditToolTip = resources.GetString("fieldControlDataType.FieldEditToolTip");
      this.fieldControlDataType.ParentControl = this;
      this.fieldControlDataType.ControlInit(this.GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_DataType, this.ReadOnly,this.Manager,((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_DataType).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_DataType).Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
      this.fieldControlDataType.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
      this.fieldControlDataType.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
      this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase) ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_DataType).Name,this.fieldControlDataType);
            if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, this.fieldControlDataType, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) this.Row).FIELD_DataType);

      strFieldCaptionToolTip = resources.GetString("fieldControlExcelMask.FieldCaptionToolTip");
      strFieldEditToolTip = resources.GetString("fieldControlExcelMask.FieldEditToolTip");
      this.fieldControlExcelMask.ParentControl = this;
      this.fieldControlExcelMask.ControlInit(this.GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_ExcelMask, this.ReadOnly,this.Manager,((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_ExcelMask).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_ExcelMask).Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
      this.fieldControlExcelMask.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
      this.fieldControlExcelMask.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
      this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase) ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_ExcelMask).Name,this.fieldControlExcelMask);
            if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, this.fieldControlExcelMask, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) this.Row).FIELD_ExcelMask);

      strFieldCaptionToolTip = resources.GetString("fieldControlPresetValue.FieldCaptionToolTip");
      strFieldEditToolTip = resources.GetString("fieldControlPresetValue.FieldEditToolTip");
      this.fieldControlPresetValue.ParentControl = this;
      this.fieldControlPresetValue.ControlInit(this.GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_PresetValue, this.ReadOnly,this.Manager,((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_PresetValue).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_PresetValue).Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
      this.fieldControlPresetValue.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
      this.fieldControlPresetValue.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
      this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase) ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_PresetValue).Name,this.fieldControlPresetValue);
            if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, this.fieldControlPresetValue, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) this.Row).FIELD_PresetValue);

      strFieldCaptionToolTip = resources.GetString("fieldControlNewRowIndex.FieldCaptionToolTip");
      strFieldEditToolTip = resources.GetString("fieldControlNewRowIndex.FieldEditToolTip");
      this.fieldControlNewRowIndex.ParentControl = this;
      this.fieldControlNewRowIndex.ControlInit(this.GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_NewRowIndex, this.ReadOnly,this.Manager,((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_NewRowIndex).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_NewRowIndex).Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
      this.fieldControlNewRowIndex.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
      this.fieldControlNewRowIndex.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
      this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase) ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_NewRowIndex).Name,this.fieldControlNewRowIndex);
            if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, this.fieldControlNewRowIndex, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) this.Row).FIELD_NewRowIndex);

      strFieldCaptionToolTip = resources.GetString("fieldControlNewColumnIndex.FieldCaptionToolTip");
      strFieldEditToolTip = resources.GetString("fieldControlNewColumnIndex.FieldEditToolTip");
      this.fieldControlNewColumnIndex.ParentControl = this;
      this.fieldControlNewColumnIndex.ControlInit(this.GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_NewColumnIndex, this.ReadOnly,this.Manager,((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_NewColumnIndex).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_NewColumnIndex).Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
      this.fieldControlNewColumnIndex.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
      this.fieldControlNewColumnIndex.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
      this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase) ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_NewColumnIndex).Name,this.fieldControlNewColumnIndex);
            if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, this.fieldControlNewColumnIndex, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) this.Row).FIELD_NewColumnIndex);

      strFieldCaptionToolTip = resources.GetString("fieldControlPresetDRAROLIOData.FieldCaptionToolTip");
      strFieldEditToolTip = resources.GetString("fieldControlPresetDRAROLIOData.FieldEditToolTip");
      this.fieldControlPresetDRAROLIOData.ParentControl = this;
      this.fieldControlPresetDRAROLIOData.ControlInit(this.GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_PresetDRAROLIOData, this.ReadOnly,this.Manager,((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_PresetDRAROLIOData).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_PresetDRAROLIOData).Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
      this.fieldControlPresetDRAROLIOData.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
      this.fieldControlPresetDRAROLIOData.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
      this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase) ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_PresetDRAROLIOData).Name,this.fieldControlPresetDRAROLIOData);
            if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, this.fieldControlPresetDRAROLIOData, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS) this.Row).FIELD_PresetDRAROLIOData);

            // The base runs after all nine controls are registered, so it sees the full
            // FieldControls collection.
            base.ControlCollectionInit();
        }
    

        /// <summary>
        /// Detaches, removes and disposes every registered control, then empties FieldControls;
        /// returns true on success and false if any step throws.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool result = true;
            try
            {
                // The loop only reads FieldControls; the collection is emptied after the loop,
                // because changing it during the foreach would break the enumeration.
                foreach (DictionaryEntry item in FieldControls)
                {
                    // Each stored value must be a FieldControlBase; another type makes the cast
                    // throw and the method return false.
                    FieldControlBase ctrl = (FieldControlBase)item.Value;
                    // Unsubscribing with a new delegate works because delegate removal compares
                    // the target and the method, not the delegate instance.
                    ctrl.OnDataChanged -= new FieldEventHandler(this.ctl_OnDataChanged);
                    // Removing a control that is not on the panel does nothing, so this holds even
                    // for controls that were never added to it.
                    this.PRIVONEXRowPanelMain.Controls.Remove(ctrl);
                    ctrl.Dispose();
                }
                // Reached only when every control was handled; after an exception the collection
                // is left as it was, while the controls already handled stay disposed.
                FieldControls.Clear();
            }
            catch
            {
                // Any exception is swallowed and only reported through the false result, so
                // callers must check the returned value.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Combines the nine field checks with &amp;&amp;, so the first failure stops the rest: if
        /// HeaderRef fails, RowRef's check has already run and the other seven are skipped.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool result = true;
      // result starts true, so the first call always runs; each later call runs only while every
      // earlier one has returned true.
      result = result && this.fieldControlRowRef.ValidateFieldValue();
      result = result && this.fieldControlHeaderRef.ValidateFieldValue();
      result = result && this.fieldControlIsActive.ValidateFieldValue();
      result = result && this.fieldControlDataType.ValidateFieldValue();
      result = result && this.fieldControlExcelMask.ValidateFieldValue();
      result = result && this.fieldControlPresetValue.ValidateFieldValue();
      result = result && this.fieldControlNewRowIndex.ValidateFieldValue();
      result = result && this.fieldControlNewColumnIndex.ValidateFieldValue();
      result = result && this.fieldControlPresetDRAROLIOData.ValidateFieldValue();
            // Runs whether validation passed or failed, and its own outcome does not change the
            // returned result.
            AfterControlCollectionValidate();
            return result;
        }

        /// <summary>
        /// Handles Enter on the main panel, so focusing any field in this row announces this row
        /// control as the active item.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            // In the designer no selection event is raised, since there is no running document to
            // notify.
            if (this.DesignMode)
                return;
            // Passes this control as an IRowControl item to Rise_OnItemSelect, which takes care of
            // notifying subscribers.
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl,
                this));
        }

        /// <summary>
        /// Supplies the panel that holds the field controls, the same one doControlCollectionClear
        /// removes controls from.
        /// </summary>
        protected override Panel PanelMain
        {
            get
            {
                return this.PRIVONEXRowPanelMain;
            }
        }

  /// <summary>
  /// Runs the base localization first, then, only when LocalizeInterface is set, refreshes the
  /// row's summary template and each field control from this type's resources.
  /// </summary>
  protected override void doLocalize(LocalizeParameters localizeParameters)
  {
    base.doLocalize(localizeParameters);
    if (localizeParameters.LocalizeInterface)
    {
      // A new resource manager for this type is made on each call and shared by all field controls
      // below.
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_RPORT_EXTRA_CELLSRowControl_EDIT));
      // Skipped when no row is bound yet, as in the constructor's call before Init; the template
      // is set again on a later Localize once a row exists.
      if (this.Row != null) this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");
      // Each control is checked for null and receives the resource set before its own Localize, so
      // it can read its strings from this control's resources.
      if (this.fieldControlRowRef != null) 
      {
        this.fieldControlRowRef.InterfaceResourceSet = resources;
        this.fieldControlRowRef.Localize(localizeParameters);
      }
      if (this.fieldControlHeaderRef != null) 
      {
        this.fieldControlHeaderRef.InterfaceResourceSet = resources;
        this.fieldControlHeaderRef.Localize(localizeParameters);
      }
      if (this.fieldControlIsActive != null) 
      {
        this.fieldControlIsActive.InterfaceResourceSet = resources;
        this.fieldControlIsActive.Localize(localizeParameters);
      }
      if (this.fieldControlDataType != null) 
      {
        this.fieldControlDataType.InterfaceResourceSet = resources;
        this.fieldControlDataType.Localize(localizeParameters);
      }
      if (this.fieldControlExcelMask != null) 
      {
        this.fieldControlExcelMask.InterfaceResourceSet = resources;
        this.fieldControlExcelMask.Localize(localizeParameters);
      }
      if (this.fieldControlPresetValue != null) 
      {
        this.fieldControlPresetValue.InterfaceResourceSet = resources;
        this.fieldControlPresetValue.Localize(localizeParameters);
      }
      if (this.fieldControlNewRowIndex != null) 
      {
        this.fieldControlNewRowIndex.InterfaceResourceSet = resources;
        this.fieldControlNewRowIndex.Localize(localizeParameters);
      }
      if (this.fieldControlNewColumnIndex != null) 
      {
        this.fieldControlNewColumnIndex.InterfaceResourceSet = resources;
        this.fieldControlNewColumnIndex.Localize(localizeParameters);
      }
      if (this.fieldControlPresetDRAROLIOData != null) 
      {
        this.fieldControlPresetDRAROLIOData.InterfaceResourceSet = resources;
        this.fieldControlPresetDRAROLIOData.Localize(localizeParameters);
      }
    }
  }
    }
}
