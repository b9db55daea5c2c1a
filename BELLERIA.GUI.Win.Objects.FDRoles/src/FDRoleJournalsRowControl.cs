/*
 * Shows and edits one FDRoleJournals record in a scrollable panel: one document-reference field
 * and ten enum fields, each bound to the row field of the same suffix. The constructor builds the
 * controls and localizes them. Init then picks the layout file from the row's language and layout
 * path, or from the parent collection's when no row is given. The overrides for init, set-values,
 * change-values, validate and localize all walk the same eleven controls in the same order.
 * FieldControls, keyed by each field's Name, is the shared state: ControlCollectionInit fills it
 * and doControlCollectionClear walks it to detach, dispose and empty it.
 */
using BELLERIA.BLL.Common;
using System;
using System.Collections;
using System.Windows.Forms;

using System.ComponentModel;


using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Common;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;


using BELLERIA.BLL.Objects.FDRoles;

namespace BELLERIA.GUI.Win.Objects.FDRoles
{

 /// <summary>
 /// Editing row for one FDRoleJournals record: a journal reference plus ten enum permission fields.
 /// Every override below casts Row to FDRoleJournals, so a row of any other type fails with a null
 /// reference on the first field access.
 /// </summary>
 public class FDRoleJournalsRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
 {
  /// <summary>
  /// Returned by PanelMain and docked to fill the control. All eleven field controls are its
  /// children, and doControlCollectionClear takes each one out of it before disposing it.
  /// </summary>
  private System.Windows.Forms.Panel FDRolesRowPanelMain;
  /// <summary>
  /// The only document-type control here; the other ten are FieldControlEnum. All eleven fields are
  /// public, so outside code can reach them directly as well as through GetFieldControl.
  /// </summary>
  public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlJournalRef;
  public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowJournal;
  public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowAdd;
  public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowOpen;
  public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowEdit;
  public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowDelete;
  public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowAction;
  public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowFilter;
  public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowReport;
  public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowSearch;
  /// <summary>
  /// The only control that InitializeComponent places in the second column, at x = 490.
  /// </summary>
  public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowSettings;
    /// <summary>
    /// Parameterless form used by the designer. It passes a null manager, so the main constructor
    /// skips localization.
    /// </summary>
    public FDRoleJournalsRowControl()
        : this(null)
    {
    }
    /// <summary>
    /// Starts as the empty string; setPropertiesPrefix replaces it with whatever prefix it is
    /// given.
    /// </summary>
    protected string prop_extra_prefix = string.Empty;
    /// <summary>
    /// InitializeComponent never assigns this container, so Dispose reaches components.Dispose only
    /// if other code assigns it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Localization runs only at run time with a manager present, and only after
    /// InitializeComponent, so that the field controls exist when doLocalize reaches them.
    /// </summary>
    public FDRoleJournalsRowControl(IGUIObjectManager manager)
        : base(manager)
    {
        // The field controls are built with this.GUIObjectManager, which is read only after the
        // base constructor has run with the given manager.
        InitializeComponent();
        // Localizes with the application's current culture. In the designer, or with a null
        // manager, the captions stay as InitializeComponent set them.
        if (!DesignMode && manager != null) Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
    }

        /// <summary>
        /// When rowToEdit is null, parentRowCollection must not be null: the language and the
        /// layout path then come from the collection's document.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // The properties below read layoutHelper_. It is built here, ahead of base.Init, so it
            // is already in place if anything in that call asks for the settings file names.
            layoutHelper_ = rowToEdit == null ?
                new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDRoleJournals", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts) :
                new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDRoleJournals", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            // The five arguments go to the base unchanged; this override only adds the layout
            // helper ahead of the base call.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

    /// <summary>
    /// Stores the prefix as given, with no check; a null prefix is kept as null.
    /// </summary>
    public void setPropertiesPrefix(string prefix)
    {
     prop_extra_prefix = prefix;
    }

    /// <summary>
    /// Reads layoutHelper_, which Init replaces on every call, so the name always follows the row
    /// or collection last passed to Init.
    /// </summary>
    protected override string propertiesFileName
    {
      get { return layoutHelper_.GetSettingsFileName(); }
    }

    /// <summary>
    /// Comes from the same helper as propertiesFileName, so both describe the one RowControl layout
    /// for "FDRoleJournals" in the chosen language.
    /// </summary>
    protected override string propertiesFullFileName
    {
      get { return layoutHelper_.FileName; }
    }

