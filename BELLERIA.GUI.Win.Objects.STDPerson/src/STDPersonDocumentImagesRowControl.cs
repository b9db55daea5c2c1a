/*
 * Edits one STDPersonDocumentImages row through three field controls (sequence, image and note)
 * placed on a docked panel. Init builds a LayoutHelper before base.Init runs, and that helper then
 * supplies the properties file names. The ControlCollection overrides wire each field control to
 * its row field, push new values, validate in a fixed order and unwire on clear. Localization
 * shares one resource manager between the row's summary template and all three field controls.
 */
using System;
using BELLERIA.GUI.Win.Common.FormLayout;
using System.Collections;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.STDPerson;
using BELLERIA.Common;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Resources;
using BELLERIA.GUI.GUIEvents;

using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDPerson {

  

  /// <summary>
  /// The field controls are public fields created in InitializeComponent, so they are non-null from
  /// construction onward, before Init is ever called.
  /// </summary>
  public class STDPersonDocumentImagesRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator { 

    private System.Windows.Forms.Panel STDPersonRowPanelMain; 
    public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
    public BELLERIA.GUI.Win.Fields.FieldControlImage fieldControlDocumentImage;
    public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlNote;

    /// <summary>
    /// Passes a null manager, so the main constructor skips localization.
    /// </summary>
    public STDPersonDocumentImagesRowControl() : this(null) { }

    /// <summary>
    /// Starts empty and is changed only by setPropertiesPrefix.
    /// </summary>
    protected string prop_extra_prefix = string.Empty;

    private System.ComponentModel.IContainer components = null;
    public STDPersonDocumentImagesRowControl(IGUIObjectManager manager) : base(manager) {
        // base(manager) has already run at this point, so the field controls built here receive
        // the GUIObjectManager.
        this.InitializeComponent();

                  // Localization runs only at run time and only when a manager was supplied, using
                  // the application's current culture.
                  if (!DesignMode && manager != null) {
            this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
          }
    }

    public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
    {
      // With no row to edit, the language and layout path come from the parent collection's
      // document, so parentRowCollection must be non-null in that case.
      if (rowToEdit == null)
      {
                    this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, 
        "STDPersonDocumentImages", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
      else
      {
                    this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, 
        "STDPersonDocumentImages", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
      // layoutHelper_ is assigned before this call, because propertiesFileName and
      // propertiesFullFileName dereference it and would throw if read before Init.
      base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
    }

    #region ToolTip

    /// <summary>
    /// Only stores the prefix and does nothing else with it.
    /// </summary>
    public void setPropertiesPrefix(string prefix)
    {
        prop_extra_prefix = prefix;
    }

    /// <summary>
    /// Both property file names come from layoutHelper_, so they are only valid after Init.
    /// </summary>
    protected override string propertiesFileName
    {
        get {return this.layoutHelper_.GetSettingsFileName(); }
    }

    protected override string propertiesFullFileName
    {
        get { return this.layoutHelper_.FileName; }
    }

    #endregion

    #region ControlCollection

    /// <summary>
    /// The row is cast with 'as', so a row of another type becomes null and the first field access
    /// throws NullReferenceException. Each control also takes this control's DocumentTypeMode and
    /// DocumentStructName before base processing runs.
    /// </summary>
    protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row) { 
      
        this.fieldControlSequence.FieldValue = (Row as STDPersonDocumentImages).FIELD_Sequence;
        this.fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
        this.fieldControlSequence.DocumentStructName = DocumentStructName;
        this.fieldControlDocumentImage.FieldValue = (Row as STDPersonDocumentImages).FIELD_DocumentImage;
        this.fieldControlDocumentImage.DocumentTypeMode = DocumentTypeMode;
        this.fieldControlDocumentImage.DocumentStructName = DocumentStructName;
        this.fieldControlNote.FieldValue = (Row as STDPersonDocumentImages).FIELD_Note;
        this.fieldControlNote.DocumentTypeMode = DocumentTypeMode;
        this.fieldControlNote.DocumentStructName = DocumentStructName;
      base.ControlCollectionSetValues(Row);
    }

    /// <summary>
    /// Matching is exact and case-sensitive; an unknown name, for example "note", returns null.
    /// </summary>
    public override IFieldControl GetFieldControl(string fieldName) {
      IFieldControl field = null;
      switch (fieldName) {

        case "Sequence":
          field = this.fieldControlSequence;
          break;

        case "DocumentImage":
          field = this.fieldControlDocumentImage;
          break;

        case "Note":
          field = this.fieldControlNote;
          break;
        
      }
      return field;
    }

    /// <summary>
    /// Each control receives both the new row's field and the row itself; the base call runs after
    /// all three fields are changed.
    /// </summary>
    protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row) { 
      
                this.fieldControlSequence.ChangeField((Row as STDPersonDocumentImages).FIELD_Sequence, Row);
                this.fieldControlDocumentImage.ChangeField((Row as STDPersonDocumentImages).FIELD_DocumentImage, Row);
                this.fieldControlNote.ChangeField((Row as STDPersonDocumentImages).FIELD_Note, Row);
      base.ControlCollectionChangeValues(Row);
    }

    /// <summary>
    /// The same sequence repeats for each field: load tooltips, clear XmlValue, set the parent,
    /// call ControlInit with the field's AllowDBNull and Caption, attach handlers, register the
    /// control in FieldControls under the field's Name, and subscribe it to the document control.
    /// The hard casts throw InvalidCastException if Row is not STDPersonDocumentImages.
    /// </summary>
    protected override void ControlCollectionInit() { 
      
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonDocumentImagesRowControl));
      string fieldCaptionToolTip = string.Empty;
      string fieldEditToolTip = string.Empty;
      string tempToolTipString = string.Empty;
                // GetString returns null when a key is missing from the resources, and that null
                // is passed straight to ControlInit.
                fieldCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
                fieldEditToolTip    = resources.GetString("fieldControlSequence.FieldEditToolTip");
                this.fieldControlSequence.XmlValue = ""; 
                this.fieldControlSequence.ParentControl = this;
                          this.fieldControlSequence.ControlInit(GUIManager, Row, ((STDPersonDocumentImages)Row).FIELD_Sequence, ReadOnly, this.Manager, ((STDPersonDocumentImages)Row).FIELD_Sequence.AllowDBNull, ((STDPersonDocumentImages)Row).FIELD_Sequence.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);

                this.fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
                this.fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
                this.FieldControls.Add(((STDPersonDocumentImages)Row).FIELD_Sequence.Name, this.fieldControlSequence);
          // Subscription happens only when a document control was given to Init; the control still
          // works without one.
          if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, this.fieldControlSequence, ((STDPersonDocumentImages)Row).FIELD_Sequence);
                fieldCaptionToolTip = resources.GetString("fieldControlDocumentImage.FieldCaptionToolTip");
                fieldEditToolTip    = resources.GetString("fieldControlDocumentImage.FieldEditToolTip");
                this.fieldControlDocumentImage.XmlValue = ""; 
                this.fieldControlDocumentImage.ParentControl = this;
                          this.fieldControlDocumentImage.ControlInit(GUIManager, Row, ((STDPersonDocumentImages)Row).FIELD_DocumentImage, ReadOnly, this.Manager, ((STDPersonDocumentImages)Row).FIELD_DocumentImage.AllowDBNull, ((STDPersonDocumentImages)Row).FIELD_DocumentImage.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);

                this.fieldControlDocumentImage.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
                this.fieldControlDocumentImage.OnSetError += new EventHandler(fieldControl_OnSetError);
                this.FieldControls.Add(((STDPersonDocumentImages)Row).FIELD_DocumentImage.Name, this.fieldControlDocumentImage);
          if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, this.fieldControlDocumentImage, ((STDPersonDocumentImages)Row).FIELD_DocumentImage);
                fieldCaptionToolTip = resources.GetString("fieldControlNote.FieldCaptionToolTip");
                fieldEditToolTip    = resources.GetString("fieldControlNote.FieldEditToolTip");
                this.fieldControlNote.XmlValue = ""; 
                this.fieldControlNote.ParentControl = this;
                          this.fieldControlNote.ControlInit(GUIManager, Row, ((STDPersonDocumentImages)Row).FIELD_Note, ReadOnly, this.Manager, ((STDPersonDocumentImages)Row).FIELD_Note.AllowDBNull, ((STDPersonDocumentImages)Row).FIELD_Note.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);

                this.fieldControlNote.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
                this.fieldControlNote.OnSetError += new EventHandler(fieldControl_OnSetError);
                this.FieldControls.Add(((STDPersonDocumentImages)Row).FIELD_Note.Name, this.fieldControlNote);
          if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, this.fieldControlNote, ((STDPersonDocumentImages)Row).FIELD_Note);
      base.ControlCollectionInit();
    }

    /// <summary>
    /// Each control is removed from the panel and disposed. If any step throws, the method returns
    /// false; controls already disposed stay disposed, and FieldControls is left uncleared. The
    /// public fieldControl fields keep their references to the disposed controls.
    /// </summary>
    protected override bool doControlCollectionClear() {
        bool clearResult = true;
        try { 
          
          foreach (DictionaryEntry field in this.FieldControls)
          {
            FieldControlBase fieldControl = ((FieldControlBase)field.Value);
            fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
            this.STDPersonRowPanelMain.Controls.Remove(fieldControl);
            fieldControl.Dispose();
          }
        this.FieldControls.Clear();
        }
        catch { 
          clearResult = false;
        }
      return clearResult;
    }

    protected override bool ControlCollectionValidate() {
      bool success = true;
      // '&&' short-circuits, so after the first failure the later fields are not validated. For
      // example, if Sequence fails, DocumentImage and Note are never checked.
      success = success && this.fieldControlSequence.ValidateFieldValue();
      success = success && this.fieldControlDocumentImage.ValidateFieldValue();
      success = success && this.fieldControlNote.ValidateFieldValue();
      
      // Runs whether or not validation succeeded.
      this.AfterControlCollectionValidate();
      return success;
    }

    #endregion

    /// <summary>
    /// Focus entering the panel reports this row control as the active item, except in the
    /// designer.
    /// </summary>
    private void panelMain_Enter(object sender, System.EventArgs e) {
      	if (this.DesignMode) return;
      	this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
      
    }

    /// <summary>
    /// Gives the base class the panel that hosts the field controls.
    /// </summary>
    protected override System.Windows.Forms.Panel PanelMain {
      get { return this.STDPersonRowPanelMain; }
    }

    protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
    { 
      // Base localization runs first, and then the row-specific resources are applied.
      base.doLocalize(localizeParameters);
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonDocumentImagesRowControl));
            // The summary template is applied only when a row is bound, so localizing from the
            // constructor before Init leaves it unset.
            if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            // Each control gets the shared resource set before Localize, so its own localization
            // can read from it.
            if (this.fieldControlSequence != null)
            { 
                ((LocalizableControlBase)this.fieldControlSequence).InterfaceResourceSet = resources;
                this.fieldControlSequence.Localize(localizeParameters);
            }
            if (this.fieldControlDocumentImage != null)
            { 
                ((LocalizableControlBase)this.fieldControlDocumentImage).InterfaceResourceSet = resources;
                this.fieldControlDocumentImage.Localize(localizeParameters);
            }
            if (this.fieldControlNote != null)
            { 
                ((LocalizableControlBase)this.fieldControlNote).InterfaceResourceSet = resources;
                this.fieldControlNote.Localize(localizeParameters);
            }
    }



    #region Component Designer generated code
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // The container is disposed only on an explicit dispose; base disposal still runs on both
      // paths.
      if(disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
	
    /// <summary>
    /// Creates the panel and the three field controls, stacked at y = 20, 70 and 120, each 450 by
    /// 50, all with TabIndex 1. The captions set here are defaults; ControlInit later receives each
    /// field's own Caption.
    /// </summary>
    private void InitializeComponent() {
            this.STDPersonRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlDocumentImage = new BELLERIA.GUI.Win.Fields.FieldControlImage(this.GUIObjectManager);
            this.fieldControlNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.STDPersonRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDPersonRowPanelMain
            // 
            this.STDPersonRowPanelMain.AutoScroll = true;
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlDocumentImage);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlNote);
            this.STDPersonRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDPersonRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.STDPersonRowPanelMain.Name = "STDPersonRowPanelMain";
            this.STDPersonRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.STDPersonRowPanelMain.TabIndex = 0;
            this.STDPersonRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // FieldControlSequence
            // 
            this.fieldControlSequence.AllowNull = true;
            this.fieldControlSequence.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
            this.fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSequence.Name = "fieldControlSequence";
            this.fieldControlSequence.Row = null;
            this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSequence.TabIndex = 1;
            this.fieldControlSequence.Value = null;
            // 
            // FieldControlDocumentImage
            // 
            this.fieldControlDocumentImage.AllowNull = true;
            this.fieldControlDocumentImage.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQt9C+0LHRgNCw0LbQtdC90LjQtQ==");
            this.fieldControlDocumentImage.IsFieldReadOnly = false;
            this.fieldControlDocumentImage.Location = new System.Drawing.Point(20, 70);
            this.fieldControlDocumentImage.Name = "fieldControlDocumentImage";
            this.fieldControlDocumentImage.Row = null;
            this.fieldControlDocumentImage.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDocumentImage.TabIndex = 1;
            this.fieldControlDocumentImage.Value = null;
            // 
            // FieldControlNote
            // 
            this.fieldControlNote.AllowNull = true;
            this.fieldControlNote.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40LU=");
            this.fieldControlNote.IsFieldReadOnly = false;
            this.fieldControlNote.Location = new System.Drawing.Point(20, 120);
            this.fieldControlNote.Name = "fieldControlNote";
            this.fieldControlNote.Row = null;
            this.fieldControlNote.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNote.TabIndex = 1;
            this.fieldControlNote.Value = null;
            // 
            // RowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDPersonRowPanelMain);
            this.Name = "STDPersonDocumentImagesRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.STDPersonRowPanelMain, 0);
            this.STDPersonRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
    }
    #endregion

    #region Code for custom use

    /// <summary>
    /// Empty overrides of the base class's custom-code hooks. Code added to any of them runs
    /// wherever the base class calls that hook.
    /// </summary>
    protected override void AfterInit_CustomCode() { 
    }

    protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args) { 
    }

    protected override void AfterControlCollectionValidate_CustomCode() { 
    }

    #endregion

    #region Code for custom actions

    /// <summary>
    /// Empty custom-action hooks, left with no behavior of their own.
    /// </summary>
    protected override void AfterFormDesign_CustomCode() { 
    }

    protected override void AfterSetButtons_CustomCode() { 
    }

    protected override void AfterDelete_CustomCode() { 
    }

    protected override void AfterEdit_CustomCode() { 
    }

    protected override void AfterSelection_CustomCode() { 
    }

    protected override void BeforeEdit_CustomCode()
    {
    }

    #endregion
  }
}
