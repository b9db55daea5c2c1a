/*
 * A WinForms row control that shows and edits one STDAppSrvTaskLOGType row through two field
 * controls, LOGCode (a string) and TheNote (a memo), placed on one panel. The constructor builds
 * the controls and localizes them. Init then creates the layout helper before handing off to the
 * base class. The base class is expected to call the ControlCollection* overrides to initialise,
 * bind, rebind, validate and clear the fields. ControlCollectionInit registers each field in
 * FieldControls under its field name, and doControlCollectionClear unsubscribes, removes and
 * disposes every control registered there.
 */
#pragma warning disable IDE1006

using System;
using System.ComponentModel;

using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.STDAppSrvRef
{

/// <summary>
/// Класс GUI-компонента для предварительного просмотра документа
/// <b>BELLERIA.BLL.Objects.STDAppSrvRef.STDAppSrvTaskLOGType</b>
/// </summary>
public class STDAppSrvTaskLOGTypeRowControl : PieceRowControlBase, IRowControl // BELLERIA.GUI.Win.Common.IRowControl
{
   /// <summary>
   /// Hosts both field controls. PanelMain exposes it to the base class, and
   /// doControlCollectionClear removes controls from it.
   /// </summary>
   private System.Windows.Forms.Panel STDAppSrvRefRowPanelMain;
   public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlLOGCode;
   public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlTheNote;

/// <summary>
/// Конструктор GUI-компонента предварительного просмотра документа.
/// </summary>
   public STDAppSrvTaskLOGTypeRowControl() : this(null) { }

   /// <summary>
   /// Holds the prefix passed to setPropertiesPrefix.
   /// </summary>
   protected string prop_extra_prefix = string.Empty;

    /// <summary>
    /// Dispose disposes this container only when disposing is true and the container is not null.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

   /// <summary>
   /// InitializeComponent runs first so the field controls exist before Localize touches them.
   /// Localization is skipped in the designer and when manager is null, which is the case for the
   /// parameterless constructor.
   /// </summary>
   public STDAppSrvTaskLOGTypeRowControl(IGUIObjectManager manager)
      : base(manager)
   {
      InitializeComponent();

      if (!this.DesignMode && manager != null)
      {
         Localize(new LocalizeParameters(
            System.Windows.Forms.Application.CurrentCulture, false, true, false));
      }
   }

   /// <summary>
   /// The language and layouts path come from the parent collection's document when there is no
   /// row, and from the row itself otherwise. When rowToEdit is null, parentRowCollection must not
   /// be null. The layout helper is built before base.Init because propertiesFileName and
   /// propertiesFullFileName read it.
   /// </summary>
   public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
   {
      if (rowToEdit == null)
      {
         layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(
            BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "STDAppSrvTaskLOGType",
            string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
      }
      else
      {
         layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(
            BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "STDAppSrvTaskLOGType",
            string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
      }

      base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
   }

    public void setPropertiesPrefix(string prefix)
    {
        this.prop_extra_prefix = prefix;
    }

    protected override string propertiesFileName
    {
        get { return layoutHelper_.GetSettingsFileName(); }
    }

    protected override string propertiesFullFileName
    {
        get { return layoutHelper_.FileName; }
    }

   /// <summary>
   /// Binds each field control to the matching field of the row. The row is cast with as, so a row
   /// of any other type gives null and throws here. The base method runs after both fields are
   /// bound.
   /// </summary>
   protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
   {
      fieldControlLOGCode.FieldValue = (Row as BELLERIA.BLL.Objects.STDAppSrvRef.STDAppSrvTaskLOGType).FIELD_LOGCode as BELLERIA.BLL.Document.IField;
      fieldControlLOGCode.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlLOGCode.DocumentStructName = this.DocumentStructName;
      fieldControlTheNote.FieldValue = (Row as BELLERIA.BLL.Objects.STDAppSrvRef.STDAppSrvTaskLOGType).FIELD_TheNote as BELLERIA.BLL.Document.IField;
      fieldControlTheNote.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlTheNote.DocumentStructName = this.DocumentStructName;

      base.ControlCollectionSetValues(Row);
   }

   /// <summary>
   /// Matches names case-sensitively. Any name other than "LOGCode" or "TheNote", including null,
   /// returns null.
   /// </summary>
   public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
   {
      BELLERIA.GUI.Win.Fields.IFieldControl fctl = null;
      switch (fieldName)
      {
         case "LOGCode":
            fctl = fieldControlLOGCode;
            break;
         case "TheNote":
            fctl = fieldControlTheNote;
            break;
      }
      return fctl;
   }

   /// <summary>
   /// Rebinds the existing field controls to the fields of another row through ChangeField instead
   /// of rebuilding them.
   /// </summary>
   protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
   {
      fieldControlLOGCode.ChangeField((Row as BELLERIA.BLL.Objects.STDAppSrvRef.STDAppSrvTaskLOGType).FIELD_LOGCode as BELLERIA.BLL.Document.IField, Row);
      fieldControlTheNote.ChangeField((Row as BELLERIA.BLL.Objects.STDAppSrvRef.STDAppSrvTaskLOGType).FIELD_TheNote as BELLERIA.BLL.Document.IField, Row);

      base.ControlCollectionChangeValues(Row);
   }


   /// <summary>
   /// Both fields go through the same steps: read the caption and edit tooltips from resources,
   /// initialise the control with the field's AllowDBNull and Caption, attach the change and error
   /// handlers, and register the control in FieldControls under the field's Name. The control also
   /// subscribes to the document control, but only when there is one.
   /// </summary>
   protected override void ControlCollectionInit()
   {
      System.ComponentModel.ComponentResourceManager resources =
         new System.ComponentModel.ComponentResourceManager(typeof(STDAppSrvTaskLOGTypeRowControl));
      string flddescr = string.Empty;
      string caption_tooltip = string.Empty;
      string edit_tooltip = string.Empty;

      caption_tooltip = resources.GetString("fieldControlLOGCode.FieldCaptionToolTip");
      edit_tooltip = resources.GetString("fieldControlLOGCode.FieldEditToolTip");
      fieldControlLOGCode.XmlValue = "";
      fieldControlLOGCode.ParentControl = this;
      fieldControlLOGCode.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.STDAppSrvRef.STDAppSrvTaskLOGType).FIELD_LOGCode, ReadOnly,
         Manager, (Row as BELLERIA.BLL.Objects.STDAppSrvRef.STDAppSrvTaskLOGType).FIELD_LOGCode.AllowDBNull,
         (Row as BELLERIA.BLL.Objects.STDAppSrvRef.STDAppSrvTaskLOGType).FIELD_LOGCode.Caption, this.toolTip1, caption_tooltip, edit_tooltip);
      fieldControlLOGCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlLOGCode.OnSetError += new System.EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as BELLERIA.BLL.Objects.STDAppSrvRef.STDAppSrvTaskLOGType).FIELD_LOGCode.Name, fieldControlLOGCode);
      if (documentControl_ != null)
         documentControl_.SubScribe_Field(Row, fieldControlLOGCode, (Row as BELLERIA.BLL.Objects.STDAppSrvRef.STDAppSrvTaskLOGType).FIELD_LOGCode);

      caption_tooltip = resources.GetString("fieldControlTheNote.FieldCaptionToolTip");
      edit_tooltip = resources.GetString("fieldControlTheNote.FieldEditToolTip");
      fieldControlTheNote.XmlValue = "";
      fieldControlTheNote.ParentControl = this;
      fieldControlTheNote.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.STDAppSrvRef.STDAppSrvTaskLOGType).FIELD_TheNote, ReadOnly,
         Manager, (Row as BELLERIA.BLL.Objects.STDAppSrvRef.STDAppSrvTaskLOGType).FIELD_TheNote.AllowDBNull,
         (Row as BELLERIA.BLL.Objects.STDAppSrvRef.STDAppSrvTaskLOGType).FIELD_TheNote.Caption, this.toolTip1, caption_tooltip, edit_tooltip);
      fieldControlTheNote.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlTheNote.OnSetError += new System.EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as BELLERIA.BLL.Objects.STDAppSrvRef.STDAppSrvTaskLOGType).FIELD_TheNote.Name, fieldControlTheNote);
      if (documentControl_ != null)
         documentControl_.SubScribe_Field(Row, fieldControlTheNote, (Row as BELLERIA.BLL.Objects.STDAppSrvRef.STDAppSrvTaskLOGType).FIELD_TheNote);

      base.ControlCollectionInit();
   }

   /// <summary>
   /// Returns false if any step throws. Removing a fresh delegate works because delegates with the
   /// same target and method compare equal. FieldControls is cleared only after every control has
   /// been detached and disposed.
   /// </summary>
   protected override bool doControlCollectionClear()
   {
      bool result = true;
      try
      {
         foreach (System.Collections.DictionaryEntry de in FieldControls)
         {
            BELLERIA.GUI.Win.Fields.FieldControlBase fc = (BELLERIA.GUI.Win.Fields.FieldControlBase)de.Value;
            fc.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            STDAppSrvRefRowPanelMain.Controls.Remove(fc);
            fc.Dispose();
         }

         FieldControls.Clear();
      }
      catch
      {
         result = false;
      }
      return result;
   }

   /// <summary>
   /// Because of the short-circuiting &amp;&amp;, TheNote is not validated once LOGCode fails. For
   /// example, if LOGCode fails, result becomes false and TheNote's ValidateFieldValue is never
   /// called. AfterControlCollectionValidate runs whatever the result.
   /// </summary>
   protected override bool ControlCollectionValidate()
   {
      bool result = true;
      result = result && fieldControlLOGCode.ValidateFieldValue();
      result = result && fieldControlTheNote.ValidateFieldValue();
      AfterControlCollectionValidate();
      return result;
   }