    /// <summary>
    /// Copies each FIELD_ value from the row into its control and passes this control's
    /// DocumentTypeMode and DocumentStructName down to each one. The base call comes last, after
    /// every control holds its value.
    /// </summary>
    protected override void ControlCollectionSetValues(IRow Row)
    {
     // The "as" cast is repeated on every line, so a row of another type gives null here and the
     // first member access throws.
     fieldControlJournalRef.FieldValue = (Row as FDRoleJournals).FIELD_JournalRef;
     // DocumentTypeMode and DocumentStructName are this control's values. They are copied again on
     // every set-values pass, so a change on this control reaches the fields only at the next
     // pass.
     fieldControlJournalRef.DocumentTypeMode = DocumentTypeMode;
     fieldControlJournalRef.DocumentStructName = DocumentStructName;
     fieldControlAllowJournal.FieldValue = (Row as FDRoleJournals).FIELD_AllowJournal;
     fieldControlAllowJournal.DocumentTypeMode = DocumentTypeMode;
     fieldControlAllowJournal.DocumentStructName = DocumentStructName;
     fieldControlAllowAdd.FieldValue = (Row as FDRoleJournals).FIELD_AllowAdd;
     fieldControlAllowAdd.DocumentTypeMode = DocumentTypeMode;
     fieldControlAllowAdd.DocumentStructName = DocumentStructName;
     fieldControlAllowOpen.FieldValue = (Row as FDRoleJournals).FIELD_AllowOpen;
     fieldControlAllowOpen.DocumentTypeMode = DocumentTypeMode;
     fieldControlAllowOpen.DocumentStructName = DocumentStructName;
     fieldControlAllowEdit.FieldValue = (Row as FDRoleJournals).FIELD_AllowEdit;
     fieldControlAllowEdit.DocumentTypeMode = DocumentTypeMode;
     fieldControlAllowEdit.DocumentStructName = DocumentStructName;
     fieldControlAllowDelete.FieldValue = (Row as FDRoleJournals).FIELD_AllowDelete;
     fieldControlAllowDelete.DocumentTypeMode = DocumentTypeMode;
     fieldControlAllowDelete.DocumentStructName = DocumentStructName;
     fieldControlAllowAction.FieldValue = (Row as FDRoleJournals).FIELD_AllowAction;
     fieldControlAllowAction.DocumentTypeMode = DocumentTypeMode;
     fieldControlAllowAction.DocumentStructName = DocumentStructName;
     fieldControlAllowFilter.FieldValue = (Row as FDRoleJournals).FIELD_AllowFilter;
     fieldControlAllowFilter.DocumentTypeMode = DocumentTypeMode;
     fieldControlAllowFilter.DocumentStructName = DocumentStructName;
     fieldControlAllowReport.FieldValue = (Row as FDRoleJournals).FIELD_AllowReport;
     fieldControlAllowReport.DocumentTypeMode = DocumentTypeMode;
     fieldControlAllowReport.DocumentStructName = DocumentStructName;
     fieldControlAllowSearch.FieldValue = (Row as FDRoleJournals).FIELD_AllowSearch;
     fieldControlAllowSearch.DocumentTypeMode = DocumentTypeMode;
     fieldControlAllowSearch.DocumentStructName = DocumentStructName;
     fieldControlAllowSettings.FieldValue = (Row as FDRoleJournals).FIELD_AllowSettings;
     fieldControlAllowSettings.DocumentTypeMode = DocumentTypeMode;
     fieldControlAllowSettings.DocumentStructName = DocumentStructName;
     base.ControlCollectionSetValues(Row);
    }

   /// <summary>
   /// Looks up controls by the literal field names below. Any other name, including null, returns
   /// null rather than throwing.
   /// </summary>
   public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
   {
    // Stays null when no case matches, and that null is what the method returns.
    BELLERIA.GUI.Win.Fields.IFieldControl filter = null;
    // A C# string switch compares exactly and is case-sensitive, so "journalref" returns null.
    // These literals are kept apart from the FIELD_ Name keys used in FieldControls, so renaming a
    // field means updating both places.
    switch(fieldName)
    {
 case "JournalRef":     filter = fieldControlJournalRef;   break;
 case "AllowJournal":     filter = fieldControlAllowJournal;   break;
 case "AllowAdd":     filter = fieldControlAllowAdd;   break;
 case "AllowOpen":     filter = fieldControlAllowOpen;   break;
 case "AllowEdit":     filter = fieldControlAllowEdit;   break;
 case "AllowDelete":     filter = fieldControlAllowDelete;   break;
 case "AllowAction":     filter = fieldControlAllowAction;   break;
 case "AllowFilter":     filter = fieldControlAllowFilter;   break;
 case "AllowReport":     filter = fieldControlAllowReport;   break;
 case "AllowSearch":     filter = fieldControlAllowSearch;   break;
 case "AllowSettings":     filter = fieldControlAllowSettings;   break;
       default: break;
    }
    return filter;
   }

