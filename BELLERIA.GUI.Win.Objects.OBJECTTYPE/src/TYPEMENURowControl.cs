/*
 * A WinForms user control that edits one TYPEMENU row through eleven field controls placed in a
 * scrolling panel. The constructor builds the controls and, outside the designer and only when a
 * manager is given, localizes them. Init then creates a LayoutHelper from the row's language and
 * layout path, or from the parent collection's document when the row is null, and passes control
 * to the base Init. The overridden ControlCollection methods bind controls to fields, copy values
 * in both directions, validate and tear down, and they share Row, ReadOnly, documentControl_ and
 * the FieldControls dictionary. Every one of them walks the fields in the same fixed order, from
 * Target to Code.
 */
using System.Collections;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
  /// <summary>
  /// Класс, отображающий содержимое строки с типом TYPEMENU
  /// в редакторе объекта
  /// </summary>
	public class TYPEMENURowControl:PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
  {
    #region Компоненты и время жизни
    
    /// <summary>
    /// Hosts every field control. PanelMain exposes it to the base class, and
    /// doControlCollectionClear removes the controls from it before disposing them.
    /// </summary>
    private Panel OBJECTTYPERowPanelMain;
    
    /// <summary>
    /// Поле «0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw» (тип Row)
    /// </summary>
    public FieldControlRow fieldControlTarget;
    
    /// <summary>
    /// Поле «0J3QsNC30LLQsNC90LjQtQ==» (тип String (base))
    /// </summary>
    public FieldControlString fieldControlName;
    
    /// <summary>
    /// Поле «0JfQsNCz0L7Qu9C+0LLQvtC6» (тип String (base))
    /// </summary>
    public FieldControlString fieldControlCaption;
    
    /// <summary>
    /// Поле «0J/QvtC00YHQutCw0LfQutCw» (тип String (base))
    /// </summary>
    public FieldControlString fieldControlToolTip;
    
    /// <summary>
    /// Поле «0JLQutC70Y7Rh9Cw0YLRjCDQsiDQvNC10L3Rjg==» (тип Enum)
    /// </summary>
    public FieldControlEnum fieldControlIsMenuItem;
    
    /// <summary>
    /// Поле «0JIg0YLRg9C70LHQsNGA» (тип Enum)
    /// </summary>
    public FieldControlEnum fieldControlIsToolBarButton;
    
    /// <summary>
    /// Поле «0JPQvtGA0Y/Rh9Cw0Y8g0LrQu9Cw0LLQuNGI0LA=» (тип String (base))
    /// </summary>
    public FieldControlString fieldControlHotKey;
    
    /// <summary>
    /// Поле «0JHQuNCx0LvQuNC+0YLQtdC60LA=» (тип String (base))
    /// </summary>
    public FieldControlString fieldControlAssemblyName;
    
    /// <summary>
    /// Поле «0JjQvNGPINC60LvQsNGB0YHQsA==» (тип String (base))
    /// </summary>
    public FieldControlString fieldControlClassName;
    
    /// <summary>
    /// Поле «0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA==» (тип Memo (base))
    /// </summary>
    public FieldControlMemo fieldControlClassConfig;
    
    /// <summary>
    /// Поле «0JrQvtC0» (тип Memo (base))
    /// </summary>
    public FieldControlMemo fieldControlCode;
    
    /// <summary>
    /// Конструктор
    /// </summary>
    public TYPEMENURowControl() : this(null)
    {
    }
    
    /// <summary>
    /// Prefix for default setting file name
    /// </summary>
    protected string prop_extra_prefix=String.Empty;
    /// <summary>
    /// Designer container. Dispose releases it only when disposing is true and the container is not
    /// null.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    
    /// <summary>
    /// Конструктор
    /// </summary>
    public TYPEMENURowControl(IGUIObjectManager manager) : base(manager)
    {
      //
      // Required for Windows.Forms Class Composition Designer support
      //
      InitializeComponent();
      // The parameterless constructor passes a null manager, so instances it creates, like those
      // made by the designer, skip localization here.
      if (!DesignMode&&manager!=null){
        // Localizes with the application's current culture at construction time. A later culture
        // change needs another Localize call.
        Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,false,true,false));
      }
    }
    
    /// <summary>
    /// Метод инициализации основных параметров строки
    /// </summary>
    public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
    {
      // A null rowToEdit means a new row, so the language and layout path come from
      // parentRowCollection's document. In that case parentRowCollection must not be null, or this
      // line throws.
      if (rowToEdit==null){
        layoutHelper_=new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,"TYPEMENU", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
      } else {
        // When editing an existing row, the row's own language and its manager's layout path are
        // used.
        layoutHelper_=new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,"TYPEMENU", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
      }
      // layoutHelper_ is assigned before the base Init runs, so anything read through
      // propertiesFileName or propertiesFullFileName during base initialization finds it set.
      base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
    }
    
    /// <summary>
    /// Позволяет переименовать загружаемый FormLayout
    /// </summary>
    public void setPropertiesPrefix(string prefix)
    {
      // Only records the prefix in prop_extra_prefix. Nothing is reloaded when this is called.
      prop_extra_prefix=prefix;
    }
    
    /// <summary>
    /// Позволяет изменить имя файла для FormProperties из кода
    /// </summary>
    protected override string propertiesFileName {
      // Delegates to the LayoutHelper built in Init, so reading this before Init depends on
      // layoutHelper_ already holding a value.
      get {return layoutHelper_.GetSettingsFileName();}
    }
    
    /// <summary>
    /// Позволяет изменить путь к файлу для FormProperties из кода
    /// </summary>
    protected override string propertiesFullFileName {
      // The full path comes from the same LayoutHelper, so both properties always describe one
      // layout.
      get {return layoutHelper_.FileName; }
    }
    
    /// <summary>
    /// Метод установки значений в контрола строки
    /// </summary>
    protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
    {
      // Row is cast with 'as'. If it is not a TYPEMENU, the cast yields null and the member access
      // throws NullReferenceException. Each field gets its value first, then this control's
      // DocumentTypeMode and DocumentStructName.
      fieldControlTarget.FieldValue = (Row as TYPEMENU).FIELD_Target;
      fieldControlTarget.DocumentTypeMode = DocumentTypeMode;
      fieldControlTarget.DocumentStructName = DocumentStructName;
      
      // Same three-step binding as Target. Only the row field and the control differ.
      fieldControlName.FieldValue = (Row as TYPEMENU).FIELD_Name;
      fieldControlName.DocumentTypeMode = DocumentTypeMode;
      fieldControlName.DocumentStructName = DocumentStructName;
      
      fieldControlCaption.FieldValue = (Row as TYPEMENU).FIELD_Caption;
      fieldControlCaption.DocumentTypeMode = DocumentTypeMode;
      fieldControlCaption.DocumentStructName = DocumentStructName;
      
      fieldControlToolTip.FieldValue = (Row as TYPEMENU).FIELD_ToolTip;
      fieldControlToolTip.DocumentTypeMode = DocumentTypeMode;
      fieldControlToolTip.DocumentStructName = DocumentStructName;
      
      // Enum fields are bound in the same way as the string fields. Only the control type changes.
      fieldControlIsMenuItem.FieldValue = (Row as TYPEMENU).FIELD_IsMenuItem;
      fieldControlIsMenuItem.DocumentTypeMode = DocumentTypeMode;
      fieldControlIsMenuItem.DocumentStructName = DocumentStructName;
      
      fieldControlIsToolBarButton.FieldValue = (Row as TYPEMENU).FIELD_IsToolBarButton;
      fieldControlIsToolBarButton.DocumentTypeMode = DocumentTypeMode;
      fieldControlIsToolBarButton.DocumentStructName = DocumentStructName;
      
      fieldControlHotKey.FieldValue = (Row as TYPEMENU).FIELD_HotKey;
      fieldControlHotKey.DocumentTypeMode = DocumentTypeMode;
      fieldControlHotKey.DocumentStructName = DocumentStructName;
      
      fieldControlAssemblyName.FieldValue = (Row as TYPEMENU).FIELD_AssemblyName;
      fieldControlAssemblyName.DocumentTypeMode = DocumentTypeMode;
      fieldControlAssemblyName.DocumentStructName = DocumentStructName;
      
      fieldControlClassName.FieldValue = (Row as TYPEMENU).FIELD_ClassName;
      fieldControlClassName.DocumentTypeMode = DocumentTypeMode;
      fieldControlClassName.DocumentStructName = DocumentStructName;
      
      // ClassConfig and Code use memo controls but bind exactly like the other fields.
      fieldControlClassConfig.FieldValue = (Row as TYPEMENU).FIELD_ClassConfig;
      fieldControlClassConfig.DocumentTypeMode = DocumentTypeMode;
      fieldControlClassConfig.DocumentStructName = DocumentStructName;
      
      fieldControlCode.FieldValue = (Row as TYPEMENU).FIELD_Code;
      fieldControlCode.DocumentTypeMode = DocumentTypeMode;
      fieldControlCode.DocumentStructName = DocumentStructName;
      
      // The base call comes last, so it sees all eleven controls already filled.
      base.ControlCollectionSetValues(Row);
      
    }
    
    /// <summary>
    /// Maps a field name to its control. The switch compares strings exactly and is case-sensitive,
    /// so "name" or an unknown name returns null, while "Name" returns fieldControlName.
    /// </summary>
    public override IFieldControl  GetFieldControl(string fieldName)
    {
      IFieldControl resultControl = null;
      switch (fieldName)
      {
        case "Target": resultControl = fieldControlTarget; break;
        case "Name": resultControl = fieldControlName; break;
        case "Caption": resultControl = fieldControlCaption; break;
        case "ToolTip": resultControl = fieldControlToolTip; break;
        case "IsMenuItem": resultControl = fieldControlIsMenuItem; break;
        case "IsToolBarButton": resultControl = fieldControlIsToolBarButton; break;
        case "HotKey": resultControl = fieldControlHotKey; break;
        case "AssemblyName": resultControl = fieldControlAssemblyName; break;
        case "ClassName": resultControl = fieldControlClassName; break;
        case "ClassConfig": resultControl = fieldControlClassConfig; break;
        case "Code": resultControl = fieldControlCode; break;
      }
      // Callers must handle null, because no default branch throws for an unmatched name.
      return resultControl;
      
    }
    
    /// <summary>
    /// Передача значений из контролов в строку
    /// </summary>
    protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
    {
      // Writes each control's value back into the matching TYPEMENU field through ChangeField. The
      // fields go in the same order used by ControlCollectionSetValues.
      fieldControlTarget.ChangeField((Row as TYPEMENU).FIELD_Target,  Row);
      fieldControlName.ChangeField((Row as TYPEMENU).FIELD_Name,  Row);
      fieldControlCaption.ChangeField((Row as TYPEMENU).FIELD_Caption,  Row);
      fieldControlToolTip.ChangeField((Row as TYPEMENU).FIELD_ToolTip,  Row);
      fieldControlIsMenuItem.ChangeField((Row as TYPEMENU).FIELD_IsMenuItem,  Row);
      fieldControlIsToolBarButton.ChangeField((Row as TYPEMENU).FIELD_IsToolBarButton,  Row);
      fieldControlHotKey.ChangeField((Row as TYPEMENU).FIELD_HotKey,  Row);
      fieldControlAssemblyName.ChangeField((Row as TYPEMENU).FIELD_AssemblyName,  Row);
      fieldControlClassName.ChangeField((Row as TYPEMENU).FIELD_ClassName,  Row);
      fieldControlClassConfig.ChangeField((Row as TYPEMENU).FIELD_ClassConfig,  Row);
      fieldControlCode.ChangeField((Row as TYPEMENU).FIELD_Code,  Row);
      // The base runs after all eleven fields are written, so it works on the updated row.
      base.ControlCollectionChangeValues(Row);
    }
    
    /// <summary>
    /// Метод инициализации контролов для полей строки
    /// </summary>
    protected override void ControlCollectionInit()
    {
      // Tooltip texts are looked up under keys of the form "<controlName>.FieldCaptionToolTip" and
      // "<controlName>.FieldEditToolTip" in this type's resources. ResourceManager.GetString
      // returns null for a missing key.
      System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(TYPEMENURowControl));
      // The two tooltip variables are reused for every field and overwritten before each
      // ControlInit.
      string fieldCaptionToolTip = string.Empty;
      string fieldEditToolTip = string.Empty;
      
      fieldCaptionToolTip=res.GetString("fieldControlTarget.FieldCaptionToolTip");
      fieldEditToolTip=res.GetString("fieldControlTarget.FieldEditToolTip");
      // XmlValue is cleared before ControlInit, so no value from an earlier binding is carried
      // over.
      fieldControlTarget.XmlValue="";
      fieldControlTarget.ParentControl=this;
      // ControlInit gets the row field together with that field's AllowDBNull and Caption, so
      // nullability and the caption shown come from the row's field metadata. ReadOnly and Manager
      // come from this control.
      fieldControlTarget.ControlInit(GUIManager, Row, (Row as TYPEMENU).FIELD_Target, ReadOnly, Manager,(Row as TYPEMENU).FIELD_Target.AllowDBNull, (Row as TYPEMENU).FIELD_Target.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
      // Every field control reports data changes and errors to the same two handlers on this
      // control.
      fieldControlTarget.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlTarget.OnSetError += new EventHandler(fieldControl_OnSetError);
      // Keyed by the row field's Name. Under the IDictionary contract, Add throws
      // ArgumentException for a duplicate key, so a second call to this method needs
      // doControlCollectionClear to empty FieldControls first.
      FieldControls.Add((Row as TYPEMENU).FIELD_Target.Name,fieldControlTarget);
      // Subscription happens only when a document control exists. If documentControl_ does not
      // implement IObjectUISubscriber, the 'as' cast yields null and the call throws.
      if (documentControl_!=null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlTarget, (Row as TYPEMENU).FIELD_Target);
      // Name repeats the Target sequence: tooltips, clear XmlValue, set parent, ControlInit,
      // handlers, register, subscribe.
      fieldCaptionToolTip=res.GetString("fieldControlName.FieldCaptionToolTip");
      fieldEditToolTip=res.GetString("fieldControlName.FieldEditToolTip");
      fieldControlName.XmlValue="";
      fieldControlName.ParentControl=this;
      fieldControlName.ControlInit(GUIManager, Row, (Row as TYPEMENU).FIELD_Name, ReadOnly, Manager,(Row as TYPEMENU).FIELD_Name.AllowDBNull, (Row as TYPEMENU).FIELD_Name.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
      fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as TYPEMENU).FIELD_Name.Name,fieldControlName);
      if (documentControl_!=null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlName, (Row as TYPEMENU).FIELD_Name);
      // Caption follows the same sequence.
      fieldCaptionToolTip=res.GetString("fieldControlCaption.FieldCaptionToolTip");
      fieldEditToolTip=res.GetString("fieldControlCaption.FieldEditToolTip");
      fieldControlCaption.XmlValue="";
      fieldControlCaption.ParentControl=this;
      fieldControlCaption.ControlInit(GUIManager, Row, (Row as TYPEMENU).FIELD_Caption, ReadOnly, Manager,(Row as TYPEMENU).FIELD_Caption.AllowDBNull, (Row as TYPEMENU).FIELD_Caption.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
      fieldControlCaption.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlCaption.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as TYPEMENU).FIELD_Caption.Name,fieldControlCaption);
      if (documentControl_!=null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlCaption, (Row as TYPEMENU).FIELD_Caption);
      // ToolTip follows the same sequence.
      fieldCaptionToolTip=res.GetString("fieldControlToolTip.FieldCaptionToolTip");
      fieldEditToolTip=res.GetString("fieldControlToolTip.FieldEditToolTip");
      fieldControlToolTip.XmlValue="";
      fieldControlToolTip.ParentControl=this;
      fieldControlToolTip.ControlInit(GUIManager, Row, (Row as TYPEMENU).FIELD_ToolTip, ReadOnly, Manager,(Row as TYPEMENU).FIELD_ToolTip.AllowDBNull, (Row as TYPEMENU).FIELD_ToolTip.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
      fieldControlToolTip.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlToolTip.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as TYPEMENU).FIELD_ToolTip.Name,fieldControlToolTip);
      if (documentControl_!=null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlToolTip, (Row as TYPEMENU).FIELD_ToolTip);
      // The enum controls are initialized in the same way as the string controls.
      fieldCaptionToolTip=res.GetString("fieldControlIsMenuItem.FieldCaptionToolTip");
      fieldEditToolTip=res.GetString("fieldControlIsMenuItem.FieldEditToolTip");
      fieldControlIsMenuItem.XmlValue="";
      fieldControlIsMenuItem.ParentControl=this;
      fieldControlIsMenuItem.ControlInit(GUIManager, Row, (Row as TYPEMENU).FIELD_IsMenuItem, ReadOnly, Manager,(Row as TYPEMENU).FIELD_IsMenuItem.AllowDBNull, (Row as TYPEMENU).FIELD_IsMenuItem.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
      fieldControlIsMenuItem.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlIsMenuItem.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as TYPEMENU).FIELD_IsMenuItem.Name,fieldControlIsMenuItem);
      if (documentControl_!=null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlIsMenuItem, (Row as TYPEMENU).FIELD_IsMenuItem);
      // IsToolBarButton follows the same sequence.
      fieldCaptionToolTip=res.GetString("fieldControlIsToolBarButton.FieldCaptionToolTip");
      fieldEditToolTip=res.GetString("fieldControlIsToolBarButton.FieldEditToolTip");
      fieldControlIsToolBarButton.XmlValue="";
      fieldControlIsToolBarButton.ParentControl=this;
      fieldControlIsToolBarButton.ControlInit(GUIManager, Row, (Row as TYPEMENU).FIELD_IsToolBarButton, ReadOnly, Manager,(Row as TYPEMENU).FIELD_IsToolBarButton.AllowDBNull, (Row as TYPEMENU).FIELD_IsToolBarButton.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
      fieldControlIsToolBarButton.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlIsToolBarButton.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as TYPEMENU).FIELD_IsToolBarButton.Name,fieldControlIsToolBarButton);
      if (documentControl_!=null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlIsToolBarButton, (Row as TYPEMENU).FIELD_IsToolBarButton);
      // HotKey follows the same sequence.
      fieldCaptionToolTip=res.GetString("fieldControlHotKey.FieldCaptionToolTip");
      fieldEditToolTip=res.GetString("fieldControlHotKey.FieldEditToolTip");
      fieldControlHotKey.XmlValue="";
      fieldControlHotKey.ParentControl=this;
      fieldControlHotKey.ControlInit(GUIManager, Row, (Row as TYPEMENU).FIELD_HotKey, ReadOnly, Manager,(Row as TYPEMENU).FIELD_HotKey.AllowDBNull, (Row as TYPEMENU).FIELD_HotKey.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
      fieldControlHotKey.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlHotKey.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as TYPEMENU).FIELD_HotKey.Name,fieldControlHotKey);
      if (documentControl_!=null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlHotKey, (Row as TYPEMENU).FIELD_HotKey);
      // AssemblyName follows the same sequence.
      fieldCaptionToolTip=res.GetString("fieldControlAssemblyName.FieldCaptionToolTip");
      fieldEditToolTip=res.GetString("fieldControlAssemblyName.FieldEditToolTip");
      fieldControlAssemblyName.XmlValue="";
      fieldControlAssemblyName.ParentControl=this;
      fieldControlAssemblyName.ControlInit(GUIManager, Row, (Row as TYPEMENU).FIELD_AssemblyName, ReadOnly, Manager,(Row as TYPEMENU).FIELD_AssemblyName.AllowDBNull, (Row as TYPEMENU).FIELD_AssemblyName.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
      fieldControlAssemblyName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlAssemblyName.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as TYPEMENU).FIELD_AssemblyName.Name,fieldControlAssemblyName);
      if (documentControl_!=null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlAssemblyName, (Row as TYPEMENU).FIELD_AssemblyName);
      // ClassName follows the same sequence.
      fieldCaptionToolTip=res.GetString("fieldControlClassName.FieldCaptionToolTip");
      fieldEditToolTip=res.GetString("fieldControlClassName.FieldEditToolTip");
      fieldControlClassName.XmlValue="";
      fieldControlClassName.ParentControl=this;
      fieldControlClassName.ControlInit(GUIManager, Row, (Row as TYPEMENU).FIELD_ClassName, ReadOnly, Manager,(Row as TYPEMENU).FIELD_ClassName.AllowDBNull, (Row as TYPEMENU).FIELD_ClassName.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
      fieldControlClassName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlClassName.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as TYPEMENU).FIELD_ClassName.Name,fieldControlClassName);
      if (documentControl_!=null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlClassName, (Row as TYPEMENU).FIELD_ClassName);
      // The memo controls use the same sequence, starting with ClassConfig.
      fieldCaptionToolTip=res.GetString("fieldControlClassConfig.FieldCaptionToolTip");
      fieldEditToolTip=res.GetString("fieldControlClassConfig.FieldEditToolTip");
      fieldControlClassConfig.XmlValue="";
      fieldControlClassConfig.ParentControl=this;
      fieldControlClassConfig.ControlInit(GUIManager, Row, (Row as TYPEMENU).FIELD_ClassConfig, ReadOnly, Manager,(Row as TYPEMENU).FIELD_ClassConfig.AllowDBNull, (Row as TYPEMENU).FIELD_ClassConfig.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
      fieldControlClassConfig.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlClassConfig.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as TYPEMENU).FIELD_ClassConfig.Name,fieldControlClassConfig);
      if (documentControl_!=null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlClassConfig, (Row as TYPEMENU).FIELD_ClassConfig);
      // Code is the last field. Its registration completes FieldControls before the base method
      // runs.
      fieldCaptionToolTip=res.GetString("fieldControlCode.FieldCaptionToolTip");
      fieldEditToolTip=res.GetString("fieldControlCode.FieldEditToolTip");
      fieldControlCode.XmlValue="";
      fieldControlCode.ParentControl=this;
      fieldControlCode.ControlInit(GUIManager, Row, (Row as TYPEMENU).FIELD_Code, ReadOnly, Manager,(Row as TYPEMENU).FIELD_Code.AllowDBNull, (Row as TYPEMENU).FIELD_Code.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
      fieldControlCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlCode.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as TYPEMENU).FIELD_Code.Name,fieldControlCode);
      if (documentControl_!=null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlCode, (Row as TYPEMENU).FIELD_Code);
      
      // The base initialization runs only after all eleven controls are registered in
      // FieldControls.
      base.ControlCollectionInit();
      
    }
    
    /// <summary>
    /// Удаление контролов строки 
    /// </summary>
    protected override bool doControlCollectionClear()
    {
      // Returns false if any step throws. The exception is swallowed, and FieldControls may then
      // be left only partly processed and not cleared.
      bool result=true;
      try {
        // Walks every registered control, not only the eleven fields of this class, so anything
        // added to FieldControls is also removed.
        foreach (DictionaryEntry de in FieldControls) {
          // A value that is not a FieldControlBase gives null here. The next line then throws,
          // which the catch turns into false.
          FieldControlBase ctl=(de.Value as FieldControlBase);
          // A newly built delegate unsubscribes the earlier one, because delegates compare equal
          // when their target and method match.
          ctl.OnDataChanged-=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
          // Each control is taken out of the panel before it is disposed.
          OBJECTTYPERowPanelMain.Controls.Remove(ctl);
          ctl.Dispose();
        }
        // The dictionary is cleared after the loop, because changing it during enumeration would
        // throw InvalidOperationException.
        FieldControls.Clear();
      } catch{
        result=false;
      }
      return result;
    }
    
    /// <summary>
    /// Вызывает проверку полей на корректность
    /// </summary>
    protected override bool ControlCollectionValidate()
    {
      // The && short-circuits. Once a field fails, the fields after it are not validated: if Name
      // fails, ValidateFieldValue is not called for Caption through Code.
      bool result=true;
      result=result && fieldControlTarget.ValidateFieldValue();
      result=result && fieldControlName.ValidateFieldValue();
      result=result && fieldControlCaption.ValidateFieldValue();
      result=result && fieldControlToolTip.ValidateFieldValue();
      result=result && fieldControlIsMenuItem.ValidateFieldValue();
      result=result && fieldControlIsToolBarButton.ValidateFieldValue();
      result=result && fieldControlHotKey.ValidateFieldValue();
      result=result && fieldControlAssemblyName.ValidateFieldValue();
      result=result && fieldControlClassName.ValidateFieldValue();
      result=result && fieldControlClassConfig.ValidateFieldValue();
      result=result && fieldControlCode.ValidateFieldValue();
      // Runs whether or not validation passed.
      AfterControlCollectionValidate();
      // true only when every field validated, checked in order from Target to Code.
      return result;
      
    }
    #endregion
    
    /// <summary>
    /// Focus entering the panel announces this row control as the active IRowControl item.
    /// </summary>
    private void panelMain_Enter(object sender, System.EventArgs e)
    {
      // Nothing is raised in the designer.
      if (DesignMode) return;
      Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
    }
    /// <summary>
    /// Gives the base class the panel that holds the field controls.
    /// </summary>
    protected override System.Windows.Forms.Panel PanelMain {
      get { return OBJECTTYPERowPanelMain; }
    }
    
    
    
    /// <summary>
    /// The base localization runs first, then this control's own resources are applied.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
       base.doLocalize(localizeParameters);
    
    // A fresh resource manager for this type supplies the summary template and each control's
    // interface texts.
    System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(TYPEMENURowControl));
    // Before Init, for example during construction, Row is null and the summary template is not
    // set.
    if (Row!=null) Row.SummaryTemplate=res.GetString("SummaryTemplate");
    
    // Any field control that is null is skipped. InterfaceResourceSet is set before Localize so
    // the control reads its texts from this type's resources.
    if (fieldControlTarget!=null) {
      fieldControlTarget.InterfaceResourceSet=res;
      fieldControlTarget.Localize(localizeParameters);
    }
    
    // Name is handled in the same way.
    if (fieldControlName!=null) {
      fieldControlName.InterfaceResourceSet=res;
      fieldControlName.Localize(localizeParameters);
    }
    
    // Caption is handled in the same way.
    if (fieldControlCaption!=null) {
      fieldControlCaption.InterfaceResourceSet=res;
      fieldControlCaption.Localize(localizeParameters);
    }
    
    // ToolTip is handled in the same way.
    if (fieldControlToolTip!=null) {
      fieldControlToolTip.InterfaceResourceSet=res;
      fieldControlToolTip.Localize(localizeParameters);
    }
    
    // IsMenuItem is handled in the same way.
    if (fieldControlIsMenuItem!=null) {
      fieldControlIsMenuItem.InterfaceResourceSet=res;
      fieldControlIsMenuItem.Localize(localizeParameters);
    }
    
    // IsToolBarButton is handled in the same way.
    if (fieldControlIsToolBarButton!=null) {
      fieldControlIsToolBarButton.InterfaceResourceSet=res;
      fieldControlIsToolBarButton.Localize(localizeParameters);
    }
    
    // HotKey is handled in the same way.
    if (fieldControlHotKey!=null) {
      fieldControlHotKey.InterfaceResourceSet=res;
      fieldControlHotKey.Localize(localizeParameters);
    }
    
    // AssemblyName is handled in the same way.
    if (fieldControlAssemblyName!=null) {
      fieldControlAssemblyName.InterfaceResourceSet=res;
      fieldControlAssemblyName.Localize(localizeParameters);
    }
    
    // ClassName is handled in the same way.
    if (fieldControlClassName!=null) {
      fieldControlClassName.InterfaceResourceSet=res;
      fieldControlClassName.Localize(localizeParameters);
    }
    
    // ClassConfig is handled in the same way.
    if (fieldControlClassConfig!=null) {
      fieldControlClassConfig.InterfaceResourceSet=res;
      fieldControlClassConfig.Localize(localizeParameters);
    }
    
    // Code is handled in the same way.
    if (fieldControlCode!=null) {
      fieldControlCode.InterfaceResourceSet=res;
      fieldControlCode.Localize(localizeParameters);
    }
    }
    
    
    /// <summary>
    /// The designer container is released only on an explicit dispose. The base Dispose is always
    /// called, and in WinForms it also disposes child controls that are still attached.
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
    /// Creates the panel and the eleven field controls with GUIObjectManager. Ten of them are
    /// stacked at x=20 with y stepping by 50 from 20 to 470, and Code sits at (490, 20). Each
    /// control is 450 by 50 with TabIndex 1. The panel fills the control, scrolls and raises
    /// panelMain_Enter.
    /// </summary>
    private void InitializeComponent()
    {
      this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
      this.fieldControlTarget = new FieldControlRow(this.GUIObjectManager);
      this.fieldControlName = new FieldControlString(this.GUIObjectManager);
      this.fieldControlCaption = new FieldControlString(this.GUIObjectManager);
      this.fieldControlToolTip = new FieldControlString(this.GUIObjectManager);
      this.fieldControlIsMenuItem = new FieldControlEnum(this.GUIObjectManager);
      this.fieldControlIsToolBarButton = new FieldControlEnum(this.GUIObjectManager);
      this.fieldControlHotKey = new FieldControlString(this.GUIObjectManager);
      this.fieldControlAssemblyName = new FieldControlString(this.GUIObjectManager);
      this.fieldControlClassName = new FieldControlString(this.GUIObjectManager);
      this.fieldControlClassConfig = new FieldControlMemo(this.GUIObjectManager);
      this.fieldControlCode = new FieldControlMemo(this.GUIObjectManager);
      this.OBJECTTYPERowPanelMain.SuspendLayout();
      this.SuspendLayout();
      //
      // OBJECTTYPERowPanelMain
      //
      this.OBJECTTYPERowPanelMain.AutoScroll = true;
      this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTarget);
      this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlName);
      this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlCaption);
      this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlToolTip);
      this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlIsMenuItem);
      this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlIsToolBarButton);
      this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlHotKey);
      this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAssemblyName);
      this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlClassName);
      this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlClassConfig);
      this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlCode);
      this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
      this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
      this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
      this.OBJECTTYPERowPanelMain.TabIndex = 0;
      this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
      //
      // fieldControlTarget
      //
      this.fieldControlTarget.AllowNull = true;
      this.fieldControlTarget.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
      this.fieldControlTarget.IsFieldReadOnly = false;
      this.fieldControlTarget.Location = new System.Drawing.Point(20, 20);
      this.fieldControlTarget.Name = "fieldControlTarget";
      this.fieldControlTarget.Row = ((BELLERIA.BLL.Document.IRow)(null));
      this.fieldControlTarget.Size = new System.Drawing.Size(450, 50);
      this.fieldControlTarget.TabIndex = 1;
      this.fieldControlTarget.Value = ((BELLERIA.BLL.Fields.FieldRow)(null));
      //
      // fieldControlName
      //
      this.fieldControlName.AllowNull = true;
      this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
      this.fieldControlName.IsFieldReadOnly = false;
      this.fieldControlName.Location = new System.Drawing.Point(20, 70);
      this.fieldControlName.Name = "fieldControlName";
      this.fieldControlName.Row = ((BELLERIA.BLL.Document.IRow)(null));
      this.fieldControlName.Size = new System.Drawing.Size(450, 50);
      this.fieldControlName.TabIndex = 1;
      this.fieldControlName.Value = ((BELLERIA.BLL.Fields.FieldString)(null));
      //
      // fieldControlCaption
      //
      this.fieldControlCaption.AllowNull = true;
      this.fieldControlCaption.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
      this.fieldControlCaption.IsFieldReadOnly = false;
      this.fieldControlCaption.Location = new System.Drawing.Point(20, 120);
      this.fieldControlCaption.Name = "fieldControlCaption";
      this.fieldControlCaption.Row = ((BELLERIA.BLL.Document.IRow)(null));
      this.fieldControlCaption.Size = new System.Drawing.Size(450, 50);
      this.fieldControlCaption.TabIndex = 1;
      this.fieldControlCaption.Value = ((BELLERIA.BLL.Fields.FieldString)(null));
      //
      // fieldControlToolTip
      //
      this.fieldControlToolTip.AllowNull = true;
      this.fieldControlToolTip.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC00YHQutCw0LfQutCw");
      this.fieldControlToolTip.IsFieldReadOnly = false;
      this.fieldControlToolTip.Location = new System.Drawing.Point(20, 170);
      this.fieldControlToolTip.Name = "fieldControlToolTip";
      this.fieldControlToolTip.Row = ((BELLERIA.BLL.Document.IRow)(null));
      this.fieldControlToolTip.Size = new System.Drawing.Size(450, 50);
      this.fieldControlToolTip.TabIndex = 1;
      this.fieldControlToolTip.Value = ((BELLERIA.BLL.Fields.FieldString)(null));
      //
      // fieldControlIsMenuItem
      //
      this.fieldControlIsMenuItem.AllowNull = true;
      this.fieldControlIsMenuItem.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQutC70Y7Rh9Cw0YLRjCDQsiDQvNC10L3Rjg==");
      this.fieldControlIsMenuItem.IsFieldReadOnly = false;
      this.fieldControlIsMenuItem.Location = new System.Drawing.Point(20, 220);
      this.fieldControlIsMenuItem.Name = "fieldControlIsMenuItem";
      this.fieldControlIsMenuItem.Row = ((BELLERIA.BLL.Document.IRow)(null));
      this.fieldControlIsMenuItem.Size = new System.Drawing.Size(450, 50);
      this.fieldControlIsMenuItem.TabIndex = 1;
      this.fieldControlIsMenuItem.Value = ((BELLERIA.BLL.Fields.FieldEnum)(null));
      //
      // fieldControlIsToolBarButton
      //
      this.fieldControlIsToolBarButton.AllowNull = true;
      this.fieldControlIsToolBarButton.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JIg0YLRg9C70LHQsNGA");
      this.fieldControlIsToolBarButton.IsFieldReadOnly = false;
      this.fieldControlIsToolBarButton.Location = new System.Drawing.Point(20, 270);
      this.fieldControlIsToolBarButton.Name = "fieldControlIsToolBarButton";
      this.fieldControlIsToolBarButton.Row = ((BELLERIA.BLL.Document.IRow)(null));
      this.fieldControlIsToolBarButton.Size = new System.Drawing.Size(450, 50);
      this.fieldControlIsToolBarButton.TabIndex = 1;
      this.fieldControlIsToolBarButton.Value = ((BELLERIA.BLL.Fields.FieldEnum)(null));
      //
      // fieldControlHotKey
      //
      this.fieldControlHotKey.AllowNull = true;
      this.fieldControlHotKey.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPQvtGA0Y/Rh9Cw0Y8g0LrQu9Cw0LLQuNGI0LA=");
      this.fieldControlHotKey.IsFieldReadOnly = false;
      this.fieldControlHotKey.Location = new System.Drawing.Point(20, 320);
      this.fieldControlHotKey.Name = "fieldControlHotKey";
      this.fieldControlHotKey.Row = ((BELLERIA.BLL.Document.IRow)(null));
      this.fieldControlHotKey.Size = new System.Drawing.Size(450, 50);
      this.fieldControlHotKey.TabIndex = 1;
      this.fieldControlHotKey.Value = ((BELLERIA.BLL.Fields.FieldString)(null));
      //
      // fieldControlAssemblyName
      //
      this.fieldControlAssemblyName.AllowNull = true;
      this.fieldControlAssemblyName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
      this.fieldControlAssemblyName.IsFieldReadOnly = false;
      this.fieldControlAssemblyName.Location = new System.Drawing.Point(20, 370);
      this.fieldControlAssemblyName.Name = "fieldControlAssemblyName";
      this.fieldControlAssemblyName.Row = ((BELLERIA.BLL.Document.IRow)(null));
      this.fieldControlAssemblyName.Size = new System.Drawing.Size(450, 50);
      this.fieldControlAssemblyName.TabIndex = 1;
      this.fieldControlAssemblyName.Value = ((BELLERIA.BLL.Fields.FieldString)(null));
      //
      // fieldControlClassName
      //
      this.fieldControlClassName.AllowNull = true;
      this.fieldControlClassName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA==");
      this.fieldControlClassName.IsFieldReadOnly = false;
      this.fieldControlClassName.Location = new System.Drawing.Point(20, 420);
      this.fieldControlClassName.Name = "fieldControlClassName";
      this.fieldControlClassName.Row = ((BELLERIA.BLL.Document.IRow)(null));
      this.fieldControlClassName.Size = new System.Drawing.Size(450, 50);
      this.fieldControlClassName.TabIndex = 1;
      this.fieldControlClassName.Value = ((BELLERIA.BLL.Fields.FieldString)(null));
      //
      // fieldControlClassConfig
      //
      this.fieldControlClassConfig.AllowNull = true;
      this.fieldControlClassConfig.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA==");
      this.fieldControlClassConfig.IsFieldReadOnly = false;
      this.fieldControlClassConfig.Location = new System.Drawing.Point(20, 470);
      this.fieldControlClassConfig.Name = "fieldControlClassConfig";
      this.fieldControlClassConfig.Row = ((BELLERIA.BLL.Document.IRow)(null));
      this.fieldControlClassConfig.Size = new System.Drawing.Size(450, 50);
      this.fieldControlClassConfig.TabIndex = 1;
      this.fieldControlClassConfig.Value = ((BELLERIA.BLL.Fields.FieldString)(null));
      //
      // fieldControlCode
      //
      this.fieldControlCode.AllowNull = true;
      this.fieldControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
      this.fieldControlCode.IsFieldReadOnly = false;
      this.fieldControlCode.Location = new System.Drawing.Point(490, 20);
      this.fieldControlCode.Name = "fieldControlCode";
      this.fieldControlCode.Row = ((BELLERIA.BLL.Document.IRow)(null));
      this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
      this.fieldControlCode.TabIndex = 1;
      this.fieldControlCode.Value = ((BELLERIA.BLL.Fields.FieldString)(null));
      //
      // TYPEMENURowControl
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.OBJECTTYPERowPanelMain);
      this.Name = "TYPEMENURowControl";
      this.Size = new System.Drawing.Size(734, 320);
      this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
      this.OBJECTTYPERowPanelMain.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    
    
    
    /// <summary>
    /// Секция кода, которую следует выполнить по окончании метода Init
    /// </summary>
    protected override void AfterInit_CustomCode()
    {
      
    }

    /// <summary>
    /// Секция кода, которую следует выполнить перед закрытием окна
    /// </summary>
    protected override void BeforeClose_CustomCode(CancelEventArgs args)
    {
      
    }

    /// <summary>
    /// Секция кода, которую следует выполнить после вызова метода ControlCollectionValidate
    /// </summary>
    protected override void AfterControlCollectionValidate_CustomCode()
    {
      
    }

    /// <summary>
    /// Секция кода, которую следует выполнить после вызова метода FormDesign.ApplyDesign 
    /// </summary>
    protected override void AfterFormDesign_CustomCode()
    {
      
    }

    /// <summary>
    /// Секция кода, которую следует выполнить после окончании метода SetButtons
    /// </summary>
    protected override void AfterSetButtons_CustomCode()
    {
      
    }

    /// <summary>
    /// Секция кода, которую следует выполнить после операции Delete
    /// </summary>
    protected override void AfterDelete_CustomCode()
    {
      
    }

    /// <summary>
    /// Секция кода, которую следует выполнить после операции Edit
    /// </summary>
    protected override void AfterEdit_CustomCode()
    {
      
    }

    /// <summary>
    /// Секция кода, которую следует выполнить после операции Selection
    /// </summary>
    protected override void AfterSelection_CustomCode()
    {
      
    }

    /// <summary>
    /// Секция кода, которую следует выполнить перед операцией Edit
    /// </summary>
    protected override void BeforeEdit_CustomCode()
    {
      
    }

    
  }
}
