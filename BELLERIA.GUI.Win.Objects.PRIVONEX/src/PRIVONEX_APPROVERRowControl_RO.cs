/*
 * Shows one PRIVONEX_APPROVER row through four field controls in a docked, scrolling panel, and
 * plugs them into the row-control lifecycle of PieceRowControlBase. The constructor builds the
 * controls and, when a manager is given, localizes them. Init then creates the layoutHelper_ that
 * both properties-file getters read. ControlCollectionInit binds each control to its row field,
 * wires its change and error events, registers it in FieldControls by field name and subscribes it
 * with the document control. The set, change, validate and clear overrides then work on those same
 * four controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.Constants;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.Resources;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;


namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
  /// <summary>
  /// Read-only row control for one PRIVONEX_APPROVER row, showing four fields: Sequence,
  /// ApproverRef, IsResetApprover and IsBackDRAROLIO. Every method that touches Row casts it to
  /// PRIVONEX_APPROVER, so binding any other row type throws InvalidCastException.
  /// </summary>
  public class PRIVONEX_APPROVERRowControl_RO : PieceRowControlBase
  {
        /// <summary>
        /// Hosts all four field controls; PanelMain hands it to the base class, and
        /// doControlCollectionClear removes controls from it.
        /// </summary>
        private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
        /// <summary>
        /// Created in InitializeComponent and bound to the row's FIELD_Sequence in
        /// ControlCollectionInit; the three controls below follow the same pattern.
        /// </summary>
        public FieldControlInt fieldControlSequence;

        /// <summary>
        /// ApproverRef is a FieldRow value, so it uses a FieldControlRow.
        /// </summary>
        public FieldControlRow fieldControlApproverRef;

        /// <summary>
        /// Both flag fields are FieldEnum values, each shown in a FieldControlEnum.
        /// </summary>
        public FieldControlEnum fieldControlIsResetApprover;

        public FieldControlEnum fieldControlIsBackDRAROLIO;
    /// <summary>
    /// Chains with a null manager, so the main constructor skips localization.
    /// </summary>
    public PRIVONEX_APPROVERRowControl_RO()
      : this(null)
    {
    }
    /// <summary>
    /// Holds whatever setPropertiesPrefix last stored; starts empty.
    /// </summary>
    protected string prop_extra_prefix = String.Empty;

    /// <summary>
    /// Disposed in Dispose(bool) only when non-null; InitializeComponent does not assign it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    public PRIVONEX_APPROVERRowControl_RO(IGUIObjectManager manager)
      : base(manager)
    {
      // These two values must match the "RO" and "PRIVONEX_APPROVER" literals passed to
      // LayoutHelper in Init. Change them together.
      documentTypeMode_ = "RO";
      documentStructName_ = "PRIVONEX_APPROVER";

      // Must come before Localize: doLocalize null-checks the field controls created here, and
      // would skip all four if it ran first.
      InitializeComponent();
      // With a null manager, or in the designer, nothing is localized at construction.
      if (!DesignMode && (manager != null))
      {
        // Uses the application's current culture at the time the control is built.
        Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
      }

    }
    //------------------------------------------------------------------------------------------------------------  
    public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
    {
      // layoutHelper_ has to exist before base.Init runs. With no row, the language and layout
      // path come from the parent collection's document, so parentRowCollection must be non-null
      // then. With a row, they come from the row and its manager.
      if (rowToEdit == null)
        layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "PRIVONEX_APPROVER", "RO", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
      else
        layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "PRIVONEX_APPROVER", "RO", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
      // Base initialization runs last, after the layout helper is ready.
      base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
     
    } 
    //------------------------------------------------------------------------------------------------------------  
    public void setPropertiesPrefix(string prefix)
    {
      // Stored as given, null included; no check is made.
      prop_extra_prefix = prefix;
    }
    //------------------------------------------------------------------------------------------------------------  
    protected override string propertiesFileName
    {
      get
      {
        // Both file names come from the layout helper built in Init for RowControl,
        // "PRIVONEX_APPROVER" and "RO".
        return layoutHelper_.GetSettingsFileName();
      }
    }
    //------------------------------------------------------------------------------------------------------------  
    protected override string propertiesFullFileName
    {
      get
      {
        return layoutHelper_.FileName;
      }
    }
    //------------------------------------------------------------------------------------------------------------  
    protected override void ControlCollectionSetValues(IRow Row)
    {

      // Each field control gets its typed row field plus this control's mode and struct name,
      // which the constructor set to "RO" and "PRIVONEX_APPROVER".
      this.fieldControlSequence.FieldValue = (FieldInt)((PRIVONEX_APPROVER)Row).FIELD_Sequence;
      this.fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
      this.fieldControlSequence.DocumentStructName = this.DocumentStructName;

      this.fieldControlApproverRef.FieldValue = (FieldRow)((PRIVONEX_APPROVER)Row).FIELD_ApproverRef;
      this.fieldControlApproverRef.DocumentTypeMode = this.DocumentTypeMode;
      this.fieldControlApproverRef.DocumentStructName = this.DocumentStructName;

      this.fieldControlIsResetApprover.FieldValue = (FieldEnum)((PRIVONEX_APPROVER)Row).FIELD_IsResetApprover;
      this.fieldControlIsResetApprover.DocumentTypeMode = this.DocumentTypeMode;
      this.fieldControlIsResetApprover.DocumentStructName = this.DocumentStructName;

      this.fieldControlIsBackDRAROLIO.FieldValue = (FieldEnum)((PRIVONEX_APPROVER)Row).FIELD_IsBackDRAROLIO;
      this.fieldControlIsBackDRAROLIO.DocumentTypeMode = this.DocumentTypeMode;
      this.fieldControlIsBackDRAROLIO.DocumentStructName = this.DocumentStructName;

      // The base runs only after all four field controls point at the new row.
      base.ControlCollectionSetValues(Row);
    }
    
    /// <summary>
    /// Matching is exact and case-sensitive; for example, "sequence" or any name not listed returns
    /// null.
    /// </summary>
    public override IFieldControl GetFieldControl(string fieldName)
    {
      IFieldControl retFieldControl = null;
      switch (fieldName)
      {
        case "Sequence":
          retFieldControl = fieldControlSequence;
          break;
         
        case "ApproverRef":
          retFieldControl = fieldControlApproverRef;
          break;
         
        case "IsResetApprover":
          retFieldControl = fieldControlIsResetApprover;
          break;
         
        case "IsBackDRAROLIO":
          retFieldControl = fieldControlIsBackDRAROLIO;
          break;
         
      }
      return retFieldControl;
    }

     //------------------------------------------------------------------------------------------------------------  
    protected override void ControlCollectionChangeValues(IRow Row)
    {


      // Swaps each control to the new row's field without re-running ControlInit, so the event
      // wiring from ControlCollectionInit stays in place.
      this.fieldControlSequence.ChangeField((FieldInt)((PRIVONEX_APPROVER)Row).FIELD_Sequence, Row);

      this.fieldControlApproverRef.ChangeField((FieldRow)((PRIVONEX_APPROVER)Row).FIELD_ApproverRef, Row);

      this.fieldControlIsResetApprover.ChangeField((FieldEnum)((PRIVONEX_APPROVER)Row).FIELD_IsResetApprover, Row);

      this.fieldControlIsBackDRAROLIO.ChangeField((FieldEnum)((PRIVONEX_APPROVER)Row).FIELD_IsBackDRAROLIO, Row);


      base.ControlCollectionChangeValues(Row);
    }
    //------------------------------------------------------------------------------------------------------------  
    protected override void ControlCollectionInit()
    {

      // Tooltip texts are looked up by keys of the form "<control name>.FieldCaptionToolTip" and
      // ".FieldEditToolTip"; a missing key yields null.
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_APPROVERRowControl_RO));
      string fieldHelpCaption = string.Empty,
             fieldCaptionToolTip = string.Empty,
             fieldEditToolTip = string.Empty;
       ////////////////////////////////////////////////////////////////////////////
        fieldCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
        fieldEditToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
        // The parent is set before ControlInit so the control already knows its row control during
        // initialization.
        this.fieldControlSequence.ParentControl = this;

        // Passes the row, the typed field, a fixed true, the manager, the field's own AllowDBNull
        // and Caption, the shared toolTip1 and the two tooltip texts.
        this.fieldControlSequence.ControlInit(GUIManager,
                  Row,
                  (FieldInt)((PRIVONEX_APPROVER)Row).FIELD_Sequence,
                  true,
                  Manager,
                  ((PRIVONEX_APPROVER)Row).FIELD_Sequence.AllowDBNull,
                  ((PRIVONEX_APPROVER)Row).FIELD_Sequence.Caption,
                    this.toolTip1,
                   fieldCaptionToolTip,
                   fieldEditToolTip);


        // Data changes and errors go to the base class handlers.
        this.fieldControlSequence.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
        this.fieldControlSequence.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);

        // Keyed by the field's Name; doControlCollectionClear walks these entries, so only
        // controls added here are unhooked and disposed there.
        this.FieldControls.Add(((PRIVONEX_APPROVER)Row).FIELD_Sequence.Name, fieldControlSequence);
        // Document-level subscription happens only when a document control was supplied.
        if (this.documentControl_ != null)
          this.documentControl_.SubScribe_Field(Row, fieldControlSequence, ((PRIVONEX_APPROVER)Row).FIELD_Sequence);
       ////////////////////////////////////////////////////////////////////////////
        fieldCaptionToolTip = resources.GetString("fieldControlApproverRef.FieldCaptionToolTip");
        fieldEditToolTip = resources.GetString("fieldControlApproverRef.FieldEditToolTip");
        this.fieldControlApproverRef.ParentControl = this;

        this.fieldControlApproverRef.ControlInit(GUIManager,
                  Row,
                  (FieldRow)((PRIVONEX_APPROVER)Row).FIELD_ApproverRef,
                  true,
                  Manager,
                  ((PRIVONEX_APPROVER)Row).FIELD_ApproverRef.AllowDBNull,
                  ((PRIVONEX_APPROVER)Row).FIELD_ApproverRef.Caption,
                    this.toolTip1,
                   fieldCaptionToolTip,
                   fieldEditToolTip);


        this.fieldControlApproverRef.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
        this.fieldControlApproverRef.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);

        this.FieldControls.Add(((PRIVONEX_APPROVER)Row).FIELD_ApproverRef.Name, fieldControlApproverRef);
        if (this.documentControl_ != null)
          this.documentControl_.SubScribe_Field(Row, fieldControlApproverRef, ((PRIVONEX_APPROVER)Row).FIELD_ApproverRef);
       ////////////////////////////////////////////////////////////////////////////
        fieldCaptionToolTip = resources.GetString("fieldControlIsResetApprover.FieldCaptionToolTip");
        // Same sequence as for Sequence: tooltips, parent, ControlInit, events, registration,
        // subscription.
        fieldEditToolTip = resources.GetString("fieldControlIsResetApprover.FieldEditToolTip");
        this.fieldControlIsResetApprover.ParentControl = this;

        this.fieldControlIsResetApprover.ControlInit(GUIManager,
                  Row,
                  (FieldEnum)((PRIVONEX_APPROVER)Row).FIELD_IsResetApprover,
                  true,
                  Manager,
                  ((PRIVONEX_APPROVER)Row).FIELD_IsResetApprover.AllowDBNull,
                  ((PRIVONEX_APPROVER)Row).FIELD_IsResetApprover.Caption,
                    this.toolTip1,
                   fieldCaptionToolTip,
                   fieldEditToolTip);


        this.fieldControlIsResetApprover.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
        this.fieldControlIsResetApprover.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);

        this.FieldControls.Add(((PRIVONEX_APPROVER)Row).FIELD_IsResetApprover.Name, fieldControlIsResetApprover);
        if (this.documentControl_ != null)
          this.documentControl_.SubScribe_Field(Row, fieldControlIsResetApprover, ((PRIVONEX_APPROVER)Row).FIELD_IsResetApprover);
       ////////////////////////////////////////////////////////////////////////////
        fieldCaptionToolTip = resources.GetString("fieldControlIsBackDRAROLIO.FieldCaptionToolTip");
        fieldEditToolTip = resources.GetString("fieldControlIsBackDRAROLIO.FieldEditToolTip");
        this.fieldControlIsBackDRAROLIO.ParentControl = this;

        this.fieldControlIsBackDRAROLIO.ControlInit(GUIManager,
                  Row,
                  (FieldEnum)((PRIVONEX_APPROVER)Row).FIELD_IsBackDRAROLIO,
                  true,
                  Manager,
                  ((PRIVONEX_APPROVER)Row).FIELD_IsBackDRAROLIO.AllowDBNull,
                  ((PRIVONEX_APPROVER)Row).FIELD_IsBackDRAROLIO.Caption,
                    this.toolTip1,
                   fieldCaptionToolTip,
                   fieldEditToolTip);


        this.fieldControlIsBackDRAROLIO.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
        this.fieldControlIsBackDRAROLIO.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);

        this.FieldControls.Add(((PRIVONEX_APPROVER)Row).FIELD_IsBackDRAROLIO.Name, fieldControlIsBackDRAROLIO);
        if (this.documentControl_ != null)
          this.documentControl_.SubScribe_Field(Row, fieldControlIsBackDRAROLIO, ((PRIVONEX_APPROVER)Row).FIELD_IsBackDRAROLIO);
       ////////////////////////////////////////////////////////////////////////////
      base.ControlCollectionInit();
    }
    //------------------------------------------------------------------------------------------------------------  
    protected override bool doControlCollectionClear()
    {
      // Any exception is swallowed and reported as false; controls disposed before the failure
      // stay disposed, and FieldControls is then left uncleared.
      bool res = true;

      try
      {
        foreach (DictionaryEntry singleControl in this.FieldControls)
        {
          FieldControlBase fieldControlToDispose = (FieldControlBase)singleControl.Value;
          // Unhooking with a new delegate works because delegates compare equal by target and
          // method.
          fieldControlToDispose.OnDataChanged -= new FieldEventHandler(this.ctl_OnDataChanged);
          // Taken off the panel before disposal so the panel holds no disposed child.
          this.PRIVONEXRowPanelMain.Controls.Remove(fieldControlToDispose);
          fieldControlToDispose.Dispose();
        }
        // Cleared after the loop, since changing the collection inside foreach would throw.
        this.FieldControls.Clear();

      }
      catch
      {
        res = false;
      };
      return res;
    }
    //------------------------------------------------------------------------------------------------------------  
    protected override bool ControlCollectionValidate()
    {
      bool value = true;
     
      // The && short-circuits: if Sequence fails, the other three ValidateFieldValue calls are not
      // made and the result is false.
      value = value && this.fieldControlSequence.ValidateFieldValue();

      value = value && this.fieldControlApproverRef.ValidateFieldValue();

      value = value && this.fieldControlIsResetApprover.ValidateFieldValue();

      value = value && this.fieldControlIsBackDRAROLIO.ValidateFieldValue();

      // Runs whatever the validation result is.
      AfterControlCollectionValidate();

      return value;
    }
    //------------------------------------------------------------------------------------------------------------
    private void panelMain_Enter(object sender, EventArgs e)
    {
      // Raises no selection event in the designer.
      if (DesignMode)
        return;

      // Entering the panel reports this control as the active IRowControl.
      Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
    }

    protected override System.Windows.Forms.Panel PanelMain
    {
        get
        {
            // The base class reaches the field panel only through this property.
            return PRIVONEXRowPanelMain;
        }
    }

    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
        // The base runs first; the interface resources are applied only when LocalizeInterface is
        // set.
        base.doLocalize(localizeParameters);
        if (localizeParameters.LocalizeInterface)
        {
            // The resource manager is built from this class's type, so the texts come from its own
            // resources.
            System.ComponentModel.ComponentResourceManager interfaceResourceSet =
               new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_APPROVERRowControl_RO));

            // Row is null when the constructor localizes, so the summary template is set only once
            // a row is bound.
            if (Row != null)
                Row.SummaryTemplate = interfaceResourceSet.GetString("SummaryTemplate");

            // Each field control gets the same resource set before localizing itself.
            if (fieldControlSequence != null)
            {
                fieldControlSequence.InterfaceResourceSet = interfaceResourceSet;
                fieldControlSequence.Localize(localizeParameters);
            }

            if (fieldControlApproverRef != null)
            {
                fieldControlApproverRef.InterfaceResourceSet = interfaceResourceSet;
                fieldControlApproverRef.Localize(localizeParameters);
            }

            if (fieldControlIsResetApprover != null)
            {
                fieldControlIsResetApprover.InterfaceResourceSet = interfaceResourceSet;
                fieldControlIsResetApprover.Localize(localizeParameters);
            }

            if (fieldControlIsBackDRAROLIO != null)
            {
                fieldControlIsBackDRAROLIO.InterfaceResourceSet = interfaceResourceSet;
                fieldControlIsBackDRAROLIO.Localize(localizeParameters);
            }

        }
    }

    protected override void Dispose(bool disposing)
    {
      // The container is disposed only on an explicit Dispose, not during finalization.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out a fill-docked, auto-scrolling panel holding four 450 by 50 field controls at x 20,
    /// stepped 50 pixels down: y 20, 70, 120 and 170. SetChildIndex 0 places the panel at the front
    /// of the control order.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_APPROVERRowControl_RO));
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlApproverRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlIsResetApprover = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsBackDRAROLIO = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEXRowPanelMain
            // 
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlApproverRef);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsResetApprover);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsBackDRAROLIO);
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
            this.fieldControlSequence.FieldCaption = SystemUtils.StringFromBase64String("4oSWINC/LtC/Lg==");
            this.fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSequence.Name = "fieldControlSequence";
            this.fieldControlSequence.Row = null;
            this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSequence.TabIndex = 0;
            this.fieldControlSequence.Value = null;
            // 
            // fieldControlApproverRef
            // 
            this.fieldControlApproverRef.AllowNull = true;
            this.fieldControlApproverRef.FieldCaption = SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQsNGO0YnQtdC1INC70LjRhtC+");
            this.fieldControlApproverRef.IsFieldReadOnly = false;
            this.fieldControlApproverRef.Location = new System.Drawing.Point(20, 70);
            this.fieldControlApproverRef.Name = "fieldControlApproverRef";
            this.fieldControlApproverRef.Row = null;
            this.fieldControlApproverRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlApproverRef.TabIndex = 0;
            this.fieldControlApproverRef.Value = null;
            // 
            // fieldControlIsResetApprover
            // 
            this.fieldControlIsResetApprover.AllowNull = true;
            this.fieldControlIsResetApprover.FieldCaption = SystemUtils.StringFromBase64String("0KHQsdGA0LDRgdGL0LLQsNGC0Ywg0LTRgNGD0LPQuNC1INGD0YLQstC10YDQttC00LXQvdC40Y8=");
            this.fieldControlIsResetApprover.IsFieldReadOnly = false;
            this.fieldControlIsResetApprover.Location = new System.Drawing.Point(20, 120);
            this.fieldControlIsResetApprover.Name = "fieldControlIsResetApprover";
            this.fieldControlIsResetApprover.Row = null;
            this.fieldControlIsResetApprover.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsResetApprover.TabIndex = 0;
            this.fieldControlIsResetApprover.Value = null;
            // 
            // fieldControlIsBackDRAROLIO
            // 
            this.fieldControlIsBackDRAROLIO.AllowNull = true;
            this.fieldControlIsBackDRAROLIO.FieldCaption = SystemUtils.StringFromBase64String("0KHRgNCw0LfRgyDQstC+0LfQstGA0LDRidCw0YLRjCDQvtGC0YfRkdGCINCyINCc0LXQtNC40YbQuNC90YHQutGD0Y4g0L7RgNCz0LDQvdC40LfQsNGG0LjRjg==");
            this.fieldControlIsBackDRAROLIO.IsFieldReadOnly = false;
            this.fieldControlIsBackDRAROLIO.Location = new System.Drawing.Point(20, 170);
            this.fieldControlIsBackDRAROLIO.Name = "fieldControlIsBackDRAROLIO";
            this.fieldControlIsBackDRAROLIO.Row = null;
            this.fieldControlIsBackDRAROLIO.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsBackDRAROLIO.TabIndex = 0;
            this.fieldControlIsBackDRAROLIO.Value = null;
            // 
            // PRIVONEX_APPROVERRowControl_RO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "PRIVONEX_APPROVERRowControl_RO";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

    }

  }
}
