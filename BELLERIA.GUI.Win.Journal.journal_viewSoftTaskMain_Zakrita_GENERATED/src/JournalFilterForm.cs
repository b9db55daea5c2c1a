/*
 * Presents a journal filter editor that wraps a JournalFilterUserControl and turns its checked
 * field controls into an IFDFilter when OK is pressed. It also keeps a list of named filter
 * presets, shown in keyComboBox1 and stored as text in the container's SettingsFilterDataFile.
 * Init must run after construction: it stores the parameters container, sets icons, initializes
 * the user control and then loads the presets, copies the active one into the field controls and,
 * if that preset was activated, builds the filter at once without saving. Selecting, copying,
 * renaming or deleting a preset in the combo box goes through handlers that update
 * filterDataContainerList_ and rewrite the file through SaveXML. DialogResult starts as Abort, so
 * a close without OK or Cancel is reported through OnCancel.
 */
using BELLERIA.BLL;
using BELLERIA.BLL.Fields;
using System;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Journal.journal_viewSoftTaskMain_Zakrita_GENERATED
{
    public partial class JournalFilterForm : BELLERIA.GUI.Win.Common.LocalizableDockableFormBase, BELLERIA.GUI.Win.IGUIFilter2
    {
        /// <summary>
        /// Holds the last filter built by buttonOK_Click; it stays null until OK is pressed or an
        /// activated preset is applied during Init.
        /// </summary>
        public BELLERIA.IFDFilter Filter
        {
            get { return filter_; }
            set { filter_ = value; }
        }
        /// <summary>
        /// Set by Init; it supplies the settings file paths and the icon list, and it is passed on
        /// to the user control.
        /// </summary>
        private GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;
        protected BELLERIA.IFDFilter filter_ = null;
        protected System.Collections.Generic.List<BELLERIA.GUI.Win.Fields.FieldControlBase> fieldFilterControls = new System.Collections.Generic.List<BELLERIA.GUI.Win.Fields.FieldControlBase>();

        /// <summary>
        /// When false, SaveXML returns at once; InitFilterSettingsCombobox clears it around its own
        /// call to buttonOK_Click so that restoring a preset at load does not rewrite the settings
        /// file.
        /// </summary>
        protected bool save_filter_ = true;
        /// <summary>
        /// When set, its FilterActionActivated decides the activation flag that SaveXML stores and
        /// whether ActivateFilterDC reapplies the filter; when null, SaveXML stores the preset as
        /// activated.
        /// </summary>
        public JournalControl SourceJournal = null;
        JournalFilterUserControl journalFilterUserControl1 = null;
        public event EventHandler OnCancel;
        public event EventHandler OnClose;

        /// <summary>
        /// Write-only; the value must not be null because ContainsKey is called on it. The same
        /// dictionary is passed to okButtons1, and the design button gets the "formsettings" icon
        /// in place of the default image when that key is present.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, System.Drawing.Icon> AllIconList
        {
            set
            {
                allIconList_ = value;
                okButtons1.AllIconList = value;
                if (value.ContainsKey("formsettings"))
                {
                    buttonFormDesign.Image = value["formsettings"].ToBitmap() as System.Drawing.Image;
                }
            }
        }
        /// <summary>
        /// Kept so that buttonFormDesign_Click can pass the icons to DesignFilter.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, System.Drawing.Icon> allIconList_ = null;
        /// <summary>
        /// Returns an empty string until Init has set the container; otherwise it returns the
        /// cached name, and if the cache is blank or whitespace it reads SettingsFilterFile from
        /// the container and caches that.
        /// </summary>
        public string SettingsFileName
        {
            get
            {
                if (journalParametersContainer_ == null) return string.Empty;
                if (!string.IsNullOrWhiteSpace(settingsFileName_)) return settingsFileName_;
                settingsFileName_ = journalParametersContainer_.SettingsFilterFile;
                return settingsFileName_;
            }
        }
        protected string settingsFileName_ = string.Empty;

        /// <summary>
        /// Exposes the form itself through the IGUIFilter2 interface.
        /// </summary>
        public BELLERIA.GUI.Win.IGUIFilter2 DirectFilterForm
        {
            get { return this; }
        }

        /// <summary>
        /// Shows nothing and always returns Cancel.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowFilterDialog()
        {
            return System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Abort means that no button has been pressed yet; JournalFilterForm_FormClosing depends
        /// on this. The user control is created here rather than in the designer code and fills
        /// panelJournalFilter.
        /// </summary>
        public JournalFilterForm()
        {
            InitializeComponent();
            DialogResult = System.Windows.Forms.DialogResult.Abort;
            journalFilterUserControl1 = new JournalFilterUserControl();
            journalFilterUserControl1.Dock = DockStyle.Fill;
            panelJournalFilter.Controls.Add(journalFilterUserControl1);
            // The icon manager and localization are skipped when the form is opened in the
            // designer.
            if (!DesignMode)
            {
                buttonFormDesign.Image = BELLERIA.Common.IconManager.FormDesign;
                this.Localize(new GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false)); 
            }
        }

        /// <summary>
        /// The order matters: the user control must be initialized with the container before
        /// InitFilterSettingsCombobox, because that call writes preset values into the control's
        /// Field_controls and may call buttonOK_Click, which reads them.
        /// </summary>
        public void Init(GUI.Win.IFDJournalParametersContainer journalParametersContainer)
        {
            journalParametersContainer_ = journalParametersContainer;
            if (journalParametersContainer_ != null && journalParametersContainer_.GUIManager != null && journalParametersContainer_.GUIManager.WorkPlace != null)
            {
                AllIconList = journalParametersContainer_.GUIManager.WorkPlace.ActiveIcons;
            }
            // Overwrites any cached name, so SettingsFileName reflects the most recent container.
            settingsFileName_ = journalParametersContainer.SettingsFilterFile;
            journalFilterUserControl1.Init(journalParametersContainer_);           
            InitFilterSettingsCombobox();
        }

        /// <summary>
        /// Builds an AND group with one condition for each checked field control; unchecked
        /// controls add nothing, so with nothing checked the resulting filter is empty.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            BELLERIA.BLL.Common.FDFilter filter = new BELLERIA.BLL.Common.FDFilter(FDFilterGroup_operand.AND);
            BELLERIA.BLL.Common.FDFilter filterExternalFilters = new BELLERIA.BLL.Common.FDFilter(FDFilterGroup_operand.OR);

            // Sequence, both dates and weight are matched with equal against the raw FieldValue.
            if (this.journalFilterUserControl1.fieldControlSequence.FilterChecked)
            {
                filter.AddFilter(this.journalFilterUserControl1.fieldControlSequence.FieldValue.Name, FDFilter_operand.equal, this.journalFilterUserControl1.fieldControlSequence.FieldValue.FieldValue);

            }
            if (this.journalFilterUserControl1.fieldControlDateOfCreation.FilterChecked)
            {
                filter.AddFilter(this.journalFilterUserControl1.fieldControlDateOfCreation.FieldValue.Name, FDFilter_operand.equal, this.journalFilterUserControl1.fieldControlDateOfCreation.FieldValue.FieldValue);

            }
            if (this.journalFilterUserControl1.fieldControlCreator.FilterChecked)
            {
                // Reference fields are matched on the column named after the field plus "_ID": for
                // a field named Creator the column is Creator_ID. A null or Guid.Empty value
                // becomes an equal_null condition, and any other value becomes equal to the RowID
                // of the FieldRow.
                if (this.journalFilterUserControl1.fieldControlCreator.FieldValue.FieldValue == null || this.journalFilterUserControl1.fieldControlCreator.FieldValue.FieldValue.Equals(Guid.Empty))
                {
                    filter.AddFilter(this.journalFilterUserControl1.fieldControlCreator.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
                }
                else
                {
                    filter.AddFilter(this.journalFilterUserControl1.fieldControlCreator.FieldValue.Name + "_ID", FDFilter_operand.equal, (this.journalFilterUserControl1.fieldControlCreator.FieldValue as FieldRow).RowID);
                }
            }
            if (this.journalFilterUserControl1.fieldControlName.FilterChecked)
            {
                // Non-empty text gives a contains (substring) condition, while null or empty text
                // gives equal to an empty string, so checking the field with no text matches only
                // empty names.
                if (this.journalFilterUserControl1.fieldControlName.FieldValue.FieldValue != null && this.journalFilterUserControl1.fieldControlName.FieldValue.FieldValue.ToString().Length > 0)
                {
                    filter.AddFilter(this.journalFilterUserControl1.fieldControlName.FieldValue.Name, FDFilter_operand.contains, this.journalFilterUserControl1.fieldControlName.FieldValue.FieldValue.ToString());

                }
                else
                {
                    filter.AddFilter(this.journalFilterUserControl1.fieldControlName.FieldValue.Name, FDFilter_operand.equal, string.Empty);
                }
            }
            if (this.journalFilterUserControl1.fieldControlResponsible.FilterChecked)
            {
                if (this.journalFilterUserControl1.fieldControlResponsible.FieldValue.FieldValue == null || this.journalFilterUserControl1.fieldControlResponsible.FieldValue.FieldValue.Equals(Guid.Empty))
                {
                    filter.AddFilter(this.journalFilterUserControl1.fieldControlResponsible.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
                }
                else
                {
                    filter.AddFilter(this.journalFilterUserControl1.fieldControlResponsible.FieldValue.Name + "_ID", FDFilter_operand.equal, (this.journalFilterUserControl1.fieldControlResponsible.FieldValue as FieldRow).RowID);
                }
            }
            if (this.journalFilterUserControl1.fieldControlPerformer.FilterChecked)
            {
                if (this.journalFilterUserControl1.fieldControlPerformer.FieldValue.FieldValue == null || this.journalFilterUserControl1.fieldControlPerformer.FieldValue.FieldValue.Equals(Guid.Empty))
                {
                    filter.AddFilter(this.journalFilterUserControl1.fieldControlPerformer.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
                }
                else
                {
                    filter.AddFilter(this.journalFilterUserControl1.fieldControlPerformer.FieldValue.Name + "_ID", FDFilter_operand.equal, (this.journalFilterUserControl1.fieldControlPerformer.FieldValue as FieldRow).RowID);
                }
            }
            if (this.journalFilterUserControl1.fieldControlDateOfEnd.FilterChecked)
            {
                filter.AddFilter(this.journalFilterUserControl1.fieldControlDateOfEnd.FieldValue.Name, FDFilter_operand.equal, this.journalFilterUserControl1.fieldControlDateOfEnd.FieldValue.FieldValue);

            }
            if (this.journalFilterUserControl1.fieldControlWeight.FilterChecked)
            {
                filter.AddFilter(this.journalFilterUserControl1.fieldControlWeight.FieldValue.Name, FDFilter_operand.equal, this.journalFilterUserControl1.fieldControlWeight.FieldValue.FieldValue);

            }
            if (this.journalFilterUserControl1.fieldControlIsQuick.FilterChecked)
            {
                // The yes/no fields are compared by their displayed ViewValue text, not by
                // FieldValue; empty text becomes equal to an empty string.
                if (this.journalFilterUserControl1.fieldControlIsQuick.FieldValue.ViewValue.ToString().Length > 0)
                {
                    filter.AddFilter(this.journalFilterUserControl1.fieldControlIsQuick.FieldValue.Name, FDFilter_operand.equal, this.journalFilterUserControl1.fieldControlIsQuick.FieldValue.ViewValue.ToString());

                }
                else
                {
                    filter.AddFilter(this.journalFilterUserControl1.fieldControlIsQuick.FieldValue.Name, FDFilter_operand.equal, string.Empty);
                }
            }
            if (this.journalFilterUserControl1.fieldControlIsImportant.FilterChecked)
            {
                if (this.journalFilterUserControl1.fieldControlIsImportant.FieldValue.ViewValue.ToString().Length > 0)
                {
                    filter.AddFilter(this.journalFilterUserControl1.fieldControlIsImportant.FieldValue.Name, FDFilter_operand.equal, this.journalFilterUserControl1.fieldControlIsImportant.FieldValue.ViewValue.ToString());

                }
                else
                {
                    filter.AddFilter(this.journalFilterUserControl1.fieldControlIsImportant.FieldValue.Name, FDFilter_operand.equal, string.Empty);
                }
            }
            // The AND conditions are copied one by one into main_filter rather than nested as a
            // group, while the OR group is nested as one group and only when it is not empty.
            IFDFilter main_filter = new BELLERIA.BLL.Common.FDFilter();

            if (!filterExternalFilters.IsEmpty)
            {
                main_filter.AddFilterGroup(filterExternalFilters);
            }

            if (!filter.IsEmpty)
            {
                foreach (var item in filter.Filters)
                {
                    main_filter.AddFilter(item);
                }
            }
            // Filter and DialogResult are set before OnClose is raised so that handlers can read
            // the result; the settings are saved after the handlers have run.
            Filter = main_filter;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            if (OnClose != null) OnClose(this, new EventArgs());
            this.SaveXML();
        }

        /// <summary>
        /// Writes the state of every field control into the active preset, storing the serialized
        /// value for checked controls and an empty string for unchecked ones. It then sets the
        /// activation flag, clears the flag on all other presets and serializes the whole list to
        /// SettingsFilterDataFile. It does nothing when save_filter_ is false or no data file path
        /// is set.
        /// </summary>
        private void SaveXML()
        {
            if (!save_filter_) return;

            if (journalParametersContainer_ != null && !string.IsNullOrWhiteSpace(journalParametersContainer_.SettingsFilterDataFile))
            {
                // This is the same object as filterDataActive_ (the as casts elsewhere show the
                // type is a reference type), so the changes land in the list entry itself.
                FilterDataContainer fdCont = filterDataActive_;
                if (this.journalFilterUserControl1.fieldControlSequence.FilterChecked)
                {
                    // Entries are keyed by the control's FieldName, the same key that
                    // BackFilterToForm matches on when restoring.
                    fdCont.AddOrReplaceField(this.journalFilterUserControl1.fieldControlSequence.FieldName, this.journalFilterUserControl1.fieldControlSequence.FilterChecked, this.journalFilterUserControl1.fieldControlSequence.FieldValue.FieldForXML());

                }
                else
                {
                    fdCont.AddOrReplaceField(this.journalFilterUserControl1.fieldControlSequence.FieldName, this.journalFilterUserControl1.fieldControlSequence.FilterChecked, string.Empty);
                }
                if (this.journalFilterUserControl1.fieldControlDateOfCreation.FilterChecked)
                {
                    fdCont.AddOrReplaceField(this.journalFilterUserControl1.fieldControlDateOfCreation.FieldName, this.journalFilterUserControl1.fieldControlDateOfCreation.FilterChecked, this.journalFilterUserControl1.fieldControlDateOfCreation.FieldValue.FieldForXML());

                }
                else
                {
                    fdCont.AddOrReplaceField(this.journalFilterUserControl1.fieldControlDateOfCreation.FieldName, this.journalFilterUserControl1.fieldControlDateOfCreation.FilterChecked, string.Empty);
                }
                if (this.journalFilterUserControl1.fieldControlCreator.FilterChecked)
                {
                    fdCont.AddOrReplaceField(this.journalFilterUserControl1.fieldControlCreator.FieldName, this.journalFilterUserControl1.fieldControlCreator.FilterChecked, this.journalFilterUserControl1.fieldControlCreator.FieldValue.FieldForXML());
                }
                else
                {
                    fdCont.AddOrReplaceField(this.journalFilterUserControl1.fieldControlCreator.FieldName, this.journalFilterUserControl1.fieldControlCreator.FilterChecked, string.Empty);
                }
                if (this.journalFilterUserControl1.fieldControlName.FilterChecked)
                {
                    fdCont.AddOrReplaceField(this.journalFilterUserControl1.fieldControlName.FieldName, this.journalFilterUserControl1.fieldControlName.FilterChecked, this.journalFilterUserControl1.fieldControlName.FieldValue.FieldForXML());
                }
                else
                {
                    fdCont.AddOrReplaceField(this.journalFilterUserControl1.fieldControlName.FieldName, this.journalFilterUserControl1.fieldControlName.FilterChecked, string.Empty);
                }
                if (this.journalFilterUserControl1.fieldControlResponsible.FilterChecked)
                {
                    fdCont.AddOrReplaceField(this.journalFilterUserControl1.fieldControlResponsible.FieldName, this.journalFilterUserControl1.fieldControlResponsible.FilterChecked, this.journalFilterUserControl1.fieldControlResponsible.FieldValue.FieldForXML());

                }
                else
                {
                    fdCont.AddOrReplaceField(this.journalFilterUserControl1.fieldControlResponsible.FieldName, this.journalFilterUserControl1.fieldControlResponsible.FilterChecked, string.Empty);
                }
                if (this.journalFilterUserControl1.fieldControlPerformer.FilterChecked)
                {
                    fdCont.AddOrReplaceField(this.journalFilterUserControl1.fieldControlPerformer.FieldName, this.journalFilterUserControl1.fieldControlPerformer.FilterChecked, this.journalFilterUserControl1.fieldControlPerformer.FieldValue.FieldForXML());
                }
                else
                {
                    fdCont.AddOrReplaceField(this.journalFilterUserControl1.fieldControlPerformer.FieldName, this.journalFilterUserControl1.fieldControlPerformer.FilterChecked, string.Empty);
                }
                if (this.journalFilterUserControl1.fieldControlDateOfEnd.FilterChecked)
                {
                    fdCont.AddOrReplaceField(this.journalFilterUserControl1.fieldControlDateOfEnd.FieldName, this.journalFilterUserControl1.fieldControlDateOfEnd.FilterChecked, this.journalFilterUserControl1.fieldControlDateOfEnd.FieldValue.FieldForXML());

                }
                else
                {
                    fdCont.AddOrReplaceField(this.journalFilterUserControl1.fieldControlDateOfEnd.FieldName, this.journalFilterUserControl1.fieldControlDateOfEnd.FilterChecked, string.Empty);
                }
                if (this.journalFilterUserControl1.fieldControlWeight.FilterChecked)
                {
                    fdCont.AddOrReplaceField(this.journalFilterUserControl1.fieldControlWeight.FieldName, this.journalFilterUserControl1.fieldControlWeight.FilterChecked, this.journalFilterUserControl1.fieldControlWeight.FieldValue.FieldForXML());

                }
                else
                {
                    fdCont.AddOrReplaceField(this.journalFilterUserControl1.fieldControlWeight.FieldName, this.journalFilterUserControl1.fieldControlWeight.FilterChecked, string.Empty);
                }
                if (this.journalFilterUserControl1.fieldControlIsQuick.FilterChecked)
                {
                    fdCont.AddOrReplaceField(this.journalFilterUserControl1.fieldControlIsQuick.FieldName, this.journalFilterUserControl1.fieldControlIsQuick.FilterChecked, this.journalFilterUserControl1.fieldControlIsQuick.FieldValue.FieldForXML());

                }
                else
                {
                    fdCont.AddOrReplaceField(this.journalFilterUserControl1.fieldControlIsQuick.FieldName, this.journalFilterUserControl1.fieldControlIsQuick.FilterChecked, string.Empty);
                }
                if (this.journalFilterUserControl1.fieldControlIsImportant.FilterChecked)
                {
                    fdCont.AddOrReplaceField(this.journalFilterUserControl1.fieldControlIsImportant.FieldName, this.journalFilterUserControl1.fieldControlIsImportant.FilterChecked, this.journalFilterUserControl1.fieldControlIsImportant.FieldValue.FieldForXML());

                }
                else
                {
                    fdCont.AddOrReplaceField(this.journalFilterUserControl1.fieldControlIsImportant.FieldName, this.journalFilterUserControl1.fieldControlIsImportant.FilterChecked, string.Empty);
                }
                // With no source journal attached, the saved preset is always marked activated, so
                // it is applied at the next load.
                if (SourceJournal != null)
                    fdCont.FilterActivated = SourceJournal.FilterActionActivated;
                else
                    fdCont.FilterActivated = true;

                // This leaves at most this one preset activated, and InitFilterSettingsCombobox
                // picks the first activated preset on the next load.
                foreach (FilterDataContainer fd in filterDataContainerList_.FilterList)
                {
                    if (fdCont.Equals(fd)) continue;
                    fd.FilterActivated = false;
                }
                string settings = filterDataContainerList_.GetSettings();
                // The whole list is written each time, replacing the previous content of the file.
                System.IO.File.WriteAllText(journalParametersContainer_.SettingsFilterDataFile, settings);
            }
        }

        /// <summary>
        /// Neither saves anything nor changes Filter.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            if (OnCancel != null) OnCancel(this, new EventArgs());

        }

        /// <summary>
        /// Raises OnCancel only when DialogResult is still Abort, that is, the window was closed
        /// without OK or Cancel; those buttons set OK or Cancel first, so the event is not raised
        /// twice.
        /// </summary>
        private void JournalFilterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == System.Windows.Forms.DialogResult.Abort)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                if (OnCancel != null) OnCancel(this, new EventArgs());
            }
        }

        /// <summary>
        /// Only interface localization is forwarded, and only to the buttons and the user control.
        /// </summary>
        protected override void doLocalize(GUI.Win.LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                this.okButtons1.Localize(localizeParameters);
                this.journalFilterUserControl1.Localize(localizeParameters);
            }
        }

        /// <summary>
        /// Opens the user control's filter designer with the settings file name and icons; it does
        /// nothing in the designer or when the form cannot be selected.
        /// </summary>
        private void buttonFormDesign_Click(object sender, EventArgs e)
        {
            if (DesignMode) return;
            if (!this.CanSelect) return;

            this.journalFilterUserControl1.DesignFilter(SettingsFileName, this.allIconList_);
        }

        #region Работа с хранением настроек фильтра
        /// <summary>
        /// All presets; filterDataActive_ is the preset currently shown in the field controls and
        /// written by SaveXML.
        /// </summary>
        private FilterDataContainerList filterDataContainerList_ = null;
        private FilterDataContainer filterDataActive_ = null;


        /// <summary>
        /// in_load_settings_combobox suppresses every combo handler while the combo is filled. If
        /// reading or parsing the file fails, the exception is swallowed and the default list is
        /// used instead, so a corrupt file silently yields a single default preset that is then
        /// saved over it at the next save.
        /// </summary>
        private void InitFilterSettingsCombobox()
        {
            in_load_settings_combobox = true;

            this.keyComboBox1.ToolTipCopySet = Resources.FD.GUI.Win.Journal.FilterForm.Resource.CopyToolTip;
            this.keyComboBox1.ToolTipDeleteSet = Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteToolTip;
            this.keyComboBox1.DeleteMessage = Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteMessage;
            this.keyComboBox1.OnBeforeItemCopy += KeyComboBox1_OnBeforeItemCopy;
            this.keyComboBox1.OnBeforeItemDelete += KeyComboBox1_OnBeforeItemDelete;
            this.keyComboBox1.OnItemChanged += KeyComboBox1_OnItemChanged;
            this.keyComboBox1.OnItemTextChanged += KeyComboBox1_OnItemTextChanged;
            this.keyComboBox1.OnItemCopy += KeyComboBox1_OnItemCopy;
            this.keyComboBox1.OnItemDeleted += KeyComboBox1_OnItemDeleted;

            bool init_def_data = false;

            // File.Exists is false for a missing file and also for a null or empty path, and both
            // lead to the default list.
            if (System.IO.File.Exists(this.journalParametersContainer_.SettingsFilterDataFile))
            {
                string s = System.IO.File.ReadAllText(this.journalParametersContainer_.SettingsFilterDataFile);
                try
                {
                    filterDataContainerList_ = FilterDataContainerList.LoadSettings(s);
                    init_def_data = true;
                    // The first preset with FilterActivated set becomes active; if none has it
                    // set, the first entry is used further down.
                    foreach (FilterDataContainer f in filterDataContainerList_.FilterList)
                    {
                        if (f.FilterActivated)
                        {
                            filterDataActive_ = f;
                            break;
                        }
                    }

                }
                catch
                {

                }
            }

            // The default list holds one read-only preset with a fresh GUID key and has
            // IsFilterActive false, so switching presets does not reapply the filter unless a
            // source journal turns it on.
            if (!init_def_data)
            {
                filterDataContainerList_ = new FilterDataContainerList();
                filterDataContainerList_.IsFilterActive = false;
                FilterDataContainer filterCon = new FilterDataContainer();
                filterCon.Name = Resources.FD.GUI.Win.Journal.FilterForm.Resource.DefaultFilterName;
                filterCon.Key = System.Guid.NewGuid().ToString();
                filterCon.ReadOnly = true;
                filterDataContainerList_.FilterList.Add(filterCon);
                filterDataActive_ = filterCon;
            }

            // Each preset becomes an item whose Tag is the container itself, which is how the
            // handlers get back to it; read-only presets cannot be deleted.
            System.Collections.Generic.List<KeyComboBox.KeyComboBoxItem> ckeys = new System.Collections.Generic.List<KeyComboBox.KeyComboBoxItem>();
            foreach (FilterDataContainer f in filterDataContainerList_.FilterList)
            {
                KeyComboBox.KeyComboBoxItem item = new KeyComboBox.KeyComboBoxItem();
                item.Key = f.Key;
                item.Text = f.Name;
                item.AllowDelete = !f.ReadOnly;
                item.Tag = f;
                ckeys.Add(item);
            }
            if (this.filterDataActive_ == null)
                this.filterDataActive_ = this.filterDataContainerList_.FilterList[0];

            keyComboBox1.Init(ckeys);
            keyComboBox1.SelectItemByTag(filterDataActive_);
            // The preset is copied into the controls before the filter is built, because
            // buttonOK_Click reads only the controls.
            BackFilterToForm();
            // An activated preset is applied immediately: Filter is set, DialogResult becomes OK
            // and OnClose is raised, with saving switched off for this call.
            if (this.filterDataActive_.FilterActivated)
            {
                this.save_filter_ = false;
                this.buttonOK_Click(this, new EventArgs());
                this.save_filter_ = true;
            }
            in_load_settings_combobox = false;
        }

        /// <summary>
        /// Marks exactly the given preset as activated (compared with Equals), takes IsFilterActive
        /// from the source journal when one is attached, loads the preset into the controls and,
        /// only when the list is active, rebuilds the filter through buttonOK_Click, which also
        /// saves.
        /// </summary>
        protected void ActivateFilterDC(FilterDataContainer fdc2activate)
        {
            foreach (FilterDataContainer fd in filterDataContainerList_.FilterList)
            {
                if (fd.Equals(fdc2activate))
                {
                    fd.FilterActivated = true;
                }
                else
                {
                    fd.FilterActivated = false;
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
                this.buttonOK_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Clears every control's check box, then for each control looks for saved entries with the
        /// same FieldName, restores Checked and, for checked entries, deserializes XMLValue into
        /// the field value. Controls with no saved entry stay unchecked, and a preset with no
        /// fields leaves everything unchecked; if several entries share a name, the last one wins.
        /// </summary>
        private void BackFilterToForm()
        {
            foreach (GUI.Win.Fields.IFieldControl fc in journalFilterUserControl1.Field_controls)
            {
                fc.FilterChecked = false;
            }

            if (filterDataActive_ == null) return;
            if (filterDataActive_.FilterFieldsList != null && filterDataActive_.FilterFieldsList.Count > 0)
            {
                foreach (GUI.Win.Fields.IFieldControl fc in journalFilterUserControl1.Field_controls)
                {
                    fc.FilterChecked = false;
                    foreach (FilterDataFieldContainer fldc in filterDataActive_.FilterFieldsList)
                    {

                        if (fldc.FieldName == fc.FieldName)
                        {
                            fc.FilterChecked = fldc.Checked;
                            if (fc.FilterChecked)
                            {
                                fc.FieldValue.FieldFromXML(fldc.XMLValue);
                                fc.RefreshData();
                            }
                            // Runs for every matching entry, checked or not, so checked fields are
                            // refreshed twice.
                            fc.RefreshData();

                        }
                    }
                }
            }
            else
            {
                foreach (GUI.Win.Fields.IFieldControl fc in journalFilterUserControl1.Field_controls)
                {
                    fc.FilterChecked = false;
                }
            }
        }

        /// <summary>
        /// True only while InitFilterSettingsCombobox runs; every combo handler returns early while
        /// it is set.
        /// </summary>
        protected bool in_load_settings_combobox = false;
        /// <summary>
        /// Copies the new key and text into the preset, then saves; SaveXML also rewrites the
        /// active preset's field values from the current controls.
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
            if (in_load_settings_combobox) return;
        }

        private void KeyComboBox1_OnItemCopy(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
        }

        /// <summary>
        /// Removes the preset from the list here; whether anything was removed is stored in
        /// need_force_save_, and the file is written on the next OnItemChanged rather than at this
        /// point.
        /// </summary>
        private void KeyComboBox1_OnBeforeItemDelete(object sender, KeyComboBox.CancelItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
            need_force_save_ = this.filterDataContainerList_.DeleteByKey(e.Item.Key);
        }

        /// <summary>
        /// The new preset is an editable Copy of the original with the key and text chosen in the
        /// combo. It is attached as the item's Tag, appended to the list, made active and saved.
        /// </summary>
        private void KeyComboBox1_OnBeforeItemCopy(object sender, KeyComboBox.KeyTextEventArgs e)
        {
            if (in_load_settings_combobox) return;
            e.Renamed = true;
            FilterDataContainer fdNew = (e.ItemOriginal.Tag as FilterDataContainer).Copy();
            fdNew.Key = e.Key;
            fdNew.Name = e.Text;
            fdNew.ReadOnly = false;
            e.Tag = fdNew;
            filterDataContainerList_.FilterList.Add(fdNew);
            ActivateFilterDC(fdNew);
            SaveXML();
        }

        /// <summary>
        /// Activates the preset behind the selected item, then carries out a save left pending by a
        /// deletion.
        /// </summary>
        private void KeyComboBox1_OnItemChanged(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
            ActivateFilterDC(e.Item.Tag as FilterDataContainer);
            if (need_force_save_)
            {
                need_force_save_ = false;
                this.SaveXML();
            }
        }

        #endregion
        /// <summary>
        /// Set by KeyComboBox1_OnBeforeItemDelete and cleared in KeyComboBox1_OnItemChanged once
        /// the save has been done.
        /// </summary>
        private bool need_force_save_ = false;
    }
}
