/*
 * A WinForms row control that shows one RALDEVIK_DATA row as three memo field controls and one
 * date-time field control on a single docked, scrolling panel. Init builds a LayoutHelper for
 * struct "RALDEVIK_DATA" in mode "RO", then hands off to the base Init. ControlCollectionInit
 * binds each field control to its row field, wires its events and registers it in FieldControls by
 * field name. ControlCollectionSetValues and ControlCollectionChangeValues move values between the
 * row and the controls, ControlCollectionValidate checks them, and doControlCollectionClear
 * unhooks and disposes them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.RALDEVIK;
using static BELLERIA.GUI.Win.Common.MessageBox;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
	/// <summary>
	/// Элемент управления строки RALDEVIK_DATA шаблона RALDEVIK
	/// </summary>
public class RALDEVIK_DATARowControl_RO: BELLERIA.GUI.Win.Common.PieceRowControlBase, IRowControl
	{
    #region Declarations
    /// <summary>
    /// Hosts all four field controls, is exposed to the base class through PanelMain, and raises
    /// item selection on Enter.
    /// </summary>
    private System.Windows.Forms.Panel RALDEVIKRowPanelMain;
    #endregion
    #region Объявления контролов полей
    /// <summary>
    /// Контрол поля ReportJSONData
    /// </summary>
    public FieldControlMemo fieldControlReportJSONData;
    /// <summary>
    /// Контрол поля JSONRules
    /// </summary>
    public FieldControlMemo fieldControlJSONRules;
    /// <summary>
    /// Контрол поля JSONStruct
    /// </summary>
    public FieldControlMemo fieldControlJSONStruct;
    /// <summary>
    /// Контрол поля DTJSONPrepared
    /// </summary>
    public FieldControlDateTime fieldControlDTJSONPrepared;
    #endregion

    /// <summary>
    /// The parameterless form passes a null manager, so the constructor below skips localization.
    /// </summary>
    public RALDEVIK_DATARowControl_RO()
      : this(null)
    { }

		/// <summary>
		/// Set only through setPropertiesPrefix; the empty string is the value until that is
		/// called.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;

    #region Designer generated code
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    #endregion

	public RALDEVIK_DATARowControl_RO(BELLERIA.GUI.Win.IGUIObjectManager manager)
      : base(manager)
    {
			// These must match the "RALDEVIK_DATA" and "RO" passed to LayoutHelper in Init.
			documentTypeMode_ = "RO";
      // Both values are assigned before InitializeComponent, so they are already in place while
      // the child controls are built.
      documentStructName_ = "RALDEVIK_DATA";
      InitializeComponent();
			// Localization runs only at run time and only with a manager, so designer instances
			// and the parameterless constructor get none.
			if (!DesignMode && manager != null)
      { // Локализация контрола
        this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
      }
    }

		#region Инициализация
    public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
    {
      // A null row means a new row, so language and layout path come from the parent collection's
      // document; parentRowCollection must then be non-null or this throws NullReferenceException.
      if (rowToEdit == null)
      { // Вызван для добавления новой строки
        layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_DATA", "RO", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
      }
      else
      { // Вызван для редактирования
        // For an existing row, language and layout path come from the row itself, and
        // parentRowCollection is not read here.
        layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_DATA", "RO", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
      }
      // layoutHelper_ is assigned before base.Init because propertiesFileName and
      // propertiesFullFileName read it, and this class assigns it only in this method.
      base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
    }
		#endregion

		public void setPropertiesPrefix(string prefix)
		{
			// Stored as given with no check, so a null prefix is kept as null.
			prop_extra_prefix = prefix;
		}
		protected override string propertiesFileName
    {
      // Delegates to the helper built in Init; reading this before Init would dereference an unset
      // helper.
      get { return layoutHelper_.GetSettingsFileName(); }
    }
    protected override string propertiesFullFileName
    {
      get { return layoutHelper_.FileName; }
    }

    #region Методы, перегруженные для контрола строки документа
    /// <summary>
    /// Row must be a RALDEVIK_DATA. The 'as' casts yield null for any other row, and the first
    /// field access then throws.
    /// </summary>
    protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
    {
        // Значение поля ReportJSONData
        fieldControlReportJSONData.FieldValue = (Row as RALDEVIK_DATA).FIELD_ReportJSONData;
        // Each field control receives this control's mode and struct name right after its value,
        // so all four carry the same settings as the row control.
        fieldControlReportJSONData.DocumentTypeMode = this.DocumentTypeMode;
        fieldControlReportJSONData.DocumentStructName = this.DocumentStructName;
        // Значение поля JSONRules
        fieldControlJSONRules.FieldValue = (Row as RALDEVIK_DATA).FIELD_JSONRules;
        fieldControlJSONRules.DocumentTypeMode = this.DocumentTypeMode;
        fieldControlJSONRules.DocumentStructName = this.DocumentStructName;
        // Значение поля JSONStruct
        fieldControlJSONStruct.FieldValue = (Row as RALDEVIK_DATA).FIELD_JSONStruct;
        fieldControlJSONStruct.DocumentTypeMode = this.DocumentTypeMode;
        fieldControlJSONStruct.DocumentStructName = this.DocumentStructName;
        // Значение поля DTJSONPrepared
        fieldControlDTJSONPrepared.FieldValue = (Row as RALDEVIK_DATA).FIELD_DTJSONPrepared;
        fieldControlDTJSONPrepared.DocumentTypeMode = this.DocumentTypeMode;
        fieldControlDTJSONPrepared.DocumentStructName = this.DocumentStructName;
        
        // The base call comes only after all four field values are set.
        base.ControlCollectionSetValues(Row);
    }

    public override IFieldControl GetFieldControl(string fieldName)
    {
      // Stays null when fieldName matches no case, including a null fieldName, because the switch
      // has no default.
      IFieldControl res = null;
      switch (fieldName)
      {
			// Names are matched exactly and case-sensitively, without the FIELD_ prefix used by
			// the row properties.
			case "ReportJSONData":
					res = fieldControlReportJSONData;
					break;
			case "JSONRules":
					res = fieldControlJSONRules;
					break;
			case "JSONStruct":
					res = fieldControlJSONStruct;
					break;
			case "DTJSONPrepared":
					res = fieldControlDTJSONPrepared;
					break;
      }
      return res;
    }

    /// <summary>
    /// Each field control receives both its row field and the row, in the same field order as
    /// ControlCollectionSetValues; a row of another type makes the first cast null and the call
    /// throws.
    /// </summary>
    protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
    {
			// Поле ReportJSONData
      fieldControlReportJSONData.ChangeField((Row as RALDEVIK_DATA).FIELD_ReportJSONData, Row);
			// Поле JSONRules
      fieldControlJSONRules.ChangeField((Row as RALDEVIK_DATA).FIELD_JSONRules, Row);
			// Поле JSONStruct
      fieldControlJSONStruct.ChangeField((Row as RALDEVIK_DATA).FIELD_JSONStruct, Row);
			// Поле DTJSONPrepared
      fieldControlDTJSONPrepared.ChangeField((Row as RALDEVIK_DATA).FIELD_DTJSONPrepared, Row);
      // The base runs only after every field has been handed to its control.
      base.ControlCollectionChangeValues(Row);
    }

    protected override void ControlCollectionInit()
    {
			// Supplies the per-field caption and edit tooltips; GetString returns null for a key
			// the resources lack.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATARowControl_RO));
			// Both locals are overwritten for each field, so the empty strings are never passed
			// on.
			string fieldCaptionToolTip = string.Empty; 	
			string fieldEditToolTip = string.Empty;
      // Контрол поля ReportJSONData
      fieldCaptionToolTip = resources.GetString("fieldControlReportJSONData.FieldCaptionToolTip");
			// The field below is wired in five steps that repeat for each field: ParentControl is
			// set before ControlInit, and ControlInit receives the row, the field, its AllowDBNull
			// and Caption, the shared toolTip1 and both tooltip strings.
			fieldEditToolTip = resources.GetString("fieldControlReportJSONData.FieldEditToolTip");
			((FieldControlBase)fieldControlReportJSONData).ParentControl = this;
      ((FieldControlBase)fieldControlReportJSONData).ControlInit(this.GUIManager, (IRow)this.Row, ((RALDEVIK_DATA)this.Row).FIELD_ReportJSONData, true, this.Manager, ((FieldBase)((RALDEVIK_DATA)this.Row).FIELD_ReportJSONData).AllowDBNull, ((FieldBase)((RALDEVIK_DATA)this.Row).FIELD_ReportJSONData).Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
      // Only OnDataChanged is unhooked again in doControlCollectionClear.
      fieldControlReportJSONData.OnDataChanged += ctl_OnDataChanged;
      fieldControlReportJSONData.OnSetError += fieldControl_OnSetError;
      // The key is the field's own Name. IDictionary.Add throws on a duplicate key, so
      // FieldControls has to be cleared before this method runs again.
      FieldControls.Add(((FieldBase)((RALDEVIK_DATA)this.Row).FIELD_ReportJSONData).Name, fieldControlReportJSONData);
      // Subscription happens only when a document control is present; one that does not implement
      // IObjectUISubscriber makes the cast throw InvalidCastException.
      if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlReportJSONData, ((RALDEVIK_DATA)this.Row).FIELD_ReportJSONData);
      // Контрол поля JSONRules
      fieldCaptionToolTip = resources.GetString("fieldControlJSONRules.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlJSONRules.FieldEditToolTip");
			((FieldControlBase)fieldControlJSONRules).ParentControl = this;
      ((FieldControlBase)fieldControlJSONRules).ControlInit(this.GUIManager, (IRow)this.Row, ((RALDEVIK_DATA)this.Row).FIELD_JSONRules, true, this.Manager, ((FieldBase)((RALDEVIK_DATA)this.Row).FIELD_JSONRules).AllowDBNull, ((FieldBase)((RALDEVIK_DATA)this.Row).FIELD_JSONRules).Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
      fieldControlJSONRules.OnDataChanged += ctl_OnDataChanged;
      fieldControlJSONRules.OnSetError += fieldControl_OnSetError;
      FieldControls.Add(((FieldBase)((RALDEVIK_DATA)this.Row).FIELD_JSONRules).Name, fieldControlJSONRules);
      if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlJSONRules, ((RALDEVIK_DATA)this.Row).FIELD_JSONRules);
      // Контрол поля JSONStruct
      fieldCaptionToolTip = resources.GetString("fieldControlJSONStruct.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlJSONStruct.FieldEditToolTip");
			((FieldControlBase)fieldControlJSONStruct).ParentControl = this;
      ((FieldControlBase)fieldControlJSONStruct).ControlInit(this.GUIManager, (IRow)this.Row, ((RALDEVIK_DATA)this.Row).FIELD_JSONStruct, true, this.Manager, ((FieldBase)((RALDEVIK_DATA)this.Row).FIELD_JSONStruct).AllowDBNull, ((FieldBase)((RALDEVIK_DATA)this.Row).FIELD_JSONStruct).Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
      fieldControlJSONStruct.OnDataChanged += ctl_OnDataChanged;
      fieldControlJSONStruct.OnSetError += fieldControl_OnSetError;
      FieldControls.Add(((FieldBase)((RALDEVIK_DATA)this.Row).FIELD_JSONStruct).Name, fieldControlJSONStruct);
      if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlJSONStruct, ((RALDEVIK_DATA)this.Row).FIELD_JSONStruct);
      // Контрол поля DTJSONPrepared
      fieldCaptionToolTip = resources.GetString("fieldControlDTJSONPrepared.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlDTJSONPrepared.FieldEditToolTip");
			((FieldControlBase)fieldControlDTJSONPrepared).ParentControl = this;
      ((FieldControlBase)fieldControlDTJSONPrepared).ControlInit(this.GUIManager, (IRow)this.Row, ((RALDEVIK_DATA)this.Row).FIELD_DTJSONPrepared, true, this.Manager, ((FieldBase)((RALDEVIK_DATA)this.Row).FIELD_DTJSONPrepared).AllowDBNull, ((FieldBase)((RALDEVIK_DATA)this.Row).FIELD_DTJSONPrepared).Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
      fieldControlDTJSONPrepared.OnDataChanged += ctl_OnDataChanged;
      fieldControlDTJSONPrepared.OnSetError += fieldControl_OnSetError;
      FieldControls.Add(((FieldBase)((RALDEVIK_DATA)this.Row).FIELD_DTJSONPrepared).Name, fieldControlDTJSONPrepared);
      if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlDTJSONPrepared, ((RALDEVIK_DATA)this.Row).FIELD_DTJSONPrepared);
      // Called last, after all four controls are registered and subscribed.
      base.ControlCollectionInit();
    }
    protected override bool doControlCollectionClear()
    {
      // Stays true unless something in the loop or the Clear call throws.
      bool needReset = true;
      try
      {
        // Walks FieldControls as DictionaryEntry pairs and only removes controls from the panel,
        // so the dictionary itself is not changed during the loop.
        foreach (DictionaryEntry entr in FieldControls)
        {
          FieldControlBase ctl = (FieldControlBase)entr.Value;
          ctl.OnDataChanged -= ctl_OnDataChanged;
          // Removal from the panel comes before Dispose, so the panel no longer lists a disposed
          // child.
          RALDEVIKRowPanelMain.Controls.Remove(ctl);
          ctl.Dispose();
        }
        // Runs only if every control was handled, leaving the dictionary ready for
        // ControlCollectionInit again.
        FieldControls.Clear();
      }
      catch
      {
        // On failure, controls handled before the exception are already disposed while
        // FieldControls keeps all its entries; false reports this partial state.
        needReset = false;
      }
      return needReset;
    }

    #endregion

    protected override bool ControlCollectionValidate()
    {
      // The && chain short-circuits. If JSONRules fails, JSONStruct and DTJSONPrepared are not
      // validated and the result is false; ReportJSONData has already been checked.
      bool Result = true;
      // Контрол поля ReportJSONData
      Result = Result && fieldControlReportJSONData.ValidateFieldValue();
      // Контрол поля JSONRules
      Result = Result && fieldControlJSONRules.ValidateFieldValue();
      // Контрол поля JSONStruct
      Result = Result && fieldControlJSONStruct.ValidateFieldValue();
      // Контрол поля DTJSONPrepared
      Result = Result && fieldControlDTJSONPrepared.ValidateFieldValue();
      // Runs whatever the outcome of the four checks.
      AfterControlCollectionValidate();
      return Result;
    }

    #region Методы, перегруженные для работы контрола в общей коллекции 
    private void panelMain_Enter(object sender, System.EventArgs e)
    {
      // Nothing is raised in the designer.
      if (DesignMode) return;
      // Announces this control as the active IRowControl whenever focus enters its panel.
      Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
    }

    protected override Panel PanelMain
    {
      get { return RALDEVIKRowPanelMain; }
    }
    #endregion
    #region Локализация
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      // Локализация контрола
      base.doLocalize(localizeParameters);
      // Надписи на гриде и в Label
      if (localizeParameters.LocalizeInterface)
      {
        // One resource manager for this type serves the row summary and all four field controls.
        System.ComponentModel.ComponentResourceManager resManager = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATARowControl_RO));
        // The summary template is set only once a row is bound, so localizing before Init leaves
        // the row untouched.
        if (Row != null)
						Row.SummaryTemplate = resManager.GetString("SummaryTemplate");
        // Локализация полей
        if (fieldControlReportJSONData != null)
        {
          // The resource set is assigned before Localize so each field control localizes from
          // these resources.
          fieldControlReportJSONData.InterfaceResourceSet = resManager;
          fieldControlReportJSONData.Localize(localizeParameters);
        }
        if (fieldControlJSONRules != null)
        {
          fieldControlJSONRules.InterfaceResourceSet = resManager;
          fieldControlJSONRules.Localize(localizeParameters);
        }
        if (fieldControlJSONStruct != null)
        {
          fieldControlJSONStruct.InterfaceResourceSet = resManager;
          fieldControlJSONStruct.Localize(localizeParameters);
        }
        if (fieldControlDTJSONPrepared != null)
        {
          fieldControlDTJSONPrepared.InterfaceResourceSet = resManager;
          fieldControlDTJSONPrepared.Localize(localizeParameters);
        }
      }
    }
    #endregion

    #region Внут. методы работы с контролом
    /// <summary>
    /// "Очистка" используемых ресурсов.
    /// </summary>
    /// <param name="disposing">поддержка паттерна Dispose.</param>
    protected override void Dispose(bool disposing)
    {
      // Designer components are released only on explicit disposal (disposing true) and only when
      // the container exists.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      // The base disposal always runs, whether or not components was disposed.
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATARowControl_RO));
			RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
			fieldControlReportJSONData = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			fieldControlJSONRules = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			fieldControlJSONStruct = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			fieldControlDTJSONPrepared = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
			RALDEVIKRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// RALDEVIKRowPanelMain
			// 
			RALDEVIKRowPanelMain.AutoScroll = true;
			RALDEVIKRowPanelMain.Controls.Add(fieldControlReportJSONData);
			RALDEVIKRowPanelMain.Controls.Add(fieldControlJSONRules);
			RALDEVIKRowPanelMain.Controls.Add(fieldControlJSONStruct);
			RALDEVIKRowPanelMain.Controls.Add(fieldControlDTJSONPrepared);
			RALDEVIKRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			RALDEVIKRowPanelMain.Location = new System.Drawing.Point(0, 0);
			RALDEVIKRowPanelMain.Name = "RALDEVIKRowPanelMain";
			RALDEVIKRowPanelMain.Size = new System.Drawing.Size(734, 279);
			RALDEVIKRowPanelMain.TabIndex = 4;
			RALDEVIKRowPanelMain.Enter += new System.EventHandler(panelMain_Enter);
			// 
			// fieldControlReportJSONData
			// 
			fieldControlReportJSONData.AllowNull = true;
			fieldControlReportJSONData.FieldCaption = SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg==");
			fieldControlReportJSONData.IsFieldReadOnly = false;
			fieldControlReportJSONData.Location = new System.Drawing.Point(20, 20);
			fieldControlReportJSONData.Name = "fieldControlReportJSONData";
			fieldControlReportJSONData.Row = null;
			fieldControlReportJSONData.Size = new System.Drawing.Size(450, 50);
			fieldControlReportJSONData.TabIndex = 0;
			fieldControlReportJSONData.Value = null;
			// 
			// fieldControlJSONRules
			// 
			fieldControlJSONRules.AllowNull = true;
			fieldControlJSONRules.FieldCaption = SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90YvQtSDQv9GA0LDQstC40LvQsA==");
			fieldControlJSONRules.IsFieldReadOnly = false;
			fieldControlJSONRules.Location = new System.Drawing.Point(20, 70);
			fieldControlJSONRules.Name = "fieldControlJSONRules";
			fieldControlJSONRules.Row = null;
			fieldControlJSONRules.Size = new System.Drawing.Size(450, 50);
			fieldControlJSONRules.TabIndex = 0;
			fieldControlJSONRules.Value = null;
			// 
			// fieldControlJSONStruct
			// 
			fieldControlJSONStruct.AllowNull = true;
			fieldControlJSONStruct.FieldCaption = SystemUtils.StringFromBase64String("SlNPTiDQodGC0YDRg9C60YLRg9GA0LAg0LTQsNC90L3Ri9GF");
			fieldControlJSONStruct.IsFieldReadOnly = false;
			fieldControlJSONStruct.Location = new System.Drawing.Point(20, 120);
			fieldControlJSONStruct.Name = "fieldControlJSONStruct";
			fieldControlJSONStruct.Row = null;
			fieldControlJSONStruct.Size = new System.Drawing.Size(450, 50);
			fieldControlJSONStruct.TabIndex = 0;
			fieldControlJSONStruct.Value = null;
			// 
			// fieldControlDTJSONPrepared
			// 
			fieldControlDTJSONPrepared.AllowNull = true;
			fieldControlDTJSONPrepared.FieldCaption = SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDQutC+0LzQv9C40LvRj9GG0LjQuCDRgdGC0YDRg9C60YLRg9GA");
			fieldControlDTJSONPrepared.IsFieldReadOnly = false;
			fieldControlDTJSONPrepared.Location = new System.Drawing.Point(20, 170);
			fieldControlDTJSONPrepared.Name = "fieldControlDTJSONPrepared";
			fieldControlDTJSONPrepared.Row = null;
			fieldControlDTJSONPrepared.Size = new System.Drawing.Size(450, 50);
			fieldControlDTJSONPrepared.TabIndex = 0;
			fieldControlDTJSONPrepared.Value = null;
			// 
			// RALDEVIK_DATARowControl_RO
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(RALDEVIKRowPanelMain);
			this.Name = "RALDEVIK_DATARowControl_RO";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(RALDEVIKRowPanelMain, 0);
			RALDEVIKRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

    }
    #endregion
    #endregion
  }
}
