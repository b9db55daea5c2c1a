/*
 * Provides the WinForms editing row for one PRIVONEX_HISTORY record, placing five field controls
 * on a docked panel. Init builds a LayoutHelper from the language and layouts path of either the
 * edited row or its parent collection's document. It then hands control to the base class. The
 * overridden collection hooks cast Row to PRIVONEX_HISTORY and pair each control with its matching
 * field for init, load, change, validation and localization. The FieldControls map is the shared
 * state: it is filled during init and emptied during clear. layoutHelper_ backs the two
 * properties-file names, so it must be set by Init before either name is read.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.Resources;
using BELLERIA.Constants;
using BELLERIA.GUI;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	/// <summary>
	/// Editing row for one PRIVONEX_HISTORY entry with five field controls: CreatedByRef,
	/// CreatedDT, DateFrom, DateTo and ExcelFile. Each field goes through the same steps: designer
	/// creation, init, set values, change, validate, localize and clear. Adding a field means
	/// touching every one of these methods.
	/// </summary>
	public class PRIVONEX_HISTORYRowControl : PieceRowControlBase
	{
    /// <summary>
    /// Docked-fill host for all five field controls. PanelMain returns it to the base class, and
    /// doControlCollectionClear removes controls from it.
    /// </summary>
    private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
    public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedByRef;
    public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;
    public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlDateFrom;
    public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlDateTo;
    public BELLERIA.GUI.Win.Fields.FieldControlFile fieldControlExcelFile;

    /// <summary>
    /// Passes a null manager, so the main constructor builds the controls but skips the
    /// localization step.
    /// </summary>
    public PRIVONEX_HISTORYRowControl() : this(null) { }

    /// <summary>
    /// Holds whatever setPropertiesPrefix last stored; it starts as an empty string.
    /// </summary>
    protected string prop_extra_prefix = string.Empty;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Construct & Destruct functions
		#region constructors
		/// <summary>
		/// The constructor localizes to the current UI culture only at run time with a real
		/// manager. In the designer, or with a null manager, the captions stay as
		/// InitializeComponent set them.
		/// </summary>
		public PRIVONEX_HISTORYRowControl(IGUIObjectManager manager) :
      base(manager)
		{
			// This must run before Localize, because doLocalize reaches into the field controls
			// that this call creates.
			InitializeComponent();

      // поддерживаем локализацию
      if (( ! DesignMode ) && (manager != null))
        Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
		}
    #endregion

		#region Init
	  /// <summary>
	  /// The language and layouts path come from rowToEdit when it is given. Otherwise they come
	  /// from parentRowCollection.Document, so passing null for both arguments throws a
	  /// NullReferenceException before base.Init runs.
	  /// </summary>
	  public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection,
      IDocumentControl documentControl, bool readOnly)
	  {
      if (rowToEdit == null)
        layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "PRIVONEX_HISTORY", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
      else
        layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "PRIVONEX_HISTORY", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

      // This runs after layoutHelper_ is assigned, so anything base.Init triggers that reads
      // propertiesFileName or propertiesFullFileName finds a helper in place.
      base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
	  }
	  #endregion

    #region setPropertiesPrefix - задает префикс для файла property grid 
    /// <summary>
    /// setPropertiesPrefix - задает префикс для файла property grid 
    /// </summary>
    /// <param name="prefix">новый префикс вида: TEC для элемента в txtRepList тега &lt;Reps&gt;</param>
    public void setPropertiesPrefix(string prefix)
    {
      // This only stores the value, replacing any earlier prefix; a null argument is stored as
      // null.
      prop_extra_prefix = prefix;
    }
    #endregion
	    

    #region override properties
    /// <summary>
    /// The settings file name comes from the layout helper, so reading this before Init throws
    /// because layoutHelper_ is still unset.
    /// </summary>
    protected override string propertiesFileName
    {
      get 
      {
        return layoutHelper_.GetSettingsFileName();
      }
    }

    /// <summary>
    /// Full path of the layout file as held by the helper. Like propertiesFileName, it depends on
    /// Init having run.
    /// </summary>
    protected override string propertiesFullFileName
    {
      get 
      {
        return layoutHelper_.FileName; 
      }
    }
    #endregion
	    
		#region ControlCollectionSetValues
    /// <summary>
    /// Row must be a PRIVONEX_HISTORY. For any other type the 'as' cast yields null and the
    /// field access throws. Base runs last, after every control holds its field.
    /// </summary>
    protected override void ControlCollectionSetValues(IRow Row)
    {
      fieldControlCreatedByRef.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_CreatedByRef;
      // Each control receives this row control's own DocumentTypeMode and DocumentStructName, so
      // all five report the same document context.
      fieldControlCreatedByRef.DocumentTypeMode = DocumentTypeMode;
      fieldControlCreatedByRef.DocumentStructName = DocumentStructName;
      fieldControlCreatedDT.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_CreatedDT;
      fieldControlCreatedDT.DocumentTypeMode = DocumentTypeMode;
      fieldControlCreatedDT.DocumentStructName = DocumentStructName;
      fieldControlDateFrom.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_DateFrom;
      fieldControlDateFrom.DocumentTypeMode = DocumentTypeMode;
      fieldControlDateFrom.DocumentStructName = DocumentStructName;
      fieldControlDateTo.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_DateTo;
      fieldControlDateTo.DocumentTypeMode = DocumentTypeMode;
      fieldControlDateTo.DocumentStructName = DocumentStructName;
      fieldControlExcelFile.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_ExcelFile;
      fieldControlExcelFile.DocumentTypeMode = DocumentTypeMode;
      fieldControlExcelFile.DocumentStructName = DocumentStructName;
      base.ControlCollectionSetValues(Row);
    }
		#endregion

		#region GetFieldControl
    /// <summary>
    /// The lookup is an exact, case-sensitive match on the field name. "DateFrom" returns
    /// fieldControlDateFrom, while "datefrom" or any unlisted name falls to default and returns
    /// null. The switch names the designer-created fields directly, so it answers even before
    /// ControlCollectionInit fills FieldControls.
    /// </summary>
    override public IFieldControl GetFieldControl(string fieldName)
    {
			BELLERIA.GUI.Win.Fields.IFieldControl result = null;
			switch (fieldName)
			{
        case "CreatedByRef": result = fieldControlCreatedByRef; break;

        case "CreatedDT": result = fieldControlCreatedDT; break;

        case "DateFrom": result = fieldControlDateFrom; break;

        case "DateTo": result = fieldControlDateTo; break;

        case "ExcelFile": result = fieldControlExcelFile; break;

        default: break;

			}

			return result;
    }
		#endregion

		#region ControlCollectionChangeValues
    /// <summary>
    /// Gives each control its matching PRIVONEX_HISTORY field together with the row itself, in the
    /// same field order as ControlCollectionSetValues. The base runs last. The same cast
    /// precondition applies: a row of another type throws on the first line.
    /// </summary>
    protected override void ControlCollectionChangeValues(IRow Row)
    {
      fieldControlCreatedByRef.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_CreatedByRef, Row);
      fieldControlCreatedDT.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_CreatedDT, Row);
      fieldControlDateFrom.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_DateFrom, Row);
      fieldControlDateTo.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_DateTo, Row);
      fieldControlExcelFile.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_ExcelFile, Row);
      base.ControlCollectionChangeValues(Row);
    }
		#endregion

		#region ControlCollectionInit
    /// <summary>
    /// Wires the five controls to the current Row, which must already be a PRIVONEX_HISTORY. Each
    /// field goes through the same sequence: read tooltips, bind the control, hook events, register
    /// it under the field's Name, then optionally subscribe it to the document control.
    /// </summary>
    protected override void ControlCollectionInit()
    {
      // One resource manager is read for the whole method; all tooltip keys follow the pattern
      // "<controlName>.FieldCaptionToolTip" and "<controlName>.FieldEditToolTip".
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_HISTORYRowControl));

      string xmlFilePath = string.Empty;

      string resourceCaptionTooltip = string.Empty;
      string resourceEditTooltip = string.Empty;

      // CreatedByRef
      resourceCaptionTooltip = resources.GetString("fieldControlCreatedByRef.FieldCaptionToolTip");
      // ResourceManager.GetString returns null when a key is absent, so a missing tooltip reaches
      // ControlInit as null rather than as an empty string.
      resourceEditTooltip = resources.GetString("fieldControlCreatedByRef.FieldEditToolTip");
      fieldControlCreatedByRef.XmlValue = "";
      fieldControlCreatedByRef.ParentControl = this;
      // Whether the control allows null, and the caption it shows, come from the field's
      // AllowDBNull and Caption, so they follow the business object rather than the designer
      // values.
      fieldControlCreatedByRef.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_CreatedByRef, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_CreatedByRef.AllowDBNull, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_CreatedByRef.Caption, toolTip1, resourceCaptionTooltip, resourceEditTooltip);
      fieldControlCreatedByRef.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
      fieldControlCreatedByRef.OnSetError += new EventHandler(this.fieldControl_OnSetError);
      // The key is the field's Name, not the control name. doControlCollectionClear later walks
      // this same map to unhook and dispose the controls.
      FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_CreatedByRef.Name, fieldControlCreatedByRef);
      // With no document control, the field still edits and raises events locally but is not
      // subscribed to document-level updates.
      if (documentControl_ != null)
        documentControl_.SubScribe_Field(Row, fieldControlCreatedByRef, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_CreatedByRef);

      // CreatedDT
      resourceCaptionTooltip = resources.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
      resourceEditTooltip = resources.GetString("fieldControlCreatedDT.FieldEditToolTip");
      fieldControlCreatedDT.XmlValue = "";
      fieldControlCreatedDT.ParentControl = this;
      fieldControlCreatedDT.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_CreatedDT, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_CreatedDT.AllowDBNull, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_CreatedDT.Caption, toolTip1, resourceCaptionTooltip, resourceEditTooltip);
      fieldControlCreatedDT.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
      fieldControlCreatedDT.OnSetError += new EventHandler(this.fieldControl_OnSetError);
      FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_CreatedDT.Name, fieldControlCreatedDT);
      if (documentControl_ != null)
        documentControl_.SubScribe_Field(Row, fieldControlCreatedDT, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_CreatedDT);

      // DateFrom
      resourceCaptionTooltip = resources.GetString("fieldControlDateFrom.FieldCaptionToolTip");
      resourceEditTooltip = resources.GetString("fieldControlDateFrom.FieldEditToolTip");
      fieldControlDateFrom.XmlValue = "";
      fieldControlDateFrom.ParentControl = this;
      fieldControlDateFrom.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_DateFrom, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_DateFrom.AllowDBNull, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_DateFrom.Caption, toolTip1, resourceCaptionTooltip, resourceEditTooltip);
      fieldControlDateFrom.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
      fieldControlDateFrom.OnSetError += new EventHandler(this.fieldControl_OnSetError);
      FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_DateFrom.Name, fieldControlDateFrom);
      if (documentControl_ != null)
        documentControl_.SubScribe_Field(Row, fieldControlDateFrom, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_DateFrom);

      // DateTo
      resourceCaptionTooltip = resources.GetString("fieldControlDateTo.FieldCaptionToolTip");
      resourceEditTooltip = resources.GetString("fieldControlDateTo.FieldEditToolTip");
      fieldControlDateTo.XmlValue = "";
      fieldControlDateTo.ParentControl = this;
      fieldControlDateTo.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_DateTo, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_DateTo.AllowDBNull, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_DateTo.Caption, toolTip1, resourceCaptionTooltip, resourceEditTooltip);
      fieldControlDateTo.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
      fieldControlDateTo.OnSetError += new EventHandler(this.fieldControl_OnSetError);
      FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_DateTo.Name, fieldControlDateTo);
      if (documentControl_ != null)
        documentControl_.SubScribe_Field(Row, fieldControlDateTo, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_DateTo);

      // ExcelFile
      resourceCaptionTooltip = resources.GetString("fieldControlExcelFile.FieldCaptionToolTip");
      resourceEditTooltip = resources.GetString("fieldControlExcelFile.FieldEditToolTip");
      fieldControlExcelFile.XmlValue = "";
      fieldControlExcelFile.ParentControl = this;
      fieldControlExcelFile.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_ExcelFile, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_ExcelFile.AllowDBNull, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_ExcelFile.Caption, toolTip1, resourceCaptionTooltip, resourceEditTooltip);
      fieldControlExcelFile.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
      fieldControlExcelFile.OnSetError += new EventHandler(this.fieldControl_OnSetError);
      FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_ExcelFile.Name, fieldControlExcelFile);
      if (documentControl_ != null)
        documentControl_.SubScribe_Field(Row, fieldControlExcelFile, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY).FIELD_ExcelFile);

      // The base init runs only after all five controls are registered in FieldControls.
      base.ControlCollectionInit();
    }
		#endregion

		#region ControlCollectionClear
    /// <summary>
    /// Tears down every registered control: it unhooks OnDataChanged, removes the control from the
    /// main panel, disposes it, and then empties the map. Any exception inside the loop is
    /// swallowed, and the method returns false instead.
    /// </summary>
    protected override bool doControlCollectionClear()
    {
      bool result = true;
      try
							{
        foreach (System.Collections.DictionaryEntry de in FieldControls)
								{
          FieldControlBase fieldControl = (FieldControlBase)de.Value;
          // A fresh delegate still unsubscribes the handler, because C# delegate removal compares
          // the target and method, not the delegate instance.
          fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
          PRIVONEXRowPanelMain.Controls.Remove(fieldControl);
            fieldControl.Dispose();
							}
          // This sits inside the try, so if a Remove or Dispose call throws, the map keeps its
          // entries and the method returns false.
          FieldControls.Clear();
						}
      catch
						{
        result = false;
						}
      return result;
					}
		#endregion

		#region ControlCollectionValidate
    /// <summary>
    /// The &amp;&amp; operator short-circuits. If DateFrom fails, for example, the DateTo and
    /// ExcelFile controls are never asked to validate, and the result is false.
    /// </summary>
    protected override bool ControlCollectionValidate()
    {
			bool result = true;

      result = result && fieldControlCreatedByRef.ValidateFieldValue();
      result = result && fieldControlCreatedDT.ValidateFieldValue();
      result = result && fieldControlDateFrom.ValidateFieldValue();
      result = result && fieldControlDateTo.ValidateFieldValue();
      result = result && fieldControlExcelFile.ValidateFieldValue();

      // This runs whatever the result is, including after a failure.
      AfterControlCollectionValidate();

			return result;
		}
		#endregion

    #region Primary events handling
    /// <summary>
    /// Hooked to the panel's Enter event in InitializeComponent. It announces this row control as
    /// the selected IRowControl item, but never in the designer.
    /// </summary>
    private void panelMain_Enter(object sender, System.EventArgs e)
    {
      if (DesignMode)
        return;

      // создаем событие на выбор текущего элемента
      Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
    }

    #endregion

    #region properties

    /// <summary>
    /// Hands the base class the panel that holds the field controls.
    /// </summary>
    protected override Panel PanelMain
    {
      get { return PRIVONEXRowPanelMain; }
    }
    #endregion

    #region doLocalize
    /// <summary>
    /// The base localizes first. Then one resource manager for this type supplies the row's summary
    /// template and is passed to each field control before that control localizes itself.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      base.doLocalize(localizeParameters);

      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEX_HISTORYRowControl));

      // Row is still null when the constructor localizes before Init, so only the field controls
      // are localized in that pass.
      if (Row != null)
        Row.SummaryTemplate = resources.GetString("SummaryTemplate");

      // The null checks let this run on a partly built or already cleared control without
      // throwing.
      if (fieldControlCreatedByRef != null)
      {
        fieldControlCreatedByRef.InterfaceResourceSet = resources;
        fieldControlCreatedByRef.Localize(localizeParameters);
      }
      if (fieldControlCreatedDT != null)
      {
        fieldControlCreatedDT.InterfaceResourceSet = resources;
        fieldControlCreatedDT.Localize(localizeParameters);
      }
      if (fieldControlDateFrom != null)
      {
        fieldControlDateFrom.InterfaceResourceSet = resources;
        fieldControlDateFrom.Localize(localizeParameters);
      }
      if (fieldControlDateTo != null)
      {
        fieldControlDateTo.InterfaceResourceSet = resources;
        fieldControlDateTo.Localize(localizeParameters);
      }
      if (fieldControlExcelFile != null)
      {
        fieldControlExcelFile.InterfaceResourceSet = resources;
        fieldControlExcelFile.Localize(localizeParameters);
      }
    }
    #endregion
    
		#region Dispose
    /// <summary>
    /// The designer container is disposed only on an explicit dispose and only when one exists; the
    /// base class disposes the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();

      base.Dispose(disposing);
    }
		#endregion

    #region Code generated by the Windows Form Designer
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
      fieldControlCreatedByRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(GUIObjectManager);
      fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(GUIObjectManager);
      fieldControlDateFrom = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(GUIObjectManager);
      fieldControlDateTo = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(GUIObjectManager);
      fieldControlExcelFile = new BELLERIA.GUI.Win.Fields.FieldControlFile(GUIObjectManager);
      PRIVONEXRowPanelMain.SuspendLayout();
      SuspendLayout();
      // 
      // PRIVONEXRowPanelMain
      // 
      PRIVONEXRowPanelMain.AutoScroll = true;
      PRIVONEXRowPanelMain.Controls.Add(fieldControlCreatedByRef);
      PRIVONEXRowPanelMain.Controls.Add(fieldControlCreatedDT);
      PRIVONEXRowPanelMain.Controls.Add(fieldControlDateFrom);
      PRIVONEXRowPanelMain.Controls.Add(fieldControlDateTo);
      PRIVONEXRowPanelMain.Controls.Add(fieldControlExcelFile);
      PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
      PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
      PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 320);
      PRIVONEXRowPanelMain.TabIndex = 0;
      PRIVONEXRowPanelMain.Enter += panelMain_Enter;
      // 
      // fieldControlCreatedByRef
      // 
      fieldControlCreatedByRef.AllowNull = true;
      fieldControlCreatedByRef.FieldCaption = SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
      fieldControlCreatedByRef.IsFieldReadOnly = false;
      fieldControlCreatedByRef.Location = new System.Drawing.Point(20, 20);
      fieldControlCreatedByRef.Name = "fieldControlCreatedByRef";
      fieldControlCreatedByRef.Row = null;
      fieldControlCreatedByRef.Size = new System.Drawing.Size(450, 50);
      fieldControlCreatedByRef.TabIndex = 1;
      fieldControlCreatedByRef.Value = null;
      // 
      // fieldControlCreatedDT
      // 
      fieldControlCreatedDT.AllowNull = true;
      fieldControlCreatedDT.FieldCaption = SystemUtils.StringFromBase64String("0JTQsNGC0LAg0LLQvdC10YHQtdC90LjRjw==");
      fieldControlCreatedDT.IsFieldReadOnly = false;
      fieldControlCreatedDT.Location = new System.Drawing.Point(20, 70);
      fieldControlCreatedDT.Name = "fieldControlCreatedDT";
      fieldControlCreatedDT.Row = null;
      fieldControlCreatedDT.Size = new System.Drawing.Size(450, 50);
      fieldControlCreatedDT.TabIndex = 1;
      fieldControlCreatedDT.Value = null;
      // 
      // fieldControlDateFrom
      // 
      fieldControlDateFrom.AllowNull = true;
      fieldControlDateFrom.FieldCaption = SystemUtils.StringFromBase64String("0JTQtdC50YHRgtCy0L7QstCw0Lsg0L7RgiDQtNCw0YLRiw==");
      fieldControlDateFrom.IsFieldReadOnly = false;
      fieldControlDateFrom.Location = new System.Drawing.Point(20, 120);
      fieldControlDateFrom.Name = "fieldControlDateFrom";
      fieldControlDateFrom.Row = null;
      fieldControlDateFrom.Size = new System.Drawing.Size(450, 50);
      fieldControlDateFrom.TabIndex = 1;
      fieldControlDateFrom.Value = null;
      // 
      // fieldControlDateTo
      // 
      fieldControlDateTo.AllowNull = true;
      fieldControlDateTo.FieldCaption = SystemUtils.StringFromBase64String("0JTQtdC50YHRgtCy0L7QstCw0Lsg0LTQvg==");
      fieldControlDateTo.IsFieldReadOnly = false;
      fieldControlDateTo.Location = new System.Drawing.Point(20, 170);
      fieldControlDateTo.Name = "fieldControlDateTo";
      fieldControlDateTo.Row = null;
      fieldControlDateTo.Size = new System.Drawing.Size(450, 50);
      fieldControlDateTo.TabIndex = 1;
      fieldControlDateTo.Value = null;
      // 
      // fieldControlExcelFile
      // 
      fieldControlExcelFile.AllowNull = true;
      fieldControlExcelFile.FieldCaption = SystemUtils.StringFromBase64String("0KTQsNC50Lsg0YjQsNCx0LvQvtC90LAgRXhjZWw=");
      fieldControlExcelFile.IsFieldReadOnly = false;
      fieldControlExcelFile.Location = new System.Drawing.Point(20, 220);
      fieldControlExcelFile.Name = "fieldControlExcelFile";
      fieldControlExcelFile.Row = null;
      fieldControlExcelFile.Size = new System.Drawing.Size(450, 50);
      fieldControlExcelFile.TabIndex = 1;
      fieldControlExcelFile.Value = null;
      // 
      // PRIVONEX_HISTORYRowControl
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(PRIVONEXRowPanelMain);
      Name = "PRIVONEX_HISTORYRowControl";
      Size = new System.Drawing.Size(734, 320);
      Controls.SetChildIndex(PRIVONEXRowPanelMain, 0);
      PRIVONEXRowPanelMain.ResumeLayout(false);
      ResumeLayout(false);
    }
    #endregion
    
    #region Custom functions
    /// <summary>
    /// These base custom-code hooks are all empty here, so this row adds no behavior at init,
    /// close, validation, design, button, delete, edit or selection time.
    /// </summary>
    protected override void AfterInit_CustomCode() { }
    protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args) { }
    protected override void AfterControlCollectionValidate_CustomCode() { }
    protected override void AfterFormDesign_CustomCode() { }
    protected override void AfterSetButtons_CustomCode() { }
    protected override void AfterDelete_CustomCode() { }
    protected override void AfterEdit_CustomCode() { }
    protected override void AfterSelection_CustomCode() { }
    protected override void BeforeEdit_CustomCode() { }
	  #endregion
		#endregion

	}
}
