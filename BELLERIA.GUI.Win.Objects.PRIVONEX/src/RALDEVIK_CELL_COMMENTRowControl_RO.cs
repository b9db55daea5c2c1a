/*
 * Binds a RALDEVIK_CELL_COMMENT row to five field controls laid out on one auto-scrolling panel,
 * for the "RO" document type mode. Init builds a LayoutHelper from the row's language and layout
 * path, or from the parent collection's document when no row is given, and then hands off to the
 * base class. ControlCollectionInit sets each field control up against its row field, hooks its
 * change and error events, registers it in FieldControls under the field's name and, when a
 * document control exists, subscribes it there. Loading values, re-binding and validating all walk
 * the same five controls in the same order, and each then calls the base implementation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Resources;
using BELLERIA.GUI.Common;

using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
using BELLERIA.GUI.Win.Objects.PRIVONEX;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
  /// <summary>
  /// Read-only row editor for a RALDEVIK_CELL_COMMENT row. It owns five field controls on one
  /// scrolling panel and wires them to the row, the validation chain and the surrounding document.
  /// </summary>
  public  class RALDEVIK_CELL_COMMENTRowControl_RO : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
  {
    #region Designer
    /// <summary>
    /// Docked to fill this control and set to auto-scroll; it is the parent of all five field
    /// controls, and entering it raises the item-select event.
    /// </summary>
    private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
    /// <summary>
    /// The five field controls are created in InitializeComponent, and GetFieldControl and
    /// FieldControls hand out these same instances by field name.
    /// </summary>
    public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlHeaderRef;
    public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlRowRef;
    public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
    public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlNote;
    public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlPresetValue;
    #endregion

    /// <summary>
    /// Designer path: passing a null manager makes the main constructor skip localization, so only
    /// the captions set in InitializeComponent show.
    /// </summary>
    public RALDEVIK_CELL_COMMENTRowControl_RO()
      : this(null)
    {
    }

    #region Свойства
    /// <summary>
    /// Holds the prefix stored by setPropertiesPrefix; starts as an empty string.
    /// </summary>
    protected string prop_extra_prefix = string.Empty;
    #endregion

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public RALDEVIK_CELL_COMMENTRowControl_RO(BELLERIA.GUI.Win.IGUIObjectManager manager)
      : base(manager)
    {
      // These two values match the "RO" and "RALDEVIK_CELL_COMMENT" strings that Init passes to
      // LayoutHelper.
      documentTypeMode_ = "RO";
      documentStructName_ = "RALDEVIK_CELL_COMMENT";
      
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      // Localization runs only at run time with a real manager, using the application's current
      // culture.
      if (!DesignMode)
        if (manager != null)
          Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
    }

    /// <summary>
    /// Both property getters below read layoutHelper_, so it is built here before base.Init runs.
    /// </summary>
    public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection,
                              BELLERIA.GUI.Win.IDocumentControl documentControl, bool readOnly)
    {
      // With no row, the language and layout path come from the parent collection's document, so
      // parentRowCollection must then be non-null or this throws NullReferenceException.
      if(rowToEdit == null)
        layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_CELL_COMMENT", "RO", 
                                      parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
      else
        layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_CELL_COMMENT", "RO", 
                                      rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
      // Called last so that the base class already finds layoutHelper_ set.
      base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
    }

    public void setPropertiesPrefix(string prefix)
    {
      this.prop_extra_prefix = prefix;
    }

    /// <summary>
    /// Name of the settings file, taken from the layout helper; meaningful only after Init has
    /// created it.
    /// </summary>
    protected override string propertiesFileName
    {
      get
      {
        return layoutHelper_.GetSettingsFileName();
      }
    }

    /// <summary>
    /// Full file name straight from the layout helper, so it likewise depends on Init having run.
    /// </summary>
    protected override string propertiesFullFileName
    {
      get
      {
        return layoutHelper_.FileName;
      }
    }

    protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
    {
      // Every cast here assumes Row is a RALDEVIK_CELL_COMMENT; any other row type throws
      // InvalidCastException.
      fieldControlHeaderRef.FieldValue = ((RALDEVIK_CELL_COMMENT)Row).FIELD_HeaderRef;
      // Each field control gets its value plus this control's DocumentTypeMode and
      // DocumentStructName; the same three steps repeat for the other four fields.
      this.fieldControlHeaderRef.DocumentTypeMode = DocumentTypeMode;
      this.fieldControlHeaderRef.DocumentStructName = DocumentStructName;
      fieldControlRowRef.FieldValue = ((RALDEVIK_CELL_COMMENT)Row).FIELD_RowRef;
      this.fieldControlRowRef.DocumentTypeMode = DocumentTypeMode;
      this.fieldControlRowRef.DocumentStructName = DocumentStructName;
      fieldControlIsActive.FieldValue = ((RALDEVIK_CELL_COMMENT)Row).FIELD_IsActive;
      this.fieldControlIsActive.DocumentTypeMode = DocumentTypeMode;
      this.fieldControlIsActive.DocumentStructName = DocumentStructName;
      fieldControlNote.FieldValue = ((RALDEVIK_CELL_COMMENT)Row).FIELD_Note;
      this.fieldControlNote.DocumentTypeMode = DocumentTypeMode;
      this.fieldControlNote.DocumentStructName = DocumentStructName;
      fieldControlPresetValue.FieldValue = ((RALDEVIK_CELL_COMMENT)Row).FIELD_PresetValue;
      this.fieldControlPresetValue.DocumentTypeMode = DocumentTypeMode;
      this.fieldControlPresetValue.DocumentStructName = DocumentStructName;

      // The base runs only after all five fields are loaded.
      base.ControlCollectionSetValues(Row);
    }

    /// <summary>
    /// Maps a field name to its control by exact, case-sensitive match; any other name, null
    /// included, falls through the switch and returns null. For example "Note" gives
    /// fieldControlNote, while "note" gives null.
    /// </summary>
    public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
    {
      BELLERIA.GUI.Win.Fields.IFieldControl result = null;
      switch(fieldName)
      {
      case "HeaderRef":
        result = fieldControlHeaderRef;
        break;
      case "RowRef":
        result = fieldControlRowRef;
        break;
      case "IsActive":
        result = fieldControlIsActive;
        break;
      case "Note":
        result = fieldControlNote;
        break;
      case "PresetValue":
        result = fieldControlPresetValue;
        break;
      }
      return result;
    }

    /// <summary>
    /// Re-binds each field control to the matching field of Row through ChangeField, in the same
    /// order as ControlCollectionSetValues, then lets the base finish.
    /// </summary>
    protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
    {
      fieldControlHeaderRef.ChangeField(((RALDEVIK_CELL_COMMENT)Row).FIELD_HeaderRef, Row);
      fieldControlRowRef.ChangeField(((RALDEVIK_CELL_COMMENT)Row).FIELD_RowRef, Row);
      fieldControlIsActive.ChangeField(((RALDEVIK_CELL_COMMENT)Row).FIELD_IsActive, Row);
      fieldControlNote.ChangeField(((RALDEVIK_CELL_COMMENT)Row).FIELD_Note, Row);
      fieldControlPresetValue.ChangeField(((RALDEVIK_CELL_COMMENT)Row).FIELD_PresetValue, Row);

      base.ControlCollectionChangeValues(Row);
    }

    /// <summary>
    /// One resource manager serves all five fields; tooltip keys are built from the designer
    /// control names, such as fieldControlNote.FieldCaptionToolTip.
    /// </summary>
    protected override void ControlCollectionInit()
    {
      System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_CELL_COMMENTRowControl_RO));
      string locCaption = string.Empty;
      string locCaptionToolTip = string.Empty;
      string locEditToolTip = string.Empty;

      // Both tooltip strings are overwritten before each field, so every field sees only its own;
      // ResourceManager.GetString returns null for a missing key.
      locCaptionToolTip = res.GetString("fieldControlHeaderRef.FieldCaptionToolTip");
      locEditToolTip = res.GetString("fieldControlHeaderRef.FieldEditToolTip");
            fieldControlHeaderRef.ParentControl = this;
            // The caption and the AllowDBNull flag come from the row field itself, not from the
            // FieldCaption and AllowNull set in InitializeComponent.
            fieldControlHeaderRef.ControlInit(GUIManager, Row, ((RALDEVIK_CELL_COMMENT)Row).FIELD_HeaderRef, 
              true, Manager, ((RALDEVIK_CELL_COMMENT)Row).FIELD_HeaderRef.AllowDBNull, ((RALDEVIK_CELL_COMMENT)Row).FIELD_HeaderRef.Caption, toolTip1, locCaptionToolTip, locEditToolTip);
            fieldControlHeaderRef.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlHeaderRef.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            // FieldControls is keyed by the row field's Name, and IDictionary.Add throws
            // ArgumentException for a key already present, so this method cannot run twice without
            // doControlCollectionClear in between.
            FieldControls.Add(((RALDEVIK_CELL_COMMENT)Row).FIELD_HeaderRef.Name, fieldControlHeaderRef);
            // A null documentControl_ skips subscription; a non-null one must implement
            // IObjectUISubscriber or the cast throws InvalidCastException.
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlHeaderRef, ((RALDEVIK_CELL_COMMENT)Row).FIELD_HeaderRef);
      
      locCaptionToolTip = res.GetString("fieldControlRowRef.FieldCaptionToolTip");
      locEditToolTip = res.GetString("fieldControlRowRef.FieldEditToolTip");
            fieldControlRowRef.ParentControl = this;
            fieldControlRowRef.ControlInit(GUIManager, Row, ((RALDEVIK_CELL_COMMENT)Row).FIELD_RowRef, 
              true, Manager, ((RALDEVIK_CELL_COMMENT)Row).FIELD_RowRef.AllowDBNull, ((RALDEVIK_CELL_COMMENT)Row).FIELD_RowRef.Caption, toolTip1, locCaptionToolTip, locEditToolTip);
            fieldControlRowRef.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlRowRef.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((RALDEVIK_CELL_COMMENT)Row).FIELD_RowRef.Name, fieldControlRowRef);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlRowRef, ((RALDEVIK_CELL_COMMENT)Row).FIELD_RowRef);
      
      locCaptionToolTip = res.GetString("fieldControlIsActive.FieldCaptionToolTip");
      locEditToolTip = res.GetString("fieldControlIsActive.FieldEditToolTip");
            fieldControlIsActive.ParentControl = this;
            fieldControlIsActive.ControlInit(GUIManager, Row, ((RALDEVIK_CELL_COMMENT)Row).FIELD_IsActive, 
              true, Manager, ((RALDEVIK_CELL_COMMENT)Row).FIELD_IsActive.AllowDBNull, ((RALDEVIK_CELL_COMMENT)Row).FIELD_IsActive.Caption, toolTip1, locCaptionToolTip, locEditToolTip);
            fieldControlIsActive.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsActive.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((RALDEVIK_CELL_COMMENT)Row).FIELD_IsActive.Name, fieldControlIsActive);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsActive, ((RALDEVIK_CELL_COMMENT)Row).FIELD_IsActive);
      
      locCaptionToolTip = res.GetString("fieldControlNote.FieldCaptionToolTip");
      locEditToolTip = res.GetString("fieldControlNote.FieldEditToolTip");
            fieldControlNote.ParentControl = this;
            fieldControlNote.ControlInit(GUIManager, Row, ((RALDEVIK_CELL_COMMENT)Row).FIELD_Note, 
              true, Manager, ((RALDEVIK_CELL_COMMENT)Row).FIELD_Note.AllowDBNull, ((RALDEVIK_CELL_COMMENT)Row).FIELD_Note.Caption, toolTip1, locCaptionToolTip, locEditToolTip);
            fieldControlNote.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlNote.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((RALDEVIK_CELL_COMMENT)Row).FIELD_Note.Name, fieldControlNote);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlNote, ((RALDEVIK_CELL_COMMENT)Row).FIELD_Note);
      
      locCaptionToolTip = res.GetString("fieldControlPresetValue.FieldCaptionToolTip");
      locEditToolTip = res.GetString("fieldControlPresetValue.FieldEditToolTip");
            fieldControlPresetValue.ParentControl = this;
            fieldControlPresetValue.ControlInit(GUIManager, Row, ((RALDEVIK_CELL_COMMENT)Row).FIELD_PresetValue, 
              true, Manager, ((RALDEVIK_CELL_COMMENT)Row).FIELD_PresetValue.AllowDBNull, ((RALDEVIK_CELL_COMMENT)Row).FIELD_PresetValue.Caption, toolTip1, locCaptionToolTip, locEditToolTip);
            fieldControlPresetValue.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlPresetValue.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((RALDEVIK_CELL_COMMENT)Row).FIELD_PresetValue.Name, fieldControlPresetValue);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlPresetValue, ((RALDEVIK_CELL_COMMENT)Row).FIELD_PresetValue);
      
      // The base initialization runs after FieldControls holds all five entries.
      base.ControlCollectionInit();
    }

    /// <summary>
    /// Unhooks, removes and disposes every registered control, then empties FieldControls; any
    /// exception stops the loop and returns false with FieldControls not cleared.
    /// </summary>
    protected override bool doControlCollectionClear()
    {
      bool result = true;
      try
      {
        foreach (System.Collections.DictionaryEntry de in FieldControls)
        {
          BELLERIA.GUI.Win.Fields.FieldControlBase fc = (BELLERIA.GUI.Win.Fields.FieldControlBase)de.Value;
          // Removing with a new delegate works because delegate equality compares the target and
          // method, not the instance.
          fc.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
          // Taken off the panel before Dispose so the panel keeps no disposed child.
          PRIVONEXRowPanelMain.Controls.Remove(fc);
          fc.Dispose();
        }
        FieldControls.Clear();
      }
      catch { result = false; }
      return result;
    }

    /// <summary>
    /// The &amp;&amp; chain stops at the first failing field, so later fields are not validated
    /// until earlier ones pass. For example, if RowRef fails, IsActive, Note and PresetValue are
    /// skipped and false is returned. AfterControlCollectionValidate runs whatever the result.
    /// </summary>
    protected override bool ControlCollectionValidate()
    {
      bool result = true;
      result = result && fieldControlHeaderRef.ValidateFieldValue();
      result = result && fieldControlRowRef.ValidateFieldValue();
      result = result && fieldControlIsActive.ValidateFieldValue();
      result = result && fieldControlNote.ValidateFieldValue();
      result = result && fieldControlPresetValue.ValidateFieldValue();
      AfterControlCollectionValidate();
      return result;
    }

    private void panelMain_Enter(object sender, System.EventArgs e)
    {
      if (DesignMode) return;
      // Announces this control as the active IRowControl item whenever focus enters the panel;
      // skipped in the designer.
      Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, (IActiveItem)this));
    }

    /// <summary>
    /// Gives the base class the panel that holds the field controls.
    /// </summary>
    protected override System.Windows.Forms.Panel PanelMain
    {
      get
      {
        return this.PRIVONEXRowPanelMain;
      }
    }

    protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
    {
      // Base localization runs first; everything below happens only when interface localization is
      // requested.
      base.doLocalize(localizeParameters);
      if (localizeParameters.LocalizeInterface) // locInterface
      {
        System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_CELL_COMMENTRowControl_RO));

        // The row's summary template comes from the same resources and is set only when a row is
        // bound.
        if(Row != null)
          Row.SummaryTemplate = res.GetString("SummaryTemplate");

        // Each field control is handed the shared resource manager before its own Localize call; a
        // null control is skipped.
        if (fieldControlHeaderRef != null)
        {
          fieldControlHeaderRef.InterfaceResourceSet = res;
          fieldControlHeaderRef.Localize(localizeParameters);
        }

        if (fieldControlRowRef != null)
        {
          fieldControlRowRef.InterfaceResourceSet = res;
          fieldControlRowRef.Localize(localizeParameters);
        }

        if (fieldControlIsActive != null)
        {
          fieldControlIsActive.InterfaceResourceSet = res;
          fieldControlIsActive.Localize(localizeParameters);
        }

        if (fieldControlNote != null)
        {
          fieldControlNote.InterfaceResourceSet = res;
          fieldControlNote.Localize(localizeParameters);
        }

        if (fieldControlPresetValue != null)
        {
          fieldControlPresetValue.InterfaceResourceSet = res;
          fieldControlPresetValue.Localize(localizeParameters);
        }
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Components are released only on an explicit Dispose, and the base is called either way.
      if(disposing)
      {
        if(components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_CELL_COMMENTRowControl_RO));
      this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
      this.fieldControlHeaderRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
      this.fieldControlRowRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
      this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
      this.fieldControlNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
      this.fieldControlPresetValue = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
      this.PRIVONEXRowPanelMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // PRIVONEXRowPanelMain
      // 
      this.PRIVONEXRowPanelMain.AutoScroll = true;
      this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlHeaderRef);
      this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlRowRef);
      this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsActive);
      this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNote);
      this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlPresetValue);
      this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
      this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
      this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
      this.PRIVONEXRowPanelMain.TabIndex = 4;
      this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
      // 
      // fieldControlHeaderRef
      // 
      this.fieldControlHeaderRef.AllowNull = true;
      this.fieldControlHeaderRef.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNCw0YTQsCDQotCw0LHQu9C40YbRiw==");
      this.fieldControlHeaderRef.IsFieldReadOnly = false;
      this.fieldControlHeaderRef.Location = new System.Drawing.Point(20, 20);
      this.fieldControlHeaderRef.Name = "fieldControlHeaderRef";
      this.fieldControlHeaderRef.Row = null;
      this.fieldControlHeaderRef.Size = new System.Drawing.Size(450, 50);
      this.fieldControlHeaderRef.TabIndex = 0;
      this.fieldControlHeaderRef.Value = null;
      // 
      // fieldControlRowRef
      // 
      this.fieldControlRowRef.AllowNull = true;
      this.fieldControlRowRef.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCw");
      this.fieldControlRowRef.IsFieldReadOnly = false;
      this.fieldControlRowRef.Location = new System.Drawing.Point(20, 70);
      this.fieldControlRowRef.Name = "fieldControlRowRef";
      this.fieldControlRowRef.Row = null;
      this.fieldControlRowRef.Size = new System.Drawing.Size(450, 50);
      this.fieldControlRowRef.TabIndex = 0;
      this.fieldControlRowRef.Value = null;
      // 
      // fieldControlIsActive
      // 
      this.fieldControlIsActive.AllowNull = true;
      this.fieldControlIsActive.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90LDRjw==");
      this.fieldControlIsActive.IsFieldReadOnly = false;
      this.fieldControlIsActive.Location = new System.Drawing.Point(20, 120);
      this.fieldControlIsActive.Name = "fieldControlIsActive";
      this.fieldControlIsActive.Row = null;
      this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
      this.fieldControlIsActive.TabIndex = 0;
      this.fieldControlIsActive.Value = null;
      // 
      // fieldControlNote
      // 
      this.fieldControlNote.AllowNull = true;
      this.fieldControlNote.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LXQvdGC0LDRgNC40Lk=");
      this.fieldControlNote.IsFieldReadOnly = false;
      this.fieldControlNote.Location = new System.Drawing.Point(20, 170);
      this.fieldControlNote.Name = "fieldControlNote";
      this.fieldControlNote.Row = null;
      this.fieldControlNote.Size = new System.Drawing.Size(450, 50);
      this.fieldControlNote.TabIndex = 0;
      this.fieldControlNote.Value = null;
      // 
      // fieldControlPresetValue
      // 
      this.fieldControlPresetValue.AllowNull = true;
      this.fieldControlPresetValue.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQvdCw0YfQtdC90LjQtSAo0YLQvtC70YzQvtC6INGB0YLRgNC+0LrQsCk=");
      this.fieldControlPresetValue.IsFieldReadOnly = false;
      this.fieldControlPresetValue.Location = new System.Drawing.Point(20, 220);
      this.fieldControlPresetValue.Name = "fieldControlPresetValue";
      this.fieldControlPresetValue.Row = null;
      this.fieldControlPresetValue.Size = new System.Drawing.Size(450, 50);
      this.fieldControlPresetValue.TabIndex = 0;
      this.fieldControlPresetValue.Value = null;
      // 
      // RALDEVIK_CELL_COMMENTRowControl_RO
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.PRIVONEXRowPanelMain);
      this.Name = "RALDEVIK_CELL_COMMENTRowControl_RO";
      this.Size = new System.Drawing.Size(734, 320);
      this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
      this.PRIVONEXRowPanelMain.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
