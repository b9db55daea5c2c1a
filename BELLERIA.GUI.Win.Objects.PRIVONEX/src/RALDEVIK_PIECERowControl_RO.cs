/*
 * Displays one RALDEVIK_PIECE row as a WinForms panel of six field editors (Name, Code, Note,
 * IsActive, Sequence, ExcelSheet) and plugs them into the PieceRowControlBase lifecycle. Init
 * builds a LayoutHelper, taking language and layout path from the row or, when there is no row,
 * from the parent collection's document, then calls the base Init. ControlCollectionInit binds
 * each editor to its row field, hooks its events and registers it in FieldControls.
 * ControlCollectionSetValues, ControlCollectionChangeValues and ControlCollectionValidate then
 * move values between the editors and the row, and doLocalize passes this class's resource set to
 * every editor.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Resources;
using BELLERIA.BLL.Objects.PRIVONEX;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	/// <summary>
	/// Объект "RALDEVIK_PIECERowControl"
	/// </summary>
	public class RALDEVIK_PIECERowControl_RO : PieceRowControlBase
	{
		/// <summary>
		/// The panel that holds all six editors. PanelMain exposes it to the base class, and
		/// doControlCollectionClear removes editors from it.
		/// </summary>
		private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
		/// <summary>
		/// These are public editors, one per row field. GetFieldControl, the value, init, validate
		/// and localize methods each handle all six in the same order, so adding a field means
		/// changing every one of those methods.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCode;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlNote;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlExcelSheet;

		/// <summary>
		/// InitializeComponent never creates this container, so it stays null. Dispose checks for
		/// null before disposing it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Конструктор объекта
		/// </summary>
		public RALDEVIK_PIECERowControl_RO() : this(null)
		{
		}

		/// <summary>
		/// Конструктор объекта
		/// </summary>
		/// <param name="manager">GUI-менеджер объекта</param>
		public RALDEVIK_PIECERowControl_RO(IGUIObjectManager manager) : base(manager)
		{
			// This marks the control as read-only mode for the RALDEVIK_PIECE structure. Init
			// passes the same pair to LayoutHelper.
			documentTypeMode_ = "RO";
			documentStructName_ = "RALDEVIK_PIECE";

			// The editors must exist before the Localize call below, because doLocalize skips any
			// editor field that is still null.
			InitializeComponent();

			if (!DesignMode)
			{
				// The parameterless constructor passes null here, so such an instance skips
				// localization, and its editors keep the captions set in InitializeComponent.
				if (manager != null)
				{
					// Локализуем интерфейс
					Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
				}
			}
		}

		/// <summary>
		/// Движок контрола
		/// </summary>
		/// <param name="guiManager"></param>
		/// <param name="rowToEdit"></param>
		/// <param name="parentRowCollection"></param>
		/// <param name="documentControl"></param>
		/// <param name="readOnly"></param>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// If both rowToEdit and parentRowCollection are null, this branch throws
			// NullReferenceException. The row's own Language wins whenever a row is supplied.
			if (rowToEdit == null)
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_PIECE", "RO", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_PIECE", "RO", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

			// The helper is assigned before base.Init, so it is already set when the base runs, in
			// case the base reads propertiesFileName or propertiesFullFileName during init.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		protected string prop_extra_prefix = string.Empty;

		/// <summary>
		/// Устанавливает новый префикс для свойств
		/// </summary>
		/// <param name="prefix"></param>
		public void setPropertiesPrefix(string prefix)
		{
			// The prefix is stored exactly as given, null included, with no check.
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Имя файла со свойствами формы
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				// Both property getters dereference layoutHelper_, which this class assigns only
				// in Init. Calling either one before Init throws NullReferenceException. This one
				// returns the settings file name, and the other returns the helper's full file
				// name.
				return this.layoutHelper_.GetSettingsFileName();
			}
		}

		protected override string propertiesFullFileName
		{
			get
			{
				return this.layoutHelper_.FileName;
			}
		}

		/// <summary>
		/// Заполнение контрола значениями
		/// </summary>
		/// <param name="Row">Строка документа</param>
		protected override void ControlCollectionSetValues(IRow Row)
		{
		    // For any other row type, Row as RALDEVIK_PIECE yields null, and the member
		    // access then throws NullReferenceException. Row must therefore be a
		    // RALDEVIK_PIECE.
		    fieldControlName.FieldValue = (Row as RALDEVIK_PIECE).FIELD_Name;
		    // Each editor also receives the control's DocumentTypeMode and DocumentStructName, so
		    // it works in the same mode and structure context as the row control.
		    fieldControlName.DocumentTypeMode = DocumentTypeMode;
		    fieldControlName.DocumentStructName = DocumentStructName;
		    fieldControlCode.FieldValue = (Row as RALDEVIK_PIECE).FIELD_Code;
		    fieldControlCode.DocumentTypeMode = DocumentTypeMode;
		    fieldControlCode.DocumentStructName = DocumentStructName;
		    fieldControlNote.FieldValue = (Row as RALDEVIK_PIECE).FIELD_Note;
		    fieldControlNote.DocumentTypeMode = DocumentTypeMode;
		    fieldControlNote.DocumentStructName = DocumentStructName;
		    fieldControlIsActive.FieldValue = (Row as RALDEVIK_PIECE).FIELD_IsActive;
		    fieldControlIsActive.DocumentTypeMode = DocumentTypeMode;
		    fieldControlIsActive.DocumentStructName = DocumentStructName;
		    fieldControlSequence.FieldValue = (Row as RALDEVIK_PIECE).FIELD_Sequence;
		    fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
		    fieldControlSequence.DocumentStructName = DocumentStructName;
		    fieldControlExcelSheet.FieldValue = (Row as RALDEVIK_PIECE).FIELD_ExcelSheet;
		    fieldControlExcelSheet.DocumentTypeMode = DocumentTypeMode;
		    fieldControlExcelSheet.DocumentStructName = DocumentStructName;
			
			// The base call runs only after all six editors hold their values.
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Получение контрола поля с редактором
		/// </summary>
		/// <param name="fieldName">Имя поля, для которого ищем контрол</param>
		/// <returns>Контрол поля с редактором</returns>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			// Any name outside the six cases, including null, returns null. The switch is
			// case-sensitive, so "name" also returns null.
			IFieldControl c = null;
			switch (fieldName)
			{
			    case "Name":
			        c = fieldControlName;
			        break;
			    case "Code":
			        c = fieldControlCode;
			        break;
			    case "Note":
			        c = fieldControlNote;
			        break;
			    case "IsActive":
			        c = fieldControlIsActive;
			        break;
			    case "Sequence":
			        c = fieldControlSequence;
			        break;
			    case "ExcelSheet":
			        c = fieldControlExcelSheet;
			        break;
			}

			return c;
		} 
		
		/// <summary>
		/// Записывает значения полей в строку
		/// </summary>
		/// <param name="Row">Строка документа</param>
		protected override void ControlCollectionChangeValues(IRow Row)
		{  
		    // Each editor writes its value back into the matching field of the same row. As in
		    // ControlCollectionSetValues, Row must be a RALDEVIK_PIECE, or the as-cast yields null
		    // and the field access throws.
		    fieldControlName.ChangeField((Row as RALDEVIK_PIECE).FIELD_Name, Row);
		    fieldControlCode.ChangeField((Row as RALDEVIK_PIECE).FIELD_Code, Row);
		    fieldControlNote.ChangeField((Row as RALDEVIK_PIECE).FIELD_Note, Row);
		    fieldControlIsActive.ChangeField((Row as RALDEVIK_PIECE).FIELD_IsActive, Row);
		    fieldControlSequence.ChangeField((Row as RALDEVIK_PIECE).FIELD_Sequence, Row);
		    fieldControlExcelSheet.ChangeField((Row as RALDEVIK_PIECE).FIELD_ExcelSheet, Row);
			
			// The base write-back runs after all six fields have been updated.
			base.ControlCollectionChangeValues(Row);
		}
		
		/// <summary>
		/// Инициализация полей контрола
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// A single resource manager supplies, for each editor, a caption tooltip and an edit
			// tooltip. They are looked up by the editor's name plus the suffix FieldCaptionToolTip
			// or FieldEditToolTip.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_PIECERowControl_RO));
			string helpString = string.Empty;
			string shortCut = string.Empty;
			string prop_name = string.Empty;

			shortCut = resources.GetString("fieldControlName.FieldCaptionToolTip");
			prop_name = resources.GetString("fieldControlName.FieldEditToolTip");
			// ParentControl is set before ControlInit. ControlInit receives the field together
			// with its AllowDBNull flag and Caption. The hard cast throws InvalidCastException if
			// Row is not a RALDEVIK_PIECE, unlike the as-casts elsewhere.
			fieldControlName.ParentControl = this;
			fieldControlName.ControlInit(GUIManager, Row, ((RALDEVIK_PIECE)Row).FIELD_Name, true, Manager, ((RALDEVIK_PIECE)Row).FIELD_Name.AllowDBNull, ((RALDEVIK_PIECE)Row).FIELD_Name.Caption, toolTip1, shortCut, prop_name);
			// Every editor reports data changes to ctl_OnDataChanged and errors to
			// fieldControl_OnSetError. doControlCollectionClear later unhooks only the data-change
			// handler.
			fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
			// The editor is registered under the field's Name. doControlCollectionClear walks
			// FieldControls to detach and dispose editors, so an editor not added here would be
			// left out of that cleanup.
			FieldControls.Add(((RALDEVIK_PIECE)Row).FIELD_Name.Name, fieldControlName);

			// Subscription is optional. Without a document control the editor is still bound to
			// the row but is not registered with the document.
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlName, ((RALDEVIK_PIECE)Row).FIELD_Name);
			
			shortCut = resources.GetString("fieldControlCode.FieldCaptionToolTip");
			prop_name = resources.GetString("fieldControlCode.FieldEditToolTip");
			fieldControlCode.ParentControl = this;
			fieldControlCode.ControlInit(GUIManager, Row, ((RALDEVIK_PIECE)Row).FIELD_Code, true, Manager, ((RALDEVIK_PIECE)Row).FIELD_Code.AllowDBNull, ((RALDEVIK_PIECE)Row).FIELD_Code.Caption, toolTip1, shortCut, prop_name);
			fieldControlCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlCode.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((RALDEVIK_PIECE)Row).FIELD_Code.Name, fieldControlCode);

			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlCode, ((RALDEVIK_PIECE)Row).FIELD_Code);
			
			shortCut = resources.GetString("fieldControlNote.FieldCaptionToolTip");
			prop_name = resources.GetString("fieldControlNote.FieldEditToolTip");
			fieldControlNote.ParentControl = this;
			fieldControlNote.ControlInit(GUIManager, Row, ((RALDEVIK_PIECE)Row).FIELD_Note, true, Manager, ((RALDEVIK_PIECE)Row).FIELD_Note.AllowDBNull, ((RALDEVIK_PIECE)Row).FIELD_Note.Caption, toolTip1, shortCut, prop_name);
			fieldControlNote.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlNote.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((RALDEVIK_PIECE)Row).FIELD_Note.Name, fieldControlNote);

			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlNote, ((RALDEVIK_PIECE)Row).FIELD_Note);
			
			shortCut = resources.GetString("fieldControlIsActive.FieldCaptionToolTip");
			prop_name = resources.GetString("fieldControlIsActive.FieldEditToolTip");
			fieldControlIsActive.ParentControl = this;
			fieldControlIsActive.ControlInit(GUIManager, Row, ((RALDEVIK_PIECE)Row).FIELD_IsActive, true, Manager, ((RALDEVIK_PIECE)Row).FIELD_IsActive.AllowDBNull, ((RALDEVIK_PIECE)Row).FIELD_IsActive.Caption, toolTip1, shortCut, prop_name);
			fieldControlIsActive.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsActive.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((RALDEVIK_PIECE)Row).FIELD_IsActive.Name, fieldControlIsActive);

			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlIsActive, ((RALDEVIK_PIECE)Row).FIELD_IsActive);
			
			shortCut = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			prop_name = resources.GetString("fieldControlSequence.FieldEditToolTip");
			fieldControlSequence.ParentControl = this;
			fieldControlSequence.ControlInit(GUIManager, Row, ((RALDEVIK_PIECE)Row).FIELD_Sequence, true, Manager, ((RALDEVIK_PIECE)Row).FIELD_Sequence.AllowDBNull, ((RALDEVIK_PIECE)Row).FIELD_Sequence.Caption, toolTip1, shortCut, prop_name);
			fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((RALDEVIK_PIECE)Row).FIELD_Sequence.Name, fieldControlSequence);

			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlSequence, ((RALDEVIK_PIECE)Row).FIELD_Sequence);
			
			shortCut = resources.GetString("fieldControlExcelSheet.FieldCaptionToolTip");
			prop_name = resources.GetString("fieldControlExcelSheet.FieldEditToolTip");
			fieldControlExcelSheet.ParentControl = this;
			fieldControlExcelSheet.ControlInit(GUIManager, Row, ((RALDEVIK_PIECE)Row).FIELD_ExcelSheet, true, Manager, ((RALDEVIK_PIECE)Row).FIELD_ExcelSheet.AllowDBNull, ((RALDEVIK_PIECE)Row).FIELD_ExcelSheet.Caption, toolTip1, shortCut, prop_name);
			fieldControlExcelSheet.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlExcelSheet.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((RALDEVIK_PIECE)Row).FIELD_ExcelSheet.Name, fieldControlExcelSheet);

			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlExcelSheet, ((RALDEVIK_PIECE)Row).FIELD_ExcelSheet);
			
			// The base init runs last, after all six editors are bound, hooked and registered.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Очистка контрола
		/// </summary>
		/// <returns>Признак успешного выполнения операции</returns>
		protected override bool doControlCollectionClear()
		{
			bool result = true;
			try
			{
				// Each editor is unhooked from OnDataChanged, removed from the panel and disposed
				// while the collection is being enumerated. The collection is emptied only after
				// the loop has finished.
				foreach (DictionaryEntry ctl in FieldControls)
				{
					FieldControlBase fcl = (FieldControlBase)ctl.Value;
					fcl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					this.PRIVONEXRowPanelMain.Controls.Remove(fcl);
					fcl.Dispose();
				}
				FieldControls.Clear();
			}
			catch
			{
				// Any exception, from the cast or from Dispose, ends the loop and returns false.
				// Editors handled before it stay disposed, and FieldControls is not cleared.
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Валидация полей контрола
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool result = true;
			// && short-circuits. For example, if Code fails validation, then Note, IsActive,
			// Sequence and ExcelSheet are not validated at all and the result is false.
			result = result && fieldControlName.ValidateFieldValue();
			result = result && fieldControlCode.ValidateFieldValue();
			result = result && fieldControlNote.ValidateFieldValue();
			result = result && fieldControlIsActive.ValidateFieldValue();
			result = result && fieldControlSequence.ValidateFieldValue();
			result = result && fieldControlExcelSheet.ValidateFieldValue();
			
			// This runs whatever the validation result is, including after an early failure.
			AfterControlCollectionValidate();
			
			return result;
		}

		/// <summary>
		/// Выбор документа
		/// </summary>
		/// <param name="sender">Объект-инициатор события</param>
		/// <param name="e">Аргументы события</param>
		private void panelMain_Enter(object sender, EventArgs e)
		{
			// No selection event is raised on the design surface.
			if (DesignMode) return;

			// Entering the panel announces this row control to listeners as the active item, with
			// type IRowControl.
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}
		
		/// <summary>
		/// Панель контрола
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain 
		{ 
			get { return this.PRIVONEXRowPanelMain; } 
		}
		
		/// <summary>
		/// Локализация интерфейса контрола
		/// </summary>
		/// <param name="localizeParameters">Параметры локализации</param>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Base localization runs first. The steps below run only when LocalizeInterface is
			// set, as it is in the constructor's call.
			base.doLocalize(localizeParameters);
			if (localizeParameters.LocalizeInterface)
			{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_PIECERowControl_RO));
				// The summary template is applied only when a row is bound. The constructor's call
				// comes before Init, so at that point Row may still be null.
				if (Row != null)
					Row.SummaryTemplate = resources.GetString("SummaryTemplate");
				
				// Each editor gets this class's resource set before it localizes itself, so it
				// reads its strings from the same resources as ControlCollectionInit.
				if (fieldControlName != null)
				{
					fieldControlName.InterfaceResourceSet = resources;
					fieldControlName.Localize(localizeParameters);
				}
				
				if (fieldControlCode != null)
				{
					fieldControlCode.InterfaceResourceSet = resources;
					fieldControlCode.Localize(localizeParameters);
				}
				
				if (fieldControlNote != null)
				{
					fieldControlNote.InterfaceResourceSet = resources;
					fieldControlNote.Localize(localizeParameters);
				}
				
				if (fieldControlIsActive != null)
				{
					fieldControlIsActive.InterfaceResourceSet = resources;
					fieldControlIsActive.Localize(localizeParameters);
				}
				
				if (fieldControlSequence != null)
				{
					fieldControlSequence.InterfaceResourceSet = resources;
					fieldControlSequence.Localize(localizeParameters);
				}
				
				if (fieldControlExcelSheet != null)
				{
					fieldControlExcelSheet.InterfaceResourceSet = resources;
					fieldControlExcelSheet.Localize(localizeParameters);
				}
			}
		}

		/// <summary>
		/// Освобождение ресурсов
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// Only the container is disposed here. Editors removed through
			// doControlCollectionClear are disposed there, and the base handles the rest.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Метод предназначен для инициализации компонента.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_PIECERowControl_RO));
		    this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
		    this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
		    this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
		    this.fieldControlNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
		    this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
		    this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
		    this.fieldControlExcelSheet = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
		    this.PRIVONEXRowPanelMain.SuspendLayout();
		    this.SuspendLayout();
		    this.PRIVONEXRowPanelMain.AutoScroll = true;
		    this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlName);
		    this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCode);
		    this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNote);
		    this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsActive);
		    this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlSequence);
		    this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelSheet);
		    this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
		    this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
		    this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
		    this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
		    this.PRIVONEXRowPanelMain.TabIndex = 4;
		    this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
		    this.fieldControlName.AllowNull = true;
		    this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
		    this.fieldControlName.IsFieldReadOnly = false;
		    this.fieldControlName.Location = new System.Drawing.Point(20, 20);
		    this.fieldControlName.Name = "fieldControlName";
		    this.fieldControlName.Row = null;
		    this.fieldControlName.Size = new System.Drawing.Size(450, 50);
		    this.fieldControlName.TabIndex = 0;
		    this.fieldControlName.Value = null;
		    this.fieldControlCode.AllowNull = true;
		    this.fieldControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
		    this.fieldControlCode.IsFieldReadOnly = false;
		    this.fieldControlCode.Location = new System.Drawing.Point(20, 70);
		    this.fieldControlCode.Name = "fieldControlCode";
		    this.fieldControlCode.Row = null;
		    this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
		    this.fieldControlCode.TabIndex = 0;
		    this.fieldControlCode.Value = null;
		    this.fieldControlNote.AllowNull = true;
		    this.fieldControlNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0YjQuNGA0LXQvdC90L7QtSDQvtC/0LjRgdCw0L3QuNC1");
		    this.fieldControlNote.IsFieldReadOnly = false;
		    this.fieldControlNote.Location = new System.Drawing.Point(20, 120);
		    this.fieldControlNote.Name = "fieldControlNote";
		    this.fieldControlNote.Row = null;
		    this.fieldControlNote.Size = new System.Drawing.Size(450, 50);
		    this.fieldControlNote.TabIndex = 0;
		    this.fieldControlNote.Value = null;
		    this.fieldControlIsActive.AllowNull = true;
		    this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90LDRjw==");
		    this.fieldControlIsActive.IsFieldReadOnly = false;
		    this.fieldControlIsActive.Location = new System.Drawing.Point(20, 170);
		    this.fieldControlIsActive.Name = "fieldControlIsActive";
		    this.fieldControlIsActive.Row = null;
		    this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
		    this.fieldControlIsActive.TabIndex = 0;
		    this.fieldControlIsActive.Value = null;
		    this.fieldControlSequence.AllowNull = true;
		    this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/L9C/");
		    this.fieldControlSequence.IsFieldReadOnly = false;
		    this.fieldControlSequence.Location = new System.Drawing.Point(20, 220);
		    this.fieldControlSequence.Name = "fieldControlSequence";
		    this.fieldControlSequence.Row = null;
		    this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
		    this.fieldControlSequence.TabIndex = 0;
		    this.fieldControlSequence.Value = null;
		    this.fieldControlExcelSheet.AllowNull = true;
		    this.fieldControlExcelSheet.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtC80LXRgCDRgdGC0YDQsNC90LjRhtGLIEV4Y2Vs");
		    this.fieldControlExcelSheet.IsFieldReadOnly = false;
		    this.fieldControlExcelSheet.Location = new System.Drawing.Point(20, 270);
		    this.fieldControlExcelSheet.Name = "fieldControlExcelSheet";
		    this.fieldControlExcelSheet.Row = null;
		    this.fieldControlExcelSheet.Size = new System.Drawing.Size(450, 50);
		    this.fieldControlExcelSheet.TabIndex = 0;
		    this.fieldControlExcelSheet.Value = null;
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    base.Controls.Add(this.PRIVONEXRowPanelMain);
		    base.Name = "RALDEVIK_PIECERowControl_RO";
		    base.Size = new System.Drawing.Size(734, 320);
		    base.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
		    this.PRIVONEXRowPanelMain.ResumeLayout(false);
		    this.ResumeLayout(false);
		}
	}
}
