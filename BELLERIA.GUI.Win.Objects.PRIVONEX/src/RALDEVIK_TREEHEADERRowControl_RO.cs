/*
 * Shows a single RALDEVIK_TREEHEADER row as a panel of seven field controls: Sequence, HeaderRef,
 * LowLevelCount, MaxLevels, Caption, VMerge and RMerge. The constructor builds the controls and
 * localizes them. Init then chooses the layout helper and hands over to the base class.
 * ControlCollectionInit binds each control to its row field and registers it in FieldControls.
 * ControlCollectionSetValues copies row values into the controls, ControlCollectionChangeValues
 * writes them back into the row, and ControlCollectionValidate checks them.
 * doControlCollectionClear unhooks and disposes whatever FieldControls holds, so that dictionary
 * is the state that init and teardown share.
 */
using System;
using System.Collections;

using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;

using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Journal;
using BELLERIA.GUI.GUIEvents;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Objects.PRIVONEX;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	/// <summary>
	/// Представление в строке таблицы СТАТ_ОТЧЕТ(Только для чтения)
	/// </summary>
	public partial class RALDEVIK_TREEHEADERRowControl_RO : PieceRowControlBase
	{
		/// <summary>
		/// Designer-friendly constructor: it passes a null manager, so the localization step in the
		/// main constructor is skipped.
		/// </summary>
		public RALDEVIK_TREEHEADERRowControl_RO() : this( null )
		{
		}
		/// <summary>
		/// Holds the prefix passed to setPropertiesPrefix; it starts out empty.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;
		
		public RALDEVIK_TREEHEADERRowControl_RO( IGUIObjectManager manager ) : base(manager)
		{
            // Both values are set before InitializeComponent, and ControlCollectionSetValues later
            // copies them into every field control through DocumentTypeMode and
            // DocumentStructName.
            documentTypeMode_ = "RO";
            documentStructName_ = "RALDEVIK_TREEHEADER";
			// Required for Windows Form Designer support
			InitializeComponent();
			// Localization needs the manager's resources, so it is skipped in the designer or when
			// there is no manager; the parameterless constructor always reaches this point with a
			// null manager.
			if (!DesignMode && manager != null)
			{
				Localize( new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false) );
			}
		}

		#region IRowControl Members
		/// <summary>
		/// Инициализация
		/// </summary>
		/// <param name="guiManager">GUI-менеджер объектов</param>
		/// <param name="rowToEdit">Строка для редактирования</param>
		/// <param name="parentRowCollection">Коллекция, в которой находится строка</param>
		/// <param name="readOnly">Признак "Только для чтения"</param>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// The language and layouts path come from the row being edited, or from the parent
			// collection's document when there is no row yet, so parentRowCollection must be
			// non-null whenever rowToEdit is null.
			if (rowToEdit == null)
				this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_TREEHEADER", "RO", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_TREEHEADER", "RO", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			

			
			
				// layoutHelper_ has to be assigned before this call, because propertiesFileName
				// and propertiesFullFileName dereference it.
				base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		/// <summary>
		/// Задать префикс настроек
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
			// Only stores the value; nothing in this class reads it back.
			prop_extra_prefix = prefix;
		}
		#endregion "IRowControl Members"

		/// <summary>
		/// Имя файла с настройками
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				// Reads from the helper built in Init, so using this property before Init throws a
				// NullReferenceException.
				return layoutHelper_.GetSettingsFileName();
			}
		}

		/// <summary>
		/// Имя файла с настройками, включая полный путь
		/// </summary>
		protected override string propertiesFullFileName
		{
			get
			{
				// Full path as reported by the layout helper, as opposed to the bare settings file
				// name above.
				return layoutHelper_.FileName;
			}
		}                      
		
		/// <summary>
		/// Задать значения в элементах управления
		/// </summary>
		/// <param name="Row">Строка со значениями (пустая строка => новая строка)</param>
		protected override void ControlCollectionSetValues( IRow Row )
		{
			// поле Sequence (целое)
			fieldControlSequence.FieldValue = (Row as RALDEVIK_TREEHEADER).FIELD_Sequence;
			// Each control is given the row's value first and then the mode and structure name, so
			// all seven controls end up tagged "RO" and "RALDEVIK_TREEHEADER".
			fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
			fieldControlSequence.DocumentStructName = DocumentStructName;   
			// поле HeaderRef (ссылка на строку)
			fieldControlHeaderRef.FieldValue = (Row as RALDEVIK_TREEHEADER).FIELD_HeaderRef;
			fieldControlHeaderRef.DocumentTypeMode = DocumentTypeMode;
			fieldControlHeaderRef.DocumentStructName = DocumentStructName;   
			// поле LowLevelCount (целое)
			fieldControlLowLevelCount.FieldValue = (Row as RALDEVIK_TREEHEADER).FIELD_LowLevelCount;
			fieldControlLowLevelCount.DocumentTypeMode = DocumentTypeMode;
			fieldControlLowLevelCount.DocumentStructName = DocumentStructName;   
			// поле MaxLevels (целое)
			fieldControlMaxLevels.FieldValue = (Row as RALDEVIK_TREEHEADER).FIELD_MaxLevels;
			fieldControlMaxLevels.DocumentTypeMode = DocumentTypeMode;
			fieldControlMaxLevels.DocumentStructName = DocumentStructName;   
			// поле Caption (строковое)
			fieldControlCaption.FieldValue = (Row as RALDEVIK_TREEHEADER).FIELD_Caption;
			fieldControlCaption.DocumentTypeMode = DocumentTypeMode;
			fieldControlCaption.DocumentStructName = DocumentStructName;   
			// поле VMerge (целое)
			fieldControlVMerge.FieldValue = (Row as RALDEVIK_TREEHEADER).FIELD_VMerge;
			fieldControlVMerge.DocumentTypeMode = DocumentTypeMode;
			fieldControlVMerge.DocumentStructName = DocumentStructName;   
			// поле RMerge (целое)
			fieldControlRMerge.FieldValue = (Row as RALDEVIK_TREEHEADER).FIELD_RMerge;
			fieldControlRMerge.DocumentTypeMode = DocumentTypeMode;
			fieldControlRMerge.DocumentStructName = DocumentStructName;   
			// Base processing runs only after every control holds its new value.
			base.ControlCollectionSetValues (Row);
		}
		/// <summary>
		/// Получить контрол по имени поля
		/// </summary>
		/// <param name="fieldName">Имя поля</param>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			// Stays null for any name that has no case below; the switch is case-sensitive, so
			// "sequence" also returns null.
			IFieldControl ctrl = null;
			switch (fieldName)
			{
				case "Sequence":
					ctrl = fieldControlSequence;
					break;
				case "HeaderRef":
					ctrl = fieldControlHeaderRef;
					break;
				case "LowLevelCount":
					ctrl = fieldControlLowLevelCount;
					break;
				case "MaxLevels":
					ctrl = fieldControlMaxLevels;
					break;
				case "Caption":
					ctrl = fieldControlCaption;
					break;
				case "VMerge":
					ctrl = fieldControlVMerge;
					break;
				case "RMerge":
					ctrl = fieldControlRMerge;
					break;
			}
			return ctrl;
		}

		/// <summary>
		/// Сбросить значения в документе в соответствии со значениями в элементах управления
		/// </summary>
		/// <param name="Row">Структура, в которой изменяются значения</param>
		protected override void ControlCollectionChangeValues( IRow Row )
		{
			// поле Sequence (целое)
			fieldControlSequence.ChangeField ((Row as RALDEVIK_TREEHEADER).FIELD_Sequence, Row);
			// поле HeaderRef (ссылка на строку)
			fieldControlHeaderRef.ChangeField ((Row as RALDEVIK_TREEHEADER).FIELD_HeaderRef, Row);
			// поле LowLevelCount (целое)
			fieldControlLowLevelCount.ChangeField ((Row as RALDEVIK_TREEHEADER).FIELD_LowLevelCount, Row);
			// поле MaxLevels (целое)
			fieldControlMaxLevels.ChangeField ((Row as RALDEVIK_TREEHEADER).FIELD_MaxLevels, Row);
			// поле Caption (строковое)
			fieldControlCaption.ChangeField ((Row as RALDEVIK_TREEHEADER).FIELD_Caption, Row);
			// поле VMerge (целое)
			fieldControlVMerge.ChangeField ((Row as RALDEVIK_TREEHEADER).FIELD_VMerge, Row);
			// поле RMerge (целое)
			fieldControlRMerge.ChangeField ((Row as RALDEVIK_TREEHEADER).FIELD_RMerge, Row);
			// This is the reverse of ControlCollectionSetValues: each control writes its edited
			// value into the matching field of Row, and the base runs last.
			base.ControlCollectionChangeValues( Row );
		}

		/// <summary>
		/// Первичная инициализация элементов управления
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// Row must be a RALDEVIK_TREEHEADER. Otherwise "as" yields null and the first
			// field access below throws a NullReferenceException.
			ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIK_TREEHEADERRowControl_RO));
			// The two tooltip strings are reused for each field in turn. ResourceManager.GetString
			// returns null for a key that is missing, so a field with no entry simply gets null
			// tooltips.
			string sCaptionToolTip = string.Empty;
			string sEditToolTip = string.Empty;
			string sComboEditToolTip = string.Empty;
			sCaptionToolTip = resources.GetString( "fieldControlSequence.FieldCaptionToolTip" );
			sEditToolTip = resources.GetString( "fieldControlSequence.FieldEditToolTip" );
			// поле Sequence (целое)
			fieldControlSequence.ParentControl = this;
			// Nullability and caption come from the row's field definition rather than from the
			// designer settings, so whatever AllowNull was set in InitializeComponent is replaced
			// here.
			fieldControlSequence.ControlInit( GUIManager, this.Row, (Row as RALDEVIK_TREEHEADER).FIELD_Sequence, true, Manager, (Row as RALDEVIK_TREEHEADER).FIELD_Sequence.AllowDBNull, (Row as RALDEVIK_TREEHEADER).FIELD_Sequence.Caption, toolTip1, sCaptionToolTip, sEditToolTip);
			fieldControlSequence.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Registering the control under the field's Name is what makes it visible to
			// doControlCollectionClear, which tears down only what FieldControls holds.
			FieldControls.Add( (Row as RALDEVIK_TREEHEADER).FIELD_Sequence.Name, this.fieldControlSequence );
			// The document-level subscription is made only when a document control was supplied to
			// Init.
			if( documentControl_ != null ) documentControl_.SubScribe_Field(Row, fieldControlSequence, (Row as RALDEVIK_TREEHEADER).FIELD_Sequence);
			sCaptionToolTip = resources.GetString( "fieldControlHeaderRef.FieldCaptionToolTip" );
			sEditToolTip = resources.GetString( "fieldControlHeaderRef.FieldEditToolTip" );
			// поле HeaderRef (ссылка на строку)
			fieldControlHeaderRef.ParentControl = this;
			fieldControlHeaderRef.ControlInit( GUIManager, this.Row, (Row as RALDEVIK_TREEHEADER).FIELD_HeaderRef, true, Manager, (Row as RALDEVIK_TREEHEADER).FIELD_HeaderRef.AllowDBNull, (Row as RALDEVIK_TREEHEADER).FIELD_HeaderRef.Caption, toolTip1, sCaptionToolTip, sEditToolTip);
			fieldControlHeaderRef.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlHeaderRef.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add( (Row as RALDEVIK_TREEHEADER).FIELD_HeaderRef.Name, this.fieldControlHeaderRef );
			if( documentControl_ != null ) documentControl_.SubScribe_Field(Row, fieldControlHeaderRef, (Row as RALDEVIK_TREEHEADER).FIELD_HeaderRef);
			sCaptionToolTip = resources.GetString( "fieldControlLowLevelCount.FieldCaptionToolTip" );
			sEditToolTip = resources.GetString( "fieldControlLowLevelCount.FieldEditToolTip" );
			// поле LowLevelCount (целое)
			fieldControlLowLevelCount.ParentControl = this;
			fieldControlLowLevelCount.ControlInit( GUIManager, this.Row, (Row as RALDEVIK_TREEHEADER).FIELD_LowLevelCount, true, Manager, (Row as RALDEVIK_TREEHEADER).FIELD_LowLevelCount.AllowDBNull, (Row as RALDEVIK_TREEHEADER).FIELD_LowLevelCount.Caption, toolTip1, sCaptionToolTip, sEditToolTip);
			fieldControlLowLevelCount.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlLowLevelCount.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add( (Row as RALDEVIK_TREEHEADER).FIELD_LowLevelCount.Name, this.fieldControlLowLevelCount );
			if( documentControl_ != null ) documentControl_.SubScribe_Field(Row, fieldControlLowLevelCount, (Row as RALDEVIK_TREEHEADER).FIELD_LowLevelCount);
			sCaptionToolTip = resources.GetString( "fieldControlMaxLevels.FieldCaptionToolTip" );
			sEditToolTip = resources.GetString( "fieldControlMaxLevels.FieldEditToolTip" );
			// поле MaxLevels (целое)
			fieldControlMaxLevels.ParentControl = this;
			fieldControlMaxLevels.ControlInit( GUIManager, this.Row, (Row as RALDEVIK_TREEHEADER).FIELD_MaxLevels, true, Manager, (Row as RALDEVIK_TREEHEADER).FIELD_MaxLevels.AllowDBNull, (Row as RALDEVIK_TREEHEADER).FIELD_MaxLevels.Caption, toolTip1, sCaptionToolTip, sEditToolTip);
			fieldControlMaxLevels.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlMaxLevels.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add( (Row as RALDEVIK_TREEHEADER).FIELD_MaxLevels.Name, this.fieldControlMaxLevels );
			if( documentControl_ != null ) documentControl_.SubScribe_Field(Row, fieldControlMaxLevels, (Row as RALDEVIK_TREEHEADER).FIELD_MaxLevels);
			sCaptionToolTip = resources.GetString( "fieldControlCaption.FieldCaptionToolTip" );
			sEditToolTip = resources.GetString( "fieldControlCaption.FieldEditToolTip" );
			// поле Caption (строковое)
			fieldControlCaption.ParentControl = this;
			fieldControlCaption.ControlInit( GUIManager, this.Row, (Row as RALDEVIK_TREEHEADER).FIELD_Caption, true, Manager, (Row as RALDEVIK_TREEHEADER).FIELD_Caption.AllowDBNull, (Row as RALDEVIK_TREEHEADER).FIELD_Caption.Caption, toolTip1, sCaptionToolTip, sEditToolTip);
			fieldControlCaption.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlCaption.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add( (Row as RALDEVIK_TREEHEADER).FIELD_Caption.Name, this.fieldControlCaption );
			if( documentControl_ != null ) documentControl_.SubScribe_Field(Row, fieldControlCaption, (Row as RALDEVIK_TREEHEADER).FIELD_Caption);
			sCaptionToolTip = resources.GetString( "fieldControlVMerge.FieldCaptionToolTip" );
			sEditToolTip = resources.GetString( "fieldControlVMerge.FieldEditToolTip" );
			// поле VMerge (целое)
			fieldControlVMerge.ParentControl = this;
			fieldControlVMerge.ControlInit( GUIManager, this.Row, (Row as RALDEVIK_TREEHEADER).FIELD_VMerge, true, Manager, (Row as RALDEVIK_TREEHEADER).FIELD_VMerge.AllowDBNull, (Row as RALDEVIK_TREEHEADER).FIELD_VMerge.Caption, toolTip1, sCaptionToolTip, sEditToolTip);
			fieldControlVMerge.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlVMerge.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add( (Row as RALDEVIK_TREEHEADER).FIELD_VMerge.Name, this.fieldControlVMerge );
			if( documentControl_ != null ) documentControl_.SubScribe_Field(Row, fieldControlVMerge, (Row as RALDEVIK_TREEHEADER).FIELD_VMerge);
	// Set after ControlInit so it wins over whatever ControlInit configured; VMerge cannot be
	// edited even though the designer left it editable.
	fieldControlVMerge.IsFieldReadOnly = true;
			sCaptionToolTip = resources.GetString( "fieldControlRMerge.FieldCaptionToolTip" );
			sEditToolTip = resources.GetString( "fieldControlRMerge.FieldEditToolTip" );
			// поле RMerge (целое)
			fieldControlRMerge.ParentControl = this;
			fieldControlRMerge.ControlInit( GUIManager, this.Row, (Row as RALDEVIK_TREEHEADER).FIELD_RMerge, true, Manager, (Row as RALDEVIK_TREEHEADER).FIELD_RMerge.AllowDBNull, (Row as RALDEVIK_TREEHEADER).FIELD_RMerge.Caption, toolTip1, sCaptionToolTip, sEditToolTip);
			fieldControlRMerge.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlRMerge.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add( (Row as RALDEVIK_TREEHEADER).FIELD_RMerge.Name, this.fieldControlRMerge );
			if( documentControl_ != null ) documentControl_.SubScribe_Field(Row, fieldControlRMerge, (Row as RALDEVIK_TREEHEADER).FIELD_RMerge);
	// RMerge is locked in the same way, after its own ControlInit.
	fieldControlRMerge.IsFieldReadOnly = true;
			// Base initialization runs only after all seven controls are bound and registered.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Удаление элементов управления
		/// </summary>
		/// <returns>Результат выполнения операции</returns>
		protected override bool doControlCollectionClear()
		{            
			// Becomes false if any removal or disposal throws.
			bool res = true;
			try
			{
				foreach (DictionaryEntry item in FieldControls)
				{
					FieldControlBase ctl = (FieldControlBase)(item.Value);
					// Delegate equality compares target and method, so this new delegate removes
					// the one added in ControlCollectionInit.
					ctl.OnDataChanged -= new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					// The control is taken off the panel before it is disposed, so the panel is
					// never left holding a disposed child.
					PRIVONEXRowPanelMain.Controls.Remove(ctl);
					ctl.Dispose();
				}
				// If an exception occurs earlier, this call is skipped and the remaining entries
				// stay in FieldControls.
				FieldControls.Clear();
			}
			catch
			{
				res = false;
			}
			return res;
		}

		/// <summary>
		/// Проверка значений в полях
		/// </summary>
		/// <returns>Результат выполнения операции</returns>
		protected override bool ControlCollectionValidate()
		{
			// Because && short-circuits, validation stops at the first control that fails. For
			// example, if HeaderRef fails, Sequence and HeaderRef are checked but LowLevelCount
			// through RMerge are never called.
			bool res = true;
			res = res && fieldControlSequence.ValidateFieldValue();
			res = res && fieldControlHeaderRef.ValidateFieldValue();
			res = res && fieldControlLowLevelCount.ValidateFieldValue();
			res = res && fieldControlMaxLevels.ValidateFieldValue();
			res = res && fieldControlCaption.ValidateFieldValue();
			res = res && fieldControlVMerge.ValidateFieldValue();
			res = res && fieldControlRMerge.ValidateFieldValue();
			// Runs whether or not validation passed, and its result does not change the returned
			// value.
			AfterControlCollectionValidate();
			return res;
		}

		/// <summary>
		/// Обработка получения фокуса панели
		/// </summary>
		private void panelMain_Enter(object sender, EventArgs e)
		{
			// No selection event is raised while the form is open in the designer.
			if (DesignMode) return ;
			// Tells listeners that this row control became the active item when focus enters its
			// panel.
			Rise_OnItemSelect( new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this) );
		}

		#region свойства

		/// <summary>
		/// Панель с контролами (для сворачивания/разворачивания соответственно видимости в режиме "Таблица")
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain
		{
			// Gives the base class the docked panel that holds all the field controls, which it
			// collapses or expands in table mode.
			get { return this.PRIVONEXRowPanelMain; }
		}

		#endregion "свойства"
		#region локализация

		/// <summary>
		/// выполнить локализацию данного контрола
		/// </summary>
		/// <param name="localizeParameters">параметры локализации</param>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The base class localizes first, and the per-field work below happens only when the
			// interface itself is being localized.
			base.doLocalize( localizeParameters );
			if (localizeParameters.LocalizeInterface)
			{
				// A single resource manager is shared by the row summary template and all seven
				// field controls.
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TREEHEADERRowControl_RO));
				// The summary template string is taken from this control's own resources and
				// applied only when a row is attached.
				if (this.Row != null) this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");
				// The null checks guard against localization running before InitializeComponent
				// has created the controls.
				if (this.fieldControlSequence != null)
				{
					this.fieldControlSequence.InterfaceResourceSet = resources;
					this.fieldControlSequence.Localize(localizeParameters);
				}
				if (this.fieldControlHeaderRef != null)
				{
					this.fieldControlHeaderRef.InterfaceResourceSet = resources;
					this.fieldControlHeaderRef.Localize(localizeParameters);
				}
				if (this.fieldControlLowLevelCount != null)
				{
					this.fieldControlLowLevelCount.InterfaceResourceSet = resources;
					this.fieldControlLowLevelCount.Localize(localizeParameters);
				}
				if (this.fieldControlMaxLevels != null)
				{
					this.fieldControlMaxLevels.InterfaceResourceSet = resources;
					this.fieldControlMaxLevels.Localize(localizeParameters);
				}
				if (this.fieldControlCaption != null)
				{
					this.fieldControlCaption.InterfaceResourceSet = resources;
					this.fieldControlCaption.Localize(localizeParameters);
				}
				if (this.fieldControlVMerge != null)
				{
					this.fieldControlVMerge.InterfaceResourceSet = resources;
					this.fieldControlVMerge.Localize(localizeParameters);
				}
				if (this.fieldControlRMerge != null)
				{
					this.fieldControlRMerge.InterfaceResourceSet = resources;
					this.fieldControlRMerge.Localize(localizeParameters);
				}
			}
		}

		#endregion локализация
		
		#region dispose
		/// <summary>
		/// Освободить ресурсы
		/// </summary>
		/// <param name="disposing">Если True - освободить ресурсы</param>
		protected override void Dispose( bool disposing )
		{
			// The designer's components container is released only on an explicit Dispose and not
			// from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Always called, so base-class cleanup happens on both paths.
			base.Dispose( disposing );
		}
		#endregion dispose
	}
}
