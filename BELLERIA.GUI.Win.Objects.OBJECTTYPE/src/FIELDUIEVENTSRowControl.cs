/*
 * Edits one FIELDUIEVENTS row in Windows Forms through six field controls (an enum, a row
 * reference, two memo boxes and two string boxes) placed on one auto-scrolling panel. The
 * constructor builds the controls and localizes them when a manager is given. Init then prepares
 * layout settings and hands over to the base class. ControlCollectionInit binds each control to
 * its row field, its change and error handlers, the FieldControls map and, when present, the
 * document control's subscriber. The SetValues, ChangeValues and Validate overrides then walk the
 * same six controls in a fixed order, and doControlCollectionClear detaches and disposes them
 * again.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
#pragma warning disable 1591, 0168


namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
  public class FIELDUIEVENTSRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
  {
    #region PanelMain
      /// <summary>
      /// Hosts every field control; PanelMain hands it to the base class and
      /// doControlCollectionClear removes controls from it.
      /// </summary>
      private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;
    #endregion PanelMain

    #region FieldControls
    /// <summary>
    /// All six are created in InitializeComponent with GUIObjectManager, so they exist before Init,
    /// but they only get a row and field in ControlCollectionInit.
    /// </summary>
    public FieldControlEnum fieldControlUIEvent;
    public FieldControlRow fieldControlTarget;
    public FieldControlMemo fieldControlEventCode;
    public FieldControlString fieldControlAssemblyName;
    public FieldControlString fieldControlClassName;
    public FieldControlMemo fieldControlClassConfig;
    #endregion FieldControls

    #region ctor
    /// <summary>
    /// Passing a null manager makes the other constructor skip localization, so this form only
    /// builds the controls.
    /// </summary>
    public FIELDUIEVENTSRowControl() : this(null) {
    }

    protected string prop_extra_prefix = string.Empty;

    /// <summary>
    /// Dispose releases this container only when it has been assigned.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public FIELDUIEVENTSRowControl(IGUIObjectManager manager)
      : base(manager)
    {
      // InitializeComponent must come before Localize: doLocalize skips any field control that is
      // still null, so the reverse order would leave all six unlocalized.
      InitializeComponent();
      if (!DesignMode && manager != null)
        Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
    }

    public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
    {
      // A new row (rowToEdit null) takes language and layouts path from
      // parentRowCollection.Document, so parentRowCollection must be non-null then; an existing
      // row supplies both itself.
      if (rowToEdit == null)
        layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FIELDUIEVENTS", string.Empty,
          parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
      else
        layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FIELDUIEVENTS", string.Empty,
          rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

      // layoutHelper_ is assigned first, and both properties file name getters below read it, so
      // they throw NullReferenceException until Init has run.
      base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
    }
    #endregion ctor

    public void setPropertiesPrefix(string prefix)
    {
        prop_extra_prefix = prefix;
    }

    /// <summary>
    /// The short settings file name and the full layout path both come from the LayoutHelper that
    /// Init built for this row type and language.
    /// </summary>
    protected override string propertiesFileName
    {
        get { return layoutHelper_.GetSettingsFileName(); }
    }

    protected override string propertiesFullFileName
    {
        get { return layoutHelper_.FileName; }
    }

    /// <summary>
    /// Row is cast with as, so a row of another type gives null and the first property access
    /// throws NullReferenceException. Each control gets the field plus this control's
    /// DocumentTypeMode and DocumentStructName before the base runs.
    /// </summary>
    protected override void ControlCollectionSetValues(IRow Row)
    {
      fieldControlUIEvent.FieldValue = (Row as FIELDUIEVENTS).FIELD_UIEvent;
      fieldControlUIEvent.DocumentTypeMode = DocumentTypeMode;
      fieldControlUIEvent.DocumentStructName = DocumentStructName;
      fieldControlTarget.FieldValue = (Row as FIELDUIEVENTS).FIELD_Target;
      fieldControlTarget.DocumentTypeMode = DocumentTypeMode;
      fieldControlTarget.DocumentStructName = DocumentStructName;
      fieldControlEventCode.FieldValue = (Row as FIELDUIEVENTS).FIELD_EventCode;
      fieldControlEventCode.DocumentTypeMode = DocumentTypeMode;
      fieldControlEventCode.DocumentStructName = DocumentStructName;
      fieldControlAssemblyName.FieldValue = (Row as FIELDUIEVENTS).FIELD_AssemblyName;
      fieldControlAssemblyName.DocumentTypeMode = DocumentTypeMode;
      fieldControlAssemblyName.DocumentStructName = DocumentStructName;
      fieldControlClassName.FieldValue = (Row as FIELDUIEVENTS).FIELD_ClassName;
      fieldControlClassName.DocumentTypeMode = DocumentTypeMode;
      fieldControlClassName.DocumentStructName = DocumentStructName;
      fieldControlClassConfig.FieldValue = (Row as FIELDUIEVENTS).FIELD_ClassConfig;
      fieldControlClassConfig.DocumentTypeMode = DocumentTypeMode;
      fieldControlClassConfig.DocumentStructName = DocumentStructName;
      

      base.ControlCollectionSetValues(Row);
    }
	
    /// <summary>
    /// Looks controls up by fixed literal names rather than by each field's Name, which keys
    /// FieldControls; any unknown name, null included, falls through and returns null.
    /// </summary>
    public override IFieldControl GetFieldControl(string fieldName)
    {
      IFieldControl ret = null;
      switch(fieldName)
      {
        case "UIEvent":
          ret = fieldControlUIEvent;
          break;
        case "Target":
          ret = fieldControlTarget;
          break;
        case "EventCode":
          ret = fieldControlEventCode;
          break;
        case "AssemblyName":
          ret = fieldControlAssemblyName;
          break;
        case "ClassName":
          ret = fieldControlClassName;
          break;
        case "ClassConfig":
          ret = fieldControlClassConfig;
          break;
      }
      return ret;
    }

    /// <summary>
    /// Hands each control the current field of the given row, in the same order as the other
    /// collection methods, and the base step runs last.
    /// </summary>
    protected override void ControlCollectionChangeValues(IRow Row)
    {
      fieldControlUIEvent.ChangeField((Row as FIELDUIEVENTS).FIELD_UIEvent, Row);
      fieldControlTarget.ChangeField((Row as FIELDUIEVENTS).FIELD_Target, Row);
      fieldControlEventCode.ChangeField((Row as FIELDUIEVENTS).FIELD_EventCode, Row);
      fieldControlAssemblyName.ChangeField((Row as FIELDUIEVENTS).FIELD_AssemblyName, Row);
      fieldControlClassName.ChangeField((Row as FIELDUIEVENTS).FIELD_ClassName, Row);
      fieldControlClassConfig.ChangeField((Row as FIELDUIEVENTS).FIELD_ClassConfig, Row);
      

      base.ControlCollectionChangeValues(Row);
    }
    
    /// <summary>
    /// Resource keys follow the pattern control name plus .FieldCaptionToolTip or
    /// .FieldEditToolTip, and a missing key gives null. The hard cast of Row throws
    /// InvalidCastException for a row of another type.
    /// </summary>
    protected override void ControlCollectionInit()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDUIEVENTSRowControl));

      string propName = string.Empty;
      string caption = string.Empty;
      string toolTip = string.Empty;
      
      caption = resources.GetString("fieldControlUIEvent.FieldCaptionToolTip");
      toolTip = resources.GetString("fieldControlUIEvent.FieldEditToolTip");
      fieldControlUIEvent.XmlValue = "";
      fieldControlUIEvent.ParentControl = this;
      // Passes the row, its field, the read-only flag, the field's AllowDBNull and Caption, the
      // shared toolTip1 and the resource caption and tooltip; the same sequence is repeated below
      // for each of the other five controls.
      fieldControlUIEvent.ControlInit(GUIManager, Row, ((FIELDUIEVENTS)Row).FIELD_UIEvent, ReadOnly, Manager, ((FIELDUIEVENTS)Row).FIELD_UIEvent.AllowDBNull, ((FIELDUIEVENTS)Row).FIELD_UIEvent.Caption, toolTip1, caption, toolTip);
      fieldControlUIEvent.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlUIEvent.OnSetError += new EventHandler(fieldControl_OnSetError);

      // The map is keyed by the field's Name; doControlCollectionClear later walks and empties it.
      FieldControls.Add(((FIELDUIEVENTS)Row).FIELD_UIEvent.Name, fieldControlUIEvent);

      // documentControl_ is cast with as, so a document control that does not implement
      // IObjectUISubscriber yields null and this call throws NullReferenceException.
      if (documentControl_ != null)
        (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlUIEvent, ((FIELDUIEVENTS)Row).FIELD_UIEvent);
      
      caption = resources.GetString("fieldControlTarget.FieldCaptionToolTip");
      toolTip = resources.GetString("fieldControlTarget.FieldEditToolTip");
      fieldControlTarget.XmlValue = "";
      fieldControlTarget.ParentControl = this;
      fieldControlTarget.ControlInit(GUIManager, Row, ((FIELDUIEVENTS)Row).FIELD_Target, ReadOnly, Manager, ((FIELDUIEVENTS)Row).FIELD_Target.AllowDBNull, ((FIELDUIEVENTS)Row).FIELD_Target.Caption, toolTip1, caption, toolTip);
      fieldControlTarget.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlTarget.OnSetError += new EventHandler(fieldControl_OnSetError);

      FieldControls.Add(((FIELDUIEVENTS)Row).FIELD_Target.Name, fieldControlTarget);

      if (documentControl_ != null)
        (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlTarget, ((FIELDUIEVENTS)Row).FIELD_Target);
      
      caption = resources.GetString("fieldControlEventCode.FieldCaptionToolTip");
      toolTip = resources.GetString("fieldControlEventCode.FieldEditToolTip");
      fieldControlEventCode.XmlValue = "";
      fieldControlEventCode.ParentControl = this;
      fieldControlEventCode.ControlInit(GUIManager, Row, ((FIELDUIEVENTS)Row).FIELD_EventCode, ReadOnly, Manager, ((FIELDUIEVENTS)Row).FIELD_EventCode.AllowDBNull, ((FIELDUIEVENTS)Row).FIELD_EventCode.Caption, toolTip1, caption, toolTip);
      fieldControlEventCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlEventCode.OnSetError += new EventHandler(fieldControl_OnSetError);

      FieldControls.Add(((FIELDUIEVENTS)Row).FIELD_EventCode.Name, fieldControlEventCode);

      if (documentControl_ != null)
        (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlEventCode, ((FIELDUIEVENTS)Row).FIELD_EventCode);
      
      caption = resources.GetString("fieldControlAssemblyName.FieldCaptionToolTip");
      toolTip = resources.GetString("fieldControlAssemblyName.FieldEditToolTip");
      fieldControlAssemblyName.XmlValue = "";
      fieldControlAssemblyName.ParentControl = this;
      fieldControlAssemblyName.ControlInit(GUIManager, Row, ((FIELDUIEVENTS)Row).FIELD_AssemblyName, ReadOnly, Manager, ((FIELDUIEVENTS)Row).FIELD_AssemblyName.AllowDBNull, ((FIELDUIEVENTS)Row).FIELD_AssemblyName.Caption, toolTip1, caption, toolTip);
      fieldControlAssemblyName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlAssemblyName.OnSetError += new EventHandler(fieldControl_OnSetError);

      FieldControls.Add(((FIELDUIEVENTS)Row).FIELD_AssemblyName.Name, fieldControlAssemblyName);

      if (documentControl_ != null)
        (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlAssemblyName, ((FIELDUIEVENTS)Row).FIELD_AssemblyName);
      
      caption = resources.GetString("fieldControlClassName.FieldCaptionToolTip");
      toolTip = resources.GetString("fieldControlClassName.FieldEditToolTip");
      fieldControlClassName.XmlValue = "";
      fieldControlClassName.ParentControl = this;
      fieldControlClassName.ControlInit(GUIManager, Row, ((FIELDUIEVENTS)Row).FIELD_ClassName, ReadOnly, Manager, ((FIELDUIEVENTS)Row).FIELD_ClassName.AllowDBNull, ((FIELDUIEVENTS)Row).FIELD_ClassName.Caption, toolTip1, caption, toolTip);
      fieldControlClassName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlClassName.OnSetError += new EventHandler(fieldControl_OnSetError);

      FieldControls.Add(((FIELDUIEVENTS)Row).FIELD_ClassName.Name, fieldControlClassName);

      if (documentControl_ != null)
        (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlClassName, ((FIELDUIEVENTS)Row).FIELD_ClassName);
      
      caption = resources.GetString("fieldControlClassConfig.FieldCaptionToolTip");
      toolTip = resources.GetString("fieldControlClassConfig.FieldEditToolTip");
      fieldControlClassConfig.XmlValue = "";
      fieldControlClassConfig.ParentControl = this;
      fieldControlClassConfig.ControlInit(GUIManager, Row, ((FIELDUIEVENTS)Row).FIELD_ClassConfig, ReadOnly, Manager, ((FIELDUIEVENTS)Row).FIELD_ClassConfig.AllowDBNull, ((FIELDUIEVENTS)Row).FIELD_ClassConfig.Caption, toolTip1, caption, toolTip);
      fieldControlClassConfig.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlClassConfig.OnSetError += new EventHandler(fieldControl_OnSetError);

      FieldControls.Add(((FIELDUIEVENTS)Row).FIELD_ClassConfig.Name, fieldControlClassConfig);

      if (documentControl_ != null)
        (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlClassConfig, ((FIELDUIEVENTS)Row).FIELD_ClassConfig);
      
      // The base step runs only after all six controls are initialized and registered.
      base.ControlCollectionInit();
    }

    /// <summary>
    /// Unsubscribing with a fresh delegate works because delegates compare equal by target and
    /// method. Any exception returns false and skips FieldControls.Clear, so entries from the
    /// failed item onward stay in the map.
    /// </summary>
    protected override bool doControlCollectionClear()
    {
      bool ret = true;
      try
      {
        foreach (DictionaryEntry de in FieldControls)
        {
          FieldControlBase ctl = (FieldControlBase)de.Value;
          ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
          OBJECTTYPERowPanelMain.Controls.Remove(ctl);
          ctl.Dispose();
        }
        FieldControls.Clear();
      }
      catch
      {
        ret = false;
      }

      return ret;
    }

    /// <summary>
    /// The &amp;&amp; chain stops at the first control that fails, so later controls are not
    /// validated. AfterControlCollectionValidate runs whatever the result.
    /// </summary>
    protected override bool ControlCollectionValidate()
    {
      bool ret = true;
      ret = ret && fieldControlUIEvent.ValidateFieldValue();
      ret = ret && fieldControlTarget.ValidateFieldValue();
      ret = ret && fieldControlEventCode.ValidateFieldValue();
      ret = ret && fieldControlAssemblyName.ValidateFieldValue();
      ret = ret && fieldControlClassName.ValidateFieldValue();
      ret = ret && fieldControlClassConfig.ValidateFieldValue();
      
      AfterControlCollectionValidate();
      return ret;
    }

    /// <summary>
    /// Wired to the panel's Enter event, so focusing any field reports this whole row control as
    /// the active IRowControl. The designer is skipped.
    /// </summary>
    private void panelMain_Enter(object sender, EventArgs e)
    {
      if (DesignMode)
        return;

      Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
    }

    #region PanelMain
    /// <summary>
    /// The base class gets the panel through this override, not by a fixed name.
    /// </summary>
    protected override System.Windows.Forms.Panel PanelMain
    {
        get { return OBJECTTYPERowPanelMain; }
    }
    #endregion PanelMain

    /// <summary>
    /// Base localization runs first, and a new resource manager is then shared by all controls.
    /// SummaryTemplate is set only when a row is bound, and the null checks let the method run
    /// safely before the controls exist.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      base.doLocalize(localizeParameters);
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDUIEVENTSRowControl));
      if (Row != null)
        Row.SummaryTemplate = resources.GetString("SummaryTemplate");
	  
      if (fieldControlUIEvent != null)
      {
        fieldControlUIEvent.InterfaceResourceSet = resources;
        fieldControlUIEvent.Localize(localizeParameters);
      }
	  
      if (fieldControlTarget != null)
      {
        fieldControlTarget.InterfaceResourceSet = resources;
        fieldControlTarget.Localize(localizeParameters);
      }
	  
      if (fieldControlEventCode != null)
      {
        fieldControlEventCode.InterfaceResourceSet = resources;
        fieldControlEventCode.Localize(localizeParameters);
      }
	  
      if (fieldControlAssemblyName != null)
      {
        fieldControlAssemblyName.InterfaceResourceSet = resources;
        fieldControlAssemblyName.Localize(localizeParameters);
      }
	  
      if (fieldControlClassName != null)
      {
        fieldControlClassName.InterfaceResourceSet = resources;
        fieldControlClassName.Localize(localizeParameters);
      }
	  
      if (fieldControlClassConfig != null)
      {
        fieldControlClassConfig.InterfaceResourceSet = resources;
        fieldControlClassConfig.Localize(localizeParameters);
      }
	  
    }

    /// <summary>
    /// components is released only when disposing from code; the base class then disposes the child
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The panel fills the 734x320 control, and the six controls sit at x 20 with y from 20 in
    /// steps of 50, each 450x50. The last one spans y 270 to 320, the panel's full height, which
    /// AutoScroll covers. All share TabIndex 1, so their order in Controls decides the tab order.
    /// The FieldCaption defaults come from Base64 via SystemUtils.StringFromBase64String, and
    /// ControlInit later passes each field's own Caption. Suspend and resume wrap the setup so
    /// layout runs once.
    /// </summary>
    private void InitializeComponent()
    {
			this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlUIEvent = new FieldControlEnum(this.GUIObjectManager);
			this.fieldControlTarget = new FieldControlRow(this.GUIObjectManager);
			this.fieldControlEventCode = new FieldControlMemo(this.GUIObjectManager);
			this.fieldControlAssemblyName = new FieldControlString(this.GUIObjectManager);
			this.fieldControlClassName = new FieldControlString(this.GUIObjectManager);
			this.fieldControlClassConfig = new FieldControlMemo(this.GUIObjectManager);
			this.OBJECTTYPERowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// PanelMain
			// 
      this.OBJECTTYPERowPanelMain.AutoScroll = true;
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlUIEvent);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTarget);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlEventCode);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAssemblyName);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlClassName);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlClassConfig);
			this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
			this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.OBJECTTYPERowPanelMain.TabIndex = 0;
			this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlUIEvent
			// 
			this.fieldControlUIEvent.AllowNull = true;
			this.fieldControlUIEvent.FieldCaption = SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40LU=");
			this.fieldControlUIEvent.IsFieldReadOnly = false;
			this.fieldControlUIEvent.Location = new System.Drawing.Point(20, 20);
			this.fieldControlUIEvent.Name = "fieldControlUIEvent";
			this.fieldControlUIEvent.Row = null;
			this.fieldControlUIEvent.Size = new System.Drawing.Size(450, 50);
			this.fieldControlUIEvent.TabIndex = 1;
			this.fieldControlUIEvent.Value = null;
			// 
			// fieldControlTarget
			// 
			this.fieldControlTarget.AllowNull = true;
			this.fieldControlTarget.FieldCaption = SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
			this.fieldControlTarget.IsFieldReadOnly = false;
			this.fieldControlTarget.Location = new System.Drawing.Point(20, 70);
			this.fieldControlTarget.Name = "fieldControlTarget";
			this.fieldControlTarget.Row = null;
			this.fieldControlTarget.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTarget.TabIndex = 1;
			this.fieldControlTarget.Value = null;
			// 
			// fieldControlEventCode
			// 
			this.fieldControlEventCode.AllowNull = true;
			this.fieldControlEventCode.FieldCaption = SystemUtils.StringFromBase64String("0JrQvtC0");
			this.fieldControlEventCode.IsFieldReadOnly = false;
			this.fieldControlEventCode.Location = new System.Drawing.Point(20, 120);
			this.fieldControlEventCode.Name = "fieldControlEventCode";
			this.fieldControlEventCode.Row = null;
			this.fieldControlEventCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlEventCode.TabIndex = 1;
			this.fieldControlEventCode.Value = null;
			// 
			// fieldControlAssemblyName
			// 
			this.fieldControlAssemblyName.AllowNull = true;
			this.fieldControlAssemblyName.FieldCaption = SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
			this.fieldControlAssemblyName.IsFieldReadOnly = false;
			this.fieldControlAssemblyName.Location = new System.Drawing.Point(20, 170);
			this.fieldControlAssemblyName.Name = "fieldControlAssemblyName";
			this.fieldControlAssemblyName.Row = null;
			this.fieldControlAssemblyName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAssemblyName.TabIndex = 1;
			this.fieldControlAssemblyName.Value = null;
			// 
			// fieldControlClassName
			// 
			this.fieldControlClassName.AllowNull = true;
			this.fieldControlClassName.FieldCaption = SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA==");
			this.fieldControlClassName.IsFieldReadOnly = false;
			this.fieldControlClassName.Location = new System.Drawing.Point(20, 220);
			this.fieldControlClassName.Name = "fieldControlClassName";
			this.fieldControlClassName.Row = null;
			this.fieldControlClassName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlClassName.TabIndex = 1;
			this.fieldControlClassName.Value = null;
			// 
			// fieldControlClassConfig
			// 
			this.fieldControlClassConfig.AllowNull = true;
			this.fieldControlClassConfig.FieldCaption = SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA==");
			this.fieldControlClassConfig.IsFieldReadOnly = false;
			this.fieldControlClassConfig.Location = new System.Drawing.Point(20, 270);
			this.fieldControlClassConfig.Name = "fieldControlClassConfig";
			this.fieldControlClassConfig.Row = null;
			this.fieldControlClassConfig.Size = new System.Drawing.Size(450, 50);
			this.fieldControlClassConfig.TabIndex = 1;
			this.fieldControlClassConfig.Value = null;
			// 
			// FIELDUIEVENTSRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.OBJECTTYPERowPanelMain);
			this.Name = "FIELDUIEVENTSRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
			this.OBJECTTYPERowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

    }

    #region Code Editor
    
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
    

    #endregion Code Editor      
  }
}
