/*
 * Shows one RALDEVIK_COMMENTS row in a row control with five field controls: Sequence, CreatedDT,
 * CreatedBY, TheComment and AditionalNote. The constructor sets the mode and structure name,
 * builds the designer layout and localizes when a manager is given; Init then builds a
 * LayoutHelper from the row, or from the parent collection for a new row, before calling the base
 * Init. ControlCollectionInit binds each field control to its row field, hooks its events,
 * registers it in FieldControls under the field name and subscribes it with the document control.
 * The set, change, validate, clear and localize overrides then work over the same five controls,
 * always in the same order, and each ends in or starts with the base call.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using static BELLERIA.Common.IconManager;
using static BELLERIA.GUI.Win.Common.MessageBox;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Fields;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
	/// <summary>
	/// Класс реализует контрол для комментариев
	/// </summary>
	public partial class RALDEVIK_COMMENTSRowControl_RO : PieceRowControlBase
	{
		/// <summary>
		/// Chains with a null manager, so the main constructor skips its Localize step.
		/// </summary>
		public RALDEVIK_COMMENTSRowControl_RO() : this(null) { }
		/// <summary>
		/// Holds the prefix given to setPropertiesPrefix; it starts as an empty string.
		/// </summary>
		protected string prop_extra_prefix = String.Empty;


		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="manager">Менеджер</param>
		public RALDEVIK_COMMENTSRowControl_RO(IGUIObjectManager manager) : base(manager)
		{
			// The same "RO" and "RALDEVIK_COMMENTS" literals are passed again to LayoutHelper in
			// Init.
			documentTypeMode_ = "RO";
			documentStructName_ = "RALDEVIK_COMMENTS";
			// Creates the panel and the five field controls. It runs before Localize, so
			// doLocalize finds the field controls already built.
			InitializeComponent();

			// Localization runs only at run time and only when a manager was supplied.
			if (!this.DesignMode
				&& manager != null)
			{
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
		}

		/// <summary>
		/// Инициализация редактора
		/// </summary>
		/// <param name="guiManager">Менеджер интерфейса</param>
		/// <param name="rowToEdit">Редактируемая запись или NULL в случае ее создания</param>
		/// <param name="parentRowCollection">Родительская коллекция записей</param>
		/// <param name="documentControl">Контрол документа, на котором размещен контрол строки</param>
		/// <param name="readOnly">Если TRUE, поля только для чтения</param>
		public override void Init(IGUIManager guiManager,
			BELLERIA.BLL.Document.IRow rowToEdit,
			BELLERIA.BLL.Document.IRowCollection parentRowCollection,
			IDocumentControl documentControl,
			bool readOnly)
		{
			// A new row has no row object to read from, so the language and layouts path come from
			// the parent collection's document. In that case parentRowCollection must not be null,
			// or this line throws.
			if (rowToEdit == null)
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl
					, "RALDEVIK_COMMENTS"
					, "RO"
					, parentRowCollection.Document.Language
					, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				// For an existing row, the language and layouts path come from the row itself.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl
					, "RALDEVIK_COMMENTS"
					, "RO"
					, rowToEdit.Language
					, rowToEdit.Manager.SessionInfo.PathLayouts);
			}

			// layoutHelper_ is assigned before the base Init runs. The two settings-file
			// properties below read it and would throw if it were still null.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		/// <summary>
		/// Stores the prefix as given, with no check; null is accepted.
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
			this.prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Имя файла настроек
		/// </summary>
		protected override string propertiesFileName
		{
			// Valid only after Init has created layoutHelper_.
			get { return layoutHelper_.GetSettingsFileName(); }
		}

		/// <summary>
		/// Полное имя файла настроек
		/// </summary>
		protected override string propertiesFullFileName
		{
			get { return layoutHelper_.FileName; }
		}

		/// <summary>
		/// Установка значений контролов
		/// </summary>
		/// <param name="Row">Запись для чтения</param>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			// Row must be a RALDEVIK_COMMENTS. Any other type makes the 'as' cast yield null, and
			// the member access then throws NullReferenceException.
			fieldControlSequence.FieldValue = ((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)).FIELD_Sequence;
			// After each value is copied, the control also gets this row control's mode and
			// structure name.
			fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlSequence.DocumentStructName = this.DocumentStructName;

			fieldControlCreatedDT.FieldValue = ((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)).FIELD_CreatedDT;
			fieldControlCreatedDT.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlCreatedDT.DocumentStructName = this.DocumentStructName;

			fieldControlCreatedBY.FieldValue = ((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)).FIELD_CreatedBY;
			fieldControlCreatedBY.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlCreatedBY.DocumentStructName = this.DocumentStructName;

			fieldControlTheComment.FieldValue = ((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)).FIELD_TheComment;
			fieldControlTheComment.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlTheComment.DocumentStructName = this.DocumentStructName;

			fieldControlAditionalNote.FieldValue = ((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)).FIELD_AditionalNote;
			fieldControlAditionalNote.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlAditionalNote.DocumentStructName = this.DocumentStructName;


			// The base step runs only after all five field values are in place.
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Возвращает контрол поля по имени
		/// </summary>
		/// <param name="fieldName">имя поля</param>
		/// <returns>контрол поля</returns>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			// Stays null for any name that no case matches. The switch is case-sensitive:
			// "Sequence" returns fieldControlSequence, while "sequence" returns null.
			IFieldControl fieldControl = null;
			switch (fieldName)
			{
				case "Sequence":
					fieldControl = this.fieldControlSequence;
					break;
				case "CreatedDT":
					fieldControl = this.fieldControlCreatedDT;
					break;
				case "CreatedBY":
					fieldControl = this.fieldControlCreatedBY;
					break;
				case "TheComment":
					fieldControl = this.fieldControlTheComment;
					break;
				case "AditionalNote":
					fieldControl = this.fieldControlAditionalNote;
					break;
			}
			return fieldControl;
		}

		/// <summary>
		/// Перенос значений контрола в запись
		/// </summary>
		/// <param name="Row">Записи для записи</param>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// Each control writes its value back into the matching row field and is also passed
			// the row. This is the reverse of ControlCollectionSetValues, done in the same field
			// order.
			fieldControlSequence.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_Sequence, Row);
			fieldControlCreatedDT.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_CreatedDT, Row);
			fieldControlCreatedBY.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_CreatedBY, Row);
			fieldControlTheComment.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_TheComment, Row);
			fieldControlAditionalNote.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_AditionalNote, Row);

			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Инициализация редактора
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// ResourceManager.GetString returns null for a key that is missing, so either tooltip
			// text may be null.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COMMENTSRowControl_RO));

			string propertyName = String.Empty;
			string captionToolTip = String.Empty;
			string editToolTip = String.Empty;

			// Each field goes through the same steps: read its tooltips, set the parent,
			// ControlInit with the row field and that field's AllowDBNull and Caption, hook
			// events, register, subscribe, and then for most fields set read-only.
			captionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			editToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
			this.fieldControlSequence.ParentControl = this;
			// Here Row is cast directly rather than with 'as', so a row of another type throws
			// InvalidCastException instead of leaving null.
			this.fieldControlSequence.ControlInit(this.GUIManager,
				Row,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)Row).FIELD_Sequence,
				true,
				Manager,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)Row).FIELD_Sequence.AllowDBNull,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)Row).FIELD_Sequence.Caption,
				toolTip1,
				captionToolTip,
				editToolTip);

			// Both handlers are attached each time this method runs; doControlCollectionClear
			// detaches only OnDataChanged.
			this.fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);

			// The key is the row field's Name, which is the same string GetFieldControl switches
			// on, such as "Sequence".
			this.FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)Row).FIELD_Sequence.Name, this.fieldControlSequence);

			// With no document control, the field is not subscribed and the rest of the setup
			// still runs.
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(this.Row, (IFieldControl)(this.fieldControlSequence), ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)Row).FIELD_Sequence);

			// This is set after ControlInit and replaces the designer's value of false.
			this.fieldControlSequence.IsFieldReadOnly = true;

			captionToolTip = resources.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
			editToolTip = resources.GetString("fieldControlCreatedDT.FieldEditToolTip");
			this.fieldControlCreatedDT.ParentControl = this;
			this.fieldControlCreatedDT.ControlInit(this.GUIManager,
				Row,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)Row).FIELD_CreatedDT,
				true,
				Manager,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)Row).FIELD_CreatedDT.AllowDBNull,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)Row).FIELD_CreatedDT.Caption,
				toolTip1,
				captionToolTip,
				editToolTip);

			this.fieldControlCreatedDT.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlCreatedDT.OnSetError += new EventHandler(fieldControl_OnSetError);

			this.FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)Row).FIELD_CreatedDT.Name, this.fieldControlCreatedDT);

			if (documentControl_ != null)
				documentControl_.SubScribe_Field(this.Row, (IFieldControl)(this.fieldControlCreatedDT), ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)Row).FIELD_CreatedDT);

			this.fieldControlCreatedDT.IsFieldReadOnly = true;

			captionToolTip = resources.GetString("fieldControlCreatedBY.FieldCaptionToolTip");
			editToolTip = resources.GetString("fieldControlCreatedBY.FieldEditToolTip");
			this.fieldControlCreatedBY.ParentControl = this;
			this.fieldControlCreatedBY.ControlInit(this.GUIManager,
				Row,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)Row).FIELD_CreatedBY,
				true,
				Manager,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)Row).FIELD_CreatedBY.AllowDBNull,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)Row).FIELD_CreatedBY.Caption,
				toolTip1,
				captionToolTip,
				editToolTip);

			this.fieldControlCreatedBY.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlCreatedBY.OnSetError += new EventHandler(fieldControl_OnSetError);

			this.FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)Row).FIELD_CreatedBY.Name, this.fieldControlCreatedBY);

			if (documentControl_ != null)
				documentControl_.SubScribe_Field(this.Row, (IFieldControl)(this.fieldControlCreatedBY), ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)Row).FIELD_CreatedBY);

			this.fieldControlCreatedBY.IsFieldReadOnly = true;

			captionToolTip = resources.GetString("fieldControlTheComment.FieldCaptionToolTip");
			editToolTip = resources.GetString("fieldControlTheComment.FieldEditToolTip");
			this.fieldControlTheComment.ParentControl = this;
			this.fieldControlTheComment.ControlInit(this.GUIManager,
				Row,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)Row).FIELD_TheComment,
				true,
				Manager,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)Row).FIELD_TheComment.AllowDBNull,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)Row).FIELD_TheComment.Caption,
				toolTip1,
				captionToolTip,
				editToolTip);

			this.fieldControlTheComment.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlTheComment.OnSetError += new EventHandler(fieldControl_OnSetError);

			this.FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)Row).FIELD_TheComment.Name, this.fieldControlTheComment);

			// No IsFieldReadOnly = true follows for TheComment, so it keeps the designer's false
			// unless other code changes it.
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(this.Row, (IFieldControl)(this.fieldControlTheComment), ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)Row).FIELD_TheComment);

			captionToolTip = resources.GetString("fieldControlAditionalNote.FieldCaptionToolTip");
			editToolTip = resources.GetString("fieldControlAditionalNote.FieldEditToolTip");
			this.fieldControlAditionalNote.ParentControl = this;
			this.fieldControlAditionalNote.ControlInit(this.GUIManager,
				Row,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)Row).FIELD_AditionalNote,
				true,
				Manager,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)Row).FIELD_AditionalNote.AllowDBNull,
				((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)Row).FIELD_AditionalNote.Caption,
				toolTip1,
				captionToolTip,
				editToolTip);

			this.fieldControlAditionalNote.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlAditionalNote.OnSetError += new EventHandler(fieldControl_OnSetError);

			this.FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)Row).FIELD_AditionalNote.Name, this.fieldControlAditionalNote);

			if (documentControl_ != null)
				documentControl_.SubScribe_Field(this.Row, (IFieldControl)(this.fieldControlAditionalNote), ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS)Row).FIELD_AditionalNote);

			// AditionalNote, like Sequence, CreatedDT and CreatedBY, is made read-only after its
			// setup.
			this.fieldControlAditionalNote.IsFieldReadOnly = true;


			// The base step runs once all five controls are registered in FieldControls.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Очистка коллекции контролов
		/// </summary>
		/// <returns>Признак успешного завершения</returns>
		protected override bool doControlCollectionClear()
		{
			// Becomes false only if an exception is caught during the loop or the Clear call.
			bool b = true;

			try
			{
				// Assumes every value in FieldControls is a FieldControlBase; any other type
				// throws here and ends the method with false.
				foreach (DictionaryEntry de in this.FieldControls)
				{
					FieldControlBase fcB = (FieldControlBase)de.Value;
					// Delegate removal matches by target and method, so this new delegate detaches
					// the handler added in ControlCollectionInit.
					fcB.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					// The control is removed from the panel, not from FieldControls, so the
					// enumeration stays valid. The collection is emptied only after the loop.
					this.RALDEVIKRowPanelMain.Controls.Remove(fcB);
					fcB.Dispose();
				}
				this.FieldControls.Clear();
			}
			catch
			{
				// The loop stops at the first failure. Controls already disposed stay disposed,
				// and FieldControls is not cleared.
				b = false;
			};
			return b;
		}

		/// <summary>
		/// Проверка контролов коллекции полей
		/// </summary>
		/// <returns>TRUE - все значения допустимы, FALSE - существуют недопустимые значения</returns>
		protected override bool ControlCollectionValidate()
		{
			// '&&' short-circuits. If CreatedDT fails, ValidateFieldValue is never called for
			// CreatedBY, TheComment or AditionalNote.
			bool b = true;

			b = b && fieldControlSequence.ValidateFieldValue();
			b = b && fieldControlCreatedDT.ValidateFieldValue();
			b = b && fieldControlCreatedBY.ValidateFieldValue();
			b = b && fieldControlTheComment.ValidateFieldValue();
			b = b && fieldControlAditionalNote.ValidateFieldValue();

			// Runs whether or not validation passed, before the result is returned.
			AfterControlCollectionValidate();

			return b;
		}

		/// <summary>
		/// При выборе панели рисования текущим объектом - расписать событие
		/// </summary>
		/// <param name="sender">объект</param>
		/// <param name="e">Параметры</param>
		private void panelMain_Enter(object sender, EventArgs e)
		{
			// In design mode, no selection event is raised.
			if (this.DesignMode) return;
			// Reports this row control as the active item, of type IRowControl, when focus enters
			// the panel.
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		/// <summary>
		/// Контрол упровления панелью
		/// </summary>
		protected override Panel PanelMain
		{
			// Gives the base class the designer panel that holds the field controls.
			get { return this.RALDEVIKRowPanelMain; }
		}
		/// <summary>
		/// Выполняет локализацию элементов интерфейса контрола
		/// </summary>
		/// <param name="localizeParameters">Параметры локализации</param>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The base localizes first. The field controls are localized only when
			// LocalizeInterface is set.
			base.doLocalize(localizeParameters);
			if (localizeParameters.LocalizeInterface)
			{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COMMENTSRowControl_RO));
				// Row may be null here, for example when the constructor localizes before Init has
				// run; the summary template is then skipped.
				if (Row != null)
					Row.SummaryTemplate = resources.GetString("SummaryTemplate");

				// Each field control gets the same resource set and then localizes itself. The
				// null checks cover calls made before InitializeComponent has built the controls.
				if (this.fieldControlSequence != null)
				{
					this.fieldControlSequence.InterfaceResourceSet = resources;
					this.fieldControlSequence.Localize(localizeParameters);
				}
				if (this.fieldControlCreatedDT != null)
				{
					this.fieldControlCreatedDT.InterfaceResourceSet = resources;
					this.fieldControlCreatedDT.Localize(localizeParameters);
				}
				if (this.fieldControlCreatedBY != null)
				{
					this.fieldControlCreatedBY.InterfaceResourceSet = resources;
					this.fieldControlCreatedBY.Localize(localizeParameters);
				}
				if (this.fieldControlTheComment != null)
				{
					this.fieldControlTheComment.InterfaceResourceSet = resources;
					this.fieldControlTheComment.Localize(localizeParameters);
				}
				if (this.fieldControlAditionalNote != null)
				{
					this.fieldControlAditionalNote.InterfaceResourceSet = resources;
					this.fieldControlAditionalNote.Localize(localizeParameters);
				}
			}
		}

	}
}
