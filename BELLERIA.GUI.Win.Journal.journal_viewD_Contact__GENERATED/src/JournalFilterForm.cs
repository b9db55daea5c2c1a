/*
 * Builds a journal filter from three field controls (email, account reference, CRM ID) hosted in a
 * JournalFilterUserControl, and keeps named filter presets in the settings data file. Init must
 * follow construction: it stores the parameters container, passes it to the user control, loads
 * the presets into the key combo box and copies the active preset's values into the field
 * controls. If that preset was marked active, it is applied at once without rewriting the file. OK
 * turns the checked fields into an IFDFilter, raises OnClose and saves the presets. Combo box
 * events copy, rename, delete and switch presets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BELLERIA.Common;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Contact__GENERATED
{
    public partial class JournalFilterForm : LocalizableDockableFormBase, IGUIFilter2
    {
        /// <summary>
        /// Written by buttonOK_Click; read it after OnClose or once DialogResult is OK.
        /// </summary>
        public IFDFilter Filter
        {
            get { return filter_; }
            set { filter_ = value; }
        }

        /// <summary>
        /// Raised by the Cancel button, and by FormClosing when the form closes while DialogResult
        /// is still Abort.
        /// </summary>
        public event EventHandler OnCancel;
        /// <summary>
        /// Raised from buttonOK_Click before the presets are written. It can already fire during
        /// Init, when the loaded preset was active.
        /// </summary>
        public event EventHandler OnClose;

        /// <summary>
        /// Write-only. The dictionary must not be null, because ContainsKey is called on it. It is
        /// also kept for the filter designer opened by buttonFormDesign_Click.
        /// </summary>
        public Dictionary<string, Icon> AllIconList
        {
            set
            {
                allIconList_ = value;
                okButtons1.AllIconList = value;
                if (value.ContainsKey("formsettings"))
                    buttonFormDesign.Image = value["formsettings"].ToBitmap();
            }
        }

        /// <summary>
        /// Empty without a container. Otherwise a blank cached name is refilled from
        /// SettingsFilterFile and then reused.
        /// </summary>
        public string SettingsFileName
        {
            get
            {
                if (journalParametersContainer_ == null)
                    return String.Empty;
                else if (!String.IsNullOrWhiteSpace(settingsFileName_))
                    return settingsFileName_;
                else
                {
                    settingsFileName_ = journalParametersContainer_.SettingsFilterFile;
                    return settingsFileName_;
                }
            }
        }

        public IGUIFilter2 DirectFilterForm
        {
            get { return this; }
        }

        /// <summary>
        /// Shows nothing and returns Cancel. Results reach callers through Filter, OnClose and
        /// OnCancel.
        /// </summary>
        public DialogResult ShowFilterDialog()
        {
            return DialogResult.Cancel;
        }

        private IFDJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>
        /// Every preset read from or written to SettingsFilterDataFile, built by
        /// InitFilterSettingsCombobox.
        /// </summary>
        private FilterDataContainerList filterDataContainerList_ = null;
        /// <summary>
        /// Preset currently shown in the field controls. SaveXML writes the field values into it.
        /// </summary>
        private FilterDataContainer filterDataActive_ = null;
        protected IFDFilter filter_ = null;
        protected List<FieldControlBase> fieldFilterControls = new List<FieldControlBase>();
        /// <summary>
        /// Cleared only while the initial apply runs, so that loading the presets does not rewrite
        /// the file.
        /// </summary>
        protected bool save_filter_ = true;
        /// <summary>
        /// Its FilterActionActivated sets the saved FilterActivated flag and decides whether
        /// switching presets reapplies the filter.
        /// </summary>
        public JournalControl SourceJournal = null;
        private JournalFilterUserControl journalFilterUserControl1 = null;
        private Dictionary<string, Icon> allIconList_ = null;
        protected string settingsFileName_ = String.Empty;
        /// <summary>
        /// True while the combo box is being filled, so its item handlers return without acting.
        /// </summary>
        protected bool in_load_settings_combobox = false;
        /// <summary>
        /// Set when a delete removed a preset; the next item change then saves the file.
        /// </summary>
        private bool need_force_save_ = false;

        /// <summary>
        /// Abort marks a form that neither OK nor Cancel has closed; FormClosing turns it into a
        /// cancel. The user control is created here and docked into panelJournalFilter.
        /// </summary>
        public JournalFilterForm()
        {
            InitializeComponent();
            this.DialogResult = DialogResult.Abort;
            journalFilterUserControl1 = new JournalFilterUserControl();
            journalFilterUserControl1.Dock = DockStyle.Fill;
            panelJournalFilter.Controls.Add(journalFilterUserControl1);
            if (!this.DesignMode)
            {
                buttonFormDesign.Image = IconManager.FormDesign;

                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// A null container is accepted: no icons are set, the file name stays empty and a default
        /// preset is used. The user control gets the container before the presets are copied into
        /// its field controls.
        /// </summary>
        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            journalParametersContainer_ = journalParametersContainer;
            if (journalParametersContainer_ != null)
                if (journalParametersContainer_.GUIManager != null)
                    if (journalParametersContainer_.GUIManager.WorkPlace != null)
                        AllIconList = journalParametersContainer_.GUIManager.WorkPlace.ActiveIcons;
            settingsFileName_ = journalParametersContainer_ != null ? journalParametersContainer_.SettingsFilterFile : String.Empty;
            journalFilterUserControl1.Init(journalParametersContainer_);
            InitFilterSettingsCombobox();
        }

        /// <summary>
        /// Each checked field adds one condition to the AND group. For example, email "abc" gives
        /// Email contains "abc", and an empty email gives Email equal to an empty string. The steps
        /// then run in order: set Filter, set DialogResult, raise OnClose, save the presets.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            BELLERIA.BLL.Common.FDFilter filter_and = new BELLERIA.BLL.Common.FDFilter(BELLERIA.BLL.FDFilterGroup_operand.AND);
            BELLERIA.BLL.Common.FDFilter filter_or = new BELLERIA.BLL.Common.FDFilter(BELLERIA.BLL.FDFilterGroup_operand.OR);

            #region EmailValue
            if (journalFilterUserControl1.fieldControlEmail.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlEmail.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlEmail.FieldValue.FieldValue.ToString().Length > 0)
                {
                    filter_and.AddFilter(journalFilterUserControl1.fieldControlEmail.FieldValue.Name,
                        BELLERIA.BLL.FDFilter_operand.contains, journalFilterUserControl1.fieldControlEmail.FieldValue.FieldValue.ToString());
                }
                else
                {
                    filter_and.AddFilter(journalFilterUserControl1.fieldControlEmail.FieldValue.Name,
                        BELLERIA.BLL.FDFilter_operand.equal, String.Empty);
                }
            }
            #endregion

            #region AccountRefValue
            if (journalFilterUserControl1.fieldControlAccountRef.FilterChecked)
            {
                // Null or Guid.Empty gives an IS NULL test on the "_ID" column. Otherwise
                // FieldValue must be a GalbeTec for the cast.
                if (journalFilterUserControl1.fieldControlAccountRef.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlAccountRef.FieldValue.FieldValue.Equals(Guid.Empty))
                {
                    // The condition goes on the field name plus "_ID" with equal_null and no
                    // value.
                    filter_and.AddFilter(journalFilterUserControl1.fieldControlAccountRef.FieldValue.Name + "_ID",
                        BELLERIA.BLL.FDFilter_operand.equal_null, null);
                }
                else
                {
                    filter_and.AddFilter(journalFilterUserControl1.fieldControlAccountRef.FieldValue.Name + "_ID",
                        BELLERIA.BLL.FDFilter_operand.equal, ((BELLERIA.BLL.Fields.GalbeTec)journalFilterUserControl1.fieldControlAccountRef.FieldValue).DocumentID);
                }
            }
            #endregion

            #region CRM_IDValue
            if (journalFilterUserControl1.fieldControlCRM_ID.FilterChecked)
            {
                // CRM ID compares ViewValue (not FieldValue) with exact equality, and ToString is
                // called on it without a null check.
                if (journalFilterUserControl1.fieldControlCRM_ID.FieldValue.ViewValue.ToString().Length > 0)
                {
                    filter_and.AddFilter(journalFilterUserControl1.fieldControlCRM_ID.FieldValue.Name,
                        BELLERIA.BLL.FDFilter_operand.equal, journalFilterUserControl1.fieldControlCRM_ID.FieldValue.ViewValue.ToString());
                }
                else
                {
                    filter_and.AddFilter(journalFilterUserControl1.fieldControlCRM_ID.FieldValue.Name,
                        BELLERIA.BLL.FDFilter_operand.equal, String.Empty);
                }
            }
            #endregion

            // A non-empty OR group is nested as one group. The AND items are added one by one
            // straight onto the new root filter.
            IFDFilter filter_result = new BELLERIA.BLL.Common.FDFilter();
            if (!filter_or.IsEmpty)
            {
                ((IFDFilterGroup)filter_result).AddFilterGroup(filter_or);
            }
            if (!filter_and.IsEmpty)
            {
                foreach (IFDFilterItem filter_item in filter_and.Filters)
                {
                    ((IFDFilterGroup)filter_result).AddFilter(filter_item);
                }
            }
            Filter = filter_result;

            // Set before OnClose so that handlers see OK, and so that FormClosing does not treat
            // the close as a cancel.
            this.DialogResult = DialogResult.OK;
            if (OnClose != null)
                this.OnClose(this, new EventArgs());
            SaveXML();
        }

        /// <summary>
        /// Returns early when save_filter_ is off or there is no data file path. It writes each
        /// field's checked state and XML value into the active preset, with an empty value for
        /// unchecked fields. It then rewrites the whole preset list to the file. It needs
        /// filterDataActive_ and the list that Init loads.
        /// </summary>
        private void SaveXML()
        {
            if (!save_filter_) return;
            if (journalParametersContainer_ != null && !String.IsNullOrWhiteSpace(journalParametersContainer_.SettingsFilterDataFile))
            {
                FilterDataContainer fdc2activate = filterDataActive_;

                #region EmailValue
                if (journalFilterUserControl1.fieldControlEmail.FilterChecked)
                {
                    fdc2activate.AddOrReplaceField(journalFilterUserControl1.fieldControlEmail.FieldName,
                        journalFilterUserControl1.fieldControlEmail.FilterChecked, journalFilterUserControl1.fieldControlEmail.FieldValue.FieldForXML());
                }
                else
                {
                    fdc2activate.AddOrReplaceField(journalFilterUserControl1.fieldControlEmail.FieldName,
                        journalFilterUserControl1.fieldControlEmail.FilterChecked, String.Empty);
                }
                #endregion

                #region AccountRefValue
                if (journalFilterUserControl1.fieldControlAccountRef.FilterChecked)
                {
                    fdc2activate.AddOrReplaceField(journalFilterUserControl1.fieldControlAccountRef.FieldName,
                        journalFilterUserControl1.fieldControlAccountRef.FilterChecked, journalFilterUserControl1.fieldControlAccountRef.FieldValue.FieldForXML());
                }
                else
                {
                    fdc2activate.AddOrReplaceField(journalFilterUserControl1.fieldControlAccountRef.FieldName,
                        journalFilterUserControl1.fieldControlAccountRef.FilterChecked, String.Empty);
                }
                #endregion

                #region CRM_IDValue
                if (journalFilterUserControl1.fieldControlCRM_ID.FilterChecked)
                {
                    fdc2activate.AddOrReplaceField(journalFilterUserControl1.fieldControlCRM_ID.FieldName,
                        journalFilterUserControl1.fieldControlCRM_ID.FilterChecked, journalFilterUserControl1.fieldControlCRM_ID.FieldValue.FieldForXML());
                }
                else
                {
                    fdc2activate.AddOrReplaceField(journalFilterUserControl1.fieldControlCRM_ID.FieldName,
                        journalFilterUserControl1.fieldControlCRM_ID.FilterChecked, String.Empty);
                }
                #endregion


                // The FilterActivated flag makes InitFilterSettingsCombobox apply this preset
                // automatically on the next Init. Without a SourceJournal it is always true.
                if (SourceJournal != null)
                    fdc2activate.FilterActivated = SourceJournal.FilterActionActivated;
                else
                    fdc2activate.FilterActivated = true;

                // Нам необходимо, что бы активного фильтра было или 0 или 1.
                foreach (FilterDataContainer fdc in filterDataContainerList_.FilterList)
                {
                    if (fdc2activate.Equals(fdc))
                    { }
                    else
                        fdc.FilterActivated = false;
                }


                // The whole list is serialized and overwrites the file, not just the active
                // preset.
                string st_2_file = filterDataContainerList_.GetSettings();
                System.IO.File.WriteAllText(journalParametersContainer_.SettingsFilterDataFile, st_2_file);
            }
        }

        /// <summary>
        /// Setting Cancel here stops FormClosing from raising OnCancel a second time.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            if (OnCancel != null)
                this.OnCancel(this, new EventArgs());
        }

        /// <summary>
        /// Only interface localization is passed on, to the OK buttons and the user control.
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
        /// Opens the user control's filter designer with the settings file and the icons. It does
        /// nothing in design mode or when the form cannot be selected.
        /// </summary>
        private void buttonFormDesign_Click(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            if (!this.CanSelect)
                return;
            journalFilterUserControl1.DesignFilter(SettingsFileName, allIconList_);
        }

        /// <summary>
        /// Handlers are hooked before the load, and in_load_settings_combobox keeps them quiet
        /// until the end. If the data file exists and parses, the first preset with FilterActivated
        /// becomes active.
        /// </summary>
        private void InitFilterSettingsCombobox()
        {
            in_load_settings_combobox = true;

            keyComboBox1.ToolTipCopySet = Resource.CopyToolTip;
            keyComboBox1.ToolTipDeleteSet = Resource.DeleteToolTip;
            keyComboBox1.DeleteMessage = Resource.DeleteMessage;

            keyComboBox1.OnBeforeItemCopy += KeyComboBox1_OnBeforeItemCopy;
            keyComboBox1.OnBeforeItemDelete += KeyComboBox1_OnBeforeItemDelete;
            keyComboBox1.OnItemChanged += KeyComboBox1_OnItemChanged;
            keyComboBox1.OnItemTextChanged += KeyComboBox1_OnItemTextChanged;
            keyComboBox1.OnItemCopy += KeyComboBox1_OnItemCopy;
            keyComboBox1.OnItemDeleted += KeyComboBox1_OnItemDeleted;

            bool loaded = false;
            if (journalParametersContainer_ != null && File.Exists(journalParametersContainer_.SettingsFilterDataFile))
            {
                // The file is read outside the try, so read errors propagate. Only parse errors
                // from LoadSettings are swallowed.
                string settings_data = File.ReadAllText(journalParametersContainer_.SettingsFilterDataFile);
                try
                {
                    filterDataContainerList_ = FilterDataContainerList.LoadSettings(settings_data);
                    loaded = true;
                    foreach (FilterDataContainer fdc_elem in filterDataContainerList_.FilterList)
                    {
                        if (fdc_elem.FilterActivated)
                        {
                            filterDataActive_ = fdc_elem;
                            break;
                        }
                    }
                }
                catch
                {
                    // Сбросились настройки на старый формат
                }
            }
            // Without a usable file, a single read-only default preset with a new GUID key is
            // created. IsFilterActive is false, so switching presets will not reapply the filter
            // unless a SourceJournal changes it.
            if (!loaded)
            {
                filterDataContainerList_ = new FilterDataContainerList();
                filterDataContainerList_.IsFilterActive = false;
                FilterDataContainer fdc_with_name = new FilterDataContainer();
                fdc_with_name.Name = Resource.DefaultFilterName;
                fdc_with_name.Key = Guid.NewGuid().ToString();
                fdc_with_name.ReadOnly = true;
                filterDataContainerList_.FilterList.Add(fdc_with_name);
                filterDataActive_ = fdc_with_name;
            }

            List<KeyComboBox.KeyComboBoxItem> items = new List<KeyComboBox.KeyComboBoxItem>();
            foreach (FilterDataContainer fdc in filterDataContainerList_.FilterList)
            {
                KeyComboBox.KeyComboBoxItem item = new KeyComboBox.KeyComboBoxItem();
                item.Key = fdc.Key;
                item.Text = fdc.Name;
                // Read-only presets cannot be deleted from the combo. Tag keeps the container so
                // that handlers can map an item back to its preset.
                item.AllowDelete = !fdc.ReadOnly;
                item.Tag = fdc;
                items.Add(item);
            }
            // If no preset is marked active, the first one is shown. For example, three loaded
            // presets with none active select the first.
            if(filterDataActive_ == null) filterDataActive_ = filterDataContainerList_.FilterList[0];

            keyComboBox1.Init(items);
            keyComboBox1.SelectItemByTag(filterDataActive_);

            // Values are copied into the field controls first, because buttonOK_Click below reads
            // them from the controls.
            BackFilterToForm();

            // форма не будет открываться выводом лишнего диалога. А можно при открывании журнала продолжать использовать старый фильтр
            if (filterDataActive_.FilterActivated)
            {
                save_filter_ = false;
                buttonOK_Click(this, new EventArgs());
                save_filter_ = true;
            }

            // From here on, combo box events act on the presets.
            in_load_settings_combobox = false;
        }

        /// <summary>
        /// Marks only the given preset active, as decided by FilterDataContainer.Equals, and takes
        /// IsFilterActive from the journal when there is one. It then shows the preset's values and
        /// builds the filter only when IsFilterActive is true. It does not write the file itself;
        /// the callers do that.
        /// </summary>
        protected  void ActivateFilterDC(FilterDataContainer fdc2activate)
        {
            // Нам необходимо, что бы активного фильтра было или 0 или 1.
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
                buttonOK_Click(this, new EventArgs());
        }

        /// <summary>
        /// All checks are cleared first. Each control whose FieldName matches a saved entry gets
        /// that entry's checked state, and its value is loaded from XML only when checked. Controls
        /// without a saved entry stay unchecked, but their previous values are not reset.
        /// </summary>
        private void BackFilterToForm()
        {
            foreach (IFieldControl fc in journalFilterUserControl1.Field_controls)
            {
                fc.FilterChecked = false;
            }
            if (filterDataActive_ == null) return;
            if (filterDataActive_.FilterFieldsList != null && filterDataActive_.FilterFieldsList.Count > 0)
            {
                foreach (IFieldControl fc in journalFilterUserControl1.Field_controls)
                {
                    fc.FilterChecked = false;
                    foreach (FilterDataFieldContainer fdfc in filterDataActive_.FilterFieldsList)
                    {
                        if (fdfc.FieldName == fc.FieldName)
                        {
                            fc.FilterChecked = fdfc.Checked;
                            if (fc.FilterChecked)
                            {
                                // вначале XMLValue
                                fc.FieldValue.FieldFromXML(fdfc.XMLValue);
                                fc.RefreshData();
                            }
                            fc.RefreshData();
                        }
                    }
                }
            }
            else
            {
                foreach (IFieldControl fc in journalFilterUserControl1.Field_controls)
                {
                    fc.FilterChecked = false;
                }
            }
        }

        /// <summary>
        /// The new key and text are copied onto the preset in Tag and written to the file at once.
        /// </summary>
        private void KeyComboBox1_OnItemTextChanged(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
            (e.Item.Tag as FilterDataContainer).Key = e.Item.Key;
            (e.Item.Tag as FilterDataContainer).Name = e.Item.Text;
            SaveXML();
        }

        private void KeyComboBox1_OnItemDeleted(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox)
            {
            }
        }

        private void KeyComboBox1_OnItemCopy(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox)
            {
            }
        }

        /// <summary>
        /// Only removes the preset from the list. Writing the file waits for
        /// KeyComboBox1_OnItemChanged, through need_force_save_.
        /// </summary>
        private void KeyComboBox1_OnBeforeItemDelete(object sender, KeyComboBox.CancelItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
            need_force_save_ = filterDataContainerList_.DeleteByKey(e.Item.Key);
        }

        /// <summary>
        /// Renamed is set to true. The copy takes the key and text the combo proposes, is made
        /// deletable, and is tied to the new item through Tag. It is then appended, activated
        /// (which may reapply the filter) and saved.
        /// </summary>
        private void KeyComboBox1_OnBeforeItemCopy(object sender, KeyComboBox.KeyTextEventArgs e)
        {
            if (in_load_settings_combobox) return;
            e.Renamed = true;
            FilterDataContainer fdc = (e.ItemOriginal.Tag as FilterDataContainer).Copy() as FilterDataContainer;
            fdc.Key = e.Key;
            fdc.Name = e.Text;
            fdc.ReadOnly = false;
            e.Tag = fdc;

            filterDataContainerList_.FilterList.Add(fdc);
            ActivateFilterDC(fdc);
            SaveXML();
        }

        private void KeyComboBox1_OnItemChanged(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
            // Switching presets loads its values into the controls, and applies the filter only
            // while IsFilterActive is true.
            ActivateFilterDC(e.Item.Tag as FilterDataContainer);
            if (need_force_save_)
            {
                // Если мы удалили фильтр, то настройка изменилась только после ее перевыбора
                need_force_save_ = false;
                SaveXML();
            }
        }

        /// <summary>
        /// Abort means the form closed without OK or Cancel, for example through the window's close
        /// box; this is reported as a cancel.
        /// </summary>
        private void JournalFilterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.Abort)
            {
                this.DialogResult = DialogResult.Cancel;
                if (OnCancel != null)
                    this.OnCancel(this, new EventArgs());
            }
        }
    }
}