   /// <summary>
   /// Hands each control its field of the given row, then lets the base class finish.
   /// </summary>
   protected override void ControlCollectionChangeValues(IRow Row)
   {
    // Each control gets both its own field and the whole row. This pass does not copy
    // DocumentTypeMode or DocumentStructName again; only ControlCollectionSetValues does that.
    fieldControlJournalRef.ChangeField((Row as FDRoleJournals).FIELD_JournalRef, Row);
    fieldControlAllowJournal.ChangeField((Row as FDRoleJournals).FIELD_AllowJournal, Row);
    fieldControlAllowAdd.ChangeField((Row as FDRoleJournals).FIELD_AllowAdd, Row);
    fieldControlAllowOpen.ChangeField((Row as FDRoleJournals).FIELD_AllowOpen, Row);
    fieldControlAllowEdit.ChangeField((Row as FDRoleJournals).FIELD_AllowEdit, Row);
    fieldControlAllowDelete.ChangeField((Row as FDRoleJournals).FIELD_AllowDelete, Row);
    fieldControlAllowAction.ChangeField((Row as FDRoleJournals).FIELD_AllowAction, Row);
    fieldControlAllowFilter.ChangeField((Row as FDRoleJournals).FIELD_AllowFilter, Row);
    fieldControlAllowReport.ChangeField((Row as FDRoleJournals).FIELD_AllowReport, Row);
    fieldControlAllowSearch.ChangeField((Row as FDRoleJournals).FIELD_AllowSearch, Row);
    fieldControlAllowSettings.ChangeField((Row as FDRoleJournals).FIELD_AllowSettings, Row);
    // The base class runs only after all eleven controls have taken their new fields.
    base.ControlCollectionChangeValues(Row);
   }

