/*
 * Edits one OBJECTMODE row in a Windows Forms panel through nine field editors (one integer, two
 * string, five enum and one memo) that InitializeComponent creates and stacks in a docked,
 * auto-scrolling panel. Init must run first: it builds the layoutHelper_ that the two
 * settings-file properties read, then hands control to the base class. ControlCollectionInit binds
 * each editor to its row field, wires its events and registers it in the shared FieldControls
 * dictionary under the field's name, and doControlCollectionClear later detaches, disposes and
 * empties that same dictionary. ControlCollectionSetValues copies row fields into the editors,
 * ControlCollectionChangeValues writes them back, and ControlCollectionValidate checks them in a
 * fixed order.
 */
#pragma warning disable
using System;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
  /// <summary>
  /// Редактор строки "OBJECTMODE"
  /// </summary>
	public class OBJECTMODERowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{		
		/// <summary>
		///      Необходимая переменная конструктора.
		/// </summary>
		private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;

    /// <summary>Control для редактирования поля OBJECTMODE.Sequence</summary>
      public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;

    /// <summary>Control для редактирования поля OBJECTMODE.Name</summary>
      public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;

    /// <summary>Control для редактирования поля OBJECTMODE.Caption</summary>
      public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCaption;

    /// <summary>Control для редактирования поля OBJECTMODE.DefaultMode</summary>
      public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlDefaultMode;

    /// <summary>Control для редактирования поля OBJECTMODE.TheComment</summary>
      public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlTheComment;

    /// <summary>Control для редактирования поля OBJECTMODE.AllowExcel</summary>
      public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowExcel;

    /// <summary>Control для редактирования поля OBJECTMODE.AllowWord</summary>
      public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowWord;

    /// <summary>Control для редактирования поля OBJECTMODE.AllowXML</summary>
      public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowXML;

    /// <summary>Control для редактирования поля OBJECTMODE.AllowReport</summary>
      public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowReport;

    /// <summary>Конструктор без параметров
    /// </summary>
    public OBJECTMODERowControl()
    : this(null)
    {
    }

    /// <summary>
    /// Holds the prefix last passed to setPropertiesPrefix; it starts empty, so nothing is prefixed
    /// until that method is called.
    /// </summary>
    protected string prop_extra_prefix = string.Empty;
    /// <summary>
    /// Container for designer components; Dispose(bool) releases it only when it is not null.
    /// </summary>
    private System.ComponentModel.IContainer components = null;


    /// <summary>Конструктор с параметрами
    /// </summary>
    /// <param name="manager">Ссылка на менеджер интерфейсных объектов</param>
    public OBJECTMODERowControl(IGUIObjectManager manager) : base(manager)
		{
			//
			// Требуется для поддержки конструктора форм Windows
			//
      InitializeComponent();

			// Localization runs only at run time and only with a manager, so the parameterless
			// constructor, which passes null, never localizes here; the culture comes from
			// Application.CurrentCulture.
			if (!DesignMode && manager != null)
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
    }

    /// <summary>Вызывается перед инициализаций формы для настройки свойств контролов
    /// </summary> 
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// With no row to edit, the language and layouts path come from the parent collection's
			// document, so parentRowCollection must then be non-null; otherwise they come from the
			// row and its manager.
			if (rowToEdit == null)
			{
        // layoutHelper_ is assigned before base.Init in both branches, because the settings-file
        // properties read it and would fail on null.
        layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "OBJECTMODE", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
        base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
			}
			else
			{
        layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "OBJECTMODE", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
        // Same call as the other branch; only the source of the language and layouts path differs.
        base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
      }
		}

    /// <summary>
    /// Only stores the prefix; it does not re-read layouts or refresh the editors.
    /// </summary>
    public void setPropertiesPrefix(string prefix)
    {
      prop_extra_prefix = prefix;
    }

    /// <summary>
    /// Short settings file name for this row control, taken from the layout helper that Init built
    /// for the "OBJECTMODE" row layout.
    /// </summary>
    protected override string propertiesFileName
    {
      get
      {
        // NOTE! Ключ определен реализацией класса конкретного типа документа !
        return layoutHelper_.GetSettingsFileName();
      }
    }

    /// <summary>
    /// Full path of the layout file held by the same helper; like propertiesFileName, it needs Init
    /// to have run first.
    /// </summary>
    protected override string propertiesFullFileName
    {
      get
      {
        // NOTE! Ключ определен реализацией класса конкретного типа документа !
        return layoutHelper_.FileName ;
      }
    }

    /// <summary>Установка параметров для контролов
    /// </summary>
    /// <param name="Row">Целевая строка</param>
    protected override void ControlCollectionSetValues(IRow Row)
    {
      // Row must be an OBJECTMODE: for any other type the as cast yields null and reading
      // FIELD_Sequence throws NullReferenceException.
      fieldControlSequence.FieldValue = (Row as OBJECTMODE).FIELD_Sequence;
      // Every editor also gets the current DocumentTypeMode and DocumentStructName, so these two
      // values must be set before values are loaded.
      fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
      fieldControlSequence.DocumentStructName = DocumentStructName;

      fieldControlName.FieldValue = (Row as OBJECTMODE).FIELD_Name;
      fieldControlName.DocumentTypeMode = DocumentTypeMode;
      fieldControlName.DocumentStructName = DocumentStructName;

      fieldControlCaption.FieldValue = (Row as OBJECTMODE).FIELD_Caption;
      fieldControlCaption.DocumentTypeMode = DocumentTypeMode;
      fieldControlCaption.DocumentStructName = DocumentStructName;

      // DefaultMode and the four Allow fields use enum editors, so they receive the field object
      // rather than a converted text value.
      fieldControlDefaultMode.FieldValue = (Row as OBJECTMODE).FIELD_DefaultMode;
      fieldControlDefaultMode.DocumentTypeMode = DocumentTypeMode;
      fieldControlDefaultMode.DocumentStructName = DocumentStructName;

      fieldControlTheComment.FieldValue = (Row as OBJECTMODE).FIELD_TheComment;
      fieldControlTheComment.DocumentTypeMode = DocumentTypeMode;
      fieldControlTheComment.DocumentStructName = DocumentStructName;

      fieldControlAllowExcel.FieldValue = (Row as OBJECTMODE).FIELD_AllowExcel;
      fieldControlAllowExcel.DocumentTypeMode = DocumentTypeMode;
      fieldControlAllowExcel.DocumentStructName = DocumentStructName;

      fieldControlAllowWord.FieldValue = (Row as OBJECTMODE).FIELD_AllowWord;
      fieldControlAllowWord.DocumentTypeMode = DocumentTypeMode;
      fieldControlAllowWord.DocumentStructName = DocumentStructName;

      fieldControlAllowXML.FieldValue = (Row as OBJECTMODE).FIELD_AllowXML;
      fieldControlAllowXML.DocumentTypeMode = DocumentTypeMode;
      fieldControlAllowXML.DocumentStructName = DocumentStructName;

      fieldControlAllowReport.FieldValue = (Row as OBJECTMODE).FIELD_AllowReport;
      fieldControlAllowReport.DocumentTypeMode = DocumentTypeMode;
      fieldControlAllowReport.DocumentStructName = DocumentStructName;

      // The base step runs only after all nine editors hold the row's fields.
      base.ControlCollectionSetValues(Row);
    }

    /// <summary>
    /// Maps a field name to its editor by exact, case-sensitive match; for example "AllowXML" gives
    /// fieldControlAllowXML, while "allowxml" or any unknown name gives null.
    /// </summary>
    public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
    {
      BELLERIA.GUI.Win.Fields.IFieldControl result = null;
      switch (fieldName)
      {
        case "Sequence": result = fieldControlSequence; break;
        case "Name": result = fieldControlName; break;
        case "Caption": result = fieldControlCaption; break;
        case "DefaultMode": result = fieldControlDefaultMode; break;
        case "TheComment": result = fieldControlTheComment; break;
        case "AllowExcel": result = fieldControlAllowExcel; break;
        case "AllowWord": result = fieldControlAllowWord; break;
        case "AllowXML": result = fieldControlAllowXML; break;
        case "AllowReport": result = fieldControlAllowReport; break;
      }
      return result;
    }

		/// <summary>Изменение значений полей строки
		///  по значениям контролов
		/// </summary>
		/// <param name="Row">Целевая строка</param>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// Each editor writes its current value into the matching field of Row; fields are
			// written in the same order as they appear in the panel.
			fieldControlSequence.ChangeField((Row as OBJECTMODE).FIELD_Sequence, Row);
			fieldControlName.ChangeField((Row as OBJECTMODE).FIELD_Name, Row);
			fieldControlCaption.ChangeField((Row as OBJECTMODE).FIELD_Caption, Row);
			fieldControlDefaultMode.ChangeField((Row as OBJECTMODE).FIELD_DefaultMode, Row);
			fieldControlTheComment.ChangeField((Row as OBJECTMODE).FIELD_TheComment, Row);
			fieldControlAllowExcel.ChangeField((Row as OBJECTMODE).FIELD_AllowExcel, Row);
			fieldControlAllowWord.ChangeField((Row as OBJECTMODE).FIELD_AllowWord, Row);
			fieldControlAllowXML.ChangeField((Row as OBJECTMODE).FIELD_AllowXML, Row);
			fieldControlAllowReport.ChangeField((Row as OBJECTMODE).FIELD_AllowReport, Row);
			// The base class step runs after all nine fields are written.
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>Инициализация контролов в коллекции
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// Both tooltip strings are reused for each field and reloaded from resources before
			// each editor is set up.
			string fieldCaptionToolTip = string.Empty;
			string fieldEditToolTip = string.Empty;
      #pragma warning disable 0219, 168
      string fieldAdditionalEdit = string.Empty;

      // Resources are looked up by keys "fieldControl<Name>.FieldCaptionToolTip" and
      // ".FieldEditToolTip"; ResourceManager.GetString returns null for a missing key, so an
      // editor can receive null tooltips.
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OBJECTMODERowControl));
            fieldCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
			// Each of the nine blocks follows the same order: clear XmlValue, set the parent,
			// initialise from the field's own AllowDBNull and Caption, attach the two event
			// handlers, register the editor, then subscribe it to the document control.
			fieldControlSequence.XmlValue = "";
			fieldControlSequence.ParentControl = this;
			// Null permission and caption come from the row field's metadata here, not from the
			// designer values set in InitializeComponent.
			fieldControlSequence.ControlInit(GUIManager, Row, (Row as OBJECTMODE).FIELD_Sequence, ReadOnly, Manager, (Row as OBJECTMODE).FIELD_Sequence.AllowDBNull, (Row as OBJECTMODE).FIELD_Sequence.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			// The same OnDataChanged handler is shared by all nine editors;
			// doControlCollectionClear removes it again by building an equal delegate.
			fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
			// The key is the field object's Name, which is the key GetFieldControl's switch uses
			// and the one doControlCollectionClear walks through.
			FieldControls.Add((Row as OBJECTMODE).FIELD_Sequence.Name, fieldControlSequence);
      // When documentControl_ is set it must implement IObjectUISubscriber; otherwise the as cast
      // gives null and the call throws.
      if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlSequence, (Row as OBJECTMODE).FIELD_Sequence);
            fieldCaptionToolTip = resources.GetString("fieldControlName.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlName.FieldEditToolTip");
			fieldControlName.XmlValue = "";
			fieldControlName.ParentControl = this;
			fieldControlName.ControlInit(GUIManager, Row, (Row as OBJECTMODE).FIELD_Name, ReadOnly, Manager, (Row as OBJECTMODE).FIELD_Name.AllowDBNull, (Row as OBJECTMODE).FIELD_Name.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as OBJECTMODE).FIELD_Name.Name, fieldControlName);
      if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlName, (Row as OBJECTMODE).FIELD_Name);
            fieldCaptionToolTip = resources.GetString("fieldControlCaption.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlCaption.FieldEditToolTip");
			fieldControlCaption.XmlValue = "";
			fieldControlCaption.ParentControl = this;
			fieldControlCaption.ControlInit(GUIManager, Row, (Row as OBJECTMODE).FIELD_Caption, ReadOnly, Manager, (Row as OBJECTMODE).FIELD_Caption.AllowDBNull, (Row as OBJECTMODE).FIELD_Caption.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlCaption.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlCaption.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as OBJECTMODE).FIELD_Caption.Name, fieldControlCaption);
      if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlCaption, (Row as OBJECTMODE).FIELD_Caption);
            fieldCaptionToolTip = resources.GetString("fieldControlDefaultMode.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlDefaultMode.FieldEditToolTip");
			fieldControlDefaultMode.XmlValue = "";
			fieldControlDefaultMode.ParentControl = this;
			fieldControlDefaultMode.ControlInit(GUIManager, Row, (Row as OBJECTMODE).FIELD_DefaultMode, ReadOnly, Manager, (Row as OBJECTMODE).FIELD_DefaultMode.AllowDBNull, (Row as OBJECTMODE).FIELD_DefaultMode.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlDefaultMode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlDefaultMode.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as OBJECTMODE).FIELD_DefaultMode.Name, fieldControlDefaultMode);
      if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlDefaultMode, (Row as OBJECTMODE).FIELD_DefaultMode);
            fieldCaptionToolTip = resources.GetString("fieldControlTheComment.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlTheComment.FieldEditToolTip");
			fieldControlTheComment.XmlValue = "";
			fieldControlTheComment.ParentControl = this;
			fieldControlTheComment.ControlInit(GUIManager, Row, (Row as OBJECTMODE).FIELD_TheComment, ReadOnly, Manager, (Row as OBJECTMODE).FIELD_TheComment.AllowDBNull, (Row as OBJECTMODE).FIELD_TheComment.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlTheComment.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlTheComment.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as OBJECTMODE).FIELD_TheComment.Name, fieldControlTheComment);
      if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlTheComment, (Row as OBJECTMODE).FIELD_TheComment);
            fieldCaptionToolTip = resources.GetString("fieldControlAllowExcel.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlAllowExcel.FieldEditToolTip");
			fieldControlAllowExcel.XmlValue = "";
			fieldControlAllowExcel.ParentControl = this;
			fieldControlAllowExcel.ControlInit(GUIManager, Row, (Row as OBJECTMODE).FIELD_AllowExcel, ReadOnly, Manager, (Row as OBJECTMODE).FIELD_AllowExcel.AllowDBNull, (Row as OBJECTMODE).FIELD_AllowExcel.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlAllowExcel.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlAllowExcel.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as OBJECTMODE).FIELD_AllowExcel.Name, fieldControlAllowExcel);
      if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlAllowExcel, (Row as OBJECTMODE).FIELD_AllowExcel);
            fieldCaptionToolTip = resources.GetString("fieldControlAllowWord.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlAllowWord.FieldEditToolTip");
			fieldControlAllowWord.XmlValue = "";
			fieldControlAllowWord.ParentControl = this;
			fieldControlAllowWord.ControlInit(GUIManager, Row, (Row as OBJECTMODE).FIELD_AllowWord, ReadOnly, Manager, (Row as OBJECTMODE).FIELD_AllowWord.AllowDBNull, (Row as OBJECTMODE).FIELD_AllowWord.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlAllowWord.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlAllowWord.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as OBJECTMODE).FIELD_AllowWord.Name, fieldControlAllowWord);
      if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlAllowWord, (Row as OBJECTMODE).FIELD_AllowWord);
            fieldCaptionToolTip = resources.GetString("fieldControlAllowXML.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlAllowXML.FieldEditToolTip");
			fieldControlAllowXML.XmlValue = "";
			fieldControlAllowXML.ParentControl = this;
			fieldControlAllowXML.ControlInit(GUIManager, Row, (Row as OBJECTMODE).FIELD_AllowXML, ReadOnly, Manager, (Row as OBJECTMODE).FIELD_AllowXML.AllowDBNull, (Row as OBJECTMODE).FIELD_AllowXML.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlAllowXML.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlAllowXML.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as OBJECTMODE).FIELD_AllowXML.Name, fieldControlAllowXML);
      if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlAllowXML, (Row as OBJECTMODE).FIELD_AllowXML);
            fieldCaptionToolTip = resources.GetString("fieldControlAllowReport.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlAllowReport.FieldEditToolTip");
			fieldControlAllowReport.XmlValue = "";
			fieldControlAllowReport.ParentControl = this;
			fieldControlAllowReport.ControlInit(GUIManager, Row, (Row as OBJECTMODE).FIELD_AllowReport, ReadOnly, Manager, (Row as OBJECTMODE).FIELD_AllowReport.AllowDBNull, (Row as OBJECTMODE).FIELD_AllowReport.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlAllowReport.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlAllowReport.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as OBJECTMODE).FIELD_AllowReport.Name, fieldControlAllowReport);
      if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlAllowReport, (Row as OBJECTMODE).FIELD_AllowReport);
      // The base initialisation runs last, so by then FieldControls holds all nine editors.
      base.ControlCollectionInit();
		}

    /// <summary>Очистка коллекции контролов
    /// </summary>
		protected override bool doControlCollectionClear()
		{
			// Returns true when every editor was detached and disposed, and false if any step
			// threw.
			bool result = true;
			try
			{
				// FieldControls is walked as a non-generic dictionary, so every value must be a
				// FieldControlBase or the cast throws and sends control to the catch.
				foreach(System.Collections.DictionaryEntry pair in FieldControls)
				{
					FieldControlBase fieldControl = (BELLERIA.GUI.Win.Fields.FieldControlBase)pair.Value;
					// удаляем событие, связанное с этим контролом
					fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					// Each editor is removed from the panel before disposal, so the panel no
					// longer shows a disposed control.
					OBJECTTYPERowPanelMain.Controls.Remove(fieldControl);
					fieldControl.Dispose();
				}
				// FieldControls is emptied only after the loop; if an exception stops the loop,
				// the later editors stay attached and the dictionary keeps all its entries.
				FieldControls.Clear();
			}
			catch
			{
				// Any exception is swallowed here and reported to the caller only through the
				// false result.
				result = false;
			}
			return result;
		}

		/// <summary>Проверка правильности заполнения строки
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			// The && short-circuits, so checking stops at the first editor that fails; for
			// example, if Name fails, Caption through AllowReport are not validated in that pass.
			bool result = true;
			result = result && fieldControlSequence.ValidateFieldValue();
			result = result && fieldControlName.ValidateFieldValue();
			result = result && fieldControlCaption.ValidateFieldValue();
			result = result && fieldControlDefaultMode.ValidateFieldValue();
			result = result && fieldControlTheComment.ValidateFieldValue();
			result = result && fieldControlAllowExcel.ValidateFieldValue();
			result = result && fieldControlAllowWord.ValidateFieldValue();
			result = result && fieldControlAllowXML.ValidateFieldValue();
			result = result && fieldControlAllowReport.ValidateFieldValue();
      // Runs whether validation passed or failed, before the result is returned.
      AfterControlCollectionValidate();
      return result;
		}
		
		
		/// <summary>
		/// Entering the panel tells listeners that this row control is now the active item.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			// Skipped in the designer, where no listeners or row exist.
			if (DesignMode)
				return;
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

    /// <summary>
    /// Gives the base class the same panel that holds the editors and from which
    /// doControlCollectionClear removes them.
    /// </summary>
    protected override System.Windows.Forms.Panel PanelMain
    {
      get { return OBJECTTYPERowPanelMain; }
    }

		/// <summary>
		/// Base localization runs first, then the row's summary template and each editor are
		/// updated from this control's resources.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OBJECTMODERowControl));   
      // The summary template is set only when a row is attached; with no row only the editors are
      // localized.
      if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");

			// Each editor is checked for null before use, so this method can run whether or not
			// the editors exist at the time.
			if (fieldControlSequence != null)
			{
        // The editor gets the resource set before Localize, so it can read its localized texts
        // from this control's resources.
        fieldControlSequence.InterfaceResourceSet = resources;
				fieldControlSequence.Localize(localizeParameters);
			}
			if (fieldControlName != null)
			{
        fieldControlName.InterfaceResourceSet = resources;
				fieldControlName.Localize(localizeParameters);
			}
			if (fieldControlCaption != null)
			{
        fieldControlCaption.InterfaceResourceSet = resources;
				fieldControlCaption.Localize(localizeParameters);
			}
			if (fieldControlDefaultMode != null)
			{
        fieldControlDefaultMode.InterfaceResourceSet = resources;
				fieldControlDefaultMode.Localize(localizeParameters);
			}
			if (fieldControlTheComment != null)
			{
        fieldControlTheComment.InterfaceResourceSet = resources;
				fieldControlTheComment.Localize(localizeParameters);
			}
			if (fieldControlAllowExcel != null)
			{
        fieldControlAllowExcel.InterfaceResourceSet = resources;
				fieldControlAllowExcel.Localize(localizeParameters);
			}
			if (fieldControlAllowWord != null)
			{
        fieldControlAllowWord.InterfaceResourceSet = resources;
				fieldControlAllowWord.Localize(localizeParameters);
			}
			if (fieldControlAllowXML != null)
			{
        fieldControlAllowXML.InterfaceResourceSet = resources;
				fieldControlAllowXML.Localize(localizeParameters);
			}
			if (fieldControlAllowReport != null)
			{
        fieldControlAllowReport.InterfaceResourceSet = resources;
				fieldControlAllowReport.Localize(localizeParameters);
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
        if (components != null) 
        {
          components.Dispose();
        }
			}
			// The base disposal always runs, so the base class releases its own resources in both
			// cases.
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
    {
      this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
      this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
      this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
      this.fieldControlCaption = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
      this.fieldControlDefaultMode = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
      this.fieldControlTheComment = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
      this.fieldControlAllowExcel = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
      this.fieldControlAllowWord = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
      this.fieldControlAllowXML = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
      this.fieldControlAllowReport = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
      this.OBJECTTYPERowPanelMain.SuspendLayout();
      this.SuspendLayout();
			// 
			// OBJECTTYPERowPanelMain
			// 
      this.OBJECTTYPERowPanelMain.AutoScroll = true;
      this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlSequence);
      this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlName);
      this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlCaption);
      this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlDefaultMode);
      this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTheComment);
      this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAllowExcel);
      this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAllowWord);
      this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAllowXML);
      this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAllowReport);
      this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
      this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
      this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
      this.OBJECTTYPERowPanelMain.TabIndex = 0;
      this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlSequence
			// 
      this.fieldControlSequence.AllowNull = true;
      this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/L9C/");
      this.fieldControlSequence.IsFieldReadOnly = false;
      this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
      this.fieldControlSequence.Name = "fieldControlSequence";
      this.fieldControlSequence.Row = null;
      this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
      this.fieldControlSequence.TabIndex = 1;
      this.fieldControlSequence.Value = null;
			// 
			// fieldControlName
			// 
      this.fieldControlName.AllowNull = true;
      this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INGA0LXQttC40LzQsA==");
      this.fieldControlName.IsFieldReadOnly = false;
      this.fieldControlName.Location = new System.Drawing.Point(20, 70);
      this.fieldControlName.Name = "fieldControlName";
      this.fieldControlName.Row = null;
      this.fieldControlName.Size = new System.Drawing.Size(450, 50);
      this.fieldControlName.TabIndex = 1;
      this.fieldControlName.Value = null;
			// 
			// fieldControlCaption
			// 
      this.fieldControlCaption.AllowNull = true;
      this.fieldControlCaption.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
      this.fieldControlCaption.IsFieldReadOnly = false;
      this.fieldControlCaption.Location = new System.Drawing.Point(20, 120);
      this.fieldControlCaption.Name = "fieldControlCaption";
      this.fieldControlCaption.Row = null;
      this.fieldControlCaption.Size = new System.Drawing.Size(450, 50);
      this.fieldControlCaption.TabIndex = 1;
      this.fieldControlCaption.Value = null;
			// 
			// fieldControlDefaultMode
			// 
      this.fieldControlDefaultMode.AllowNull = true;
      this.fieldControlDefaultMode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgdC90L7QstC90L7QuSDRgNC10LbQuNC8Pw==");
      this.fieldControlDefaultMode.IsFieldReadOnly = false;
      this.fieldControlDefaultMode.Location = new System.Drawing.Point(20, 170);
      this.fieldControlDefaultMode.Name = "fieldControlDefaultMode";
      this.fieldControlDefaultMode.Row = null;
      this.fieldControlDefaultMode.Size = new System.Drawing.Size(450, 50);
      this.fieldControlDefaultMode.TabIndex = 1;
      this.fieldControlDefaultMode.Value = null;
			// 
			// fieldControlTheComment
			// 
      this.fieldControlTheComment.AllowNull = true;
      this.fieldControlTheComment.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
      this.fieldControlTheComment.IsFieldReadOnly = false;
      this.fieldControlTheComment.Location = new System.Drawing.Point(20, 220);
      this.fieldControlTheComment.Name = "fieldControlTheComment";
      this.fieldControlTheComment.Row = null;
      this.fieldControlTheComment.Size = new System.Drawing.Size(450, 50);
      this.fieldControlTheComment.TabIndex = 1;
      this.fieldControlTheComment.Value = null;
			// 
			// fieldControlAllowExcel
			// 
      this.fieldControlAllowExcel.AllowNull = true;
      this.fieldControlAllowExcel.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0ZHQvSDRjdC60YHQv9C+0YDRgiDQsiBFeGNlbD8=");
      this.fieldControlAllowExcel.IsFieldReadOnly = false;
      this.fieldControlAllowExcel.Location = new System.Drawing.Point(20, 270);
      this.fieldControlAllowExcel.Name = "fieldControlAllowExcel";
      this.fieldControlAllowExcel.Row = null;
      this.fieldControlAllowExcel.Size = new System.Drawing.Size(450, 50);
      this.fieldControlAllowExcel.TabIndex = 1;
      this.fieldControlAllowExcel.Value = null;
			// 
			// fieldControlAllowWord
			// 
      this.fieldControlAllowWord.AllowNull = true;
      this.fieldControlAllowWord.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0ZHQvSDRjdC60YHQv9C+0YDRgiDQsiBXb3JkPw==");
      this.fieldControlAllowWord.IsFieldReadOnly = false;
      this.fieldControlAllowWord.Location = new System.Drawing.Point(20, 320);
      this.fieldControlAllowWord.Name = "fieldControlAllowWord";
      this.fieldControlAllowWord.Row = null;
      this.fieldControlAllowWord.Size = new System.Drawing.Size(450, 50);
      this.fieldControlAllowWord.TabIndex = 1;
      this.fieldControlAllowWord.Value = null;
			// 
			// fieldControlAllowXML
			// 
      this.fieldControlAllowXML.AllowNull = true;
      this.fieldControlAllowXML.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0ZHQvSDRjdC60YHQv9C+0YDRgiDQsiBYTUw/");
      this.fieldControlAllowXML.IsFieldReadOnly = false;
      this.fieldControlAllowXML.Location = new System.Drawing.Point(20, 370);
      this.fieldControlAllowXML.Name = "fieldControlAllowXML";
      this.fieldControlAllowXML.Row = null;
      this.fieldControlAllowXML.Size = new System.Drawing.Size(450, 50);
      this.fieldControlAllowXML.TabIndex = 1;
      this.fieldControlAllowXML.Value = null;
			// 
			// fieldControlAllowReport
			// 
      this.fieldControlAllowReport.AllowNull = true;
      this.fieldControlAllowReport.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0ZHQvSDQvtGC0YfRkdGCPw==");
      this.fieldControlAllowReport.IsFieldReadOnly = false;
      this.fieldControlAllowReport.Location = new System.Drawing.Point(20, 420);
      this.fieldControlAllowReport.Name = "fieldControlAllowReport";
      this.fieldControlAllowReport.Row = null;
      this.fieldControlAllowReport.Size = new System.Drawing.Size(450, 50);
      this.fieldControlAllowReport.TabIndex = 1;
      this.fieldControlAllowReport.Value = null;
			// 
			// OBJECTMODERowControl
			// 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.OBJECTTYPERowPanelMain);
      this.Name = "OBJECTMODERowControl";
      this.Size = new System.Drawing.Size(734, 320);
      this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
      this.OBJECTTYPERowPanelMain.ResumeLayout(false);
      this.ResumeLayout(false);

    }
		#endregion

    /// <summary>
    /// Empty override: this row type adds no steps after initialisation, and the other empty hooks
    /// below likewise add nothing for this row.
    /// </summary>
    protected override void AfterInit_CustomCode()
    {
    }

    /// <summary>
    /// Leaves the cancel arguments unchanged, so closing is never cancelled from here.
    /// </summary>
    protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
    {
    }

    /// <summary>
    /// Called through AfterControlCollectionValidate; adds no checks, so the validation result
    /// depends only on the nine editors.
    /// </summary>
    protected override void AfterControlCollectionValidate_CustomCode()
    {
    }

    /// <summary>
    /// No extra layout work after form design for this row type.
    /// </summary>
    protected override void AfterFormDesign_CustomCode()
    {
    }

    protected override void AfterSetButtons_CustomCode()
    {
    }

    protected override void AfterDelete_CustomCode()
    {
    }

    /// <summary>
    /// No extra step after editing; the field values written back by ControlCollectionChangeValues
    /// stand as they are.
    /// </summary>
    protected override void AfterEdit_CustomCode()
    {
    }

    protected override void AfterSelection_CustomCode()
    {
    }

    protected override void BeforeEdit_CustomCode()
    {
    }
  }
}
