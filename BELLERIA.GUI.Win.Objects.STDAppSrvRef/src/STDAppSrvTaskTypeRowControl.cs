/*
 * Edits one STDAppSrvTaskType row through three field controls, Name, TheCode and TheNote, placed
 * on one scrolling panel. The constructor builds the designed layout and then localizes it when a
 * manager is given. Init creates the layout helper, which the settings-file properties read,
 * before handing off to the base Init. The protected overrides do the per-field work: wiring the
 * controls, pushing row values into them, validating, clearing and localizing. Each casts Row with
 * "as STDAppSrvTaskType", so a row of another type gives null and the first field access throws
 * NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Objects.STDAppSrvRef;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDAppSrvRef
{
	/// <summary>
	/// Стандартный элемент управления для документа
	/// STDAppSrvTaskType
	/// </summary>
	public partial class STDAppSrvTaskTypeRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// Chains with a null manager, so the localization step in the main constructor is skipped.
		/// </summary>
		public STDAppSrvTaskTypeRowControl() : this(null) {}

		/// <summary>
		/// Holds the value passed to setPropertiesPrefix; it starts empty.
		/// </summary>
		protected string prop_extra_prefix = String.Empty;

		/// <summary>
		/// Конструктор
		/// </summary>
		public STDAppSrvTaskTypeRowControl(IGUIObjectManager manager) : base(manager)
		{
			// Must run first, because it creates the field controls that Localize and every later
			// override use.
			InitializeComponent();

			//Запускаем процедуру локализации формы только, когда полностью готов
			//интерфейс
			if (!DesignMode && (manager != null))
			{
				// Runs only at run time and only with a manager, using the application's current
				// culture.
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,
					false, true, false));
			}
		}

		/// <summary>
		/// Инициализация объекта
		/// </summary>
		public override void Init(IGUIManager guiManager, IRow rowToEdit,
			IRowCollection parentRowCollection, IDocumentControl documentControl,
			bool readOnly)
		{
			//Создаем объект задания формы документа
			if (rowToEdit == null)
			{
				// A row that has not been created yet has no language of its own, so the language
				// and layouts path come from the parent collection's document; parentRowCollection
				// must then be non-null or this throws.
				base.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
					"STDAppSrvTaskType", String.Empty, parentRowCollection.Document.Language,
					parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				// An existing row supplies its own language and layouts path.
				base.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
					"STDAppSrvTaskType", String.Empty, rowToEdit.Language,
					rowToEdit.Manager.SessionInfo.PathLayouts);
			}

			// layoutHelper_ is set before the base Init, so propertiesFileName and
			// propertiesFullFileName have a helper to read from this point on.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}


		/// <summary>
		/// Имя файла настроек
		/// </summary>
		protected override string propertiesFileName
		{
			get { return this.layoutHelper_.GetSettingsFileName(); }
		}


		/// <summary>
		/// Полный путь к файлу настроек
		/// </summary>
		protected override string propertiesFullFileName
		{
			get { return this.layoutHelper_.FileName; }
		}

		protected override void ControlCollectionSetValues(IRow Row)
		{
			// For each field, the value comes from the matching FIELD_ member of the row, and the
			// control gets the document mode and structure name; the base method runs last.
			fieldControlName.FieldValue = (Row as STDAppSrvTaskType).FIELD_Name;
			fieldControlName.DocumentTypeMode = DocumentTypeMode;
			fieldControlName.DocumentStructName = DocumentStructName;
			fieldControlTheCode.FieldValue = (Row as STDAppSrvTaskType).FIELD_TheCode;
			fieldControlTheCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheCode.DocumentStructName = DocumentStructName;
			fieldControlTheNote.FieldValue = (Row as STDAppSrvTaskType).FIELD_TheNote;
			fieldControlTheNote.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheNote.DocumentStructName = DocumentStructName;
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Возвращает ссылку на элемент управления по имени
		/// поля
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			// Any name other than the three exact, case-sensitive field names, including null,
			// returns null.
			IFieldControl value = null;

			switch (fieldName)
			{
				case "Name":
					value = fieldControlName;
					break;
				case "TheCode":
					value = fieldControlTheCode;
					break;
				case "TheNote":
					value = fieldControlTheNote;
					break;
			}


			return value;
		}

		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// Passes each field object together with the row to its control, then lets the base
			// class finish.
			fieldControlName.ChangeField((Row as STDAppSrvTaskType).FIELD_Name, Row);
			fieldControlTheCode.ChangeField((Row as STDAppSrvTaskType).FIELD_TheCode, Row);
			fieldControlTheNote.ChangeField((Row as STDAppSrvTaskType).FIELD_TheNote, Row);
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Инициализация элементов управления
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// Tooltips are looked up by keys of the form "<controlName>.FieldCaptionToolTip" and
			// "<controlName>.FieldEditToolTip" in this type's resources.
			System.ComponentModel.ComponentResourceManager resourceManager =
				new System.ComponentModel.ComponentResourceManager(typeof(STDAppSrvTaskTypeRowControl));
			string toolTipResourceName = String.Empty;
			string fieldCaptionToolTip = String.Empty;
			string fieldEditToolTip = String.Empty;

			fieldCaptionToolTip = resourceManager.GetString("fieldControlName.FieldCaptionToolTip");
			fieldEditToolTip = resourceManager.GetString("fieldControlName.FieldEditToolTip");
			// Each field follows the same steps: reset XmlValue, set the parent, initialize from
			// the row field's AllowDBNull and Caption, hook the change and error events, register
			// the control under the field's Name, and subscribe it to the document control if
			// there is one.
			this.fieldControlName.XmlValue = "";
			this.fieldControlName.ParentControl = this;
			this.fieldControlName.ControlInit(	GUIManager,
					Row,
					(Row as STDAppSrvTaskType).FIELD_Name,
					ReadOnly,
					Manager,
					(Row as STDAppSrvTaskType).FIELD_Name.AllowDBNull,
					(Row as STDAppSrvTaskType).FIELD_Name.Caption,
					toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			this.fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as STDAppSrvTaskType).FIELD_Name.Name, fieldControlName);
			// The explicit cast throws InvalidCastException if the document control does not
			// implement IObjectUISubscriber.
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).
				SubScribe_Field(Row, fieldControlName, (Row as STDAppSrvTaskType).FIELD_Name);
			// Same steps as for Name, for the TheCode field.
			fieldCaptionToolTip = resourceManager.GetString("fieldControlTheCode.FieldCaptionToolTip");
			fieldEditToolTip = resourceManager.GetString("fieldControlTheCode.FieldEditToolTip");
			this.fieldControlTheCode.XmlValue = "";
			this.fieldControlTheCode.ParentControl = this;
			this.fieldControlTheCode.ControlInit(	GUIManager,
					Row,
					(Row as STDAppSrvTaskType).FIELD_TheCode,
					ReadOnly,
					Manager,
					(Row as STDAppSrvTaskType).FIELD_TheCode.AllowDBNull,
					(Row as STDAppSrvTaskType).FIELD_TheCode.Caption,
					toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			this.fieldControlTheCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlTheCode.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as STDAppSrvTaskType).FIELD_TheCode.Name, fieldControlTheCode);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).
				SubScribe_Field(Row, fieldControlTheCode, (Row as STDAppSrvTaskType).FIELD_TheCode);
			// Same steps again, for the TheNote memo field.
			fieldCaptionToolTip = resourceManager.GetString("fieldControlTheNote.FieldCaptionToolTip");
			fieldEditToolTip = resourceManager.GetString("fieldControlTheNote.FieldEditToolTip");
			this.fieldControlTheNote.XmlValue = "";
			this.fieldControlTheNote.ParentControl = this;
			this.fieldControlTheNote.ControlInit(	GUIManager,
					Row,
					(Row as STDAppSrvTaskType).FIELD_TheNote,
					ReadOnly,
					Manager,
					(Row as STDAppSrvTaskType).FIELD_TheNote.AllowDBNull,
					(Row as STDAppSrvTaskType).FIELD_TheNote.Caption,
					toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			this.fieldControlTheNote.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlTheNote.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as STDAppSrvTaskType).FIELD_TheNote.Name, fieldControlTheNote);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).
				SubScribe_Field(Row, fieldControlTheNote, (Row as STDAppSrvTaskType).FIELD_TheNote);
			// The base initialization runs only after all three controls are registered in
			// FieldControls.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// For every registered control, this detaches its change handler, removes it from the
		/// panel and disposes it, then empties FieldControls. Any exception returns false, and the
		/// controls handled before the failure stay disposed.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool result = true;
			try
			{
				foreach (System.Collections.DictionaryEntry HT in FieldControls)
				{
					FieldControlBase FieldControl = (FieldControlBase)HT.Value;
					// A new delegate over the same target and method removes the handler that
					// ControlCollectionInit added.
					FieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					STDAppSrvRefRowPanelMain.Controls.Remove(FieldControl);
					FieldControl.Dispose();
				}
				FieldControls.Clear();
			}
			catch
			{
				result = false;
			}
			return result;
		}

		protected override bool ControlCollectionValidate()
		{
			bool result = true;
			// The && short-circuits, so the first failing field stops the rest: if Name fails,
			// TheCode and TheNote are not validated.
			result = result && fieldControlName.ValidateFieldValue();
			result = result && fieldControlTheCode.ValidateFieldValue();
			result = result && fieldControlTheNote.ValidateFieldValue();
			// Runs whatever the validation result.
			AfterControlCollectionValidate();
			return result;
		}

		private void panelMain_Enter(object sender, EventArgs e)
		{
			// Keeps the selection event from firing inside the designer.
			if (DesignMode)
				return;
			// Entering the panel announces this control as the active IRowControl item.
			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		/// <summary>
		/// Панель со всеми элементами управления
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				// Returns the designer panel that holds all three field controls.
				return STDAppSrvRefRowPanelMain;
			}
		}
        #region intrface IControlLocalizator methods
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The base class localizes first, then this control's own resources are applied.
			base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(STDAppSrvTaskTypeRowControl));
			// The summary template is set only when a row is attached.
			if (Row != null)
				Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			// Each field control present gets the resource set before Localize runs, so it can
			// find its captions; an absent control is skipped.
			if (fieldControlName != null)
			{
				fieldControlName.InterfaceResourceSet = resources;
				fieldControlName.Localize(localizeParameters);
			}
			if (fieldControlTheCode != null)
			{
				fieldControlTheCode.InterfaceResourceSet = resources;
				fieldControlTheCode.Localize(localizeParameters);
			}
			if (fieldControlTheNote != null)
			{
				fieldControlTheNote.InterfaceResourceSet = resources;
				fieldControlTheNote.Localize(localizeParameters);
			}
		}

        #endregion
    }
}
