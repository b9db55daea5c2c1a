/*
 * Lets the user build a journal filter from five field controls (company name, customer ref,
 * package ref, enabled and paid flags) and keeps named filter presets in a settings data file.
 * Init stores the parameters container, hands it to the embedded JournalFilterUserControl and then
 * loads the presets into the key combo box; the active preset is copied back into the field
 * controls and, if it was stored as activated, applied at once through the OK handler. OK builds
 * an FDFilter from the checked fields, stores it in Filter, raises OnClose and then writes the
 * preset state back through SaveXML. Choosing, copying, renaming or deleting presets in the combo
 * box updates filterDataContainerList_ and the active preset, while in_load_settings_combobox
 * keeps those handlers idle during loading. Cancel, or closing while the result is still Abort,
 * ends with DialogResult.Cancel and OnCancel.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Common.Types;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

#endregion

// ReSharper disable CheckNamespace
namespace BELLERIA.GUI.Win.Journal.journal_viewD_Company__GENERATED
{
	/// <summary>
	///  Форма фильтра журнала.
	/// </summary>
	public partial class JournalFilterForm : LocalizableDockableFormBase, IGUIFilter2
	{
		#region members

		/// <summary>
		/// Set by Init and read for the settings file paths and the GUI manager; it stays null
		/// until Init runs, which is what SaveXML and SettingsFileName check for.
		/// </summary>
		private IFDJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>
        /// Every preset known to the form, loaded from or created in InitFilterSettingsCombobox;
        /// SaveXML serializes the whole list.
        /// </summary>
        private FilterDataContainerList filterDataContainerList_ = null;
        /// <summary>
        /// Preset currently shown in the field controls and updated by SaveXML;
        /// InitFilterSettingsCombobox falls back to the first preset, so it is set once loading
        /// ends.
        /// </summary>
        private FilterDataContainer filterDataActive_ = null;

        /// <summary>
        /// Result of the last OK; null until OK has run.
        /// </summary>
        protected IFDFilter filter_ = null;
		protected List<FieldControlBase> fieldFilterControls = new List<FieldControlBase>();
        /// <summary>
        /// Cleared while InitFilterSettingsCombobox applies the stored preset, so that applying it
        /// on load does not write the settings file back.
        /// </summary>
        protected bool save_filter_ = true;

        /// <summary>
        /// Journal whose FilterActionActivated decides whether the saved preset is flagged as
        /// activated and whether switching presets applies the filter.
        /// </summary>
        public JournalControl SourceJournal = null;
        private JournalFilterUserControl journalFilterUserControl1 = null;
        /// <summary>
        /// Icons from the AllIconList setter, passed on to the filter design dialog.
        /// </summary>
        private Dictionary<string, Icon> allIconList_ = null;

		/// <summary>
		/// gets the current filter
		/// </summary>
		public IFDFilter Filter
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
		///  Вызывается при закрытии формы по Отмена
		/// </summary>
		public event EventHandler OnCancel;
		/// <summary>
		/// Raised by OK after Filter has been set and before the presets are saved.
		/// </summary>
		public event EventHandler OnClose;

        /// <summary>
        /// Cached SettingsFilterFile, set by Init and refilled by SettingsFileName when blank.
        /// </summary>
        protected string settingsFileName_ = string.Empty;

        #endregion //members

		#region methods

		public JournalFilterForm()
		{
			InitializeComponent();

            // Abort marks "neither OK nor Cancel yet"; FormClosing relies on it to tell a plain
            // window close from a button press.
            DialogResult = DialogResult.Abort;

            // Built in code and docked into panelJournalFilter, so it fills the area above the
            // bottom panel with the buttons and preset combo box.
            journalFilterUserControl1 = new JournalFilterUserControl();
            journalFilterUserControl1.Dock = DockStyle.Fill;
            panelJournalFilter.Controls.Add(journalFilterUserControl1);

            // Icon and localization need runtime resources, so they are skipped in the designer.
            if (!DesignMode)
            {
                buttonFormDesign.Image = IconManager.FormDesign;
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
		}

		/// <summary>
		/// The container must not be null: the null check guards only the icon lookup, while
		/// SettingsFilterFile and the preset loading read it directly. The user control is
		/// initialized first because loading presets walks its Field_controls and may run the OK
		/// handler on them.
		/// </summary>
		public void Init(IFDJournalParametersContainer journalParametersContainer)
		{
			journalParametersContainer_ = journalParametersContainer;
			if (journalParametersContainer_ != null && 
                journalParametersContainer_.GUIManager != null && 
                journalParametersContainer_.GUIManager.WorkPlace != null)
            {
                // The setter also passes the icons to the OK buttons and may replace the design
                // button image.
                AllIconList = journalParametersContainer_.GUIManager.WorkPlace.ActiveIcons;
            }
            settingsFileName_ = journalParametersContainer_.SettingsFilterFile;

            journalFilterUserControl1.Init(journalParametersContainer_);
            InitFilterSettingsCombobox();
		}

		/// <summary>
		/// Adds one condition per checked field to an AND filter; unchecked fields add nothing. A
		/// text field with a value becomes contains, one with no value becomes equal to an empty
		/// string; for example company name "abc" gives contains "abc", and an empty box gives
		/// equal "".
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
        {
			
			FDFilter tmp_filter = new FDFilter(FDFilterGroup_operand.AND);
            FDFilter tmp_filter2 = new FDFilter(FDFilterGroup_operand.OR);
			if (journalFilterUserControl1.fieldControlCompanyName.FilterChecked)
			{
				if ((journalFilterUserControl1.fieldControlCompanyName.FieldValue.FieldValue != null) && (journalFilterUserControl1.fieldControlCompanyName.FieldValue.FieldValue).ToString().Length > 0)
				{
					tmp_filter.AddFilter(journalFilterUserControl1.fieldControlCompanyName.FieldValue.Name, FDFilter_operand.contains, (journalFilterUserControl1.fieldControlCompanyName.FieldValue.FieldValue).ToString());
				}
				else
				{
					tmp_filter.AddFilter(journalFilterUserControl1.fieldControlCompanyName.FieldValue.Name, FDFilter_operand.equal, string.Empty);
				}
			}
			if (journalFilterUserControl1.fieldControlCustomerRef.FilterChecked)
			{
				// A missing customer or Guid.Empty means "no customer" and becomes an IS_NULL test
				// on the "_ID" column; otherwise the value must be a GalbeTec so its
				// DocumentID can be compared.
				if ((journalFilterUserControl1.fieldControlCustomerRef.FieldValue.FieldValue == null) || (journalFilterUserControl1.fieldControlCustomerRef.FieldValue.FieldValue).Equals(System.Guid.Empty))
				{
					tmp_filter.AddFilter(journalFilterUserControl1.fieldControlCustomerRef.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
				}
				else
				{
					tmp_filter.AddFilter(journalFilterUserControl1.fieldControlCustomerRef.FieldValue.Name + "_ID", FDFilter_operand.equal, ((GalbeTec)journalFilterUserControl1.fieldControlCustomerRef.FieldValue).DocumentID);
				}
			}
			if (journalFilterUserControl1.fieldControlPackageRef.FilterChecked)
			{
				if ((journalFilterUserControl1.fieldControlPackageRef.FieldValue.FieldValue != null) && (journalFilterUserControl1.fieldControlPackageRef.FieldValue.FieldValue).ToString().Length > 0)
				{
					tmp_filter.AddFilter(journalFilterUserControl1.fieldControlPackageRef.FieldValue.Name, FDFilter_operand.contains, (journalFilterUserControl1.fieldControlPackageRef.FieldValue.FieldValue).ToString());
				}
				else
				{
					tmp_filter.AddFilter(journalFilterUserControl1.fieldControlPackageRef.FieldValue.Name, FDFilter_operand.equal, string.Empty);
				}
			}
			// The flag fields compare the text of ViewValue, not the raw value, and always use
			// equal.
			if (journalFilterUserControl1.fieldControlIsEnabled.FilterChecked)
			{
				if ((journalFilterUserControl1.fieldControlIsEnabled.FieldValue.ViewValue).ToString().Length > 0)
				{
					tmp_filter.AddFilter(journalFilterUserControl1.fieldControlIsEnabled.FieldValue.Name, FDFilter_operand.equal, (journalFilterUserControl1.fieldControlIsEnabled.FieldValue.ViewValue).ToString());
				}
				else
				{
					tmp_filter.AddFilter(journalFilterUserControl1.fieldControlIsEnabled.FieldValue.Name, FDFilter_operand.equal, string.Empty);
				}
			}
			if (journalFilterUserControl1.fieldControlIsPaid.FilterChecked)
			{
				if ((journalFilterUserControl1.fieldControlIsPaid.FieldValue.ViewValue).ToString().Length > 0)
				{
					tmp_filter.AddFilter(journalFilterUserControl1.fieldControlIsPaid.FieldValue.Name, FDFilter_operand.equal, (journalFilterUserControl1.fieldControlIsPaid.FieldValue.ViewValue).ToString());
				}
				else
				{
					tmp_filter.AddFilter(journalFilterUserControl1.fieldControlIsPaid.FieldValue.Name, FDFilter_operand.equal, string.Empty);
				}
			}
            // The OR group is added only if it has items; the AND items are then copied one by one
            // to the top level of res instead of being nested as a group.
            IFDFilter res = new FDFilter();
            if (!tmp_filter2.IsEmpty)
            {
                res.AddFilterGroup(tmp_filter2);
            }

            if (!tmp_filter.IsEmpty)
            {
                foreach (IFDFilterItem item in tmp_filter.Filters)
                {
                    res.AddFilter(item);
                }
            }
            // Filter is set before OnClose so its handlers read the new filter.
            Filter = res;

            DialogResult = DialogResult.OK;

            if (OnClose != null) OnClose(this, new EventArgs());

            // Saving comes last, after the filter is built and handed on; during loading
            // save_filter_ is false and this does nothing.
            SaveXML();
        }

        /// <summary>
        /// Writes the state of the five field controls into the active preset, flags it as the only
        /// activated preset and writes the whole list to SettingsFilterDataFile. Nothing happens
        /// when save_filter_ is false or no data file name is set.
        /// </summary>
        private void SaveXML()
        {
            if (! save_filter_) return;
            if (journalParametersContainer_ != null && 
                !string.IsNullOrWhiteSpace(journalParametersContainer_.SettingsFilterDataFile))
            {
                FilterDataContainer fdc = filterDataActive_;
                // Unchecked fields are still recorded, with their checked flag false and an empty
                // value, so reloading leaves them unchecked.
                if (journalFilterUserControl1.fieldControlCompanyName.FilterChecked)
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlCompanyName.FieldName, journalFilterUserControl1.fieldControlCompanyName.FilterChecked, journalFilterUserControl1.fieldControlCompanyName.FieldValue.FieldForXML());
                }
                else
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlCompanyName.FieldName, journalFilterUserControl1.fieldControlCompanyName.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlCustomerRef.FilterChecked)
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlCustomerRef.FieldName, journalFilterUserControl1.fieldControlCustomerRef.FilterChecked, journalFilterUserControl1.fieldControlCustomerRef.FieldValue.FieldForXML());
                }
                else
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlCustomerRef.FieldName, journalFilterUserControl1.fieldControlCustomerRef.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlPackageRef.FilterChecked)
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlPackageRef.FieldName, journalFilterUserControl1.fieldControlPackageRef.FilterChecked, journalFilterUserControl1.fieldControlPackageRef.FieldValue.FieldForXML());
                }
                else
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlPackageRef.FieldName, journalFilterUserControl1.fieldControlPackageRef.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlIsEnabled.FilterChecked)
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlIsEnabled.FieldName, journalFilterUserControl1.fieldControlIsEnabled.FilterChecked, journalFilterUserControl1.fieldControlIsEnabled.FieldValue.FieldForXML());
                }
                else
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlIsEnabled.FieldName, journalFilterUserControl1.fieldControlIsEnabled.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlIsPaid.FilterChecked)
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlIsPaid.FieldName, journalFilterUserControl1.fieldControlIsPaid.FilterChecked, journalFilterUserControl1.fieldControlIsPaid.FieldValue.FieldForXML());
                }
                else
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlIsPaid.FieldName, journalFilterUserControl1.fieldControlIsPaid.FilterChecked, string.Empty);
                }

                // The activated flag follows the journal's filter action; with no journal it is
                // set to true.
                if (SourceJournal != null)
                    fdc.FilterActivated = SourceJournal.FilterActionActivated;
                else
                    fdc.FilterActivated = true;

                // Clearing the flag on every other preset means the next load, which picks the
                // first activated preset, returns to this one.
                foreach (FilterDataContainer fdc2 in filterDataContainerList_.FilterList)
                {
                    if (fdc.Equals(fdc2)) continue;
                    fdc2.FilterActivated = false;
                }

                string settings = filterDataContainerList_.GetSettings();

                // The file is overwritten with the full list each time.
                System.IO.File.WriteAllText(journalParametersContainer_.SettingsFilterDataFile, settings);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel is set before OnCancel, so the later FormClosing finds no Abort and does not
            // raise OnCancel a second time.
            DialogResult = DialogResult.Cancel;
            if (OnCancel != null) OnCancel(this, new EventArgs());
        }

        private void JournalFilterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close by the window frame before OK or Cancel still counts as cancel: Abort
            // becomes Cancel and OnCancel is raised once.
            if (DialogResult == DialogResult.Abort)
            {
                DialogResult = DialogResult.Cancel;
                if (OnCancel != null) OnCancel(this, new EventArgs());
            }
        }

        /// <summary>
        /// The value must not be null, since ContainsKey is called on it; a "formsettings" entry
        /// replaces the design button image set in the constructor.
        /// </summary>
        public Dictionary<string, Icon> AllIconList
        {
            set { 
                allIconList_ = value;
                okButtons1.AllIconList = value;
                if (value.ContainsKey("formsettings"))
                {
                    buttonFormDesign.Image = value["formsettings"].ToBitmap();
                }
            }
        }

        /// <summary>
        /// Empty before Init; otherwise the cached name, refilled from the container when it is
        /// blank.
        /// </summary>
        public string SettingsFileName
        {
            get
            {
                if (journalParametersContainer_ == null)
                    return string.Empty;
                if (!string.IsNullOrWhiteSpace(settingsFileName_))
                    return settingsFileName_;

                settingsFileName_ = journalParametersContainer_.SettingsFilterFile;

                return settingsFileName_;
            }
        }

        #region IGUIFilter2 Members

        /// <summary>
        /// The form itself serves as the direct filter form.
        /// </summary>
        public IGUIFilter2 DirectFilterForm
        {
            get { return this; }
        }

        public DialogResult ShowFilterDialog()
        {            
            return DialogResult.Cancel;
        }

        #endregion

        /// <summary>
        /// Only interface localization is handled, passed on to the OK buttons and the embedded
        /// filter control.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                okButtons1.Localize(localizeParameters);
                journalFilterUserControl1.Localize(localizeParameters);
            }
        }

        /// <summary>
        /// Ignored in the designer or when the form cannot take focus; the dialog gets the filter
        /// settings file name and the icon set.
        /// </summary>
        private void buttonFormDesign_Click(object sender, EventArgs e)
        {
            if (DesignMode) return;
            if (!CanSelect) return;

            journalFilterUserControl1.DesignFilter(SettingsFileName, allIconList_);
        }

		#endregion //methods

        #region Filter settings combobox

        /// <summary>
        /// True for the whole of InitFilterSettingsCombobox, so combo box events raised while it
        /// fills neither change presets nor save.
        /// </summary>
        protected bool in_load_settings_combobox = false;
        /// <summary>
        /// Set when a delete removed a preset; OnItemChanged saves once the combo box has moved to
        /// another item.
        /// </summary>
        private Boolean need_force_save_ = false;

        /// <summary>
        /// Attaches the combo box handlers, loads or creates the presets, fills the combo box,
        /// shows the active preset and applies it when it was stored as activated.
        /// </summary>
        private void InitFilterSettingsCombobox()
        {
            in_load_settings_combobox = true;

            keyComboBox1.ToolTipCopySet = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.CopyToolTip;
            keyComboBox1.ToolTipDeleteSet = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteToolTip;
            keyComboBox1.DeleteMessage = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteMessage;

            keyComboBox1.OnBeforeItemCopy +=new EventHandler<GUI.Win.KeyComboBox.KeyTextEventArgs>(KeyComboBox1_OnBeforeItemCopy);
            keyComboBox1.OnBeforeItemDelete+=new EventHandler<GUI.Win.KeyComboBox.CancelItemEventArgs>(KeyComboBox1_OnBeforeItemDelete);
            keyComboBox1.OnItemChanged += new EventHandler<GUI.Win.KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemChanged);
            keyComboBox1.OnItemTextChanged += new EventHandler<BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemTextChanged);
            keyComboBox1.OnItemCopy += new EventHandler<GUI.Win.KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemCopy);
            keyComboBox1.OnItemDeleted += new EventHandler<GUI.Win.KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemDeleted);
            
            // Загружаем настройки
            Boolean loaded = false;

            // Any exception while parsing or scanning the file is swallowed, and loading falls
            // back to the default preset below; the first activated preset becomes active.
            if (File.Exists(journalParametersContainer_.SettingsFilterDataFile))
            {
                string settings = File.ReadAllText(journalParametersContainer_.SettingsFilterDataFile);
                try
                {
                    filterDataContainerList_ = FilterDataContainerList.LoadSettings(settings);
                    loaded = true;

                    foreach (FilterDataContainer fdc in filterDataContainerList_.FilterList)
                    {
                        if (fdc.FilterActivated)
                        {
                            filterDataActive_ = fdc;
                            break;
                        }
                    }
                }
                catch { }
            }

            // The fallback is a single read-only preset with a new GUID key; read-only makes its
            // combo item non-deletable.
            if (! loaded)
            {
                filterDataContainerList_ = new FilterDataContainerList();
                filterDataContainerList_.IsFilterActive = false;
                FilterDataContainer fdc = new FilterDataContainer();
                fdc.Name = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DefaultFilterName;
                fdc.Key = Guid.NewGuid().ToString();
                fdc.ReadOnly = true;
                filterDataContainerList_.FilterList.Add(fdc);
                filterDataActive_ = fdc;
            }

            // Each combo item carries its preset in Tag, which is how the combo box handlers map
            // an item back to its preset.
            List<GUI.Win.KeyComboBox.KeyComboBoxItem> l = new List<GUI.Win.KeyComboBox.KeyComboBoxItem>();
            
            foreach (FilterDataContainer fdc in filterDataContainerList_.FilterList)
            {
                GUI.Win.KeyComboBox.KeyComboBoxItem x = new GUI.Win.KeyComboBox.KeyComboBoxItem();
                x.Key = fdc.Key;
                x.Text = fdc.Name;
                x.AllowDelete = !fdc.ReadOnly;
                x.Tag = fdc;

                l.Add(x);
            }

            // A loaded file with no activated preset makes the first preset active.
            if (filterDataActive_ == null) filterDataActive_ = filterDataContainerList_.FilterList[0];

            keyComboBox1.Init(l);
            keyComboBox1.SelectItemByTag(filterDataActive_);

            // The preset is copied into the controls before OK reads them; OK then builds Filter
            // with saving switched off, for example restoring "company contains abc" on reopen
            // without touching the file.
            BackFilterToForm();
            if (filterDataActive_.FilterActivated)
            {
                save_filter_ = false;
                buttonOK_Click(this, new EventArgs());
                save_filter_ = true;
            }
            in_load_settings_combobox = false;
        }


        /// <summary>
        /// Flags only the given preset as activated, takes IsFilterActive from the journal when
        /// there is one, shows the preset in the controls and, only when IsFilterActive is true,
        /// applies it through OK, which also saves.
        /// </summary>
        protected void ActivateFilterDC(FilterDataContainer fdc2activate)
        {
            foreach (FilterDataContainer fdc in filterDataContainerList_.FilterList)
            {
                if (fdc.Equals(fdc2activate))
                {
                    fdc.FilterActivated = true;
                }
                else
                {
                    fdc.FilterActivated = false;
                }
            }
            if (SourceJournal != null)
            {
                filterDataContainerList_.IsFilterActive = SourceJournal.FilterActionActivated;
            }            
            filterDataActive_ = fdc2activate;
            BackFilterToForm();
            if (filterDataContainerList_.IsFilterActive)
            {
                buttonOK_Click(this, new EventArgs());
            }
            
        }

        /// <summary>
        /// Unchecks every control, then for each control looks for stored entries with the same
        /// FieldName; a checked entry restores the value from its XML. Controls with no entry, and
        /// all controls when the preset has no fields, stay unchecked.
        /// </summary>
        private void BackFilterToForm()
        {
            foreach (BELLERIA.GUI.Win.Fields.IFieldControl f in journalFilterUserControl1.Field_controls)
            {
                f.FilterChecked = false;
            }
            if (filterDataActive_ == null) return;
            if (filterDataActive_.FilterFieldsList != null && filterDataActive_.FilterFieldsList.Count > 0)
            {
                foreach (BELLERIA.GUI.Win.Fields.IFieldControl f in journalFilterUserControl1.Field_controls)
                {
                    f.FilterChecked = false;
                    foreach (FilterDataFieldContainer fdfc in filterDataActive_.FilterFieldsList)
                    {
                        if (fdfc.FieldName == f.FieldName)
                        {
                            f.FilterChecked = fdfc.Checked;
                            if (f.FilterChecked)
                            {
                                f.FieldValue.FieldFromXML(fdfc.XMLValue);
                                f.RefreshData();
                            }
                            f.RefreshData();
                        }
                    }
                }

            }
            else
            {
                foreach (BELLERIA.GUI.Win.Fields.IFieldControl f in journalFilterUserControl1.Field_controls)
                {
                    f.FilterChecked = false;
                }
            }
        }

        /// <summary>
        /// A renamed item updates the key and name of its preset, and the list is saved at once.
        /// </summary>
        private void KeyComboBox1_OnItemTextChanged(object sender, GUI.Win.KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
            (e.Item.Tag as FilterDataContainer).Key = e.Item.Key;
            (e.Item.Tag as FilterDataContainer).Name = e.Item.Text;
            SaveXML();
        }

        private void KeyComboBox1_OnItemDeleted(object sender, GUI.Win.KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
        }

        private void KeyComboBox1_OnItemCopy(object sender, GUI.Win.KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
        }

        /// <summary>
        /// The preset is removed from the list before the combo box drops the item; saving waits
        /// for the following OnItemChanged.
        /// </summary>
        private void KeyComboBox1_OnBeforeItemDelete(object sender, GUI.Win.KeyComboBox.CancelItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
            
            need_force_save_ = filterDataContainerList_.DeleteByKey(e.Item.Key);
        }
        /// <summary>
        /// Copies the original preset under the key and text from the combo box and makes it
        /// writable, so it can be deleted. Setting e.Tag ties the new combo item to the copy; the
        /// copy is then activated, and SaveXML writes the list even when activation did not apply
        /// the filter.
        /// </summary>
        private void KeyComboBox1_OnBeforeItemCopy(object sender, GUI.Win.KeyComboBox.KeyTextEventArgs e)
        {
            if (in_load_settings_combobox) return;
            e.Renamed = true;
            FilterDataContainer fdc_new = (e.ItemOriginal.Tag as FilterDataContainer).Copy();
            fdc_new.Key = e.Key;
            fdc_new.Name = e.Text;
            fdc_new.ReadOnly = false;
            e.Tag = fdc_new;
            filterDataContainerList_.FilterList.Add(fdc_new);
            ActivateFilterDC(fdc_new);
            SaveXML();
        }

        /// <summary>
        /// Choosing an item makes its preset active; a pending save left by a delete is done here,
        /// once.
        /// </summary>
        private void KeyComboBox1_OnItemChanged(object sender, GUI.Win.KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
            ActivateFilterDC(e.Item.Tag as FilterDataContainer);

            if (need_force_save_)
            {
                need_force_save_ = false;
                SaveXML();
            }
        }


        #endregion
	}
}
