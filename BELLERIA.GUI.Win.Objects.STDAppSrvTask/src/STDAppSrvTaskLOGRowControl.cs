/*
 * Provides the editing panel for one task log record: two date-time fields, two text fields and a
 * reference field, stacked in a scrolling panel that fills the control. The constructor builds the
 * child controls and then localizes them. Init chooses the layout source and then hands over to
 * the base class. ControlCollectionInit connects each control to its row field, hooks its events
 * and registers it in FieldControls. The values, change, validate, clear and localize overrides
 * all work on the same five public fields, so InitializeComponent must have run before any of
 * them.
 */
#region

using System.Windows.Forms;

#endregion

namespace BELLERIA.GUI.Win.Objects.STDAppSrvTask
{
  using System;
  using System.Collections;
  using System.Drawing;

  using BELLERIA.BLL.Common;
  using BELLERIA.BLL.Document;
  using BELLERIA.BLL.Objects.STDAppSrvTask;
  using BELLERIA.Common;
  using BELLERIA.Resources;

  using BELLERIA.GUI.GUIEvents;
  using BELLERIA.GUI.Win.Common;
  using BELLERIA.GUI.Win.Fields;
  using System.Resources;


  /// <summary>
  /// Row editor for one STDAppSrvTaskLOG record, with five field controls in a docked, scrollable
  /// panel. Every method that casts Row with "as" requires the bound row to be an STDAppSrvTaskLOG;
  /// any other row type yields null and the next member access throws NullReferenceException.
  /// </summary>
  public class STDAppSrvTaskLOGRowControl : PieceRowControlBase, IRowControl
  {
    /// <summary>
    /// Designer constructor. A null manager skips the localization call in the main constructor.
    /// </summary>
    public STDAppSrvTaskLOGRowControl()
      : this(null)
    {
    }


    /// <summary>
    /// Holds the value passed to setPropertiesPrefix and starts empty. No other member in this file
    /// reads it.
    /// </summary>
    protected String prop_extra_prefix = string.Empty;

    /// <summary>
    /// Stays null here because InitializeComponent never assigns it, so the components branch in
    /// Dispose is skipped.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// The manager goes to the base first. InitializeComponent then builds the field controls with
    /// GUIObjectManager from the base.
    /// </summary>
    public STDAppSrvTaskLOGRowControl(IGUIObjectManager manager)
      : base(manager)
    {
      // Creates the panel and the five field controls. Every later member dereferences these
      // fields without a null check, except doLocalize.
      InitializeComponent();
      // Localization needs a manager and is skipped in the designer. InitializeComponent runs
      // first, so the field controls exist when doLocalize reaches them.
      if (!DesignMode && manager != null)
      {
        Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
      }
      ;
    }

    /// <summary>
    /// When rowToEdit is null, parentRowCollection, its Document and that document's Manager must
    /// all be non-null, otherwise the layout lookup throws before base.Init runs.
    /// </summary>
    public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection,
                              IDocumentControl documentControl, bool readOnly)
    {
      // A new row has no language or session of its own, so the layout falls back to the parent
      // collection's document.
      if (rowToEdit == null)

        layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDAppSrvTaskLOG", string.Empty
                                         , parentRowCollection.Document.Language
                                         ,
                                         parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
      else
        layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDAppSrvTaskLOG", string.Empty, rowToEdit.Language,
                                         rowToEdit.Manager.SessionInfo.PathLayouts);