#region Event Handlers

   /// <summary>
   /// Raised when focus enters the panel, so that this row control is reported as the selected
   /// item. It does nothing in the designer.
   /// </summary>
   private void panelMain_Enter(object sender, System.EventArgs e)
   {
      if (DesignMode)
         return;
      Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(
         BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
   }

#endregion // Event Handlers

   override protected System.Windows.Forms.Panel PanelMain { get { return STDAppSrvRefRowPanelMain; } }

   /// <summary>
   /// The base localization runs first. SummaryTemplate is set only when a row is bound, and the
   /// null checks skip any field control that does not exist.
   /// </summary>
   override protected void doLocalize(LocalizeParameters localizeParameters)
   {
#region Локализация GUI-компонента предварительного просмотра документа.
      base.doLocalize(localizeParameters);
      System.ComponentModel.ComponentResourceManager resources =
         new System.ComponentModel.ComponentResourceManager(typeof(STDAppSrvTaskLOGTypeRowControl));

      if (Row != null)
         Row.SummaryTemplate = resources.GetString("SummaryTemplate");

      if (fieldControlLOGCode != null)
      {
         fieldControlLOGCode.InterfaceResourceSet = resources;
         fieldControlLOGCode.Localize(localizeParameters);
      }
      if (fieldControlTheNote != null)
      {
         fieldControlTheNote.InterfaceResourceSet = resources;
         fieldControlTheNote.Localize(localizeParameters);
      }
#endregion // Локализация GUI-компонента предварительного просмотра документа.
   }

   /// <summary>
   /// Only the components container is disposed here. Child controls are left to the base Dispose.
   /// </summary>
   protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
   #region Component Designer generated code
   /// <summary>
   /// The panel fills the whole control. Both field controls are 450x50 at x=20, at y=20 and y=70.
   /// Layout is suspended while properties are set and resumed at the end without forcing a layout
   /// pass.
   /// </summary>
   private void InitializeComponent()
   {
      this.STDAppSrvRefRowPanelMain = new System.Windows.Forms.Panel();
      this.fieldControlLOGCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
      this.fieldControlTheNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
      this.STDAppSrvRefRowPanelMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // STDAppSrvRefRowPanelMain
      // 
      this.STDAppSrvRefRowPanelMain.AutoScroll = true;
      this.STDAppSrvRefRowPanelMain.Controls.Add(this.fieldControlLOGCode);
      this.STDAppSrvRefRowPanelMain.Controls.Add(this.fieldControlTheNote);
      this.STDAppSrvRefRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.STDAppSrvRefRowPanelMain.Location = new System.Drawing.Point(0, 0);
      this.STDAppSrvRefRowPanelMain.Name = "STDAppSrvRefRowPanelMain";
      this.STDAppSrvRefRowPanelMain.Size = new System.Drawing.Size(734, 320);
      this.STDAppSrvRefRowPanelMain.TabIndex = 0;
      this.STDAppSrvRefRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
      // 
      // fieldControlLOGCode
      // 
      this.fieldControlLOGCode.AllowNull = true;
      this.fieldControlLOGCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
      this.fieldControlLOGCode.IsFieldReadOnly = false;
      this.fieldControlLOGCode.Location = new System.Drawing.Point(20, 20);
      this.fieldControlLOGCode.Name = "fieldControlLOGCode";
      this.fieldControlLOGCode.Row = null;
      this.fieldControlLOGCode.Size = new System.Drawing.Size(450, 50);
      this.fieldControlLOGCode.TabIndex = 1;
      this.fieldControlLOGCode.Value = null;
      // 
      // fieldControlTheNote
      // 
      this.fieldControlTheNote.AllowNull = true;
      this.fieldControlTheNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40LU=");
      this.fieldControlTheNote.IsFieldReadOnly = false;
      this.fieldControlTheNote.Location = new System.Drawing.Point(20, 70);
      this.fieldControlTheNote.Name = "fieldControlTheNote";
      this.fieldControlTheNote.Row = null;
      this.fieldControlTheNote.Size = new System.Drawing.Size(450, 50);
      this.fieldControlTheNote.TabIndex = 1;
      this.fieldControlTheNote.Value = null;
      // 
      // STDAppSrvTaskLOGTypeRowControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.STDAppSrvRefRowPanelMain);
      this.Name = "STDAppSrvTaskLOGTypeRowControl";
      this.Size = new System.Drawing.Size(734, 320);
      this.Controls.SetChildIndex(this.STDAppSrvRefRowPanelMain, 0);
      this.STDAppSrvRefRowPanelMain.ResumeLayout(false);
      this.ResumeLayout(false);

   }
   #endregion
   
   #region Подключение обработчиков событий для компонент.

   /// <summary>
   /// This hook and those below are empty overrides for the base class to call at its lifecycle
   /// points, so a row-specific behaviour can be added here.
   /// </summary>
   protected override void AfterInit_CustomCode()
   {
   }

   protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
   {
   }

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

   #endregion // Подключение обработчиков событий для компонент.
}
}
