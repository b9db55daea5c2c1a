/*
 * Binds one RALDEVIK_TREEHEADER row to a WinForms panel of seven field controls for editing. The
 * constructor sets the EDIT mode and structure name, builds the controls and localizes them when a
 * manager is given. Init creates layoutHelper_ before the base Init; the settings file names are
 * read from it. ControlCollectionInit ties each control to its row field, events and document
 * subscriber and registers it in FieldControls. ControlCollectionSetValues copies the row into the
 * controls, ControlCollectionChangeValues writes them back, and ControlCollectionValidate checks
 * them. doControlCollectionClear walks FieldControls to detach, remove and dispose the controls.
 */
namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	using BELLERIA.BLL.Document;
	using BELLERIA.GUI.GUIEvents;
	using BELLERIA.GUI.Win.Common;
	using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

	/// <summary>
	/// Строка в основной шапке
	/// </summary>
	public class RALDEVIK_TREEHEADERRowControl_EDIT : PieceRowControlBase, IRowControl
	{
		/// <summary>
		/// Host for the field controls. InitializeComponent stacks them at x=20 and y=20, 70, …,
		/// 320 in 50-pixel steps, each 450×50, so the last one ends at y=370. The panel is docked
		/// to fill the control with AutoScroll on, so a scrollbar appears when the visible area is
		/// shorter than that.
		/// </summary>
		private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
		/// <summary>
		/// There is one control per row field. FieldControlInt serves Sequence, LowLevelCount,
		/// MaxLevels, VMerge and RMerge, FieldControlRow serves HeaderRef, and FieldControlString
		/// serves Caption. InitializeComponent creates them with GUIObjectManager.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlHeaderRef;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlLowLevelCount;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlMaxLevels;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCaption;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlVMerge;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlRMerge;

		/// <summary>
		/// Passes a null manager, so the localization step in the main constructor is skipped.
		/// </summary>
		public RALDEVIK_TREEHEADERRowControl_EDIT() : this(null) { }

		/// <summary>
		/// Holds the value given to setPropertiesPrefix. It starts as an empty string.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="manager">Менеджер объектов</param>
		public RALDEVIK_TREEHEADERRowControl_EDIT(IGUIObjectManager manager) : base(manager)
		{
			// Fixes this control to the EDIT mode of the RALDEVIK_TREEHEADER structure. Init
			// passes the same two strings to LayoutHelper.
			this.documentTypeMode_ = @"EDIT";
			this.documentStructName_ = @"RALDEVIK_TREEHEADER";

			// Creates the panel and field controls before localization, because doLocalize works
			// on those controls.
			InitializeComponent();

			// Localization is skipped in the designer and whenever no manager was supplied, as
			// with the parameterless constructor.
			if (!this.DesignMode && manager != null)
			{
				// Локализуем компонент
				this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
			}
		}

		/// <summary>
		/// Инициализация
		/// </summary>
		public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// With no row to edit, the language and layout path come from the parent collection's
			// document, so parentRowCollection must then be non-null. Otherwise they come from the
			// row itself.
			if (rowToEdit == null)
				this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_TREEHEADER", "EDIT", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_TREEHEADER", "EDIT", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

			// layoutHelper_ is assigned before this call. propertiesFileName and
			// propertiesFullFileName both read it, so they depend on Init having run first.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		/// <summary>
		/// Устанавливает префикс имени файла хранения пользовательских настроек
		/// </summary>
		/// <param name="prefix">Префикс имени файла</param>
		public void setPropertiesPrefix(string prefix)
		{
			// Replaces any earlier prefix.
			this.prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Файл свойств компонента
		/// </summary>
		protected override string propertiesFileName { get { return this.layoutHelper_.GetSettingsFileName(); } }

		/// <summary>
		/// Путь к файлу свойств
		/// </summary>
		protected override string propertiesFullFileName { get { return this.layoutHelper_.FileName; } }

		/// <summary>
		/// Устанавливает значения контролов в соответствии с данными объекта строки
		/// </summary>
		/// <param name="Row"></param>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			// Row is cast with "as". Any row that is not a RALDEVIK_TREEHEADER gives null,
			// and the member access throws NullReferenceException. The same applies to every cast
			// in this class.
			this.fieldControlSequence.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_Sequence;
			// Besides its value, each control gets the current document mode and structure name.
			this.fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlSequence.DocumentStructName = this.DocumentStructName;
			this.fieldControlHeaderRef.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_HeaderRef;
			this.fieldControlHeaderRef.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlHeaderRef.DocumentStructName = this.DocumentStructName;
			this.fieldControlLowLevelCount.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_LowLevelCount;
			this.fieldControlLowLevelCount.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlLowLevelCount.DocumentStructName = this.DocumentStructName;
			this.fieldControlMaxLevels.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_MaxLevels;
			this.fieldControlMaxLevels.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlMaxLevels.DocumentStructName = this.DocumentStructName;
			this.fieldControlCaption.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_Caption;
			this.fieldControlCaption.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlCaption.DocumentStructName = this.DocumentStructName;
			this.fieldControlVMerge.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_VMerge;
			this.fieldControlVMerge.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlVMerge.DocumentStructName = this.DocumentStructName;
			this.fieldControlRMerge.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_RMerge;
			this.fieldControlRMerge.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlRMerge.DocumentStructName = this.DocumentStructName;
			// The base class runs last, after the seven controls already hold the row's values.
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Returns the control for a field name by exact, case-sensitive match. An unknown name,
		/// such as "sequence" in lower case, matches no case and yields null.
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			// Stays null unless one of the seven names below matches.
			BELLERIA.GUI.Win.Fields.IFieldControl fieldControl = null;
			switch (fieldName)
			{
				case "Sequence":
					fieldControl = this.fieldControlSequence;
					break;
				case "HeaderRef":
					fieldControl = this.fieldControlHeaderRef;
					break;
				case "LowLevelCount":
					fieldControl = this.fieldControlLowLevelCount;
					break;
				case "MaxLevels":
					fieldControl = this.fieldControlMaxLevels;
					break;
				case "Caption":
					fieldControl = this.fieldControlCaption;
					break;
				case "VMerge":
					fieldControl = this.fieldControlVMerge;
					break;
				case "RMerge":
					fieldControl = this.fieldControlRMerge;
					break;
			}
			return fieldControl;
		}

		/// <summary>
		/// Устанавливает значения объекта строки c данными контролов
		/// </summary>
		/// <param name="Row"></param>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			// Each control writes its value back into the matching field of Row through
			// ChangeField, in declaration order. The base class runs after all seven.
			this.fieldControlSequence.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_Sequence, Row);
			this.fieldControlHeaderRef.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_HeaderRef, Row);
			this.fieldControlLowLevelCount.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_LowLevelCount, Row);
			this.fieldControlMaxLevels.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_MaxLevels, Row);
			this.fieldControlCaption.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_Caption, Row);
			this.fieldControlVMerge.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_VMerge, Row);
			this.fieldControlRMerge.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_RMerge, Row);
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Инициализировать компоненты для редактирования полей
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// Resources come from this type's resource file. Tooltip keys are the control name
			// plus ".FieldCaptionToolTip" or ".FieldEditToolTip", and GetString returns null for a
			// key that is absent.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TREEHEADERRowControl_EDIT));
			string FieldCaptionToolTip = string.Empty;
			string FieldEditToolTip = string.Empty;


			FieldCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			FieldEditToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
			// Each field goes through the same steps. Set the parent, then ControlInit with the
			// row, its field, the field's AllowDBNull and Caption, and the tooltips. Hook the
			// change and error events, register the control in FieldControls, and subscribe it to
			// the document control if there is one.
			this.fieldControlSequence.ParentControl = this;
			this.fieldControlSequence.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_Sequence, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_Sequence.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_Sequence.Caption, this.toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			this.fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlSequence.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			// The key is the field's own Name, so GetFieldControl's switch and this collection
			// both use field names.
			this.FieldControls.Add((this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_Sequence.Name, this.fieldControlSequence);
			// When documentControl_ is set it must implement IObjectUISubscriber, since the direct
			// cast throws InvalidCastException otherwise.
			if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, this.fieldControlSequence, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_Sequence);



			// Same sequence for HeaderRef, the only field bound through a FieldControlRow.
			FieldCaptionToolTip = resources.GetString("fieldControlHeaderRef.FieldCaptionToolTip");
			FieldEditToolTip = resources.GetString("fieldControlHeaderRef.FieldEditToolTip");
			this.fieldControlHeaderRef.ParentControl = this;
			this.fieldControlHeaderRef.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_HeaderRef, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_HeaderRef.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_HeaderRef.Caption, this.toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			this.fieldControlHeaderRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlHeaderRef.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add((this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_HeaderRef.Name, this.fieldControlHeaderRef);
			if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, this.fieldControlHeaderRef, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_HeaderRef);



			FieldCaptionToolTip = resources.GetString("fieldControlLowLevelCount.FieldCaptionToolTip");
			FieldEditToolTip = resources.GetString("fieldControlLowLevelCount.FieldEditToolTip");
			this.fieldControlLowLevelCount.ParentControl = this;
			this.fieldControlLowLevelCount.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_LowLevelCount, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_LowLevelCount.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_LowLevelCount.Caption, this.toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			this.fieldControlLowLevelCount.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlLowLevelCount.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add((this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_LowLevelCount.Name, this.fieldControlLowLevelCount);
			if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, this.fieldControlLowLevelCount, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_LowLevelCount);



			FieldCaptionToolTip = resources.GetString("fieldControlMaxLevels.FieldCaptionToolTip");
			FieldEditToolTip = resources.GetString("fieldControlMaxLevels.FieldEditToolTip");
			this.fieldControlMaxLevels.ParentControl = this;
			this.fieldControlMaxLevels.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_MaxLevels, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_MaxLevels.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_MaxLevels.Caption, this.toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			this.fieldControlMaxLevels.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlMaxLevels.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add((this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_MaxLevels.Name, this.fieldControlMaxLevels);
			if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, this.fieldControlMaxLevels, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_MaxLevels);



			FieldCaptionToolTip = resources.GetString("fieldControlCaption.FieldCaptionToolTip");
			FieldEditToolTip = resources.GetString("fieldControlCaption.FieldEditToolTip");
			this.fieldControlCaption.ParentControl = this;
			// Caption is the one string field, handled by FieldControlString.
			this.fieldControlCaption.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_Caption, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_Caption.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_Caption.Caption, this.toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			this.fieldControlCaption.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlCaption.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add((this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_Caption.Name, this.fieldControlCaption);
			if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, this.fieldControlCaption, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_Caption);



			FieldCaptionToolTip = resources.GetString("fieldControlVMerge.FieldCaptionToolTip");
			FieldEditToolTip = resources.GetString("fieldControlVMerge.FieldEditToolTip");
			this.fieldControlVMerge.ParentControl = this;
			this.fieldControlVMerge.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_VMerge, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_VMerge.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_VMerge.Caption, this.toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			this.fieldControlVMerge.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlVMerge.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add((this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_VMerge.Name, this.fieldControlVMerge);
			if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, this.fieldControlVMerge, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_VMerge);

			// Set after ControlInit and the subscription, so VMerge ends this method read-only
			// whatever readOnly value Init received. This replaces the false given in
			// InitializeComponent.
			this.fieldControlVMerge.IsFieldReadOnly = true;

			FieldCaptionToolTip = resources.GetString("fieldControlRMerge.FieldCaptionToolTip");
			FieldEditToolTip = resources.GetString("fieldControlRMerge.FieldEditToolTip");
			this.fieldControlRMerge.ParentControl = this;
			this.fieldControlRMerge.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_RMerge, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_RMerge.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_RMerge.Caption, this.toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			this.fieldControlRMerge.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlRMerge.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add((this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_RMerge.Name, this.fieldControlRMerge);
			if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, this.fieldControlRMerge, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEHEADER).FIELD_RMerge);

			// RMerge is made read-only the same way, after its ControlInit.
			this.fieldControlRMerge.IsFieldReadOnly = true;

			// The base class runs after the seven controls are registered in FieldControls.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Освободить все контролы со страницы
		/// </summary>
		/// <returns>Результат выполнения</returns>
		protected override bool doControlCollectionClear()
		{
			// Starts true and becomes false only if a step in the try block throws.
			bool result = true;

			try
			{
				// For each registered control, removes the OnDataChanged handler, takes the
				// control off the panel, then disposes it. The loop walks FieldControls rather
				// than the panel's Controls, so removing from the panel does not disturb it.
				foreach (System.Collections.DictionaryEntry item in this.FieldControls)
				{
					// The cast throws if a stored value is not a FieldControlBase. The catch turns
					// that into a false result.
					BELLERIA.GUI.Win.Fields.FieldControlBase fieldControl = (BELLERIA.GUI.Win.Fields.FieldControlBase)item.Value;
					fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
					this.PRIVONEXRowPanelMain.Controls.Remove(fieldControl);
					fieldControl.Dispose();
				}
				// Reached only when every entry was processed without an exception. After an
				// exception, the remaining controls and the collection are left untouched and
				// false is returned.
				this.FieldControls.Clear();
			}
			catch
			{
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Проверка введенной в контролы информации
		/// </summary>
		/// <returns></returns>
		protected override bool ControlCollectionValidate()
		{
			bool result = true;

			// The && short-circuits, so once one control fails the later ones are not validated.
			// For example, if HeaderRef fails, LowLevelCount through RMerge are skipped and the
			// result stays false.
			result = result && this.fieldControlSequence.ValidateFieldValue();
			result = result && this.fieldControlHeaderRef.ValidateFieldValue();
			result = result && this.fieldControlLowLevelCount.ValidateFieldValue();
			result = result && this.fieldControlMaxLevels.ValidateFieldValue();
			result = result && this.fieldControlCaption.ValidateFieldValue();
			result = result && this.fieldControlVMerge.ValidateFieldValue();
			result = result && this.fieldControlRMerge.ValidateFieldValue();

			// Runs whether or not validation passed, and nothing it does changes the result
			// returned below.
			this.AfterControlCollectionValidate();

			return result;
		}

		#region События

		#region Внутренние события

		private void panelMain_Enter(object sender, EventArgs e)
		{
			// In the designer, entering the panel raises nothing.
			if (this.DesignMode) return;

			// When focus enters the panel, this row control is announced as the selected item of
			// type IRowControl.
			this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		#endregion Внутренние события
		#endregion События

		#region Свойства

		/// <summary>
		/// Панель со всеми контролами
		/// </summary>
		protected override Panel PanelMain { get { return this.PRIVONEXRowPanelMain; } }

		#endregion Свойства

		#region Локализация компонента

		/// <summary>
		/// Локализация компонента
		/// </summary>
		/// <param name="localizeParameters">Параметры локализации</param>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Base localization runs first. The row summary and the field controls are handled
			// only when interface localization is requested.
			base.doLocalize(localizeParameters);

			if (localizeParameters.LocalizeInterface)
			{
				// A fresh resource manager for this type supplies both the row's SummaryTemplate
				// and the resource set handed to each field control before it localizes.
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TREEHEADERRowControl_EDIT));

				// Строковое представление строки
				if (this.Row != null)
					this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");

				// Each control is checked for null before use, so a control that does not exist is
				// skipped rather than causing an exception.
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

		#endregion Локализация компонента

		#region Код, автоматически созданный конструктором компонентов

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only when disposing is true and the container exists.
			// base.Dispose runs in both cases.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Требуемый метод для поддержки конструктора - не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TREEHEADERRowControl_EDIT));
			this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlHeaderRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlLowLevelCount = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlMaxLevels = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlCaption = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlVMerge = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlRMerge = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.PRIVONEXRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// PRIVONEXRowPanelMain
			// 
			this.PRIVONEXRowPanelMain.AutoScroll = true;
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlSequence);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlHeaderRef);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlLowLevelCount);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlMaxLevels);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCaption);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlVMerge);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlRMerge);
			this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
			this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
			this.PRIVONEXRowPanelMain.TabIndex = 4;
			this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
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
			this.fieldControlSequence.TabIndex = 0;
			this.fieldControlSequence.Value = null;
			// 
			// fieldControlHeaderRef
			// 
			this.fieldControlHeaderRef.AllowNull = true;
			this.fieldControlHeaderRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6INCi0LDQsdC70LjRhtGL");
			this.fieldControlHeaderRef.IsFieldReadOnly = false;
			this.fieldControlHeaderRef.Location = new System.Drawing.Point(20, 70);
			this.fieldControlHeaderRef.Name = "fieldControlHeaderRef";
			this.fieldControlHeaderRef.Row = null;
			this.fieldControlHeaderRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlHeaderRef.TabIndex = 0;
			this.fieldControlHeaderRef.Value = null;
			// 
			// fieldControlLowLevelCount
			// 
			this.fieldControlLowLevelCount.AllowNull = true;
			this.fieldControlLowLevelCount.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC70LjRh9C10YHRgtCy0L4g0LrQvtC90LXRh9C90YvRhSDQu9C40YHRgtGM0LXQsg==");
			this.fieldControlLowLevelCount.IsFieldReadOnly = false;
			this.fieldControlLowLevelCount.Location = new System.Drawing.Point(20, 120);
			this.fieldControlLowLevelCount.Name = "fieldControlLowLevelCount";
			this.fieldControlLowLevelCount.Row = null;
			this.fieldControlLowLevelCount.Size = new System.Drawing.Size(450, 50);
			this.fieldControlLowLevelCount.TabIndex = 0;
			this.fieldControlLowLevelCount.Value = null;
			// 
			// fieldControlMaxLevels
			// 
			this.fieldControlMaxLevels.AllowNull = true;
			this.fieldControlMaxLevels.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQsNC60YHQuNC80LDQu9GM0L3QsNGPINCz0LvRg9Cx0LjQvdCw");
			this.fieldControlMaxLevels.IsFieldReadOnly = false;
			this.fieldControlMaxLevels.Location = new System.Drawing.Point(20, 170);
			this.fieldControlMaxLevels.Name = "fieldControlMaxLevels";
			this.fieldControlMaxLevels.Row = null;
			this.fieldControlMaxLevels.Size = new System.Drawing.Size(450, 50);
			this.fieldControlMaxLevels.TabIndex = 0;
			this.fieldControlMaxLevels.Value = null;
			// 
			// fieldControlCaption
			// 
			this.fieldControlCaption.AllowNull = true;
			this.fieldControlCaption.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
			this.fieldControlCaption.IsFieldReadOnly = false;
			this.fieldControlCaption.Location = new System.Drawing.Point(20, 220);
			this.fieldControlCaption.Name = "fieldControlCaption";
			this.fieldControlCaption.Row = null;
			this.fieldControlCaption.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCaption.TabIndex = 0;
			this.fieldControlCaption.Value = null;
			// 
			// fieldControlVMerge
			// 
			this.fieldControlVMerge.AllowNull = true;
			this.fieldControlVMerge.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGA0YLQuNC60LDQu9GM0L3QvtC1INC+0LHRitC10LTQuNC90LXQvdC40LU=");
			this.fieldControlVMerge.IsFieldReadOnly = false;
			this.fieldControlVMerge.Location = new System.Drawing.Point(20, 270);
			this.fieldControlVMerge.Name = "fieldControlVMerge";
			this.fieldControlVMerge.Row = null;
			this.fieldControlVMerge.Size = new System.Drawing.Size(450, 50);
			this.fieldControlVMerge.TabIndex = 0;
			this.fieldControlVMerge.Value = null;
			// 
			// fieldControlRMerge
			// 
			this.fieldControlRMerge.AllowNull = true;
			this.fieldControlRMerge.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPQvtGA0LjQt9C+0L3RgtCw0LvRjNC90L7QtSDQvtCx0YrQtdC00LjQvdC10L3QuNC1");
			this.fieldControlRMerge.IsFieldReadOnly = false;
			this.fieldControlRMerge.Location = new System.Drawing.Point(20, 320);
			this.fieldControlRMerge.Name = "fieldControlRMerge";
			this.fieldControlRMerge.Row = null;
			this.fieldControlRMerge.Size = new System.Drawing.Size(450, 50);
			this.fieldControlRMerge.TabIndex = 0;
			this.fieldControlRMerge.Value = null;
			// 
			// RALDEVIK_TREEHEADERRowControl_EDIT
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PRIVONEXRowPanelMain);
			this.Name = "RALDEVIK_TREEHEADERRowControl_EDIT";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
			this.PRIVONEXRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
