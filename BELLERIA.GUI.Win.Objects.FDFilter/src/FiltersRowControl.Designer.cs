using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Objects.FDFilter
{
  public class FiltersRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
  {
    private System.Windows.Forms.Panel FDFilterRowPanelMain;
    public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
    public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlTheCaption;
    public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlTheComment;
    public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlJournal;

    public FiltersRowControl() : this(null)
    {
    }

    protected string prop_extra_prefix = string.Empty;
    private System.ComponentModel.IContainer components = null;

    public FiltersRowControl(IGUIObjectManager manager) : base(manager)
    {
      InitializeComponent();

      if (!DesignMode && manager != null)
        Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
    }

    public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, BELLERIA.GUI.Win.IDocumentControl documentControl, bool readOnly)
    {
      if (rowToEdit == null)
        layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "Filters", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
      else
        layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "Filters", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

      base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
    }

    public void setPropertiesPrefix(string prefix)
    {
      prop_extra_prefix = prefix;
    }

    protected override string propertiesFileName
    {
      get { return layoutHelper_.GetSettingsFileName(); }
    }

    protected override string propertiesFullFileName
    {
      get { return layoutHelper_.FileName; }
    }

    #region Override Methods
    protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
    {
      fieldControlName.FieldValue = (Row as BELLERIA.BLL.Objects.FDFilter.Filters).FIELD_Name;
      fieldControlName.DocumentTypeMode = DocumentTypeMode;
      fieldControlName.DocumentStructName = DocumentStructName;

      fieldControlTheCaption.FieldValue = (Row as BELLERIA.BLL.Objects.FDFilter.Filters).FIELD_TheCaption;
      fieldControlTheCaption.DocumentTypeMode = DocumentTypeMode;
      fieldControlTheCaption.DocumentStructName = DocumentStructName;

      fieldControlTheComment.FieldValue = (Row as BELLERIA.BLL.Objects.FDFilter.Filters).FIELD_TheComment;
      fieldControlTheComment.DocumentTypeMode = DocumentTypeMode;
      fieldControlTheComment.DocumentStructName = DocumentStructName;

      fieldControlJournal.FieldValue = (Row as BELLERIA.BLL.Objects.FDFilter.Filters).FIELD_Journal;
      fieldControlJournal.DocumentTypeMode = DocumentTypeMode;
      fieldControlJournal.DocumentStructName = DocumentStructName;


      base.ControlCollectionSetValues(Row);
    }

    public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
    {
      BELLERIA.GUI.Win.Fields.IFieldControl control = null;
      switch (fieldName)
      {
        case "Name":
          control = fieldControlName;
          break;
          
        case "TheCaption":
          control = fieldControlTheCaption;
          break;
          
        case "TheComment":
          control = fieldControlTheComment;
          break;
          
        case "Journal":
          control = fieldControlJournal;
          break;
          
      }
      return control;
    }

    protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
    {
      fieldControlName.ChangeField((Row as BELLERIA.BLL.Objects.FDFilter.Filters).FIELD_Name, Row);
      fieldControlTheCaption.ChangeField((Row as BELLERIA.BLL.Objects.FDFilter.Filters).FIELD_TheCaption, Row);
      fieldControlTheComment.ChangeField((Row as BELLERIA.BLL.Objects.FDFilter.Filters).FIELD_TheComment, Row);
      fieldControlJournal.ChangeField((Row as BELLERIA.BLL.Objects.FDFilter.Filters).FIELD_Journal, Row);
      base.ControlCollectionChangeValues(Row);
    }

    protected override void ControlCollectionInit()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FiltersRowControl));
      string xmlValue = string.Empty;
      string toolTipCaption = string.Empty;
      string toolTipValue = string.Empty;
      toolTipCaption = resources.GetString("fieldControlName.FieldCaptionToolTip");
      toolTipValue = resources.GetString("fieldControlName.FieldEditToolTip");
      fieldControlName.XmlValue = "";
      fieldControlName.ParentControl = this;
      fieldControlName.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDFilter.Filters)Row).FIELD_Name, ReadOnly, Manager, ((BELLERIA.BLL.Objects.FDFilter.Filters)Row).FIELD_Name.AllowDBNull, ((BELLERIA.BLL.Objects.FDFilter.Filters)Row).FIELD_Name.Caption, toolTip1, toolTipCaption, toolTipValue);
      fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Objects.FDFilter.Filters)Row).FIELD_Name.Name, fieldControlName);
      if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlName, ((BELLERIA.BLL.Objects.FDFilter.Filters)Row).FIELD_Name);

      toolTipCaption = resources.GetString("fieldControlTheCaption.FieldCaptionToolTip");
      toolTipValue = resources.GetString("fieldControlTheCaption.FieldEditToolTip");
      fieldControlTheCaption.XmlValue = "";
      fieldControlTheCaption.ParentControl = this;
      fieldControlTheCaption.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDFilter.Filters)Row).FIELD_TheCaption, ReadOnly, Manager, ((BELLERIA.BLL.Objects.FDFilter.Filters)Row).FIELD_TheCaption.AllowDBNull, ((BELLERIA.BLL.Objects.FDFilter.Filters)Row).FIELD_TheCaption.Caption, toolTip1, toolTipCaption, toolTipValue);
      fieldControlTheCaption.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlTheCaption.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Objects.FDFilter.Filters)Row).FIELD_TheCaption.Name, fieldControlTheCaption);
      if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlTheCaption, ((BELLERIA.BLL.Objects.FDFilter.Filters)Row).FIELD_TheCaption);

      toolTipCaption = resources.GetString("fieldControlTheComment.FieldCaptionToolTip");
      toolTipValue = resources.GetString("fieldControlTheComment.FieldEditToolTip");
      fieldControlTheComment.XmlValue = "";
      fieldControlTheComment.ParentControl = this;
      fieldControlTheComment.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDFilter.Filters)Row).FIELD_TheComment, ReadOnly, Manager, ((BELLERIA.BLL.Objects.FDFilter.Filters)Row).FIELD_TheComment.AllowDBNull, ((BELLERIA.BLL.Objects.FDFilter.Filters)Row).FIELD_TheComment.Caption, toolTip1, toolTipCaption, toolTipValue);
      fieldControlTheComment.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlTheComment.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Objects.FDFilter.Filters)Row).FIELD_TheComment.Name, fieldControlTheComment);
      if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlTheComment, ((BELLERIA.BLL.Objects.FDFilter.Filters)Row).FIELD_TheComment);

      toolTipCaption = resources.GetString("fieldControlJournal.FieldCaptionToolTip");
      toolTipValue = resources.GetString("fieldControlJournal.FieldEditToolTip");
      fieldControlJournal.XmlValue = "";
      fieldControlJournal.ParentControl = this;
      fieldControlJournal.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDFilter.Filters)Row).FIELD_Journal, ReadOnly, Manager, ((BELLERIA.BLL.Objects.FDFilter.Filters)Row).FIELD_Journal.AllowDBNull, ((BELLERIA.BLL.Objects.FDFilter.Filters)Row).FIELD_Journal.Caption, toolTip1, toolTipCaption, toolTipValue);
      fieldControlJournal.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlJournal.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Objects.FDFilter.Filters)Row).FIELD_Journal.Name, fieldControlJournal);
      if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlJournal, ((BELLERIA.BLL.Objects.FDFilter.Filters)Row).FIELD_Journal);


      base.ControlCollectionInit();
    }

    protected override bool doControlCollectionClear()
    {
      bool result = true;
      try
      {
        foreach (System.Collections.DictionaryEntry deControl in FieldControls)
        {
          BELLERIA.GUI.Win.Fields.FieldControlBase control = (BELLERIA.GUI.Win.Fields.FieldControlBase)deControl.Value;
          control.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
          FDFilterRowPanelMain.Controls.Remove(control);
          control.Dispose();
        }
        FieldControls.Clear();
      }
      catch
      {
        result = false;
      }
      return result;
    }

    protected override bool ControlCollectionValidate()
    {
      bool result = true;
      result = result && fieldControlName.ValidateFieldValue();
      result = result && fieldControlTheCaption.ValidateFieldValue();
      result = result && fieldControlTheComment.ValidateFieldValue();
      result = result && fieldControlJournal.ValidateFieldValue();
      AfterControlCollectionValidate();
      return result;
    }
    #endregion
    
    private void panelMain_Enter(object sender, EventArgs e)
    {
      if (DesignMode) return;
      Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
    }

    #region Localizator methods
    protected override System.Windows.Forms.Panel PanelMain
    {
      get { return FDFilterRowPanelMain; }
    }

    protected override void  doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
    {
      base.doLocalize(localizeParameters);

      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FiltersRowControl));
      if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");

      if (fieldControlName != null)
      {
        fieldControlName.InterfaceResourceSet = resources;
        fieldControlName.Localize(localizeParameters);
      }

      if (fieldControlTheCaption != null)
      {
        fieldControlTheCaption.InterfaceResourceSet = resources;
        fieldControlTheCaption.Localize(localizeParameters);
      }

      if (fieldControlTheComment != null)
      {
        fieldControlTheComment.InterfaceResourceSet = resources;
        fieldControlTheComment.Localize(localizeParameters);
      }

      if (fieldControlJournal != null)
      {
        fieldControlJournal.InterfaceResourceSet = resources;
        fieldControlJournal.Localize(localizeParameters);
      }

    }
    #endregion

    #region Component Designer generated code

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.FDFilterRowPanelMain = new System.Windows.Forms.Panel();
      this.fieldControlName = new global::BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
      this.fieldControlTheCaption = new global::BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
      this.fieldControlTheComment = new global::BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
      this.fieldControlJournal = new global::BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
      this.FDFilterRowPanelMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // FDFilterRowPanelMain
      // 
      this.FDFilterRowPanelMain.AutoScroll = true;
      this.FDFilterRowPanelMain.Controls.Add(this.fieldControlName);
      this.FDFilterRowPanelMain.Controls.Add(this.fieldControlTheCaption);
      this.FDFilterRowPanelMain.Controls.Add(this.fieldControlTheComment);
      this.FDFilterRowPanelMain.Controls.Add(this.fieldControlJournal);
      this.FDFilterRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.FDFilterRowPanelMain.Location = new System.Drawing.Point(0, 0);
      this.FDFilterRowPanelMain.Name = "FDFilterRowPanelMain";
      this.FDFilterRowPanelMain.Size = new System.Drawing.Size(734, 320);
      this.FDFilterRowPanelMain.TabIndex = 0;
      this.FDFilterRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
      // 
      // fieldControlName
      // 
      this.fieldControlName.AllowNull = true;
      this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
      this.fieldControlName.IsFieldReadOnly = false;
      this.fieldControlName.Location = new System.Drawing.Point(20, 20);
      this.fieldControlName.Name = "fieldControlName";
      this.fieldControlName.Row = null;
      this.fieldControlName.Size = new System.Drawing.Size(450, 50);
      this.fieldControlName.TabIndex = 1;
      this.fieldControlName.Value = null;
      // 
      // fieldControlTheCaption
      // 
      this.fieldControlTheCaption.AllowNull = true;
      this.fieldControlTheCaption.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
      this.fieldControlTheCaption.IsFieldReadOnly = false;
      this.fieldControlTheCaption.Location = new System.Drawing.Point(20, 70);
      this.fieldControlTheCaption.Name = "fieldControlTheCaption";
      this.fieldControlTheCaption.Row = null;
      this.fieldControlTheCaption.Size = new System.Drawing.Size(450, 50);
      this.fieldControlTheCaption.TabIndex = 1;
      this.fieldControlTheCaption.Value = null;
      // 
      // fieldControlTheComment
      // 
      this.fieldControlTheComment.AllowNull = true;
      this.fieldControlTheComment.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
      this.fieldControlTheComment.IsFieldReadOnly = false;
      this.fieldControlTheComment.Location = new System.Drawing.Point(20, 120);
      this.fieldControlTheComment.Name = "fieldControlTheComment";
      this.fieldControlTheComment.Row = null;
      this.fieldControlTheComment.Size = new System.Drawing.Size(450, 50);
      this.fieldControlTheComment.TabIndex = 1;
      this.fieldControlTheComment.Value = null;
      // 
      // fieldControlJournal
      // 
      this.fieldControlJournal.AllowNull = true;
      this.fieldControlJournal.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC7");
      this.fieldControlJournal.IsFieldReadOnly = false;
      this.fieldControlJournal.Location = new System.Drawing.Point(20, 170);
      this.fieldControlJournal.Name = "fieldControlJournal";
      this.fieldControlJournal.Row = null;
      this.fieldControlJournal.Size = new System.Drawing.Size(450, 50);
      this.fieldControlJournal.TabIndex = 1;
      this.fieldControlJournal.Value = null;
      // 
      // FiltersRowControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.FDFilterRowPanelMain);
      this.Name = "FiltersRowControl";
      this.Size = new System.Drawing.Size(734, 320);
      this.Controls.SetChildIndex(this.FDFilterRowPanelMain, 0);
      this.FDFilterRowPanelMain.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    #endregion

    #region CustomCode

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
    #endregion

  }
}
