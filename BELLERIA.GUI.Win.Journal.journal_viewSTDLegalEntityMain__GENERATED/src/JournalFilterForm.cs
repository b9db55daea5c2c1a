/*
 * Builds a record filter for a journal of legal entities from the check state and values of the
 * field controls on a hosted user control, and keeps named filter presets in a settings data file.
 * Init stores the parameters container, takes icons and the settings file name from it,
 * initializes the user control and then loads the presets into the key combo box, copying the
 * active one into the controls. The OK handler turns the checked controls into an FDFilter,
 * publishes it through Filter and OnClose, and then writes the control state back into the active
 * preset with SaveXML. Combo box events rename, copy, delete and switch presets, and the
 * in_load_settings_combobox flag mutes them while the box is being filled. Init must run before OK
 * or any preset event, because those read filterDataActive_ and filterDataContainerList_, which
 * only Init's loading sets.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Journal.journal_viewSTDLegalEntityMain__GENERATED
{
	/// <summary>
	/// Фильтры форма журнала
	/// </summary>
	public class JournalFilterForm : BELLERIA.GUI.Win.Common.LocalizableDockableFormBase, BELLERIA.GUI.Win.IGUIFilter2
	{
		#region поля

		/// <summary>
		/// Hosts the JournalFilterUserControl that the constructor creates and docks to fill it.
		/// </summary>
		private System.Windows.Forms.Panel panelJournalFilter;
		private System.Windows.Forms.Panel panel2;
		private BELLERIA.GUI.Win.Common.OkButtons okButtons1;
		/// <summary>
		/// Set by Init and cast to IFDBLLJournalParametersContainer wherever settings file paths
		/// are needed.
		/// </summary>
		private IFDJournalParametersContainer journalParametersContainer_ = null;
		private System.Windows.Forms.Button buttonFormDesign;

		/// <summary>
		/// Every preset, loaded from SettingsFilterDataFile or made as a single default; SaveXML
		/// serializes the whole list back to the file.
		/// </summary>
		private FilterDataContainerList filterDataContainerList_ = null;
		/// <summary>
		/// Preset shown in the controls and overwritten by SaveXML; at load it is the first preset
		/// with FilterActivated set, otherwise the first in the list.
		/// </summary>
		private FilterDataContainer filterDataActive_ = null;

		/// <summary>
		/// Фильтр, который сформировала форма.
		/// </summary>
		protected BELLERIA.IFDFilter filter_ = null;
		/// <summary>
		/// Список контролов для фильтра.
		/// </summary>
		protected List<BELLERIA.GUI.Win.Fields.FieldControlBase> fieldFilterControls = new List<FieldControlBase>();
		/// <summary>
		/// Для того чтобы был некоторый контроль.
		/// Иногда фильтр выставляется автоматически(опять же иногда).
		/// И в этом случае его сохранять, наверное, не надо.
		/// </summary>
		protected bool save_filter_ = true;
		/// <summary>
		/// Журнал, выставивший данные для фильтра.
		/// Если null - то журнал не выставлял данные для фильтра. 
		/// </summary>
		public JournalControl SourceJournal = null;
		/// <summary>
		/// Owns the field controls that the OK handler, SaveXML and BackFilterToForm read and
		/// write.
		/// </summary>
		private JournalFilterUserControl journalFilterUserControl1 = null;
		/// <summary>
		/// Kept so the form design button can pass the icons on to DesignFilter.
		/// </summary>
		private Dictionary<string, Icon> allIconList_ = null;
		/// <summary>
		/// Cached name of the filter settings file, refilled from the container by the
		/// SettingsFileName getter when it is blank.
		/// </summary>
		protected string settingsFileName_ = string.Empty;
		/// <summary>
		/// Lists the presets; the Tag of each item is its FilterDataContainer, which the event
		/// handlers use to reach the preset.
		/// </summary>
		private KeyComboBox keyComboBox1;
		/// <summary>
		/// True only while InitFilterSettingsCombobox runs, so the combo box handlers ignore events
		/// raised while the box is filled and selected.
		/// </summary>
		protected bool in_load_settings_combobox = false;
		/// <summary>
		/// Set from the result of DeleteByKey before an item is deleted and consumed by the next
		/// item change, which then writes the file.
		/// </summary>
		private bool need_force_save_ = false;


		#endregion

		/// <summary>
		/// По-умолчанию
		/// </summary>
		public JournalFilterForm()
		{
			// Must run first: the lines below use panelJournalFilter and buttonFormDesign, which
			// it creates.
			InitializeComponent();

			// Starting from None lets the FormClosing handler tell a close without OK or Cancel
			// apart from one of those buttons.
			DialogResult = DialogResult.None;

			journalFilterUserControl1 = new JournalFilterUserControl();
			journalFilterUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			panelJournalFilter.Controls.Add(journalFilterUserControl1);

			// Icons and localization are skipped in the designer, where the runtime resources are
			// not used.
			if (!DesignMode)
			{
				buttonFormDesign.Image = IconExManager.FormDesign;

				this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

			}
		}

		/// <summary>
		/// Инициализация
		/// </summary>
		public void Init(IFDJournalParametersContainer journalParametersContainer)
		{
			// The null checks guard only the icon lookup; the cast below needs a non-null
			// container that implements IFDBLLJournalParametersContainer.
			this.journalParametersContainer_ = journalParametersContainer;
			if ((journalParametersContainer_ != null) && (journalParametersContainer_.GUIManager != null) && (journalParametersContainer_.GUIManager.WorkPlace != null))
			{
				this.AllIconList = journalParametersContainer_.GUIManager.WorkPlace.ActiveIcons;
			}
			settingsFileName_ = ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer).SettingsFilterFile;

			// The user control must be initialized before the presets load, because
			// BackFilterToForm walks its field controls and may apply the filter at once.
			journalFilterUserControl1.Init(this.journalParametersContainer_);
			InitFilterSettingsCombobox();
		}

		#region события

		/// <summary>
		/// Each text field adds a condition only when its filter box is checked: a non-empty value
		/// gives a contains match, a null or empty value gives an equal match with the empty
		/// string. For example, INN checked with "77" adds INN contains "77", while INN checked and
		/// blank adds INN equal "". Unchecked fields add nothing, so with none checked the
		/// resulting filter is empty.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			FDFilter filter = new FDFilter(FDFilterGroup_operand.AND);
			FDFilter filter_and = new FDFilter(FDFilterGroup_operand.OR);

			if (journalFilterUserControl1.fieldControlEntityFullName.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlEntityFullName.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlEntityFullName.FieldValue.FieldValue.ToString().Length > 0)
					filter.AddFilter(journalFilterUserControl1.fieldControlEntityFullName.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlEntityFullName.FieldValue.FieldValue.ToString());
				else
					filter.AddFilter(journalFilterUserControl1.fieldControlEntityFullName.FieldValue.Name, FDFilter_operand.equal, string.Empty);
			}
			if (journalFilterUserControl1.fieldControlEntityShortName.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlEntityShortName.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlEntityShortName.FieldValue.FieldValue.ToString().Length > 0)
					filter.AddFilter(journalFilterUserControl1.fieldControlEntityShortName.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlEntityShortName.FieldValue.FieldValue.ToString());
				else
					filter.AddFilter(journalFilterUserControl1.fieldControlEntityShortName.FieldValue.Name, FDFilter_operand.equal, string.Empty);
			}
			if (journalFilterUserControl1.fieldControlEntityOfficialAddress.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlEntityOfficialAddress.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlEntityOfficialAddress.FieldValue.FieldValue.ToString().Length > 0)
					filter.AddFilter(journalFilterUserControl1.fieldControlEntityOfficialAddress.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlEntityOfficialAddress.FieldValue.FieldValue.ToString());
				else
					filter.AddFilter(journalFilterUserControl1.fieldControlEntityOfficialAddress.FieldValue.Name, FDFilter_operand.equal, string.Empty);
			}
			if (journalFilterUserControl1.fieldControlEntityAddress.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlEntityAddress.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlEntityAddress.FieldValue.FieldValue.ToString().Length > 0)
					filter.AddFilter(journalFilterUserControl1.fieldControlEntityAddress.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlEntityAddress.FieldValue.FieldValue.ToString());
				else
					filter.AddFilter(journalFilterUserControl1.fieldControlEntityAddress.FieldValue.Name, FDFilter_operand.equal, string.Empty);
			}
			if (journalFilterUserControl1.fieldControlEntityINN.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlEntityINN.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlEntityINN.FieldValue.FieldValue.ToString().Length > 0)
					filter.AddFilter(journalFilterUserControl1.fieldControlEntityINN.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlEntityINN.FieldValue.FieldValue.ToString());
				else
					filter.AddFilter(journalFilterUserControl1.fieldControlEntityINN.FieldValue.Name, FDFilter_operand.equal, string.Empty);
			}
			if (journalFilterUserControl1.fieldControlEntityKPP.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlEntityKPP.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlEntityKPP.FieldValue.FieldValue.ToString().Length > 0)
					filter.AddFilter(journalFilterUserControl1.fieldControlEntityKPP.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlEntityKPP.FieldValue.FieldValue.ToString());
				else
					filter.AddFilter(journalFilterUserControl1.fieldControlEntityKPP.FieldValue.Name, FDFilter_operand.equal, string.Empty);
			}
			if (journalFilterUserControl1.fieldControlEntityOKPO.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlEntityOKPO.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlEntityOKPO.FieldValue.FieldValue.ToString().Length > 0)
					filter.AddFilter(journalFilterUserControl1.fieldControlEntityOKPO.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlEntityOKPO.FieldValue.FieldValue.ToString());
				else
					filter.AddFilter(journalFilterUserControl1.fieldControlEntityOKPO.FieldValue.Name, FDFilter_operand.equal, string.Empty);
			}
			if (journalFilterUserControl1.fieldControlEntityOKOGU.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlEntityOKOGU.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlEntityOKOGU.FieldValue.FieldValue.ToString().Length > 0)
					filter.AddFilter(journalFilterUserControl1.fieldControlEntityOKOGU.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlEntityOKOGU.FieldValue.FieldValue.ToString());
				else
					filter.AddFilter(journalFilterUserControl1.fieldControlEntityOKOGU.FieldValue.Name, FDFilter_operand.equal, string.Empty);
			}
			if (journalFilterUserControl1.fieldControlEntityOKATO.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlEntityOKATO.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlEntityOKATO.FieldValue.FieldValue.ToString().Length > 0)
					filter.AddFilter(journalFilterUserControl1.fieldControlEntityOKATO.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlEntityOKATO.FieldValue.FieldValue.ToString());
				else
					filter.AddFilter(journalFilterUserControl1.fieldControlEntityOKATO.FieldValue.Name, FDFilter_operand.equal, string.Empty);
			}
			if (journalFilterUserControl1.fieldControlEntityChief.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlEntityChief.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlEntityChief.FieldValue.FieldValue.ToString().Length > 0)
					filter.AddFilter(journalFilterUserControl1.fieldControlEntityChief.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlEntityChief.FieldValue.FieldValue.ToString());
				else
					filter.AddFilter(journalFilterUserControl1.fieldControlEntityChief.FieldValue.Name, FDFilter_operand.equal, string.Empty);
			}
			if (journalFilterUserControl1.fieldControlEntityAccount.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlEntityAccount.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlEntityAccount.FieldValue.FieldValue.ToString().Length > 0)
					filter.AddFilter(journalFilterUserControl1.fieldControlEntityAccount.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlEntityAccount.FieldValue.FieldValue.ToString());
				else
					filter.AddFilter(journalFilterUserControl1.fieldControlEntityAccount.FieldValue.Name, FDFilter_operand.equal, string.Empty);
			}
			// The division field is a reference, so it filters on its name plus "_ID": with the
			// name "Division" the column is "Division_ID". A null or Guid.Empty value asks for a
			// null reference; otherwise the value is cast to GalbeTec and its DocumentID is
			// matched.
			if (journalFilterUserControl1.fieldControlEntityDivision.FilterChecked)
			{
				if (  (journalFilterUserControl1.fieldControlEntityDivision.FieldValue.FieldValue == null) || (journalFilterUserControl1.fieldControlEntityDivision.FieldValue.FieldValue.Equals(Guid.Empty))  )
					filter.AddFilter(journalFilterUserControl1.fieldControlEntityDivision.FieldValue.Name+"_ID", FDFilter_operand.equal_null, null);
				else
					filter.AddFilter(journalFilterUserControl1.fieldControlEntityDivision.FieldValue.Name+"_ID", FDFilter_operand.equal, ((GalbeTec)journalFilterUserControl1.fieldControlEntityDivision.FieldValue).DocumentID);
			}

			// The collected conditions are copied one by one into a new FDFilter, which becomes
			// the published filter.
			IFDFilter newfilter = new FDFilter();
			if (!filter_and.IsEmpty) newfilter.AddFilterGroup(filter_and);
			if (!filter.IsEmpty)
			{
				foreach (IFDFilterItem item in filter.Filters)
				{
					newfilter.AddFilter(item);
				}
			}
			// Filter is set before OnClose so subscribers read the new value; SaveXML runs last,
			// after they have been notified.
			Filter = newfilter;
			DialogResult = DialogResult.OK;
			if (OnClose != null) OnClose(this, new EventArgs());
			SaveXML();
		}

		/// <summary>
		/// Does nothing when saving is switched off for an automatic apply or when no data file
		/// path is set. Otherwise each field is stored in the active preset by name with its check
		/// state, and its FieldForXML value when checked or an empty string when not, so unchecked
		/// fields keep an entry but lose their value.
		/// </summary>
		private void SaveXML()
		{
			if (!save_filter_) return;
			if ((journalParametersContainer_ != null) &&( !string.IsNullOrWhiteSpace(((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile) ))
			{
				// This is the active preset itself, not a copy, so the changes below alter the
				// preset held in the list.
				FilterDataContainer filterDataContainer = filterDataActive_;

				if( journalFilterUserControl1.fieldControlEntityFullName.FilterChecked)
				{
					filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlEntityFullName.FieldName, journalFilterUserControl1.fieldControlEntityFullName.FilterChecked, journalFilterUserControl1.fieldControlEntityFullName.FieldValue.FieldForXML());
				}
				else
				{
					filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlEntityFullName.FieldName, journalFilterUserControl1.fieldControlEntityFullName.FilterChecked, string.Empty);
				}
				if( journalFilterUserControl1.fieldControlEntityShortName.FilterChecked)
				{
					filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlEntityShortName.FieldName, journalFilterUserControl1.fieldControlEntityShortName.FilterChecked, journalFilterUserControl1.fieldControlEntityShortName.FieldValue.FieldForXML());
				}
				else
				{
					filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlEntityShortName.FieldName, journalFilterUserControl1.fieldControlEntityShortName.FilterChecked, string.Empty);
				}
				if( journalFilterUserControl1.fieldControlEntityOfficialAddress.FilterChecked)
				{
					filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlEntityOfficialAddress.FieldName, journalFilterUserControl1.fieldControlEntityOfficialAddress.FilterChecked, journalFilterUserControl1.fieldControlEntityOfficialAddress.FieldValue.FieldForXML());
				}
				else
				{
					filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlEntityOfficialAddress.FieldName, journalFilterUserControl1.fieldControlEntityOfficialAddress.FilterChecked, string.Empty);
				}
				if( journalFilterUserControl1.fieldControlEntityAddress.FilterChecked)
				{
					filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlEntityAddress.FieldName, journalFilterUserControl1.fieldControlEntityAddress.FilterChecked, journalFilterUserControl1.fieldControlEntityAddress.FieldValue.FieldForXML());
				}
				else
				{
					filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlEntityAddress.FieldName, journalFilterUserControl1.fieldControlEntityAddress.FilterChecked, string.Empty);
				}
				if( journalFilterUserControl1.fieldControlEntityINN.FilterChecked)
				{
					filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlEntityINN.FieldName, journalFilterUserControl1.fieldControlEntityINN.FilterChecked, journalFilterUserControl1.fieldControlEntityINN.FieldValue.FieldForXML());
				}
				else
				{
					filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlEntityINN.FieldName, journalFilterUserControl1.fieldControlEntityINN.FilterChecked, string.Empty);
				}
				if( journalFilterUserControl1.fieldControlEntityKPP.FilterChecked)
				{
					filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlEntityKPP.FieldName, journalFilterUserControl1.fieldControlEntityKPP.FilterChecked, journalFilterUserControl1.fieldControlEntityKPP.FieldValue.FieldForXML());
				}
				else
				{
					filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlEntityKPP.FieldName, journalFilterUserControl1.fieldControlEntityKPP.FilterChecked, string.Empty);
				}
				if( journalFilterUserControl1.fieldControlEntityOKPO.FilterChecked)
				{
					filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlEntityOKPO.FieldName, journalFilterUserControl1.fieldControlEntityOKPO.FilterChecked, journalFilterUserControl1.fieldControlEntityOKPO.FieldValue.FieldForXML());
				}
				else
				{
					filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlEntityOKPO.FieldName, journalFilterUserControl1.fieldControlEntityOKPO.FilterChecked, string.Empty);
				}
				if( journalFilterUserControl1.fieldControlEntityOKOGU.FilterChecked)
				{
					filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlEntityOKOGU.FieldName, journalFilterUserControl1.fieldControlEntityOKOGU.FilterChecked, journalFilterUserControl1.fieldControlEntityOKOGU.FieldValue.FieldForXML());
				}
				else
				{
					filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlEntityOKOGU.FieldName, journalFilterUserControl1.fieldControlEntityOKOGU.FilterChecked, string.Empty);
				}
				if( journalFilterUserControl1.fieldControlEntityOKATO.FilterChecked)
				{
					filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlEntityOKATO.FieldName, journalFilterUserControl1.fieldControlEntityOKATO.FilterChecked, journalFilterUserControl1.fieldControlEntityOKATO.FieldValue.FieldForXML());
				}
				else
				{
					filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlEntityOKATO.FieldName, journalFilterUserControl1.fieldControlEntityOKATO.FilterChecked, string.Empty);
				}
				if( journalFilterUserControl1.fieldControlEntityChief.FilterChecked)
				{
					filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlEntityChief.FieldName, journalFilterUserControl1.fieldControlEntityChief.FilterChecked, journalFilterUserControl1.fieldControlEntityChief.FieldValue.FieldForXML());
				}
				else
				{
					filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlEntityChief.FieldName, journalFilterUserControl1.fieldControlEntityChief.FilterChecked, string.Empty);
				}
				if( journalFilterUserControl1.fieldControlEntityAccount.FilterChecked)
				{
					filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlEntityAccount.FieldName, journalFilterUserControl1.fieldControlEntityAccount.FilterChecked, journalFilterUserControl1.fieldControlEntityAccount.FieldValue.FieldForXML());
				}
				else
				{
					filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlEntityAccount.FieldName, journalFilterUserControl1.fieldControlEntityAccount.FilterChecked, string.Empty);
				}
				if( journalFilterUserControl1.fieldControlEntityDivision.FilterChecked)
				{
					filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlEntityDivision.FieldName, journalFilterUserControl1.fieldControlEntityDivision.FilterChecked, journalFilterUserControl1.fieldControlEntityDivision.FieldValue.FieldForXML());
				}
				else
				{
					filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlEntityDivision.FieldName, journalFilterUserControl1.fieldControlEntityDivision.FilterChecked, string.Empty);
				}

				// Without a source journal the preset is marked activated, so the next load
				// reapplies it automatically.
				if (SourceJournal != null)
					filterDataContainer.FilterActivated = SourceJournal.FilterActionActivated;
				else
					filterDataContainer.FilterActivated = true;
				// Clearing the flag on every other preset makes this one the preset that the next
				// load picks as active.
				foreach (FilterDataContainer filterDataContainerOther in filterDataContainerList_.FilterList)
				{
					if (filterDataContainer.Equals(filterDataContainerOther))
					{
						continue;
					}
					else
						filterDataContainerOther.FilterActivated = false;
				}
				// The whole list is serialized and replaces the file's contents.
				string xmlStr = filterDataContainerList_.GetSettings();

				System.IO.File.WriteAllText(((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_      ).SettingsFilterDataFile, xmlStr);
			}
		}

		/// <summary>
		/// Leaves Filter unchanged and writes nothing to the settings file.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			if (OnCancel != null) OnCancel(this, new EventArgs());
		}

		private void JournalFilterForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Reached only when neither OK nor Cancel has set a result, such as closing the window
			// directly; that close is then reported as a cancel.
			if (this.DialogResult == DialogResult.None)
			{
				this.DialogResult = DialogResult.Cancel;
				if (OnCancel != null) OnCancel(this, new EventArgs());
			}
		}

		#endregion


		/// <summary>
		/// Локализация контролов для формы.
		/// </summary>
		/// <param name="localizeParameters">Параметры локализации.</param>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Only interface localization is passed on, to the buttons and to the filter user
			// control.
			if (localizeParameters.LocalizeInterface)
			{
				okButtons1.Localize(localizeParameters);
				journalFilterUserControl1.Localize(localizeParameters);
			}
		}

		#region IGUIFilter2 Members
		/// <summary>
		/// Фильтр.
		/// </summary>
		public BELLERIA.IFDFilter Filter
		{
			get
			{
				return filter_;
			}
			set
			{
				filter_ = value;
			}
		}
		/// <summary>
		/// Событие при отмене.
		/// </summary>
		public event EventHandler OnCancel;
		/// <summary>
		/// Событие при закрытии формы.
		/// </summary>
		public event EventHandler OnClose;
		/// <summary>
		/// Список всех иконок.
		/// </summary>
		public Dictionary<string, Icon> AllIconList
		{
			// There is no getter. The value must be non-null because ContainsKey is called on it;
			// a "formsettings" icon replaces the default image set in the constructor.
			set
			{
				allIconList_ = value;
				okButtons1.AllIconList = value;
				if (value.ContainsKey("formsettings"))
				{
					buttonFormDesign.Image = value["formsettings"].ToBitmap();
				}
			}
		}
		/// <summary>
		/// Имя файла с настройками.
		/// </summary>
		public string SettingsFileName
		{
			// Returns an empty string when Init has not supplied a container; otherwise it returns
			// the cached name, reloading it from SettingsFilterFile when blank.
			get
			{
				if (journalParametersContainer_ == null) return string.Empty;
				else if (!string.IsNullOrWhiteSpace(settingsFileName_)) return settingsFileName_;
				else
				{
					settingsFileName_ = ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile;
					return settingsFileName_;
				}
			}
		}
		/// <summary>
		/// Кофигурируемая форма фильтров.
		/// </summary>
		public BELLERIA.GUI.Win.IGUIFilter2 DirectFilterForm
		{
			// The form is its own configurable filter form.
			get
			{
				return this;
			}
		}
		/// <summary>
		/// Returns Cancel in every case without showing anything.
		/// </summary>
		public DialogResult ShowFilterDialog()
		{
			return DialogResult.Cancel;
		}
		#endregion

		/// <summary>
		/// Кнопка Настроить форму
		/// </summary>
		private void buttonFormDesign_Click(object sender, EventArgs e)
		{
			// Ignored in the designer or when the form cannot take focus; otherwise the user
			// control opens its design tool with the settings file and the icons.
			if (DesignMode) return;
			if (!this.CanSelect) return;
			journalFilterUserControl1.DesignFilter(this.SettingsFileName, this.allIconList_);
		}

		/// <summary>
		/// Инициализировать Drop-Down
		/// </summary>
		private void InitFilterSettingsCombobox()
		{
			// Set first so that Init and SelectItemByTag below do not run the item handlers.
			in_load_settings_combobox = true;

			keyComboBox1.ToolTipCopySet = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.CopyToolTip;
			keyComboBox1.ToolTipDeleteSet = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteToolTip;
			keyComboBox1.DeleteMessage = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteMessage;
			keyComboBox1.OnBeforeItemCopy += new EventHandler<BELLERIA.GUI.Win.KeyComboBox.KeyTextEventArgs>(KeyComboBox1_OnBeforeItemCopy);
			keyComboBox1.OnBeforeItemDelete += new EventHandler<BELLERIA.GUI.Win.KeyComboBox.CancelItemEventArgs>(KeyComboBox1_OnBeforeItemDelete);
			keyComboBox1.OnItemChanged += new EventHandler<BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemChanged);
			keyComboBox1.OnItemTextChanged += new EventHandler<BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemTextChanged);
			keyComboBox1.OnItemCopy += new EventHandler<BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemCopy);
			keyComboBox1.OnItemDeleted += new EventHandler<BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemDeleted);

			bool loadOk = false;

			// Reading the file is outside the try, so read errors propagate; only a failure inside
			// the try, such as bad XML in LoadSettings, falls back to the default preset.
			if (System.IO.File.Exists(((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile))
			{
				string xmlStr = System.IO.File.ReadAllText(((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile);
				try
				{

					filterDataContainerList_ = FilterDataContainerList.LoadSettings(xmlStr);
					loadOk = true;
					// The first preset with FilterActivated becomes active; if none has it, the
					// first preset is chosen further down.
					foreach (FilterDataContainer filterDataContainer in filterDataContainerList_.FilterList)
					{
						if (filterDataContainer.FilterActivated)
						{
							filterDataActive_ = filterDataContainer;
							break;
						}
					}
				}
				catch
				{
				}
			}
			// Without a usable file, a single read-only preset with the localized default name and
			// a fresh GUID key is created, and the list is marked as not actively filtering.
			if (!loadOk)
			{
				filterDataContainerList_ = new FilterDataContainerList();
				filterDataContainerList_.IsFilterActive = false;
				FilterDataContainer filterDataContainer = new FilterDataContainer();

				filterDataContainer.Name = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DefaultFilterName;
				filterDataContainer.Key = Guid.NewGuid().ToString();
				filterDataContainer.ReadOnly = true;
				filterDataContainerList_.FilterList.Add(filterDataContainer);

				filterDataActive_ = filterDataContainer;
			}

			// Each preset becomes a combo box item with the same key and name; read-only presets
			// cannot be deleted, and the Tag links the item back to its preset.
			List<BELLERIA.GUI.Win.KeyComboBox.KeyComboBoxItem> items = new List<BELLERIA.GUI.Win.KeyComboBox.KeyComboBoxItem>();

			foreach (FilterDataContainer filterDataContainer in filterDataContainerList_.FilterList)
			{
				BELLERIA.GUI.Win.KeyComboBox.KeyComboBoxItem item = new BELLERIA.GUI.Win.KeyComboBox.KeyComboBoxItem();
				item.Key = filterDataContainer.Key;
				item.Text = filterDataContainer.Name;
				item.AllowDelete = !filterDataContainer.ReadOnly;
				item.Tag = filterDataContainer;
				items.Add(item);
			}
			// Assumes the list holds at least one preset; an empty loaded list makes this index
			// throw.
			if (filterDataActive_ == null) filterDataActive_ = filterDataContainerList_.FilterList[0];
			keyComboBox1.Init(items);
			keyComboBox1.SelectItemByTag(filterDataActive_);
			BackFilterToForm();

			// An activated preset is applied immediately through the OK handler with saving turned
			// off, so loading does not rewrite the file; saving is turned back on afterwards.
			if (filterDataActive_.FilterActivated)
			{
				save_filter_ = false;
				buttonOK_Click(this, new EventArgs());
				save_filter_ = true;
			}

			in_load_settings_combobox = false;
		}

		/// <summary>
		/// Активировать фильтр
		/// </summary>
		protected void ActivateFilterDC(FilterDataContainer fdc2activate)
		{
			// Marks only the given preset, compared with Equals, as activated and clears every
			// other one.
			foreach (FilterDataContainer filterDataContainer in filterDataContainerList_.FilterList)
			{
				if (filterDataContainer.Equals(fdc2activate))
				{
					filterDataContainer.FilterActivated = true;
				}
				else
				{
					filterDataContainer.FilterActivated = false;
				}
			}

			// Without a source journal the list keeps its previous IsFilterActive value.
			if (SourceJournal != null)
			{
				filterDataContainerList_.IsFilterActive = SourceJournal.FilterActionActivated;
			}

			// The preset is copied into the controls first, so that when filtering is active the
			// OK handler builds the filter from it, raises OnClose and saves.
			this.filterDataActive_ = fdc2activate;
			BackFilterToForm();

			if (filterDataContainerList_.IsFilterActive)
			{
				buttonOK_Click(this, new EventArgs());
			}
		}

		private void BackFilterToForm()
		{
			// Every check box is cleared first, so fields missing from the preset end up
			// unchecked.
			foreach( IFieldControl fieldControl in journalFilterUserControl1.Field_controls)
			{
				fieldControl.FilterChecked = false;
			}

			if (this.filterDataActive_ == null) return;

			if (filterDataActive_.FilterFieldsList != null && filterDataActive_.FilterFieldsList.Count > 0)
			{

				foreach (IFieldControl control in journalFilterUserControl1.Field_controls)
				{
					control.FilterChecked = false;
					// Entries match controls by FieldName. A checked entry restores its value with
					// FieldFromXML, while an unchecked one leaves the control's current value in
					// place. For example, a preset with INN checked as "77" and KPP unchecked
					// gives INN checked with 77 and KPP unchecked with whatever it held.
					foreach (FilterDataFieldContainer fieldItem in filterDataActive_.FilterFieldsList)
					{
						if (fieldItem.FieldName == control.FieldName)
						{
							control.FilterChecked = fieldItem.Checked;
							if (control.FilterChecked)
							{
								control.FieldValue.FieldFromXML(fieldItem.XMLValue);
								control.RefreshData();
							}
							control.RefreshData();
						}
					}
				}
			}
			else
			{
				foreach (IFieldControl control in journalFilterUserControl1.Field_controls)
				{
					control.FilterChecked = false;
				}
			}
		}

		/// <summary>
		/// A renamed item passes its key and text to the preset in its Tag, and the file is saved.
		/// </summary>
		private void KeyComboBox1_OnItemTextChanged(object sender, BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs e)
		{
			if (in_load_settings_combobox) return;

			(e.Item.Tag as FilterDataContainer).Key = e.Item.Key;
			(e.Item.Tag as FilterDataContainer).Name = e.Item.Text;

			SaveXML();
		}

		/// <summary>
		/// No action is taken here; deletion is handled before the item is removed.
		/// </summary>
		private void KeyComboBox1_OnItemDeleted(object sender, BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs e)
		{
			if (in_load_settings_combobox)
			{
			}

		}

		/// <summary>
		/// No action is taken here; the new preset is built before the copy completes.
		/// </summary>
		private void KeyComboBox1_OnItemCopy(object sender, BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs e)
		{
			if (in_load_settings_combobox)
			{
			}

		}

		/// <summary>
		/// Removes the preset with the item's key from the list; the file is written on the next
		/// item change rather than here.
		/// </summary>
		private void KeyComboBox1_OnBeforeItemDelete(object sender, BELLERIA.GUI.Win.KeyComboBox.CancelItemEventArgs e)
		{
			if (in_load_settings_combobox) return;

			need_force_save_ = filterDataContainerList_.DeleteByKey(e.Item.Key);

		}


		/// <summary>
		/// The copy takes the original item's preset, gets the new key and text from the event,
		/// becomes deletable, and is attached to the new item through e.Tag. It is then appended,
		/// activated, which may apply the filter at once, and saved.
		/// </summary>
		private void KeyComboBox1_OnBeforeItemCopy(object sender, BELLERIA.GUI.Win.KeyComboBox.KeyTextEventArgs e)
		{
			if (in_load_settings_combobox) return;

			e.Renamed = true;
			FilterDataContainer newFdc = (e.ItemOriginal.Tag as FilterDataContainer).Copy();

			newFdc.Key = e.Key;
			newFdc.Name = e.Text;
			newFdc.ReadOnly = false;
			e.Tag = newFdc;
			filterDataContainerList_.FilterList.Add(newFdc);
			ActivateFilterDC(newFdc);
			SaveXML();
		}

		/// <summary>
		/// Switching items activates the selected preset and, if a deletion is pending, writes the
		/// file.
		/// </summary>
		private void KeyComboBox1_OnItemChanged(object sender, BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs e)
		{
			if (in_load_settings_combobox) return;

			ActivateFilterDC(e.Item.Tag as FilterDataContainer);
			if (need_force_save_)
			{
				need_force_save_ = false;
				SaveXML();
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer components only on an explicit dispose, then lets the base
			// class finish.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Lays out the filter panel filling the form above a 51-pixel bottom strip that holds the
		/// design button, the preset combo box and the OK/Cancel buttons docked right, and wires
		/// the OK, Cancel, design and closing events to the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelJournalFilter = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.buttonFormDesign = new System.Windows.Forms.Button();
			this.okButtons1 = new BELLERIA.GUI.Win.Common.OkButtons();
			this.keyComboBox1 = new BELLERIA.GUI.Win.KeyComboBox();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelJournalFilter
			// 
			this.panelJournalFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelJournalFilter.Location = new System.Drawing.Point(0, 0);
			this.panelJournalFilter.Name = "panelJournalFilter";
			this.panelJournalFilter.Size = new System.Drawing.Size(782, 355);
			this.panelJournalFilter.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.buttonFormDesign);
			this.panel2.Controls.Add(this.okButtons1);
			this.panel2.Controls.Add(this.keyComboBox1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 355);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(782, 51);
			this.panel2.TabIndex = 1;
			// 
			// buttonFormDesign
			// 
			this.buttonFormDesign.Location = new System.Drawing.Point(3, 3);
			this.buttonFormDesign.Name = "buttonFormDesign";
			this.buttonFormDesign.Size = new System.Drawing.Size(45, 45);
			this.buttonFormDesign.TabIndex = 8;
			this.buttonFormDesign.UseVisualStyleBackColor = true;
			this.buttonFormDesign.Click += new System.EventHandler(this.buttonFormDesign_Click);
			// 
			// okButtons1
			// 
			this.okButtons1.AllowIcons = true;
			this.okButtons1.AutoCloseForm = false;
			this.okButtons1.ButtonApplyVisible = false;
			this.okButtons1.ButtonCancelVisible = true;
			this.okButtons1.ButtonOKEnabled = true;
			this.okButtons1.ButtonOKVisible = true;
			this.okButtons1.ButtonSaveAndCloseVisible = false;
			this.okButtons1.ButtonSaveEnabled = false;
			this.okButtons1.ButtonSaveVisible = false;
			this.okButtons1.Dock = System.Windows.Forms.DockStyle.Right;
			this.okButtons1.InterfaceResource = null;
			this.okButtons1.Location = new System.Drawing.Point(680, 0);
			this.okButtons1.Name = "okButtons1";
			this.okButtons1.Size = new System.Drawing.Size(102, 51);
			this.okButtons1.TabIndex = 0;
			this.okButtons1.OK_Click += new System.EventHandler(this.buttonOK_Click);
			this.okButtons1.Cancel_Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// keyComboBox1
			// 
			this.keyComboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.keyComboBox1.Location = new System.Drawing.Point(54, 3);
			this.keyComboBox1.Name = "keyComboBox1";
			this.keyComboBox1.Size = new System.Drawing.Size(620, 45);
			this.keyComboBox1.TabIndex = 9;
			this.keyComboBox1.BringToFront();
			// 
			// JournalFilterForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(782, 406);
			this.Controls.Add(this.panelJournalFilter);
			this.Controls.Add(this.panel2);
			this.MinimumSize = new System.Drawing.Size(162, 250);
			this.Name = "JournalFilterForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JournalFilterForm_FormClosing);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