      // layoutHelper_ is assigned before base.Init because propertiesFileName and
      // propertiesFullFileName dereference it and would throw if read while it is still null.
      base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
    }




    /// <summary>
    /// Stores the prefix as given, with no check, so null is accepted and replaces the empty
    /// default.
    /// </summary>
    public void setPropertiesPrefix(String prefix)
    {
      prop_extra_prefix = prefix;
    }


    
    #region Supporting field controls functions

    #region Functions for GUI type specific field controls support

    /// <summary>
    /// Asks layoutHelper_ for its settings file name, so it can only be read after Init has
    /// assigned the helper.
    /// </summary>
    protected override string propertiesFileName
    {
      get
      {
        return layoutHelper_.GetSettingsFileName();
      }
    }
    /// <summary>
    /// Returns the helper's FileName property rather than the settings name used by
    /// propertiesFileName. Like propertiesFileName, it needs Init to have run.
    /// </summary>
    protected override string propertiesFullFileName
    {
      get
      {
        return layoutHelper_.FileName;
      }
    }

    /// <summary>
    /// Binds each control to its record field and copies the document mode and struct name, then
    /// lets the base handle shared state.
    /// </summary>
    protected override void ControlCollectionSetValues(IRow Row)
    {
      fieldControlStartDT.FieldValue = (Row as STDAppSrvTaskLOG).FIELD_StartDT;
      fieldControlStartDT.DocumentTypeMode = DocumentTypeMode;
      fieldControlStartDT.DocumentStructName = DocumentStructName;
      fieldControlEventDT.FieldValue = (Row as STDAppSrvTaskLOG).FIELD_EventDT;
      fieldControlEventDT.DocumentTypeMode = DocumentTypeMode;
      fieldControlEventDT.DocumentStructName = DocumentStructName;
      fieldControlEventName.FieldValue = (Row as STDAppSrvTaskLOG).FIELD_EventName;
      fieldControlEventName.DocumentTypeMode = DocumentTypeMode;
      fieldControlEventName.DocumentStructName = DocumentStructName;
      fieldControlEventContent.FieldValue = (Row as STDAppSrvTaskLOG).FIELD_EventContent;
      fieldControlEventContent.DocumentTypeMode = DocumentTypeMode;
      fieldControlEventContent.DocumentStructName = DocumentStructName;
      fieldControlLOGTaskTypeRef.FieldValue = (Row as STDAppSrvTaskLOG).FIELD_LOGTaskTypeRef;
      fieldControlLOGTaskTypeRef.DocumentTypeMode = DocumentTypeMode;
      fieldControlLOGTaskTypeRef.DocumentStructName = DocumentStructName;
      // The base call comes after all five controls hold their values and modes, so base logic
      // sees a fully bound set.
      base.ControlCollectionSetValues(Row);

    }

    /// <summary>
    /// Names are matched case-sensitively against the record's field names. An unknown name returns
    /// null rather than throwing.
    /// </summary>
    public override IFieldControl GetFieldControl(string fieldName)
    {
      // Stays null for any name not in the switch, including null or a differently cased name.
      IFieldControl result = null;

      // These literals are separate from the FIELD_*.Name keys used to register controls in
      // FieldControls. Renaming a record field means updating both, or the two lookups will
      // disagree.
      switch (fieldName)
      {
        case "StartDT":
          result = fieldControlStartDT;
          break;
        case "EventDT":
          result = fieldControlEventDT;
          break;
        case "EventName":
          result = fieldControlEventName;
          break;
        case "EventContent":
          result = fieldControlEventContent;
          break;
        case "LOGTaskTypeRef":
          result = fieldControlLOGTaskTypeRef;
          break;

      }

      return result;
    }


    /// <summary>
    /// Pushes the row's current field values into the existing controls, in the same order as
    /// ControlCollectionSetValues.
    /// </summary>
    protected override void ControlCollectionChangeValues(IRow Row)
    {
      // Each control gets the row's current field and the row itself, so it can refresh in place
      // without being rebuilt.
      fieldControlStartDT.ChangeField((Row as STDAppSrvTaskLOG).FIELD_StartDT, Row);
      fieldControlEventDT.ChangeField((Row as STDAppSrvTaskLOG).FIELD_EventDT, Row);
      fieldControlEventName.ChangeField((Row as STDAppSrvTaskLOG).FIELD_EventName, Row);
      fieldControlEventContent.ChangeField((Row as STDAppSrvTaskLOG).FIELD_EventContent, Row);
      fieldControlLOGTaskTypeRef.ChangeField((Row as STDAppSrvTaskLOG).FIELD_LOGTaskTypeRef, Row);
      base.ControlCollectionChangeValues(Row);
    }
    /// <summary>
    /// Each field follows the same steps: read the tooltip resources, initialize against the row
    /// field, hook change and error events, register under the field's Name, and subscribe to the
    /// document when one is attached. The base call comes last so it sees all five registered
    /// controls.
    /// </summary>
    protected override void ControlCollectionInit()
    {
      // The resources are looked up by this control's type, so keys have the form
      // "<controlName>.<property>". Both tooltip keys follow that pattern.
      System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager(typeof(STDAppSrvTaskLOGRowControl));

      // The three strings are reused for every field. Each pair is read fresh before each
      // ControlInit, so no value leaks from one field to the next. tooltip is never assigned after
      // this.
      String shortdesc = string.Empty, longdesc = string.Empty, tooltip = string.Empty;

      ;

      // ResourceManager.GetString returns null when a key is missing, so shortdesc and longdesc
      // may reach ControlInit as null.
      shortdesc = resources.GetString("fieldControlStartDT.FieldCaptionToolTip");
      longdesc = resources.GetString("fieldControlStartDT.FieldEditToolTip");

      // XmlValue is cleared before ControlInit, so initialization starts from an empty value
      // rather than anything set earlier.
      fieldControlStartDT.XmlValue = "";

      // The parent is set before ControlInit, so the control can reach this row control during
      // initialization.
      fieldControlStartDT.ParentControl = this;
      // Nullability and caption are taken from the row's field metadata at this point, alongside
      // the designer values set in InitializeComponent. The shared toolTip1 carries the short and
      // long descriptions.
      fieldControlStartDT.ControlInit
      (GUIManager, Row

       , (Row as STDAppSrvTaskLOG).FIELD_StartDT
       , ReadOnly, Manager

      , (Row as STDAppSrvTaskLOG).FIELD_StartDT.AllowDBNull
       , (Row as STDAppSrvTaskLOG).FIELD_StartDT.Caption
        , toolTip1


       , shortdesc, longdesc

      );
      // Each call to ControlCollectionInit adds another handler. doControlCollectionClear removes
      // the OnDataChanged handler before disposing the control.
      fieldControlStartDT.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);

      fieldControlStartDT.OnSetError += new EventHandler(this.fieldControl_OnSetError);

      // Following the IDictionary.Add contract, a name that is already registered makes Add fail.
      // FieldControls must therefore be cleared before this method runs again.
      FieldControls.Add((Row as STDAppSrvTaskLOG).FIELD_StartDT.Name, fieldControlStartDT);

      // Without a document control, the field is not subscribed for document-level notifications.
      if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlStartDT, (Row as STDAppSrvTaskLOG).FIELD_StartDT);


      // The event-time field repeats the same sequence with its own resource keys and row field.
      shortdesc = resources.GetString("fieldControlEventDT.FieldCaptionToolTip");
      longdesc = resources.GetString("fieldControlEventDT.FieldEditToolTip");

      fieldControlEventDT.XmlValue = "";

      fieldControlEventDT.ParentControl = this;
      fieldControlEventDT.ControlInit
      (GUIManager, Row

       , (Row as STDAppSrvTaskLOG).FIELD_EventDT
       , ReadOnly, Manager

      , (Row as STDAppSrvTaskLOG).FIELD_EventDT.AllowDBNull
       , (Row as STDAppSrvTaskLOG).FIELD_EventDT.Caption
        , toolTip1


       , shortdesc, longdesc

      );
      fieldControlEventDT.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);

      fieldControlEventDT.OnSetError += new EventHandler(this.fieldControl_OnSetError);

      FieldControls.Add((Row as STDAppSrvTaskLOG).FIELD_EventDT.Name, fieldControlEventDT);

      if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlEventDT, (Row as STDAppSrvTaskLOG).FIELD_EventDT);


      // The event-name text field follows the same sequence as the date fields.
      shortdesc = resources.GetString("fieldControlEventName.FieldCaptionToolTip");
      longdesc = resources.GetString("fieldControlEventName.FieldEditToolTip");

      fieldControlEventName.XmlValue = "";

      fieldControlEventName.ParentControl = this;
      fieldControlEventName.ControlInit
      (GUIManager, Row

       , (Row as STDAppSrvTaskLOG).FIELD_EventName
       , ReadOnly, Manager

      , (Row as STDAppSrvTaskLOG).FIELD_EventName.AllowDBNull
       , (Row as STDAppSrvTaskLOG).FIELD_EventName.Caption
        , toolTip1


       , shortdesc, longdesc

      );
      fieldControlEventName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);

      fieldControlEventName.OnSetError += new EventHandler(this.fieldControl_OnSetError);

      FieldControls.Add((Row as STDAppSrvTaskLOG).FIELD_EventName.Name, fieldControlEventName);

      if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlEventName, (Row as STDAppSrvTaskLOG).FIELD_EventName);


      // The event-content text field follows the same sequence. Its resource keys differ only by
      // the control name.
      shortdesc = resources.GetString("fieldControlEventContent.FieldCaptionToolTip");
      longdesc = resources.GetString("fieldControlEventContent.FieldEditToolTip");

      fieldControlEventContent.XmlValue = "";

      fieldControlEventContent.ParentControl = this;
      fieldControlEventContent.ControlInit
      (GUIManager, Row

       , (Row as STDAppSrvTaskLOG).FIELD_EventContent
       , ReadOnly, Manager

      , (Row as STDAppSrvTaskLOG).FIELD_EventContent.AllowDBNull
       , (Row as STDAppSrvTaskLOG).FIELD_EventContent.Caption
        , toolTip1


       , shortdesc, longdesc

      );
      fieldControlEventContent.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);

      fieldControlEventContent.OnSetError += new EventHandler(this.fieldControl_OnSetError);

      FieldControls.Add((Row as STDAppSrvTaskLOG).FIELD_EventContent.Name, fieldControlEventContent);

      if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlEventContent, (Row as STDAppSrvTaskLOG).FIELD_EventContent);


      // The reference field uses FieldControlRow but goes through the same init, event and
      // registration steps as the value fields.
      shortdesc = resources.GetString("fieldControlLOGTaskTypeRef.FieldCaptionToolTip");
      longdesc = resources.GetString("fieldControlLOGTaskTypeRef.FieldEditToolTip");

      fieldControlLOGTaskTypeRef.XmlValue = "";

      fieldControlLOGTaskTypeRef.ParentControl = this;
      fieldControlLOGTaskTypeRef.ControlInit
      (GUIManager, Row

       , (Row as STDAppSrvTaskLOG).FIELD_LOGTaskTypeRef
       , ReadOnly, Manager

      , (Row as STDAppSrvTaskLOG).FIELD_LOGTaskTypeRef.AllowDBNull
       , (Row as STDAppSrvTaskLOG).FIELD_LOGTaskTypeRef.Caption
        , toolTip1


       , shortdesc, longdesc

      );
      fieldControlLOGTaskTypeRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);

      fieldControlLOGTaskTypeRef.OnSetError += new EventHandler(this.fieldControl_OnSetError);

      FieldControls.Add((Row as STDAppSrvTaskLOG).FIELD_LOGTaskTypeRef.Name, fieldControlLOGTaskTypeRef);

      if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlLOGTaskTypeRef, (Row as STDAppSrvTaskLOG).FIELD_LOGTaskTypeRef);


      base.ControlCollectionInit();

    }

    #region Override Control clearing function

    /// <summary>
    /// Unhooks, detaches and disposes every registered control, then empties the registry. Any
    /// exception is swallowed and reported only as a false result, and the registry may be left
    /// partly cleared.
    /// </summary>
    protected override Boolean doControlCollectionClear()
    {
      // Stays true unless something inside the try throws. An empty registry also returns true.
      Boolean result = true;

      try
      {
        // Only the panel's child collection changes inside the loop. Modifying FieldControls
        // during the foreach would throw InvalidOperationException, so it is cleared afterwards.
        foreach (DictionaryEntry fieldControl in FieldControls)
        {
          FieldControlBase toDispose = (FieldControlBase)fieldControl.Value;

          // Delegate removal compares the target and the method, so this new delegate instance
          // removes the one added in ControlCollectionInit.
          toDispose.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);

          // The control is detached from the panel before disposal, so the panel does not keep a
          // disposed child.
          STDAppSrvTaskRowPanelMain.Controls.Remove(toDispose);

          toDispose.Dispose();
        }
        // Runs only if every control was released without an exception. Otherwise the catch leaves
        // entries in place.
        FieldControls.Clear();
      }
      catch
      {
        result = false;
      }
      return result;
    }

    #endregion

    #region Field Control Validation


    /// <summary>
    /// The &amp;&amp; chain stops at the first invalid field, so later fields are not validated in
    /// that pass. AfterControlCollectionValidate runs whatever the result.
    /// </summary>
    protected override Boolean ControlCollectionValidate()
    {
      // Starts true, so the chain below reports false only when a field reports invalid.
      Boolean result = true;
      result = result && fieldControlStartDT.ValidateFieldValue();
      result = result && fieldControlEventDT.ValidateFieldValue();
      result = result && fieldControlEventName.ValidateFieldValue();
      result = result && fieldControlEventContent.ValidateFieldValue();
      result = result && fieldControlLOGTaskTypeRef.ValidateFieldValue();
      AfterControlCollectionValidate();
      return result;
    }

    #endregion

    #endregion

    #endregion

    #region UI-specific main focus and Panel in element selection

    /// <summary>
    /// Wired to the panel's Enter event in InitializeComponent, so it fires when focus moves into
    /// any field on the panel.
    /// </summary>
    private void panelMain_Enter(object sender, System.EventArgs e)
    {
      // In the designer no selection event is raised.
      if (DesignMode) return;
      // Announces this control as the active IRowControl, so listeners can track which row editor
      // has focus.
      Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
    }
    
    /// <summary>
    /// Exposes the scrolling panel to the base class, which has no other reference to it.
    /// </summary>
    protected override Panel PanelMain
    {
      get
      {
        return STDAppSrvTaskRowPanelMain;
      }
    } 

    #endregion

    #region Control Localization

    /// <summary>
    /// The null checks let this run before the field controls have been created. SummaryTemplate is
    /// set only when a row is bound.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      // The base localizes first, and this override then handles the resources specific to this
      // control.
      base.doLocalize(localizeParameters);

      // The resources come from this control's type, the same source that ControlCollectionInit
      // uses for tooltips.
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDAppSrvTaskLOGRowControl));
      // GetString returns null for a missing key, so SummaryTemplate can be set to null here.
      if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");

      if (fieldControlStartDT != null)
      {
        fieldControlStartDT.InterfaceResourceSet = resources;
        fieldControlStartDT.Localize(localizeParameters);
      }
      if (fieldControlEventDT != null)
      {
        fieldControlEventDT.InterfaceResourceSet = resources;
        fieldControlEventDT.Localize(localizeParameters);
      }
      if (fieldControlEventName != null)
      {
        fieldControlEventName.InterfaceResourceSet = resources;
        fieldControlEventName.Localize(localizeParameters);
      }
      if (fieldControlEventContent != null)
      {
        fieldControlEventContent.InterfaceResourceSet = resources;
        fieldControlEventContent.Localize(localizeParameters);
      }
      if (fieldControlLOGTaskTypeRef != null)
      {
        fieldControlLOGTaskTypeRef.InterfaceResourceSet = resources;
        fieldControlLOGTaskTypeRef.Localize(localizeParameters);
      }
    }

    #endregion

    /// <summary>
    /// Created in InitializeComponent and docked to fill the control. All five field controls are
    /// added to it.
    /// </summary>
    private System.Windows.Forms.Panel STDAppSrvTaskRowPanelMain;

    #region Control Design initialisation

    /// <summary>
    /// base.Dispose releases the control tree, including the panel and its field controls.
    /// components is only disposed when it was assigned.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// Controls are stacked down the left at 50-pixel steps (y = 20, 70, 120, 170, 220), each 50
    /// high, so they touch. The last one ends at y = 270, inside the 320-pixel panel.
    /// </summary>
    private void InitializeComponent()
    {
      this.STDAppSrvTaskRowPanelMain = new System.Windows.Forms.Panel();
      this.fieldControlStartDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
      this.fieldControlEventDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
      this.fieldControlEventName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
      this.fieldControlEventContent = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
      this.fieldControlLOGTaskTypeRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
      this.STDAppSrvTaskRowPanelMain.SuspendLayout();
      base.SuspendLayout();

      this.STDAppSrvTaskRowPanelMain.AutoScroll = true;
      this.STDAppSrvTaskRowPanelMain.Controls.Add(this.fieldControlStartDT);
      this.STDAppSrvTaskRowPanelMain.Controls.Add(this.fieldControlEventDT);
      this.STDAppSrvTaskRowPanelMain.Controls.Add(this.fieldControlEventName);
      this.STDAppSrvTaskRowPanelMain.Controls.Add(this.fieldControlEventContent);
      this.STDAppSrvTaskRowPanelMain.Controls.Add(this.fieldControlLOGTaskTypeRef);
      this.STDAppSrvTaskRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.STDAppSrvTaskRowPanelMain.Location = new System.Drawing.Point(0, 0);
      this.STDAppSrvTaskRowPanelMain.Name = "STDAppSrvTaskRowPanelMain";
      this.STDAppSrvTaskRowPanelMain.Size = new System.Drawing.Size(734, 320);
      this.STDAppSrvTaskRowPanelMain.TabIndex = 0;
      this.STDAppSrvTaskRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
      // 
      // fieldControlStartDT
      // 
      this.fieldControlStartDT.AllowNull = true;
      this.fieldControlStartDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAv0LLRgNC10LzRjyDRgdGC0LDRgNGC0LA=");
      this.fieldControlStartDT.IsFieldReadOnly = false;
      this.fieldControlStartDT.Location = new System.Drawing.Point(20, 20);
      this.fieldControlStartDT.Name = "fieldControlStartDT";
      this.fieldControlStartDT.Row = null;
      this.fieldControlStartDT.Size = new System.Drawing.Size(450, 50);
      this.fieldControlStartDT.TabIndex = 1;
      this.fieldControlStartDT.Value = null;
      // 
      // fieldControlEventDT
      // 
      this.fieldControlEventDT.AllowNull = true;
      this.fieldControlEventDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAv0LLRgNC10LzRjyDRgdC+0LHRi9GC0LjRjw==");
      this.fieldControlEventDT.IsFieldReadOnly = false;
      this.fieldControlEventDT.Location = new System.Drawing.Point(20, 70);
      this.fieldControlEventDT.Name = "fieldControlEventDT";
      this.fieldControlEventDT.Row = null;
      this.fieldControlEventDT.Size = new System.Drawing.Size(450, 50);
      this.fieldControlEventDT.TabIndex = 1;
      this.fieldControlEventDT.Value = null;
      // 
      // fieldControlEventName
      // 
      this.fieldControlEventName.AllowNull = true;
      this.fieldControlEventName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtSDRgdC+0LHRi9GC0LjRjw==");
      this.fieldControlEventName.IsFieldReadOnly = false;
      this.fieldControlEventName.Location = new System.Drawing.Point(20, 120);
      this.fieldControlEventName.Name = "fieldControlEventName";
      this.fieldControlEventName.Row = null;
      this.fieldControlEventName.Size = new System.Drawing.Size(450, 50);
      this.fieldControlEventName.TabIndex = 1;
      this.fieldControlEventName.Value = null;
      // 
      // fieldControlEventContent
      // 
      this.fieldControlEventContent.AllowNull = true;
      this.fieldControlEventContent.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40LU=");
      this.fieldControlEventContent.IsFieldReadOnly = false;
      this.fieldControlEventContent.Location = new System.Drawing.Point(20, 170);
      this.fieldControlEventContent.Name = "fieldControlEventContent";
      this.fieldControlEventContent.Row = null;
      this.fieldControlEventContent.Size = new System.Drawing.Size(450, 50);
      this.fieldControlEventContent.TabIndex = 1;
      this.fieldControlEventContent.Value = null;
      // 
      // fieldControlLOGTaskTypeRef
      // 
      this.fieldControlLOGTaskTypeRef.AllowNull = true;
      this.fieldControlLOGTaskTypeRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/");
      this.fieldControlLOGTaskTypeRef.IsFieldReadOnly = false;
      this.fieldControlLOGTaskTypeRef.Location = new System.Drawing.Point(20, 220);
      this.fieldControlLOGTaskTypeRef.Name = "fieldControlLOGTaskTypeRef";
      this.fieldControlLOGTaskTypeRef.Row = null;
      this.fieldControlLOGTaskTypeRef.Size = new System.Drawing.Size(450, 50);
      this.fieldControlLOGTaskTypeRef.TabIndex = 1;
      this.fieldControlLOGTaskTypeRef.Value = null;
      // 
      // STDAppSrvTaskLOGRowControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.STDAppSrvTaskRowPanelMain);
      this.Name = "STDAppSrvTaskLOGRowControl";
      this.Size = new System.Drawing.Size(734, 320);
      this.Controls.SetChildIndex(this.STDAppSrvTaskRowPanelMain, 0);
      this.STDAppSrvTaskRowPanelMain.ResumeLayout(false);
      base.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Date-time control for the start time. All five field controls are public, so outside code
    /// can reach them directly as well as through GetFieldControl.
    /// </summary>
    public FieldControlDateTime fieldControlStartDT;

    public FieldControlDateTime fieldControlEventDT;

    /// <summary>
    /// Text control for the event name, bound to FIELD_EventName in ControlCollectionInit.
    /// </summary>
    public FieldControlString fieldControlEventName;

    public FieldControlString fieldControlEventContent;

    /// <summary>
    /// A row-reference control, unlike the other four value controls, because LOGTaskTypeRef points
    /// to another record.
    /// </summary>
    public FieldControlRow fieldControlLOGTaskTypeRef;

    #region Custom Code Section

    /// <summary>
    /// Empty override points for the base class's lifecycle steps. Leaving them empty keeps the
    /// base behaviour unchanged.
    /// </summary>
    protected override void AfterInit_CustomCode()
    {

    }

    /// <summary>
    /// args is not touched, so its Cancel value stays as the caller set it.
    /// </summary>
    protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
    {

    }

    /// <summary>
    /// Called through AfterControlCollectionValidate after each validation pass, whatever the
    /// result.
    /// </summary>
    protected override void AfterControlCollectionValidate_CustomCode()
    {

    }

    protected override void AfterFormDesign_CustomCode()
    {

    }

    protected override void AfterSetButtons_CustomCode()
    {

    }

    protected override void AfterDelete_CustomCode()
    {

    }

    protected override void AfterEdit_CustomCode()
    {

    }

    protected override void AfterSelection_CustomCode()
    {

    }

    protected override void BeforeEdit_CustomCode()
    {

    }

    #endregion
  }
}