   /// <summary>
   /// Wires up every field control in the same order as the designer layout. Adding a field means
   /// repeating all six steps of the block: hints, XmlValue, ParentControl, ControlInit, events and
   /// registration.
   /// </summary>
   protected override void ControlCollectionInit()
   {

    // Tooltip keys are "<control name>.FieldCaptionToolTip" and "<control name>.FieldEditToolTip".
    // If a key is missing, ResourceManager.GetString returns null and that null is passed on as
    // the hint.
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDRoleJournalsRowControl));
    string str = string.Empty;
    string captionHint = string.Empty;
    string editHint = string.Empty;
    // The keys are built from the designer Name of each control, for example
    // "fieldControlJournalRef", not from the row field name.
    captionHint=resources.GetString("fieldControlJournalRef.FieldCaptionToolTip");
    editHint=resources.GetString("fieldControlJournalRef.FieldEditToolTip");
    // XmlValue is reset to the empty string before ControlInit, for every control in the same way.
    fieldControlJournalRef.XmlValue = "";
    // ParentControl is set before ControlInit, so it already points to this row control during
    // that call.
    fieldControlJournalRef.ParentControl = this;
    // Nullability and caption come from the row's field definition, not from the AllowNull and
    // FieldCaption values set in InitializeComponent.
    fieldControlJournalRef.ControlInit(GUIManager, Row, (Row as FDRoleJournals).FIELD_JournalRef, ReadOnly, Manager, (Row as FDRoleJournals).FIELD_JournalRef.AllowDBNull, (Row as FDRoleJournals).FIELD_JournalRef.Caption, toolTip1, captionHint, editHint);
    // All eleven controls share ctl_OnDataChanged; doControlCollectionClear later removes this
    // subscription again.
    fieldControlJournalRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
    // All eleven controls share fieldControl_OnSetError too.
    fieldControlJournalRef.OnSetError += new EventHandler(fieldControl_OnSetError);
    // Registered under the field's own Name. doControlCollectionClear later walks this collection
    // to detach and dispose the controls.
    FieldControls.Add((Row as FDRoleJournals).FIELD_JournalRef.Name, fieldControlJournalRef);
    // Without a document control the field is still edited, but it is not subscribed to
    // document-level notifications.
    if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlJournalRef, (Row as FDRoleJournals).FIELD_JournalRef);
    // The same six-step block repeats for AllowJournal with its own resource keys, and in the same
    // way for each enum field below.
    captionHint=resources.GetString("fieldControlAllowJournal.FieldCaptionToolTip");
    editHint=resources.GetString("fieldControlAllowJournal.FieldEditToolTip");
    fieldControlAllowJournal.XmlValue = "";
    fieldControlAllowJournal.ParentControl = this;
    fieldControlAllowJournal.ControlInit(GUIManager, Row, (Row as FDRoleJournals).FIELD_AllowJournal, ReadOnly, Manager, (Row as FDRoleJournals).FIELD_AllowJournal.AllowDBNull, (Row as FDRoleJournals).FIELD_AllowJournal.Caption, toolTip1, captionHint, editHint);
    fieldControlAllowJournal.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
    fieldControlAllowJournal.OnSetError += new EventHandler(fieldControl_OnSetError);
    FieldControls.Add((Row as FDRoleJournals).FIELD_AllowJournal.Name, fieldControlAllowJournal);
    if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlAllowJournal, (Row as FDRoleJournals).FIELD_AllowJournal);
    captionHint=resources.GetString("fieldControlAllowAdd.FieldCaptionToolTip");
    editHint=resources.GetString("fieldControlAllowAdd.FieldEditToolTip");
    fieldControlAllowAdd.XmlValue = "";
    fieldControlAllowAdd.ParentControl = this;
    fieldControlAllowAdd.ControlInit(GUIManager, Row, (Row as FDRoleJournals).FIELD_AllowAdd, ReadOnly, Manager, (Row as FDRoleJournals).FIELD_AllowAdd.AllowDBNull, (Row as FDRoleJournals).FIELD_AllowAdd.Caption, toolTip1, captionHint, editHint);
    fieldControlAllowAdd.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
    fieldControlAllowAdd.OnSetError += new EventHandler(fieldControl_OnSetError);
    FieldControls.Add((Row as FDRoleJournals).FIELD_AllowAdd.Name, fieldControlAllowAdd);
    if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlAllowAdd, (Row as FDRoleJournals).FIELD_AllowAdd);
    captionHint=resources.GetString("fieldControlAllowOpen.FieldCaptionToolTip");
    editHint=resources.GetString("fieldControlAllowOpen.FieldEditToolTip");
    fieldControlAllowOpen.XmlValue = "";
    fieldControlAllowOpen.ParentControl = this;
    fieldControlAllowOpen.ControlInit(GUIManager, Row, (Row as FDRoleJournals).FIELD_AllowOpen, ReadOnly, Manager, (Row as FDRoleJournals).FIELD_AllowOpen.AllowDBNull, (Row as FDRoleJournals).FIELD_AllowOpen.Caption, toolTip1, captionHint, editHint);
    fieldControlAllowOpen.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
    fieldControlAllowOpen.OnSetError += new EventHandler(fieldControl_OnSetError);
    FieldControls.Add((Row as FDRoleJournals).FIELD_AllowOpen.Name, fieldControlAllowOpen);
    if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlAllowOpen, (Row as FDRoleJournals).FIELD_AllowOpen);
    captionHint=resources.GetString("fieldControlAllowEdit.FieldCaptionToolTip");
    editHint=resources.GetString("fieldControlAllowEdit.FieldEditToolTip");
    fieldControlAllowEdit.XmlValue = "";
    fieldControlAllowEdit.ParentControl = this;
    fieldControlAllowEdit.ControlInit(GUIManager, Row, (Row as FDRoleJournals).FIELD_AllowEdit, ReadOnly, Manager, (Row as FDRoleJournals).FIELD_AllowEdit.AllowDBNull, (Row as FDRoleJournals).FIELD_AllowEdit.Caption, toolTip1, captionHint, editHint);
    fieldControlAllowEdit.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
    fieldControlAllowEdit.OnSetError += new EventHandler(fieldControl_OnSetError);
    FieldControls.Add((Row as FDRoleJournals).FIELD_AllowEdit.Name, fieldControlAllowEdit);
    if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlAllowEdit, (Row as FDRoleJournals).FIELD_AllowEdit);
    captionHint=resources.GetString("fieldControlAllowDelete.FieldCaptionToolTip");
    editHint=resources.GetString("fieldControlAllowDelete.FieldEditToolTip");
    fieldControlAllowDelete.XmlValue = "";
    fieldControlAllowDelete.ParentControl = this;
    fieldControlAllowDelete.ControlInit(GUIManager, Row, (Row as FDRoleJournals).FIELD_AllowDelete, ReadOnly, Manager, (Row as FDRoleJournals).FIELD_AllowDelete.AllowDBNull, (Row as FDRoleJournals).FIELD_AllowDelete.Caption, toolTip1, captionHint, editHint);
    fieldControlAllowDelete.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
    fieldControlAllowDelete.OnSetError += new EventHandler(fieldControl_OnSetError);
    FieldControls.Add((Row as FDRoleJournals).FIELD_AllowDelete.Name, fieldControlAllowDelete);
    if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlAllowDelete, (Row as FDRoleJournals).FIELD_AllowDelete);
    captionHint=resources.GetString("fieldControlAllowAction.FieldCaptionToolTip");
    editHint=resources.GetString("fieldControlAllowAction.FieldEditToolTip");
    fieldControlAllowAction.XmlValue = "";
    fieldControlAllowAction.ParentControl = this;
    fieldControlAllowAction.ControlInit(GUIManager, Row, (Row as FDRoleJournals).FIELD_AllowAction, ReadOnly, Manager, (Row as FDRoleJournals).FIELD_AllowAction.AllowDBNull, (Row as FDRoleJournals).FIELD_AllowAction.Caption, toolTip1, captionHint, editHint);
    fieldControlAllowAction.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
    fieldControlAllowAction.OnSetError += new EventHandler(fieldControl_OnSetError);
    FieldControls.Add((Row as FDRoleJournals).FIELD_AllowAction.Name, fieldControlAllowAction);
    if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlAllowAction, (Row as FDRoleJournals).FIELD_AllowAction);
    captionHint=resources.GetString("fieldControlAllowFilter.FieldCaptionToolTip");
    editHint=resources.GetString("fieldControlAllowFilter.FieldEditToolTip");
    fieldControlAllowFilter.XmlValue = "";
    fieldControlAllowFilter.ParentControl = this;
    fieldControlAllowFilter.ControlInit(GUIManager, Row, (Row as FDRoleJournals).FIELD_AllowFilter, ReadOnly, Manager, (Row as FDRoleJournals).FIELD_AllowFilter.AllowDBNull, (Row as FDRoleJournals).FIELD_AllowFilter.Caption, toolTip1, captionHint, editHint);
    fieldControlAllowFilter.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
    fieldControlAllowFilter.OnSetError += new EventHandler(fieldControl_OnSetError);
    FieldControls.Add((Row as FDRoleJournals).FIELD_AllowFilter.Name, fieldControlAllowFilter);
    if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlAllowFilter, (Row as FDRoleJournals).FIELD_AllowFilter);
    captionHint=resources.GetString("fieldControlAllowReport.FieldCaptionToolTip");
    editHint=resources.GetString("fieldControlAllowReport.FieldEditToolTip");
    fieldControlAllowReport.XmlValue = "";
    fieldControlAllowReport.ParentControl = this;
    fieldControlAllowReport.ControlInit(GUIManager, Row, (Row as FDRoleJournals).FIELD_AllowReport, ReadOnly, Manager, (Row as FDRoleJournals).FIELD_AllowReport.AllowDBNull, (Row as FDRoleJournals).FIELD_AllowReport.Caption, toolTip1, captionHint, editHint);
    fieldControlAllowReport.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
    fieldControlAllowReport.OnSetError += new EventHandler(fieldControl_OnSetError);
    FieldControls.Add((Row as FDRoleJournals).FIELD_AllowReport.Name, fieldControlAllowReport);
    if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlAllowReport, (Row as FDRoleJournals).FIELD_AllowReport);
    captionHint=resources.GetString("fieldControlAllowSearch.FieldCaptionToolTip");
    editHint=resources.GetString("fieldControlAllowSearch.FieldEditToolTip");
    fieldControlAllowSearch.XmlValue = "";
    fieldControlAllowSearch.ParentControl = this;
    fieldControlAllowSearch.ControlInit(GUIManager, Row, (Row as FDRoleJournals).FIELD_AllowSearch, ReadOnly, Manager, (Row as FDRoleJournals).FIELD_AllowSearch.AllowDBNull, (Row as FDRoleJournals).FIELD_AllowSearch.Caption, toolTip1, captionHint, editHint);
    fieldControlAllowSearch.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
    fieldControlAllowSearch.OnSetError += new EventHandler(fieldControl_OnSetError);
    FieldControls.Add((Row as FDRoleJournals).FIELD_AllowSearch.Name, fieldControlAllowSearch);
    if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlAllowSearch, (Row as FDRoleJournals).FIELD_AllowSearch);
    captionHint=resources.GetString("fieldControlAllowSettings.FieldCaptionToolTip");
    editHint=resources.GetString("fieldControlAllowSettings.FieldEditToolTip");
    fieldControlAllowSettings.XmlValue = "";
    fieldControlAllowSettings.ParentControl = this;
    // The last block, for AllowSettings, the control in the second column of the layout.
    fieldControlAllowSettings.ControlInit(GUIManager, Row, (Row as FDRoleJournals).FIELD_AllowSettings, ReadOnly, Manager, (Row as FDRoleJournals).FIELD_AllowSettings.AllowDBNull, (Row as FDRoleJournals).FIELD_AllowSettings.Caption, toolTip1, captionHint, editHint);
    fieldControlAllowSettings.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
    fieldControlAllowSettings.OnSetError += new EventHandler(fieldControl_OnSetError);
    FieldControls.Add((Row as FDRoleJournals).FIELD_AllowSettings.Name, fieldControlAllowSettings);
    if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlAllowSettings, (Row as FDRoleJournals).FIELD_AllowSettings);
    // Called only after all eleven controls are registered in FieldControls.
    base.ControlCollectionInit();
  }

  /// <summary>
  /// Every value in FieldControls must be a FieldControlBase, or the cast throws. Any exception
  /// stops the loop where it occurs: the controls not yet reached stay in the panel, FieldControls
  /// is not cleared, and false is returned.
  /// </summary>
  protected override bool doControlCollectionClear()
  {
   // Starts true; only an exception inside the loop turns it false.
   bool result = true;
   try
   {
    // FieldControls is only read while the loop runs. It is emptied after the loop, because
    // changing a dictionary while it is being enumerated would throw.
    foreach (DictionaryEntry d in FieldControls)
    {
     // The hard cast throws InvalidCastException for a value that is not a FieldControlBase; the
     // catch below turns that into a false result.
     FieldControlBase fc = (FieldControlBase)d.Value;
     // Removing a new delegate instance works because delegates compare equal when they share the
     // same target and method.
     fc.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
     // Taken out of the panel before Dispose, so the panel no longer holds a disposed child.
     FDRolesRowPanelMain.Controls.Remove(fc);
     // Disposing ends each control here; the instance fields such as fieldControlJournalRef still
     // point to the disposed objects.
     fc.Dispose();
    }
    // Reached only when every control was detached, removed and disposed without an exception.
    FieldControls.Clear();
   }
   catch
   {
    // The bare catch takes every exception type, so the caller learns only that the clear failed,
    // not why.
    result = false;
   }
   return result;
  }

  /// <summary>
  /// The &amp;&amp; chain stops calling ValidateFieldValue at the first failing field, so fields
  /// after it are not validated in that pass.
  /// </summary>
  protected override bool ControlCollectionValidate()
  {
   bool result = true;
   // The validation order follows the layout order, so the first failure the user meets is the
   // topmost invalid field.
   result = result && fieldControlJournalRef.ValidateFieldValue();
   result = result && fieldControlAllowJournal.ValidateFieldValue();
   result = result && fieldControlAllowAdd.ValidateFieldValue();
   result = result && fieldControlAllowOpen.ValidateFieldValue();
   result = result && fieldControlAllowEdit.ValidateFieldValue();
   result = result && fieldControlAllowDelete.ValidateFieldValue();
   result = result && fieldControlAllowAction.ValidateFieldValue();
   result = result && fieldControlAllowFilter.ValidateFieldValue();
   result = result && fieldControlAllowReport.ValidateFieldValue();
   result = result && fieldControlAllowSearch.ValidateFieldValue();
   // Example: if AllowAdd fails, result becomes false there, and AllowOpen through AllowSettings
   // are skipped.
   result = result && fieldControlAllowSettings.ValidateFieldValue();
   // Runs whatever the result, so the post-validation hook also sees failed validations.
   AfterControlCollectionValidate();
   // True only when all eleven controls passed validation.
   return result;
  }

  /// <summary>
  /// Entering any field in the panel reports this row as the active item. The designer is excluded.
  /// </summary>
  private void panelMain_Enter(object sender, System.EventArgs e)
  {
   // In the designer no selection event is raised.
   if (DesignMode) return;
   // Reports this row control itself, typed as IRowControl, through the base class's selection
   // event.
   Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
  }

  /// <summary>
  /// Gives the base class the panel that holds the field controls.
  /// </summary>
  protected override System.Windows.Forms.Panel PanelMain
  {
   get { return FDRolesRowPanelMain; }
  }

        /// <summary>
        /// The base pass runs first. The null checks let this run before InitializeComponent has
        /// created the controls.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            // A new resource manager keyed to this type is built on each call and shared by all
            // eleven controls.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDRoleJournalsRowControl));
            // The summary template is set only while a row is bound. It is read from this
            // control's own resources.
            if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            // InterfaceResourceSet is set before Localize is called, and the same pair of steps
            // repeats for each control below.
            if (fieldControlJournalRef != null)
            {
                fieldControlJournalRef.InterfaceResourceSet = resources;
                fieldControlJournalRef.Localize(localizeParameters);
            }
            if (fieldControlAllowJournal != null)
            {
                fieldControlAllowJournal.InterfaceResourceSet = resources;
                fieldControlAllowJournal.Localize(localizeParameters);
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
        }

  /// <summary>
  /// Releases the components container, if one was assigned, before the base disposal.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
      // When disposing is false, only the base disposal runs.
      if (disposing && (components != null))
      {
          components.Dispose();
      }
      // Always called, whatever the value of disposing or components.
      base.Dispose(disposing);
  }

  /// <summary>
  /// Layout: the first ten controls sit in one column at x = 20, 50 px apart (y = 20, 70 … 470).
  /// AllowSettings starts a second column at x = 490. The panel is 734 × 320, so the column ends at
  /// 470 + 50 = 520 px and the second column at 490 + 450 = 940 px. AutoScroll then adds both
  /// scroll bars.
  /// </summary>
  private void InitializeComponent()
  {
   this.FDRolesRowPanelMain = new System.Windows.Forms.Panel();
   this.fieldControlJournalRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
   this.fieldControlAllowJournal = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
   this.fieldControlAllowAdd = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
   this.fieldControlAllowOpen = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
   this.fieldControlAllowEdit = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
   this.fieldControlAllowDelete = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
   this.fieldControlAllowAction = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
   this.fieldControlAllowFilter = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
   this.fieldControlAllowReport = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
   this.fieldControlAllowSearch = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
   this.fieldControlAllowSettings = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
   this.FDRolesRowPanelMain.SuspendLayout();
   this.SuspendLayout();
   // 
   // FDRolesRowPanelMain
   // 
   this.FDRolesRowPanelMain.AutoScroll = true;
   this.FDRolesRowPanelMain.Controls.Add(this.fieldControlJournalRef);
   this.FDRolesRowPanelMain.Controls.Add(this.fieldControlAllowJournal);
   this.FDRolesRowPanelMain.Controls.Add(this.fieldControlAllowAdd);
   this.FDRolesRowPanelMain.Controls.Add(this.fieldControlAllowOpen);
   this.FDRolesRowPanelMain.Controls.Add(this.fieldControlAllowEdit);
   this.FDRolesRowPanelMain.Controls.Add(this.fieldControlAllowDelete);
   this.FDRolesRowPanelMain.Controls.Add(this.fieldControlAllowAction);
   this.FDRolesRowPanelMain.Controls.Add(this.fieldControlAllowFilter);
   this.FDRolesRowPanelMain.Controls.Add(this.fieldControlAllowReport);
   this.FDRolesRowPanelMain.Controls.Add(this.fieldControlAllowSearch);
   this.FDRolesRowPanelMain.Controls.Add(this.fieldControlAllowSettings);
   this.FDRolesRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
   this.FDRolesRowPanelMain.Location = new System.Drawing.Point(0, 0);
   this.FDRolesRowPanelMain.Name = "FDRolesRowPanelMain";
   this.FDRolesRowPanelMain.Size = new System.Drawing.Size(734, 320);
   this.FDRolesRowPanelMain.TabIndex = 0;
   this.FDRolesRowPanelMain.Enter += new System.EventHandler(panelMain_Enter);
   //
   // fieldControlJournalRef
   //
   this.fieldControlJournalRef.AllowNull = true;
   this.fieldControlJournalRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC7");
   this.fieldControlJournalRef.IsFieldReadOnly = false;
   this.fieldControlJournalRef.Location = new System.Drawing.Point(20, 20);
   this.fieldControlJournalRef.Name = "fieldControlJournalRef";
   this.fieldControlJournalRef.Row = null;
   this.fieldControlJournalRef.Size = new System.Drawing.Size(450, 50);
   this.fieldControlJournalRef.TabIndex = 1;
   this.fieldControlJournalRef.Value = null;
   // 
   // fieldControlAllowJournal
   // 
   this.fieldControlAllowJournal.AllowNull = true;
   this.fieldControlAllowJournal.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC7INGA0LDQt9GA0LXRiNGR0L0=");
   this.fieldControlAllowJournal.IsFieldReadOnly = false;
   this.fieldControlAllowJournal.Location = new System.Drawing.Point(20, 70);
   this.fieldControlAllowJournal.Name = "fieldControlAllowJournal";
   this.fieldControlAllowJournal.Row = null;
   this.fieldControlAllowJournal.Size = new System.Drawing.Size(450, 50);
   this.fieldControlAllowJournal.TabIndex = 1;
   this.fieldControlAllowJournal.Value = null;
   // 
   // fieldControlAllowAdd
   // 
   this.fieldControlAllowAdd.AllowNull = true;
   this.fieldControlAllowAdd.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvdC+INC00L7QsdCw0LLQu9C10L3QuNC1");
   this.fieldControlAllowAdd.IsFieldReadOnly = false;
   this.fieldControlAllowAdd.Location = new System.Drawing.Point(20, 120);
   this.fieldControlAllowAdd.Name = "fieldControlAllowAdd";
   this.fieldControlAllowAdd.Row = null;
   this.fieldControlAllowAdd.Size = new System.Drawing.Size(450, 50);
   this.fieldControlAllowAdd.TabIndex = 1;
   this.fieldControlAllowAdd.Value = null;
   // 
   // fieldControlAllowOpen
   // 
   this.fieldControlAllowOpen.AllowNull = true;
   this.fieldControlAllowOpen.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvdC+INGH0YLQtdC90LjQtQ==");
   this.fieldControlAllowOpen.IsFieldReadOnly = false;
   this.fieldControlAllowOpen.Location = new System.Drawing.Point(20, 170);
   this.fieldControlAllowOpen.Name = "fieldControlAllowOpen";
   this.fieldControlAllowOpen.Row = null;
   this.fieldControlAllowOpen.Size = new System.Drawing.Size(450, 50);
   this.fieldControlAllowOpen.TabIndex = 1;
   this.fieldControlAllowOpen.Value = null;
   // 
   // fieldControlAllowEdit
   // 
   this.fieldControlAllowEdit.AllowNull = true;
   this.fieldControlAllowEdit.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvdC+INGA0LXQtNCw0LrRgtC40YDQvtCy0LDQvdC40LU=");
   this.fieldControlAllowEdit.IsFieldReadOnly = false;
   this.fieldControlAllowEdit.Location = new System.Drawing.Point(20, 220);
   this.fieldControlAllowEdit.Name = "fieldControlAllowEdit";
   this.fieldControlAllowEdit.Row = null;
   this.fieldControlAllowEdit.Size = new System.Drawing.Size(450, 50);
   this.fieldControlAllowEdit.TabIndex = 1;
   this.fieldControlAllowEdit.Value = null;
   // 
   // fieldControlAllowDelete
   // 
   this.fieldControlAllowDelete.AllowNull = true;
   this.fieldControlAllowDelete.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvdC+INGD0LTQsNC70LXQvdC40LU=");
   this.fieldControlAllowDelete.IsFieldReadOnly = false;
   this.fieldControlAllowDelete.Location = new System.Drawing.Point(20, 270);
   this.fieldControlAllowDelete.Name = "fieldControlAllowDelete";
   this.fieldControlAllowDelete.Row = null;
   this.fieldControlAllowDelete.Size = new System.Drawing.Size(450, 50);
   this.fieldControlAllowDelete.TabIndex = 1;
   this.fieldControlAllowDelete.Value = null;
   // 
   // fieldControlAllowAction
   // 
   this.fieldControlAllowAction.AllowNull = true;
   this.fieldControlAllowAction.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvSDQt9Cw0L/Rg9GB0Log0LTQtdC50YHRgtCy0LjRjw==");
   this.fieldControlAllowAction.IsFieldReadOnly = false;
   this.fieldControlAllowAction.Location = new System.Drawing.Point(20, 320);
   this.fieldControlAllowAction.Name = "fieldControlAllowAction";
   this.fieldControlAllowAction.Row = null;
   this.fieldControlAllowAction.Size = new System.Drawing.Size(450, 50);
   this.fieldControlAllowAction.TabIndex = 1;
   this.fieldControlAllowAction.Value = null;
   // 
   // fieldControlAllowFilter
   // 
   this.fieldControlAllowFilter.AllowNull = true;
   this.fieldControlAllowFilter.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvSDRhNC40LvRjNGC0YA=");
   this.fieldControlAllowFilter.IsFieldReadOnly = false;
   this.fieldControlAllowFilter.Location = new System.Drawing.Point(20, 370);
   this.fieldControlAllowFilter.Name = "fieldControlAllowFilter";
   this.fieldControlAllowFilter.Row = null;
   this.fieldControlAllowFilter.Size = new System.Drawing.Size(450, 50);
   this.fieldControlAllowFilter.TabIndex = 1;
   this.fieldControlAllowFilter.Value = null;
   // 
   // fieldControlAllowReport
   // 
   this.fieldControlAllowReport.AllowNull = true;
   this.fieldControlAllowReport.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvSDQvtGC0YfRkdGC");
   this.fieldControlAllowReport.IsFieldReadOnly = false;
   this.fieldControlAllowReport.Location = new System.Drawing.Point(20, 420);
   this.fieldControlAllowReport.Name = "fieldControlAllowReport";
   this.fieldControlAllowReport.Row = null;
   this.fieldControlAllowReport.Size = new System.Drawing.Size(450, 50);
   this.fieldControlAllowReport.TabIndex = 1;
   this.fieldControlAllowReport.Value = null;
   // 
   // fieldControlAllowSearch
   // 
   this.fieldControlAllowSearch.AllowNull = true;
   this.fieldControlAllowSearch.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvSDQv9C+0LjRgdC6");
   this.fieldControlAllowSearch.IsFieldReadOnly = false;
   this.fieldControlAllowSearch.Location = new System.Drawing.Point(20, 470);
   this.fieldControlAllowSearch.Name = "fieldControlAllowSearch";
   this.fieldControlAllowSearch.Row = null;
   this.fieldControlAllowSearch.Size = new System.Drawing.Size(450, 50);
   this.fieldControlAllowSearch.TabIndex = 1;
   this.fieldControlAllowSearch.Value = null;
   //
   // fieldControlAllowSettings
   //
   this.fieldControlAllowSettings.AllowNull = true;
   this.fieldControlAllowSettings.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvdGLINC90LDRgdGC0YDQvtC50LrQuA==");
   this.fieldControlAllowSettings.IsFieldReadOnly = false;
   this.fieldControlAllowSettings.Location = new System.Drawing.Point(490, 20);
   this.fieldControlAllowSettings.Name = "fieldControlAllowSettings";
   this.fieldControlAllowSettings.Row = null;
   this.fieldControlAllowSettings.Size = new System.Drawing.Size(450, 50);
   this.fieldControlAllowSettings.TabIndex = 1;
   this.fieldControlAllowSettings.Value = null;
   //
   // FDRoleJournalsRowControl
   //
   this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.Controls.Add(this.FDRolesRowPanelMain);
   this.Name = "FDRoleJournalsRowControl";
   this.Size = new System.Drawing.Size(734, 320);
   this.Controls.SetChildIndex(this.FDRolesRowPanelMain, 0);
   this.FDRolesRowPanelMain.ResumeLayout(false);
   this.ResumeLayout(false);

  }

  /// <summary>
  /// Hook overrides with no row-specific behaviour. Code placed in any of them runs at the point
  /// its name gives.
  /// </summary>
  protected override void AfterInit_CustomCode()
  {

  }
  

  /// <summary>
  /// args is left untouched, so Cancel keeps the value the caller gave it.
  /// </summary>
  protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
  {

  }
  
  /// <summary>
  /// Empty, so nothing extra happens in this hook after the field checks.
  /// </summary>
  protected override void AfterControlCollectionValidate_CustomCode()
  {

  }

  /// <summary>
  /// Empty; the layout from InitializeComponent and the settings file stays as it is.
  /// </summary>
  protected override void AfterFormDesign_CustomCode()
  {

  }

  /// <summary>
  /// Empty; the button state set by the base class is left unchanged.
  /// </summary>
  protected override void AfterSetButtons_CustomCode()
  {
  }

  /// <summary>
  /// Empty; deleting a row does nothing more here.
  /// </summary>
  protected override void AfterDelete_CustomCode()
  {

  }

  /// <summary>
  /// Empty; nothing runs here after editing.
  /// </summary>
  protected override void AfterEdit_CustomCode()
  {

  }

  /// <summary>
  /// Empty; selection is reported only through panelMain_Enter.
  /// </summary>
  protected override void AfterSelection_CustomCode()
  {
  }

  /// <summary>
  /// Empty; an edit starts without any row-specific step.
  /// </summary>
  protected override void BeforeEdit_CustomCode()
  {
  }
 }
}
