/*
 * Builds a journal filter from the fields of an embedded JournalFilterUserControl and keeps a list
 * of named filter presets in the journal's filter data file. Init stores the parameters container,
 * initializes the user control and then loads the presets into the key combobox; if the restored
 * preset is marked activated, it is applied at once by running the OK handler with saving turned
 * off. OK turns the checked fields into an IFDFilter in Filter, sets DialogResult to OK, raises
 * OnClose and writes the presets back. The combobox handlers for select, rename, copy and delete
 * all work on filterDataContainerList_ and filterDataActive_, and in_load_settings_combobox
 * silences them while loading. Cancel, or a close while DialogResult is still Abort, raises
 * OnCancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Journal.journal_viewSELTAREN__GENERATED;
using BELLERIA.Common;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using FilterForm = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm;


namespace BELLERIA.GUI.Win.Journal.journal_viewSELTAREN__GENERATED
{
    public partial class JournalFilterForm : LocalizableDockableFormBase, IGUIFilter2
    {
        /// <summary>
        /// Set by Init. While it is null, SettingsFileName returns an empty string and SaveXML
        /// writes nothing. Wherever file paths are read, it is cast to
        /// IFDBLLJournalParametersContainer.
        /// </summary>
        private IFDJournalParametersContainer journalParametersContainer_ = null;
        private FilterDataContainerList filterDataContainerList_ = null;//список всех загруженных фильтров
        /// <summary>
        /// This preset is the one BackFilterToForm loads into the fields and SaveXML writes the
        /// fields into. It is either one of the list's entries or the first entry as a fallback.
        /// </summary>
        private FilterDataContainer filterDataActive_ = null;//выбранный фильтр из списка

        /// <summary>
        /// Replaced by each OK with a newly built filter, never merged with the previous one.
        /// </summary>
        protected IFDFilter filter_ = null;
        protected List<FieldControlBase> fieldFilterControls = new List<FieldControlBase>();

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

        // Были нажаты кнопка Cancel/Close, обычный Close
        public event EventHandler OnCancel;
        /// <summary>
        /// Raised by OK after Filter is set but before SaveXML, so handlers see the new filter
        /// before the data file is rewritten.
        /// </summary>
        public event EventHandler OnClose;

        /// <summary>
        /// Write-only. The value must not be null, because ContainsKey is called on it directly. A
        /// "formsettings" icon replaces the image the constructor put on the design button.
        /// </summary>
        public Dictionary<string, Icon> AllIconList
        {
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
        /// Cleared only while InitFilterSettingsCombobox replays the restored preset, so that
        /// replaying does not rewrite the file that was just read.
        /// </summary>
        protected bool save_filter_ = true;//Сохранять фильтр в XML
        /// <summary>
        /// Its FilterActionActivated decides whether the saved active preset stays marked
        /// activated, and whether choosing a preset applies it at once.
        /// </summary>
        public JournalControl SourceJournal = null;//Обязательно нужно присваивать для контроля временного отключения запуска действия фильтра из формы настроек фильтра
        /// <summary>
        /// Created in the constructor and docked into panelJournalFilter. Its field controls are
        /// read by OK, SaveXML and BackFilterToForm.
        /// </summary>
        private JournalFilterUserControl journalFilterUserControl1 = null;


        private Dictionary<string, Icon> allIconList_ = null;

        protected string settingsFileName_ = string.Empty;

        /// <summary>
        /// Cached lazily. With no container it returns empty. A non-blank cached name is kept, and
        /// a blank one is read again from the container on each call. Init also sets the cache
        /// directly.
        /// </summary>
        public string SettingsFileName
        {
            get
            {
                if (journalParametersContainer_ == null)
                    return string.Empty;
                if (!string.IsNullOrWhiteSpace(settingsFileName_))
                    return settingsFileName_;
                settingsFileName_ = ((IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile;
                return settingsFileName_;
            }
        }

        public IGUIFilter2 DirectFilterForm
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Returns Cancel without showing anything; the form reports its result through Filter and
        /// the OnClose and OnCancel events.
        /// </summary>
        public DialogResult ShowFilterDialog()
        {
            return DialogResult.Cancel;
        }


        public JournalFilterForm()
        {
            InitializeComponent();
            // Abort marks that neither OK nor Cancel has happened yet;
            // JournalFilterForm_FormClosing turns it into Cancel.
            this.DialogResult = DialogResult.Abort;
            journalFilterUserControl1 = new JournalFilterUserControl();
            journalFilterUserControl1.Dock = DockStyle.Fill;
            panelJournalFilter.Controls.Add(journalFilterUserControl1);
            if (!DesignMode)
            {
                buttonFormDesign.Image = IconExManager.FormDesign;
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// True during InitFilterSettingsCombobox, so events fired by keyComboBox1.Init and
        /// SelectItemByTag return early instead of changing or saving presets.
        /// </summary>
        protected bool in_load_settings_combobox = false;
        /// <summary>
        /// Set from the result of DeleteByKey and consumed by the next OnItemChanged.
        /// </summary>
        private bool need_force_save_ = false;//при удалении активного фильтра потребуется принудительное сохранение на следующем изменении в комбобоксе

        /// <summary>
        /// The order matters. The user control must be initialized before the combobox, because
        /// BackFilterToForm and the replayed OK read its field controls. The container must not be
        /// null: the null checks only guard the icons, and the following cast dereferences it.
        /// </summary>
        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            journalParametersContainer_ = journalParametersContainer;
            if ((journalParametersContainer_ != null) && 
                (journalParametersContainer_.GUIManager != null) && 
                (journalParametersContainer_.GUIManager.WorkPlace != null))
                AllIconList = journalParametersContainer_.GUIManager.WorkPlace.ActiveIcons;
            settingsFileName_ = ((IFDBLLJournalParametersContainer)journalParametersContainer).SettingsFilterFile;
            journalFilterUserControl1.Init(journalParametersContainer_);
            InitFilterSettingsCombobox();
        }

        //Нажатие кнопки OK
        private void buttonOK_Click(object sender, EventArgs e)
        {

            // Gathers one condition per checked field. Its items are later copied one by one into
            // filter_complete.
            FDFilter filter_display = new FDFilter(FDFilterGroup_operand.AND);
            FDFilter filter_global = new FDFilter(FDFilterGroup_operand.OR);


            // A checked field with text gives a contains condition. A checked field with a null or
            // empty value gives equal to an empty string, not "no condition".
            if (journalFilterUserControl1.fieldControlName.FilterChecked)
            {
                if ((journalFilterUserControl1.fieldControlName.FieldValue.FieldValue != null) &&
                    (journalFilterUserControl1.fieldControlName.FieldValue.FieldValue.ToString().Length > 0))
                    filter_display.AddFilter(journalFilterUserControl1.fieldControlName.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlName.FieldValue.FieldValue.ToString());
                else
                    filter_display.AddFilter(journalFilterUserControl1.fieldControlName.FieldValue.Name, FDFilter_operand.equal, string.Empty);
            }


            if (journalFilterUserControl1.fieldControlAuthorRef.FilterChecked)
            {
                // The reference is filtered on the field name plus "_ID", for example X becomes
                // X_ID. An unset reference or Guid.Empty gives an equal_null test; otherwise the row
                // ID must match.
                if ((journalFilterUserControl1.fieldControlAuthorRef.FieldValue.FieldValue == null) || journalFilterUserControl1.fieldControlAuthorRef.FieldValue.FieldValue.Equals(Guid.Empty))
                    filter_display.AddFilter(journalFilterUserControl1.fieldControlAuthorRef.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
                else
                    filter_display.AddFilter(journalFilterUserControl1.fieldControlAuthorRef.FieldValue.Name + "_ID", FDFilter_operand.equal, ((FieldRow)journalFilterUserControl1.fieldControlAuthorRef.FieldValue).RowID);

            }

            // Uses the same contains-or-empty rule as the name field; the code field below uses it
            // too.
            if (journalFilterUserControl1.fieldControlTheShortName.FilterChecked)
            {
                if ((journalFilterUserControl1.fieldControlTheShortName.FieldValue.FieldValue != null) &&
                    (journalFilterUserControl1.fieldControlTheShortName.FieldValue.FieldValue.ToString().Length > 0))
                    filter_display.AddFilter(journalFilterUserControl1.fieldControlTheShortName.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlTheShortName.FieldValue.FieldValue.ToString());
                else
                    filter_display.AddFilter(journalFilterUserControl1.fieldControlTheShortName.FieldValue.Name, FDFilter_operand.equal, string.Empty);
            }

            if (journalFilterUserControl1.fieldControlCode.FilterChecked)
            {
                if ((journalFilterUserControl1.fieldControlCode.FieldValue.FieldValue != null) &&
                    (journalFilterUserControl1.fieldControlCode.FieldValue.FieldValue.ToString().Length > 0))
                    filter_display.AddFilter(journalFilterUserControl1.fieldControlCode.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlCode.FieldValue.FieldValue.ToString());
                else
                    filter_display.AddFilter(journalFilterUserControl1.fieldControlCode.FieldValue.Name, FDFilter_operand.equal, string.Empty);
            }


            // Built from scratch on each OK. Display conditions are added as separate top-level
            // items, not as a nested group, so when no field is checked no display item is added.
            IFDFilter filter_complete = new FDFilter();

            if (!filter_global.IsEmpty)
                filter_complete.AddFilterGroup(filter_global);
            if (!filter_display.IsEmpty)
                foreach (IFDFilterItem fi in filter_display.Filters)
                    filter_complete.AddFilter(fi);

            // Replaced on every OK, including when no field is checked.
            Filter = filter_complete;

            // Setting OK here stops the later FormClosing from treating the close as a cancel.
            this.DialogResult = DialogResult.OK;
            if (OnClose != null) OnClose(this, new EventArgs());
            // Runs after OnClose, and is skipped during the initial replay because save_filter_ is
            // false then.
            SaveXML();

        }

        //Сохранение установленного фильтра в XML
        private void SaveXML()
        {
            if (!save_filter_) return;

            // Writes only when a container is set and its data file path is not blank. Field
            // values go into the selected preset and overwrite what it stored.
            if (journalParametersContainer_ != null && !string.IsNullOrWhiteSpace(((IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile))
            {

                FilterDataContainer fdc = filterDataActive_;

                // An unchecked field is stored with an empty value, so reloading leaves it
                // unchecked and drops its old value. A checked field stores FieldForXML, which
                // BackFilterToForm reads back with FieldFromXML.
                if (journalFilterUserControl1.fieldControlName.FilterChecked)
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlName.FieldName, journalFilterUserControl1.fieldControlName.FilterChecked, journalFilterUserControl1.fieldControlName.FieldValue.FieldForXML());
                }
                else
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlName.FieldName, journalFilterUserControl1.fieldControlName.FilterChecked, string.Empty);
                }





            if (journalFilterUserControl1.fieldControlAuthorRef.FilterChecked)
            {
                fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlAuthorRef.FieldName, journalFilterUserControl1.fieldControlAuthorRef.FilterChecked, journalFilterUserControl1.fieldControlAuthorRef.FieldValue.FieldForXML());
            }
            else
            {
                fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlAuthorRef.FieldName, journalFilterUserControl1.fieldControlAuthorRef.FilterChecked, string.Empty);
            }
         




            if (journalFilterUserControl1.fieldControlTheShortName.FilterChecked)
            {
                fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlTheShortName.FieldName, journalFilterUserControl1.fieldControlTheShortName.FilterChecked, journalFilterUserControl1.fieldControlTheShortName.FieldValue.FieldForXML());
            }
            else
            {
                fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlTheShortName.FieldName, journalFilterUserControl1.fieldControlTheShortName.FilterChecked, string.Empty);
            }
         




            if (journalFilterUserControl1.fieldControlCode.FilterChecked)
            {
                fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlCode.FieldName, journalFilterUserControl1.fieldControlCode.FilterChecked, journalFilterUserControl1.fieldControlCode.FieldValue.FieldForXML());
            }
            else
            {
                fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlCode.FieldName, journalFilterUserControl1.fieldControlCode.FilterChecked, string.Empty);
            }
         


                //Деактивация всех показателей IsActive
                if (SourceJournal != null)
                    fdc.FilterActivated = SourceJournal.FilterActionActivated;
                else
                    fdc.FilterActivated = true;

                // The active preset gets SourceJournal.FilterActionActivated, or true without a
                // source journal, and every other preset is cleared here. So the file marks at
                // most one preset activated, which is the one InitFilterSettingsCombobox restores.
                foreach (FilterDataContainer fdci in filterDataContainerList_.FilterList)
                {
                    if (fdc.Equals(fdci))
                    {
                        continue;//Отключать не нужно, он еще не выбран сейчас, это можно делать позже при upgrade
                    }
                    else
                        fdci.FilterActivated = false;
                }
                // The whole list is serialized and the file is overwritten. Exceptions from
                // WriteAllText are not caught here.
                string content = filterDataContainerList_.GetSettings();

                File.WriteAllText(((IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile, content);
            }
        }

        //Отмена установки фильтра
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Setting Cancel first stops FormClosing from raising OnCancel a second time when the
            // form then closes.
            this.DialogResult = DialogResult.Cancel;
            if (OnCancel != null) OnCancel(this, new EventArgs());
        }
 
        //System Close by Alt+F4, Close button
        private void JournalFilterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an untouched Abort counts as a system close. For example, Alt+F4 with no prior
            // OK or Cancel sets Cancel and raises OnCancel once, while a close after OK raises
            // nothing.
            if (this.DialogResult == DialogResult.Abort)
            {
                this.DialogResult = DialogResult.Cancel;
                if (OnCancel != null) OnCancel(this, new EventArgs());
            }
        }

        /// <summary>
        /// Only when interface localization is requested are the button strip and the filter
        /// control localized; other flags are ignored here.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                okButtons1.Localize(localizeParameters);
                journalFilterUserControl1.Localize(localizeParameters);
            }
        }

        private void buttonFormDesign_Click(object sender, EventArgs e)
        {
            if (DesignMode) return;
            if (!CanSelect) return;//Контрол не видим поэтому так

            // allIconList_ is null if AllIconList was never set, and SettingsFileName resolves the
            // file lazily.
            journalFilterUserControl1.DesignFilter(SettingsFileName, allIconList_);

        }

        private void InitFilterSettingsCombobox()
        {
            // Raised before the handlers are attached and before the combobox is filled, and
            // cleared at the end.
            in_load_settings_combobox = true;
            keyComboBox1.ToolTipCopySet = FilterForm.Resource.CopyToolTip;
            keyComboBox1.ToolTipDeleteSet = FilterForm.Resource.DeleteToolTip;
            keyComboBox1.DeleteMessage = FilterForm.Resource.DeleteMessage;

            // Each call attaches these handlers again, so a second Init would run each handler
            // twice per event.
            keyComboBox1.OnBeforeItemCopy += KeyComboBox1_OnBeforeItemCopy;
            keyComboBox1.OnBeforeItemDelete += KeyComboBox1_OnBeforeItemDelete;

            keyComboBox1.OnItemChanged += KeyComboBox1_OnItemChanged;
            keyComboBox1.OnItemTextChanged += KeyComboBox1_OnItemTextChanged;
            keyComboBox1.OnItemCopy += KeyComboBox1_OnItemCopy;
            keyComboBox1.OnItemDeleted += KeyComboBox1_OnItemDeleted;

            // Stays false if the file is missing or LoadSettings throws. Parse errors are
            // swallowed, so a corrupt file is replaced in memory by the default list and
            // overwritten on the next save.
            bool readed = false;
            if (File.Exists(((IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile))
            {
                string content = File.ReadAllText(((IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile);
                try
                {
                    filterDataContainerList_ = FilterDataContainerList.LoadSettings(content);
                    readed = true;

                    // The first preset marked activated wins. If none is marked, filterDataActive_
                    // stays null until the fallback below.
                    foreach (FilterDataContainer fdc in filterDataContainerList_.FilterList)
                    {
                        if (fdc.FilterActivated)
                        {
                            filterDataActive_ = fdc;
                            break;
                        }
                    }
                }
                catch
                {
                }
            }
            if (!readed)
            {
                // IsFilterActive starts false here; ActivateFilterDC overwrites it from
                // SourceJournal when one is set.
                filterDataContainerList_ = new FilterDataContainerList();
                filterDataContainerList_.IsFilterActive = false;
                FilterDataContainer fdc = new FilterDataContainer();
                fdc.Name = FilterForm.Resource.DefaultFilterName;
                fdc.Key = Guid.NewGuid().ToString();
                // ReadOnly becomes AllowDelete false below, so the default preset cannot be
                // deleted from the combobox.
                fdc.ReadOnly = true;
                filterDataContainerList_.FilterList.Add(fdc);
                filterDataActive_ = fdc;
            }

            // Each item carries its preset as Tag. The handlers cast Tag back to
            // FilterDataContainer, and SelectItemByTag finds the active item by it.
            List<KeyComboBox.KeyComboBoxItem> items = new List<KeyComboBox.KeyComboBoxItem>();
            foreach (FilterDataContainer f in filterDataContainerList_.FilterList)
            {
                KeyComboBox.KeyComboBoxItem i = new KeyComboBox.KeyComboBoxItem();
                i.Key = f.Key;
                i.Text = f.Name;
                i.AllowDelete = !f.ReadOnly;
                i.Tag = f;
                items.Add(i);
            }
            // The list must hold at least one preset here, or this index throws.
            if (filterDataActive_ == null)
                filterDataActive_ = filterDataContainerList_.FilterList[0];

            keyComboBox1.Init(items);
            keyComboBox1.SelectItemByTag(filterDataActive_);
            BackFilterToForm();
            // The replay sets Filter, sets DialogResult to OK and raises OnClose without rewriting
            // the file. Because DialogResult is now OK, a later system close raises no OnCancel.
            if (filterDataActive_.FilterActivated)
            {
                save_filter_ = false;
                buttonOK_Click(this, new EventArgs());
                save_filter_ = true;
            }
            in_load_settings_combobox = false;
        }

        //Кликабельный элемент в комбобоксе
        protected void ActivateFilterDC(FilterDataContainer fdc2activate)
        {
            // Marks exactly the presets equal to fdc2activate as activated and clears all others.
            foreach (FilterDataContainer f in filterDataContainerList_.FilterList)
            {
                if (f.Equals(fdc2activate))
                {
                    f.FilterActivated = true;
                }
                else
                    f.FilterActivated = false;
            }
            // Without a SourceJournal, IsFilterActive keeps its earlier value: false for the
            // default list, or whatever was loaded from the file.
            if (SourceJournal != null)
            {
                filterDataContainerList_.IsFilterActive = SourceJournal.FilterActionActivated;
            }
            filterDataActive_ = fdc2activate;
            BackFilterToForm();

            // When the filter action is active, choosing a preset applies it at once through OK,
            // which also saves. Otherwise only the fields change and nothing is saved here.
            if (filterDataContainerList_.IsFilterActive)
            {
                buttonOK_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Unchecks every field first, so fields that the preset does not mention end up unchecked.
        /// A value is loaded only for checked entries, and RefreshData runs for each matched field,
        /// twice if it is checked. Example: a preset with Code checked as "A1" and Name unchecked
        /// leaves Code checked with A1, and Name unchecked with whatever value the control already
        /// held.
        /// </summary>
        private void BackFilterToForm()
        {
            foreach (IFieldControl fc in journalFilterUserControl1.Field_controls)
            {
                fc.FilterChecked = false;
            }
            if (filterDataActive_ == null)
                return;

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
                                fc.FieldValue.FieldFromXML(fdfc.XMLValue);
                                fc.RefreshData();
                            }
                            fc.RefreshData();
                        }
                    }
                }
            }else
            {
                foreach (IFieldControl fc in journalFilterUserControl1.Field_controls)
                {
                    fc.FilterChecked = false;
                }
            }
        }

        //Отработка изменения имени
        private void KeyComboBox1_OnItemTextChanged(object sender, KeyComboBox.ItemEventArgs e)
        {
            // SaveXML also writes the form's current field values into filterDataActive_, not only
            // the new name.
            if (in_load_settings_combobox) return;

            (e.Item.Tag as FilterDataContainer).Key = e.Item.Key;
            (e.Item.Tag as FilterDataContainer).Name = e.Item.Text;

            SaveXML();
        }

        /// <summary>
        /// Deletion and copying are handled in the Before handlers; this one and the copy handler
        /// below only return.
        /// </summary>
        private void KeyComboBox1_OnItemDeleted(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox)
                return;
        }

        private void KeyComboBox1_OnItemCopy(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox)
                return;
        }

        private void KeyComboBox1_OnBeforeItemDelete(object sender, KeyComboBox.CancelItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
            // The delete is not cancelled and nothing is saved now; the flag makes the next
            // selection change write the file.
            need_force_save_ = filterDataContainerList_.DeleteByKey(e.Item.Key);
        }

        /// <summary>
        /// The copy gets the key and text the combobox supplies and is made deletable, even when
        /// copied from the read-only default. Tag links it to its new combobox item. It is then
        /// appended, activated, which loads its fields and may apply it, and saved.
        /// </summary>
        private void KeyComboBox1_OnBeforeItemCopy(object sender, KeyComboBox.KeyTextEventArgs e)
        {
            if (in_load_settings_combobox) return;

            e.Renamed = true;
            FilterDataContainer nfdc = (e.ItemOriginal.Tag as FilterDataContainer).Copy();
            nfdc.Key = e.Key;
            nfdc.Name = e.Text;
            nfdc.ReadOnly = false;
            e.Tag = nfdc;
            filterDataContainerList_.FilterList.Add(nfdc);
            ActivateFilterDC(nfdc);

            SaveXML();
        }

        //Клик по элементу в комбобоксе
        private void KeyComboBox1_OnItemChanged(object sender, KeyComboBox.ItemEventArgs e)
        {
            // The forced save after a delete makes the removal reach the file even when
            // ActivateFilterDC did not save. If OK already ran, the file is written twice.
            if (in_load_settings_combobox) return;
            ActivateFilterDC(e.Item.Tag as FilterDataContainer);
            if (need_force_save_)
            {
                need_force_save_ = false;
                SaveXML();
            }

        }
    }
}
