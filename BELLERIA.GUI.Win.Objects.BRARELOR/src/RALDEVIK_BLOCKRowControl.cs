/*
 * Edits one RALDEVIK_BLOCK document row in a WinForms panel that holds five field controls:
 * Sequence (integer), TableRef, HeaderRef and RowRef (row references) and IsActive (enumeration).
 * The constructor builds the controls and localizes them when a manager is supplied. Init must
 * create layoutHelper_ before base.Init, because the properties file names are read from it.
 * ControlCollectionInit binds each control to its row field, hooks its events, registers it in
 * FieldControls and subscribes it to the document control. The set, change and validate overrides
 * then move values between the row and the controls, and doControlCollectionClear unhooks and
 * disposes whatever FieldControls holds.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Objects;
using BELLERIA.Common;

namespace BELLERIA.GUI.Win.Objects.BRARELOR
{
	/// <summary>
	/// Строка документа.
	/// Класс является производным от стандартного UserControl в который добавлен следующий необходимый функционал:
	///		- инициализация созданными в дизайн-тайме контролами изменений атрибутов класса документа;
	///		- заполнение контролов изменений атрибутов класса документа значениями из класса документа;
	/// </summary>
	public  class RALDEVIK_BLOCKRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase, BELLERIA.GUI.Win.IRowControl 
	{
		// панель корневого контейнера для всех контролов атрибутов
		private System.Windows.Forms.Panel BRARELORRowPanelMain;

		/// <summary>
		/// The five public field controls are created in InitializeComponent and stacked 50 pixels
		/// apart in BRARELORRowPanelMain, starting at (20, 20), in the order declared here.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTableRef;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlHeaderRef;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlRowRef;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
		
		/// <summary>
		/// Конструктор без параметров
		/// </summary> 
		public RALDEVIK_BLOCKRowControl() : this(null)
		{
		}

		/// <summary>
		/// Holds the prefix passed to setPropertiesPrefix and starts as an empty string, not null.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;
		/// <summary>
		/// Dispose(bool) disposes this container only when disposing is true and the container is
		/// not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent runs first, so the field controls already exist when the
		/// localization below runs.
		/// </summary>
		public RALDEVIK_BLOCKRowControl(BELLERIA.GUI.Win.IGUIObjectManager manager) : base(manager)
		{
			//
			// required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

			// Localization is skipped inside the designer and when manager is null, which is
			// always the case for the parameterless constructor.
			if(! this.DesignMode)
				if(manager != null)
					// Устанавливаем текущую локаль по умолчанию
					this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

		}

		/// <summary>
		/// The language and layout path come from rowToEdit when it is given; otherwise they come
		/// from parentRowCollection.Document. So parentRowCollection and its Document must be
		/// non-null whenever rowToEdit is null.
		/// </summary>
		public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// !!! внимание - это должно быть именно до base.init, так как base.init -  зовет applylayout 
			//  layoutHelper нужен для для всех методов в которых будут использоваться методы доступа к свойствам	
			if(rowToEdit == null)
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_BLOCK", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_BLOCK", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

			// This runs only after layoutHelper_ is assigned, because propertiesFileName and
			// propertiesFullFileName read it.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);

		}
		
		/// <summary>
		/// Only stores the prefix in prop_extra_prefix; the value is not checked or changed.
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Depends on the layoutHelper_ assigned in Init, so it returns a valid name only after
		/// Init has run.
		/// </summary>
		protected override string propertiesFileName 
		{
			get
			{
				return layoutHelper_.GetSettingsFileName();
			}
		}

		/// <summary>
		/// Returns the full path that the same layoutHelper_ holds, alongside the bare settings
		/// name from propertiesFileName.
		/// </summary>
		protected override string propertiesFullFileName 
		{
			get
			{
				return layoutHelper_.FileName;
			}
		}



		/// <summary>
		/// Row must be a RALDEVIK_BLOCK. With any other type the "as" cast gives null, and
		/// reading the field throws NullReferenceException. All five controls are filled before the
		/// base call runs.
		/// </summary>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			// Устанавливает значение контрола fieldControlSequence в интерфейсе по значению поля Sequence переданного объекта Row
			fieldControlSequence.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK).FIELD_Sequence;
			// After receiving its value, each control also gets this row control's
			// DocumentTypeMode and DocumentStructName, so all five share the same mode and
			// structure name.
			fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlSequence.DocumentStructName = this.DocumentStructName;
			// Устанавливает значение контрола fieldControlTableRef в интерфейсе по значению поля TableRef переданного объекта Row
			fieldControlTableRef.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK).FIELD_TableRef;
			fieldControlTableRef.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlTableRef.DocumentStructName = this.DocumentStructName;
			// Устанавливает значение контрола fieldControlHeaderRef в интерфейсе по значению поля HeaderRef переданного объекта Row
			fieldControlHeaderRef.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK).FIELD_HeaderRef;
			fieldControlHeaderRef.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlHeaderRef.DocumentStructName = this.DocumentStructName;
			// Устанавливает значение контрола fieldControlRowRef в интерфейсе по значению поля RowRef переданного объекта Row
			fieldControlRowRef.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK).FIELD_RowRef;
			fieldControlRowRef.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlRowRef.DocumentStructName = this.DocumentStructName;
			// Устанавливает значение контрола fieldControlIsActive в интерфейсе по значению поля IsActive переданного объекта Row
			fieldControlIsActive.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK).FIELD_IsActive;
			fieldControlIsActive.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlIsActive.DocumentStructName = this.DocumentStructName;

			// The base implementation runs last, so it sees all five controls already filled from
			// Row.
			base.ControlCollectionSetValues(Row);

		}

		// функция вернет контрол отображающий поле по имени FieldName , для проверки его активности
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			// Stays null for any name not matched below, so callers get null rather than an
			// exception for an unknown field.
			BELLERIA.GUI.Win.Fields.IFieldControl fieldControl = null;
			// The match is exact and case-sensitive: "IsActive" returns fieldControlIsActive,
			// while "isActive" returns null.
			switch (fieldName)
			{
				case "Sequence": 
					fieldControl = fieldControlSequence;   	
					break;
				case "TableRef": 
					fieldControl = fieldControlTableRef;   	
					break;
				case "HeaderRef": 
					fieldControl = fieldControlHeaderRef;   	
					break;
				case "RowRef": 
					fieldControl = fieldControlRowRef;   	
					break;
				case "IsActive": 
					fieldControl = fieldControlIsActive;   	
					break;
			}
			return fieldControl;

		}
		/// <summary>
		/// Copies the values back from the controls into the row. Each ChangeField call receives
		/// the row's own field object plus the row itself. The "as" cast means a row of another
		/// type fails on the first field access, and the base call comes after all five fields are
		/// written.
		/// </summary>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			// Обновляет поле Sequence класса-документа по значению контрола fieldControlSequence в интерфейсе
			fieldControlSequence.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK).FIELD_Sequence, Row);
			// Обновляет поле TableRef класса-документа по значению контрола fieldControlTableRef в интерфейсе
			fieldControlTableRef.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK).FIELD_TableRef, Row);
			// Обновляет поле HeaderRef класса-документа по значению контрола fieldControlHeaderRef в интерфейсе
			fieldControlHeaderRef.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK).FIELD_HeaderRef, Row);
			// Обновляет поле RowRef класса-документа по значению контрола fieldControlRowRef в интерфейсе
			fieldControlRowRef.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK).FIELD_RowRef, Row);
			// Обновляет поле IsActive класса-документа по значению контрола fieldControlIsActive в интерфейсе
			fieldControlIsActive.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK).FIELD_IsActive, Row);

			base.ControlCollectionChangeValues(Row);

		}
		
		/// <summary>
		/// Используется для инициализации контролов изменения полей строки документа.
		/// Например установка свойств видимости, доступности контролов и необходимости заполнения.
		/// </summary>
		protected override void ControlCollectionInit()
		{			
			// Tooltip texts are looked up under the key "<control name>.FieldCaptionToolTip" or
			// "<control name>.FieldEditToolTip". ResourceManager.GetString returns null when a key
			// is missing, and that null is passed on to ControlInit.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_BLOCKRowControl));
			string fieldCaptionToolTip = String.Empty;
			string fieldEditToolTip = String.Empty;
			// Вызываем метод инициализации пользовательского интерфейса для fieldControlSequence
			fieldCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
			// Every control goes through the same sequence: clear XmlValue, set the parent, call
			// ControlInit, hook events, register and subscribe. Unlike the "as" casts elsewhere,
			// the direct casts here throw InvalidCastException when Row is not a RALDEVIK_BLOCK.
			fieldControlSequence.XmlValue = "";
			fieldControlSequence.ParentControl = this;
			// AllowDBNull and Caption come from the row's field definition. They replace the fixed
			// AllowNull = true and the caption set in InitializeComponent with values from the
			// field.
			fieldControlSequence.ControlInit(GUIManager,Row, ((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK)Row).FIELD_Sequence, 
				ReadOnly, 
				this.Manager, 
				((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK)Row).FIELD_Sequence.AllowDBNull, 
				((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK)Row).FIELD_Sequence.Caption,
				this.toolTip1,fieldCaptionToolTip, fieldEditToolTip);
			// Both handlers are shared by all five controls. doControlCollectionClear detaches
			// only OnDataChanged.
			fieldControlSequence.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged); 
			fieldControlSequence.OnSetError += new EventHandler(this.fieldControl_OnSetError); 
			// Controls are keyed by the field's Name, not by the control's Name. IDictionary.Add
			// rejects a key that is already present, so running this method twice without clearing
			// FieldControls in between fails at this point.
			this.FieldControls.Add(((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK)Row).FIELD_Sequence.Name, fieldControlSequence);
			// Subscription happens only when a document control was passed to Init. The cast
			// requires that control to implement IObjectUISubscriber.
			if(this.documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSequence, ((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK)Row).FIELD_Sequence);
			// Вызываем метод инициализации пользовательского интерфейса для fieldControlTableRef
			fieldCaptionToolTip = resources.GetString("fieldControlTableRef.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlTableRef.FieldEditToolTip");
			fieldControlTableRef.XmlValue = "";
			fieldControlTableRef.ParentControl = this;
			fieldControlTableRef.ControlInit(GUIManager,Row, ((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK)Row).FIELD_TableRef, 
				ReadOnly, 
				this.Manager, 
				((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK)Row).FIELD_TableRef.AllowDBNull, 
				((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK)Row).FIELD_TableRef.Caption,
				this.toolTip1,fieldCaptionToolTip, fieldEditToolTip);
			fieldControlTableRef.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged); 
			fieldControlTableRef.OnSetError += new EventHandler(this.fieldControl_OnSetError); 
			this.FieldControls.Add(((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK)Row).FIELD_TableRef.Name, fieldControlTableRef);
			if(this.documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTableRef, ((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK)Row).FIELD_TableRef);
			// Вызываем метод инициализации пользовательского интерфейса для fieldControlHeaderRef
			fieldCaptionToolTip = resources.GetString("fieldControlHeaderRef.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlHeaderRef.FieldEditToolTip");
			fieldControlHeaderRef.XmlValue = "";
			fieldControlHeaderRef.ParentControl = this;
			fieldControlHeaderRef.ControlInit(GUIManager,Row, ((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK)Row).FIELD_HeaderRef, 
				ReadOnly, 
				this.Manager, 
				((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK)Row).FIELD_HeaderRef.AllowDBNull, 
				((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK)Row).FIELD_HeaderRef.Caption,
				this.toolTip1,fieldCaptionToolTip, fieldEditToolTip);
			fieldControlHeaderRef.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged); 
			fieldControlHeaderRef.OnSetError += new EventHandler(this.fieldControl_OnSetError); 
			this.FieldControls.Add(((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK)Row).FIELD_HeaderRef.Name, fieldControlHeaderRef);
			if(this.documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlHeaderRef, ((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK)Row).FIELD_HeaderRef);
			// Вызываем метод инициализации пользовательского интерфейса для fieldControlRowRef
			fieldCaptionToolTip = resources.GetString("fieldControlRowRef.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlRowRef.FieldEditToolTip");
			fieldControlRowRef.XmlValue = "";
			fieldControlRowRef.ParentControl = this;
			fieldControlRowRef.ControlInit(GUIManager,Row, ((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK)Row).FIELD_RowRef, 
				ReadOnly, 
				this.Manager, 
				((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK)Row).FIELD_RowRef.AllowDBNull, 
				((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK)Row).FIELD_RowRef.Caption,
				this.toolTip1,fieldCaptionToolTip, fieldEditToolTip);
			fieldControlRowRef.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged); 
			fieldControlRowRef.OnSetError += new EventHandler(this.fieldControl_OnSetError); 
			this.FieldControls.Add(((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK)Row).FIELD_RowRef.Name, fieldControlRowRef);
			if(this.documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlRowRef, ((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK)Row).FIELD_RowRef);
			// Вызываем метод инициализации пользовательского интерфейса для fieldControlIsActive
			fieldCaptionToolTip = resources.GetString("fieldControlIsActive.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlIsActive.FieldEditToolTip");
			fieldControlIsActive.XmlValue = "";
			fieldControlIsActive.ParentControl = this;
			fieldControlIsActive.ControlInit(GUIManager,Row, ((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK)Row).FIELD_IsActive, 
				ReadOnly, 
				this.Manager, 
				((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK)Row).FIELD_IsActive.AllowDBNull, 
				((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK)Row).FIELD_IsActive.Caption,
				this.toolTip1,fieldCaptionToolTip, fieldEditToolTip);
			fieldControlIsActive.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged); 
			fieldControlIsActive.OnSetError += new EventHandler(this.fieldControl_OnSetError); 
			this.FieldControls.Add(((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK)Row).FIELD_IsActive.Name, fieldControlIsActive);
			if(this.documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsActive, ((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK)Row).FIELD_IsActive);

			// The base initialization runs after all five controls are registered in
			// FieldControls.
			base.ControlCollectionInit();

		}

		/// <summary>
		/// Walks FieldControls rather than the five fields, so it covers exactly what
		/// ControlCollectionInit registered.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			// Any exception in the loop returns false, including a value that is not a
			// FieldControlBase. The loop stops there, and the remaining entries stay both
			// registered and attached to the panel.
			bool LResult = true;
			try
			{
				foreach (DictionaryEntry item in this.FieldControls)
				{
					FieldControlBase ctrl = (FieldControlBase )item.Value;
					// A new delegate with the same target and method is equal to the one added, so
					// the -= removes the handler hooked in ControlCollectionInit.
					ctrl.OnDataChanged -= new FieldEventHandler(this.ctl_OnDataChanged); 
					this.BRARELORRowPanelMain.Controls.Remove(ctrl);
					ctrl.Dispose();
				} 
				// Clear is called only after the loop finishes, because changing the dictionary
				// during foreach would end the enumeration with an exception.
				this.FieldControls.Clear();
			}
			catch 
			{
				LResult = false;
			}

			return LResult;
		}

		protected override bool ControlCollectionValidate()
		{
			// The && short-circuits. If TableRef fails, ValidateFieldValue is never called for
			// HeaderRef, RowRef or IsActive, so only the first invalid field reports.
			bool iResult = true;
			iResult = iResult && fieldControlSequence.ValidateFieldValue();
			iResult = iResult && fieldControlTableRef.ValidateFieldValue();
			iResult = iResult && fieldControlHeaderRef.ValidateFieldValue();
			iResult = iResult && fieldControlRowRef.ValidateFieldValue();
			iResult = iResult && fieldControlIsActive.ValidateFieldValue();

			// Runs whether or not validation passed, before the result is returned.
			this.AfterControlCollectionValidate();
			return iResult;
		}

	
		/// <summary>
		/// Wired to the panel's Enter event in InitializeComponent. Focus entering any field
		/// control raises item selection with this control as the active IRowControl.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			// событие сдесь , а не в базовом контроле - из-за дизайнера.
			if (this.DesignMode) return;
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl,this));
		}

		/// <summary>
		/// Exposes the same panel that InitializeComponent fills and that doControlCollectionClear
		/// removes controls from.
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				return this.BRARELORRowPanelMain;
			} 
		}

		/// <summary>
		/// Runs the base localization first, then applies this control's own resources to the row
		/// and to each field control.
		/// </summary>
		protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters) 
		{
			// выполняем переопределенный метод базового класса ..
			base.doLocalize(localizeParameters);

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_BLOCKRowControl));

			// The row's SummaryTemplate comes from this control's resources and is set only when a
			// row is attached.
			if (this.Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");

			// These null checks let localization run safely even when it starts before the
			// controls exist.
			if(fieldControlSequence != null)
			{
				fieldControlSequence.InterfaceResourceSet = resources;
				fieldControlSequence.Localize(localizeParameters);
			}
			if(fieldControlTableRef != null)
			{
				fieldControlTableRef.InterfaceResourceSet = resources;
				fieldControlTableRef.Localize(localizeParameters);
			}
			if(fieldControlHeaderRef != null)
			{
				fieldControlHeaderRef.InterfaceResourceSet = resources;
				fieldControlHeaderRef.Localize(localizeParameters);
			}
			if(fieldControlRowRef != null)
			{
				fieldControlRowRef.InterfaceResourceSet = resources;
				fieldControlRowRef.Localize(localizeParameters);
			}
			if(fieldControlIsActive != null)
			{
				fieldControlIsActive.InterfaceResourceSet = resources;
				fieldControlIsActive.Localize(localizeParameters);
			}
		}
		
		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) 
		{
			// Disposes the components container, then always calls the base Dispose.
			if( disposing && components != null ) 
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			this.BRARELORRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlTableRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlHeaderRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlRowRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.BRARELORRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// BRARELORRowPanelMain
			// 
			this.BRARELORRowPanelMain.AutoScroll = true;
			this.BRARELORRowPanelMain.Controls.Add(this.fieldControlSequence);
			this.BRARELORRowPanelMain.Controls.Add(this.fieldControlTableRef);
			this.BRARELORRowPanelMain.Controls.Add(this.fieldControlHeaderRef);
			this.BRARELORRowPanelMain.Controls.Add(this.fieldControlRowRef);
			this.BRARELORRowPanelMain.Controls.Add(this.fieldControlIsActive);
			this.BRARELORRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BRARELORRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.BRARELORRowPanelMain.Name = "BRARELORRowPanelMain";
			this.BRARELORRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.BRARELORRowPanelMain.TabIndex = 0;
			this.BRARELORRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlSequence
			// 
			this.fieldControlSequence.AllowNull = true;
			this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
			this.fieldControlSequence.IsFieldReadOnly = false;
			this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
			this.fieldControlSequence.Name = "fieldControlSequence";
			this.fieldControlSequence.Row = null;
			this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSequence.TabIndex = 1;
			this.fieldControlSequence.Value = null;
			// 
			// fieldControlTableRef
			// 
			this.fieldControlTableRef.AllowNull = true;
			this.fieldControlTableRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQsNCx0LvQuNGG0LAg0L7RgtGH0ZHRgtC90L7RgdGC0Lg=");
			this.fieldControlTableRef.IsFieldReadOnly = false;
			this.fieldControlTableRef.Location = new System.Drawing.Point(20, 70);
			this.fieldControlTableRef.Name = "fieldControlTableRef";
			this.fieldControlTableRef.Row = null;
			this.fieldControlTableRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTableRef.TabIndex = 1;
			this.fieldControlTableRef.Value = null;
			// 
			// fieldControlHeaderRef
			// 
			this.fieldControlHeaderRef.AllowNull = true;
			this.fieldControlHeaderRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNCw0YTQsCDQvtGC0YfRkdGC0L3QvtGB0YLQuA==");
			this.fieldControlHeaderRef.IsFieldReadOnly = false;
			this.fieldControlHeaderRef.Location = new System.Drawing.Point(20, 120);
			this.fieldControlHeaderRef.Name = "fieldControlHeaderRef";
			this.fieldControlHeaderRef.Row = null;
			this.fieldControlHeaderRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlHeaderRef.TabIndex = 1;
			this.fieldControlHeaderRef.Value = null;
			// 
			// fieldControlRowRef
			// 
			this.fieldControlRowRef.AllowNull = true;
			this.fieldControlRowRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCwINC+0YLRh9GR0YLQvdC+0YHRgtC4");
			this.fieldControlRowRef.IsFieldReadOnly = false;
			this.fieldControlRowRef.Location = new System.Drawing.Point(20, 170);
			this.fieldControlRowRef.Name = "fieldControlRowRef";
			this.fieldControlRowRef.Row = null;
			this.fieldControlRowRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlRowRef.TabIndex = 1;
			this.fieldControlRowRef.Value = null;
			// 
			// fieldControlIsActive
			// 
			this.fieldControlIsActive.AllowNull = true;
			this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90L4=");
			this.fieldControlIsActive.IsFieldReadOnly = false;
			this.fieldControlIsActive.Location = new System.Drawing.Point(20, 220);
			this.fieldControlIsActive.Name = "fieldControlIsActive";
			this.fieldControlIsActive.Row = null;
			this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsActive.TabIndex = 1;
			this.fieldControlIsActive.Value = null;
			// 
			// RALDEVIK_BLOCKRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.BRARELORRowPanelMain);
			this.Name = "RALDEVIK_BLOCKRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.BRARELORRowPanelMain, 0);
			this.BRARELORRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		
		/// <summary>
		/// From here on, these are empty overrides of base-class hooks; code placed in them affects
		/// only this row type.
		/// </summary>
		protected override void AfterInit_CustomCode() {
		}
		
		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args) {
		}
		
		protected override void AfterControlCollectionValidate_CustomCode() {
		}
		
		protected override void AfterFormDesign_CustomCode() {
		}
		
		protected override void AfterSetButtons_CustomCode() {
		}
		
		protected override void AfterDelete_CustomCode() {
		}
		
		protected override void AfterEdit_CustomCode() {
		}
		
		protected override void AfterSelection_CustomCode() {
		}
		
		protected override void BeforeEdit_CustomCode() {
		}
	}
}
