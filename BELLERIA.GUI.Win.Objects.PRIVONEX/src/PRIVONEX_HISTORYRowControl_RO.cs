/*
 * Binds a PRIVONEX_HISTORY row to five field controls (CreatedByRef, CreatedDT, DateFrom, DateTo,
 * ExcelFile), which InitializeComponent lays out on one scrolling panel, under structure name
 * "PRIVONEX_HISTORY" and mode "RO". Init picks a LayoutHelper from the row, or from the parent
 * collection's document for a new row, and then hands over to the base class.
 * ControlCollectionInit connects each control to its row field, tooltips, change and error
 * handlers, the FieldControls map and the document control's subscriptions.
 * ControlCollectionSetValues and ControlCollectionChangeValues later point the same five controls
 * at fields again, and doControlCollectionClear detaches and disposes whatever the map holds. The
 * set-values, change-values and init steps each finish by calling the base override.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.Common;
using System.Collections;

using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.PRIVONEX;
using System.Resources;
using BELLERIA.GUI.Win.Common;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	public partial class PRIVONEX_HISTORYRowControl_RO: PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// Chains to the manager constructor with null, so the manager check there skips
		/// localization; this is the path a designer or plain new() takes.
		/// </summary>
		public PRIVONEX_HISTORYRowControl_RO()
			: this(null)
		{
            
		}

    	/// <summary>
    	/// Extra properties prefix, empty until setPropertiesPrefix assigns it.
    	/// </summary>
    	protected string prop_extra_prefix = string.Empty;

      public PRIVONEX_HISTORYRowControl_RO(IGUIObjectManager manager): base(manager)
		{
            
			// Both names are set before InitializeComponent so they are already in place when the
			// field controls are created and later bound.
			documentTypeMode_="RO";
            documentStructName_ = "PRIVONEX_HISTORY";

            // InitializeComponent creates the field controls with this.GUIObjectManager, so it
            // must run after base(manager) and before Localize, which reads those controls.
            InitializeComponent();

	      // Localization needs a manager; with the parameterless constructor manager is null and
	      // this block is skipped.
	      if (!DesignMode && manager != null)
	      {
	        Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
	      }

		}

		/// <summary>
		/// For a new row (rowToEdit null) the language and layout path come from
		/// parentRowCollection.Document, so parentRowCollection must not be null in that case.
		/// layoutHelper_ is assigned before base.Init, so the layout and settings file names are
		/// ready by the time the base runs.
		/// </summary>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			//Для новой строки язык и путь к раскладкам берутся из документа коллекции
			if (rowToEdit == null)
				layoutHelper_ = new LayoutHelper(
					LayoutHelper.LayoutTypeEnum.RowControl,
					"PRIVONEX_HISTORY",
					"RO",
					parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new LayoutHelper(
					LayoutHelper.LayoutTypeEnum.RowControl,
					"PRIVONEX_HISTORY",
					"RO",
					rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

			// Runs last, after layoutHelper_ exists for the "PRIVONEX_HISTORY"/"RO" row-control
			// layout.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

    /// <summary>
    /// Устанавливает дополнительный префикс свойств
    /// </summary>
    /// <param name="prefix">префикс</param>
    public void setPropertiesPrefix(string prefix)
    {
      // Stored as given; null is not replaced by an empty string.
      prop_extra_prefix = prefix;
    }

		/// <summary>
		/// Reads layoutHelper_, which this class assigns only in Init, so reading it before Init
		/// depends on the base having set layoutHelper_.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				return layoutHelper_.GetSettingsFileName();
			}
		}

		/// <summary>
		/// Same dependency on Init as propertiesFileName, but returns the helper's full FileName
		/// rather than the settings file name.
		/// </summary>
		protected override string propertiesFullFileName		
		{
			get
			{
				return layoutHelper_.FileName;
			}
		}
		#region Объявления контролов, методы и свойства поиска и установки свойств контрола
		/// <summary>
		/// Row must be a PRIVONEX_HISTORY; any other type makes each cast yield null and the field
		/// access throw. The base call runs after all five fields are set.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
				fieldControlCreatedByRef.FieldValue = (BELLERIA.BLL.Document.IField)(Row as PRIVONEX_HISTORY).FIELD_CreatedByRef; 
				// Copies this control's type mode and structure name onto the field control, after
				// its FieldValue has been replaced.
				fieldControlCreatedByRef.DocumentTypeMode = DocumentTypeMode;
				fieldControlCreatedByRef.DocumentStructName = DocumentStructName;


				fieldControlCreatedDT.FieldValue = (BELLERIA.BLL.Document.IField)(Row as PRIVONEX_HISTORY).FIELD_CreatedDT; 
				fieldControlCreatedDT.DocumentTypeMode = DocumentTypeMode;
				fieldControlCreatedDT.DocumentStructName = DocumentStructName;


				fieldControlDateFrom.FieldValue = (BELLERIA.BLL.Document.IField)(Row as PRIVONEX_HISTORY).FIELD_DateFrom; 
				fieldControlDateFrom.DocumentTypeMode = DocumentTypeMode;
				fieldControlDateFrom.DocumentStructName = DocumentStructName;


				fieldControlDateTo.FieldValue = (BELLERIA.BLL.Document.IField)(Row as PRIVONEX_HISTORY).FIELD_DateTo; 
				fieldControlDateTo.DocumentTypeMode = DocumentTypeMode;
				fieldControlDateTo.DocumentStructName = DocumentStructName;


				fieldControlExcelFile.FieldValue = (BELLERIA.BLL.Document.IField)(Row as PRIVONEX_HISTORY).FIELD_ExcelFile; 
				fieldControlExcelFile.DocumentTypeMode = DocumentTypeMode;
				fieldControlExcelFile.DocumentStructName = DocumentStructName;

			// Base handling runs after the five field controls have been repointed at the new
			// row's fields.
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// The match is exact and case-sensitive on the field name without the fieldControl prefix;
		/// for example "DateTo" gives fieldControlDateTo, while "dateto" or any unknown name gives
		/// null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl _resultcontrol = null;
			switch (fieldName)
			{
				case "CreatedByRef": _resultcontrol = fieldControlCreatedByRef; break;
				case "CreatedDT": _resultcontrol = fieldControlCreatedDT; break;
				case "DateFrom": _resultcontrol = fieldControlDateFrom; break;
				case "DateTo": _resultcontrol = fieldControlDateTo; break;
				case "ExcelFile": _resultcontrol = fieldControlExcelFile; break;
    	default: break;
			}
			return _resultcontrol;
		}


		/// <summary>
		/// Unlike ControlCollectionSetValues, this passes the row itself to each ChangeField along
		/// with the field; a row that is not a PRIVONEX_HISTORY makes the cast null and the field
		/// access throw.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			fieldControlCreatedByRef.ChangeField((BELLERIA.BLL.Document.IField)(Row as PRIVONEX_HISTORY).FIELD_CreatedByRef, Row);
			fieldControlCreatedDT.ChangeField((BELLERIA.BLL.Document.IField)(Row as PRIVONEX_HISTORY).FIELD_CreatedDT, Row);
			fieldControlDateFrom.ChangeField((BELLERIA.BLL.Document.IField)(Row as PRIVONEX_HISTORY).FIELD_DateFrom, Row);
			fieldControlDateTo.ChangeField((BELLERIA.BLL.Document.IField)(Row as PRIVONEX_HISTORY).FIELD_DateTo, Row);
			fieldControlExcelFile.ChangeField((BELLERIA.BLL.Document.IField)(Row as PRIVONEX_HISTORY).FIELD_ExcelFile, Row);

			// Base handling runs only after all five ChangeField calls have succeeded.
			base.ControlCollectionChangeValues(Row);
		}
	
		#endregion
		
   		#region Инициализаци элементов управления коллекции
		//--------------------------------------------------------
		// Инициализаци элементов управления коллекции
		//--------------------------------------------------------
		protected override void ControlCollectionInit()
		{
			// Tooltips are read per field from this control type's resources; a missing key gives
			// null from GetString rather than an exception.
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PRIVONEX_HISTORYRowControl_RO));
			string _layoutCaption = String.Empty;
			string _controlCaptionTooltip = String.Empty;
			string _controlEditTooltip = String.Empty;
			
			#region Создал
			// Keys follow "<control name>.FieldCaptionToolTip" and ".FieldEditToolTip"; the other
			// four fields below use the same pattern.
			_controlCaptionTooltip = resources.GetString("fieldControlCreatedByRef.FieldCaptionToolTip");
			_controlEditTooltip = resources.GetString("fieldControlCreatedByRef.FieldEditToolTip");
	
			// ParentControl is set before ControlInit so the field control already knows its owner
			// while it is being initialised.
			fieldControlCreatedByRef.ParentControl = this;
			fieldControlCreatedByRef.ControlInit(
				GUIManager, Row
				, (BELLERIA.BLL.Document.IField)(Row as PRIVONEX_HISTORY).FIELD_CreatedByRef
				, true
				, Manager				
				, (Row as PRIVONEX_HISTORY).FIELD_CreatedByRef.AllowDBNull
				, (Row as PRIVONEX_HISTORY).FIELD_CreatedByRef.Caption
				, toolTip1
				, _controlCaptionTooltip
				, _controlEditTooltip
			);
	
			// Change and error events from every field are routed to the shared handlers
			// ctl_OnDataChanged and fieldControl_OnSetError.
			fieldControlCreatedByRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlCreatedByRef.OnSetError += new EventHandler(fieldControl_OnSetError);
		
			// The map is keyed by the row field's Name; doControlCollectionClear walks and empties
			// it, so a second init should follow a clear to avoid adding the same keys again.
			FieldControls.Add((Row as PRIVONEX_HISTORY).FIELD_CreatedByRef.Name, fieldControlCreatedByRef);				

			// Subscriptions happen only when a document control was supplied; it must then
			// implement IObjectUISubscriber, or the cast throws.
			if (documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCreatedByRef, (Row as PRIVONEX_HISTORY).FIELD_CreatedByRef);


			#endregion

			#region Дата внесения записи
			_controlCaptionTooltip = resources.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
			_controlEditTooltip = resources.GetString("fieldControlCreatedDT.FieldEditToolTip");
	
			fieldControlCreatedDT.ParentControl = this;
			fieldControlCreatedDT.ControlInit(
				GUIManager, Row
				, (BELLERIA.BLL.Document.IField)(Row as PRIVONEX_HISTORY).FIELD_CreatedDT
				, true
				, Manager				
				, (Row as PRIVONEX_HISTORY).FIELD_CreatedDT.AllowDBNull
				, (Row as PRIVONEX_HISTORY).FIELD_CreatedDT.Caption
				, toolTip1
				, _controlCaptionTooltip
				, _controlEditTooltip
			);
	
			fieldControlCreatedDT.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlCreatedDT.OnSetError += new EventHandler(fieldControl_OnSetError);
		
			FieldControls.Add((Row as PRIVONEX_HISTORY).FIELD_CreatedDT.Name, fieldControlCreatedDT);				

			if (documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCreatedDT, (Row as PRIVONEX_HISTORY).FIELD_CreatedDT);


			#endregion

			#region Дата начала периода
			_controlCaptionTooltip = resources.GetString("fieldControlDateFrom.FieldCaptionToolTip");
			_controlEditTooltip = resources.GetString("fieldControlDateFrom.FieldEditToolTip");
	
			fieldControlDateFrom.ParentControl = this;
			fieldControlDateFrom.ControlInit(
				GUIManager, Row
				, (BELLERIA.BLL.Document.IField)(Row as PRIVONEX_HISTORY).FIELD_DateFrom
				, true
				, Manager				
				, (Row as PRIVONEX_HISTORY).FIELD_DateFrom.AllowDBNull
				, (Row as PRIVONEX_HISTORY).FIELD_DateFrom.Caption
				, toolTip1
				, _controlCaptionTooltip
				, _controlEditTooltip
			);
	
			fieldControlDateFrom.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlDateFrom.OnSetError += new EventHandler(fieldControl_OnSetError);
		
			FieldControls.Add((Row as PRIVONEX_HISTORY).FIELD_DateFrom.Name, fieldControlDateFrom);				

			if (documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlDateFrom, (Row as PRIVONEX_HISTORY).FIELD_DateFrom);


			#endregion

			#region Дата конца периода
			_controlCaptionTooltip = resources.GetString("fieldControlDateTo.FieldCaptionToolTip");
			_controlEditTooltip = resources.GetString("fieldControlDateTo.FieldEditToolTip");
	
			fieldControlDateTo.ParentControl = this;
			fieldControlDateTo.ControlInit(
				GUIManager, Row
				, (BELLERIA.BLL.Document.IField)(Row as PRIVONEX_HISTORY).FIELD_DateTo
				, true
				, Manager				
				, (Row as PRIVONEX_HISTORY).FIELD_DateTo.AllowDBNull
				, (Row as PRIVONEX_HISTORY).FIELD_DateTo.Caption
				, toolTip1
				, _controlCaptionTooltip
				, _controlEditTooltip
			);
	
			fieldControlDateTo.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlDateTo.OnSetError += new EventHandler(fieldControl_OnSetError);
		
			FieldControls.Add((Row as PRIVONEX_HISTORY).FIELD_DateTo.Name, fieldControlDateTo);				

			if (documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlDateTo, (Row as PRIVONEX_HISTORY).FIELD_DateTo);


			#endregion

			#region Файл Excel
			_controlCaptionTooltip = resources.GetString("fieldControlExcelFile.FieldCaptionToolTip");
			_controlEditTooltip = resources.GetString("fieldControlExcelFile.FieldEditToolTip");
	
			fieldControlExcelFile.ParentControl = this;
			fieldControlExcelFile.ControlInit(
				GUIManager, Row
				, (BELLERIA.BLL.Document.IField)(Row as PRIVONEX_HISTORY).FIELD_ExcelFile
				, true
				, Manager				
				, (Row as PRIVONEX_HISTORY).FIELD_ExcelFile.AllowDBNull
				, (Row as PRIVONEX_HISTORY).FIELD_ExcelFile.Caption
				, toolTip1
				, _controlCaptionTooltip
				, _controlEditTooltip
			);
	
			fieldControlExcelFile.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlExcelFile.OnSetError += new EventHandler(fieldControl_OnSetError);
		
			FieldControls.Add((Row as PRIVONEX_HISTORY).FIELD_ExcelFile.Name, fieldControlExcelFile);				

			if (documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlExcelFile, (Row as PRIVONEX_HISTORY).FIELD_ExcelFile);


			#endregion


			// Base initialisation runs after all five fields are wired and registered in
			// FieldControls.
			base.ControlCollectionInit();
			
		}

		#endregion

		#region Методы сохранения и перезаписи данных объекта
		//------------------------------------------------------
		// Отписывает и освобождает элементы управления коллекции
		//------------------------------------------------------
		protected override bool doControlCollectionClear()
		{
			// Any exception in the loop is swallowed and reported only as false, and the loop
			// stops at that point, leaving the remaining controls and the map untouched.
			bool _clearResult = true;
			try
			{
				foreach (DictionaryEntry _fields in FieldControls)
				{
					// An entry that is not a FieldControlBase gives null here; the next line then
					// throws, which ends up as a false result.
					FieldControlBase _control = _fields.Value as FieldControlBase;

					// A fresh delegate for the same target and method compares equal, so this
					// removes the handler added in ControlCollectionInit.
					_control.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
					//release control from parent and dispose them
					this.PRIVONEXRowPanelMain.Controls.Remove(_control);
					// Disposal happens after removal from the panel, and only for controls held in
					// FieldControls.
					_control.Dispose();
				}
				// Reached only when every entry was detached and disposed without an exception.
				FieldControls.Clear();

			}
			catch
			{
				_clearResult = false;
			}

			return _clearResult;
		}//doControlCollectionClear

		//------------------------------------------------------
		// Проверка корректности данных коллекции полей
		//------------------------------------------------------
		protected override bool ControlCollectionValidate()
		{
			// With && short-circuiting, validation stops at the first failing field; for example,
			// if DateFrom fails, DateTo and ExcelFile are not validated.
			bool _validateResult = true;
			_validateResult = _validateResult && fieldControlCreatedByRef.ValidateFieldValue() ;
			_validateResult = _validateResult && fieldControlCreatedDT.ValidateFieldValue() ;
			_validateResult = _validateResult && fieldControlDateFrom.ValidateFieldValue() ;
			_validateResult = _validateResult && fieldControlDateTo.ValidateFieldValue() ;
			_validateResult = _validateResult && fieldControlExcelFile.ValidateFieldValue() ;
			// Runs whatever the result, after the chain of five checks.
			AfterControlCollectionValidate();
			return _validateResult;
		}
		
		#endregion

		private void panelMain_Enter(object sender, EventArgs e)
		{
			// Nothing is raised in design mode.
			if (DesignMode) return;
			// Entering the main panel (wired in InitializeComponent) reports this row control as
			// the active IRowControl item.
			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		/// <summary>
		/// Gives the base class the designer-built panel that holds the five field controls.
		/// </summary>
		protected override Panel PanelMain
		{
			get{return PRIVONEXRowPanelMain;}
		}

	  protected override void doLocalize(LocalizeParameters localizeParameters)
	  {
	   
      // Base localization runs first; the field-specific work below happens only when the
      // interface is to be localized.
      base.doLocalize(localizeParameters);

	    if (localizeParameters.LocalizeInterface)
	    {
	      ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(
	        typeof(PRIVONEX_HISTORYRowControl_RO));


        // The row's summary template comes from this control's resources, and is set only when a
        // row is already bound.
        if (this.Row != null)
          this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");
        //------------ Начало локализации полей ---
	      if (fieldControlCreatedByRef != null)
	      {
	        // Each field control gets the same resource set before its own Localize call; the null
	        // checks let this run before InitializeComponent has created the controls.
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

				// ------------ Конец локализации полей ---
	   }

	  }

    /// <summary>
    /// Освобождение занятых компонентов
    /// </summary>
    /// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent leaves components null, so this branch is skipped unless
			// something else assigns it; base disposal runs in every case.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
	
}
