/*
 * Turns the journal filter panel's three field controls (report template, active flag, created-by
 * account) into an IFDFilter, and keeps named filter presets in an XML file. Init stores the
 * parameter container, initialises the embedded JournalFilterUserControl, and then fills the
 * preset combobox from the file, or creates a default preset if the file cannot be loaded.
 * buttonOK_Click builds the filter, raises OnClose and calls SaveXML, which writes the active
 * preset's field states back into the shared FilterDataContainerList. The combobox handlers copy,
 * rename, delete and switch presets, and they do nothing while in_load_settings_combobox is set
 * during initialisation. filterDataActive_ and filterDataContainerList_ must be set by
 * InitFilterSettingsCombobox before OK or SaveXML can run.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;

using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.BLL;
using BELLERIA.Common;
using BELLERIA.GUI.Win;
using static BELLERIA.GUI.Win.KeyComboBox;
using System.IO;

namespace BELLERIA.GUI.Win.Journal.journal_viewBRARELOR__GENERATED
{
    /// <summary>
    /// Форма фильтра журнала
    /// </summary>
    public partial class JournalFilterForm : LocalizableDockableFormBase, IGUIFilter2
    {
        /// <summary>
        /// Способ инициализации фильтра
        /// </summary>
        private IFDJournalParametersContainer journalParametersContainer_=null;
        
        /// <summary>
        /// Контейнер со списком контейнеров данных фильтра
        /// </summary>
        private FilterDataContainerList filterDataContainerList_ = null;

        /// <summary>
        /// Активный в данный момент контейнер данных фильтра.
        /// </summary>
        private FilterDataContainer filterDataActive_ = null;

        /// <summary>
        /// Результирующий фильтр.
        /// </summary>
        protected IFDFilter filter_ = null;

        /// <summary>
        /// Результирующий фильтр.
        /// </summary>
        public IFDFilter Filter
        {
            get { return filter_; }
            set { filter_ = value; }
        }
        /// <summary>
        /// Список полей формы
        /// </summary>
        protected List<FieldControlBase> fieldFilterControls = new List<FieldControlBase>();

        /// <summary>
        /// Команда отмены фильтра.
        /// </summary>
        public event EventHandler OnCancel = null;

        /// <summary>
        /// Команда закрытия фильтра.
        /// </summary>
        public event EventHandler OnClose = null;


        /// <summary>
        /// Сохранять ли опции фильтра после нажатия кнопки "Ок".
        /// Сделано, чтобы не перезаписывать опций, если фильтр загружается
        /// программно - например; при восстановлении журнала с предварительно
        /// записанного файла.
        /// </summary>
        protected bool save_filter_ = true;

        /// <summary>
        /// Журнал-источник. Естественно, владелец фильтра.
        /// </summary>
        public JournalControl SourceJournal = null;





		/// <summary>
		/// Created in the constructor and docked into panelJournalFilter. Its three field controls
		/// and its Field_controls collection are the only source of filter values that OK, SaveXML
		/// and BackFilterToForm read.
		/// </summary>
		JournalFilterUserControl journalFilterUserControl1 = null;

        /// <summary>
        /// Список иконок, кому передать по управлению.
        /// </summary>
        Dictionary<string, Icon> allIconList_ = null;

        /// <summary>
        /// Список иконок, кому передать по управлению.
        /// </summary>
        public Dictionary<string, Icon> AllIconList
        {
            // Passes the icon set on to the OK/Cancel buttons. It replaces the design button's
            // image only when the set has a "formsettings" entry; otherwise the
            // IconExManager.FormDesign image set in the constructor stays.
            set
            {
                allIconList_ = value;

                okButtons1.AllIconList = value;

                // Indexing without this key check would throw KeyNotFoundException for icon sets
                // that lack the entry.
                if (value.ContainsKey("formsettings"))
                    buttonFormDesign.Image = value["formsettings"].ToBitmap();
            }
        }

        /// <summary>
        /// Файл с настройками, который восстановлен при инициализации данными
        /// из журнала.
        /// </summary>
        protected string settingsFileName_ = string.Empty;

        /// <summary>
        /// Файл с настройками, который восстановлен при инициализации данными
        /// из журнала.
        /// </summary>

        public String SettingsFileName
        {
            // Lazy getter: returns empty while Init has not supplied a container, and otherwise
            // reuses a non-blank cached name.
            get
            {
                if (journalParametersContainer_ == null) return string.Empty;

                if (!string.IsNullOrWhiteSpace(settingsFileName_)) return settingsFileName_;

                // A blank name from the container is cached too, but it is re-read on the next
                // call because the check above skips only non-blank values.
                settingsFileName_ = journalParametersContainer_.SettingsFilterFile;
                return settingsFileName_;
            }
        }

        /// <summary>
        /// Ссылка на саму форму для IGUIFilter2.
        /// </summary>
        public IGUIFilter2 DirectFilterForm
        {
            get { return this; }
        }

        /// <summary>
        /// Открыть форму и вернуть результат. Пустышка, чтобы удовлетворить интерфейсу IGUIFilter2.
        /// </summary>
        /// <returns></returns>
        public DialogResult ShowFilterDialog()
        {
            // Never shows anything; callers that go through IGUIFilter2 always get Cancel here.
            return DialogResult.Cancel;
        }

        /// <summary>
        /// Признак того, что сейчас выполняется процедура инициализации списка сохраненных
        /// настроек фильтра.
        /// </summary>
        protected bool in_load_settings_combobox = false;

        /// <summary>
        /// Holds the result of DeleteByKey from the before-delete handler. The deletion is written
        /// to the file at the next selection change, not when it happens.
        /// </summary>
        bool need_force_save_ = false;
        
        /// <summary>
        /// Конструктор
        /// </summary>
        public JournalFilterForm()
        {
			// Initialize designer
			InitializeComponent();

			// Abort marks "neither OK nor Cancel pressed yet". JournalFilterForm_FormClosing turns
			// this into a cancel.
			DialogResult = DialogResult.Abort;


			// The user control is created in code rather than by the designer, so it exists before
			// Localize below runs and before Init is called.
			journalFilterUserControl1 = new JournalFilterUserControl();
			journalFilterUserControl1.Dock = DockStyle.Fill;
			panelJournalFilter.Controls.Add(journalFilterUserControl1);

            if(!DesignMode)
			{
                buttonFormDesign.Image = IconExManager.FormDesign;

                // Only localization of the interface is requested here; doLocalize acts only on
                // that flag.
                Localize(new LocalizeParameters(Application.CurrentCulture,false,true,false));
            }
        }

        

        /// <summary>
        /// Инициализация формы текущими данными
        /// </summary>
        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            // Everything below, and later the OK and save paths, read this container. The calls to
            // SettingsFilterFile and InitFilterSettingsCombobox dereference it without a null
            // check, so Init needs a non-null argument.
            this.journalParametersContainer_ = journalParametersContainer;


            // Icons are taken from the workplace only when the whole chain is present. Otherwise
            // the buttons keep their default images.
            if (journalParametersContainer_ != null &&
                journalParametersContainer_.GUIManager != null &&
                journalParametersContainer_.GUIManager.WorkPlace != null)
            {

                this.AllIconList = journalParametersContainer_.GUIManager.WorkPlace.ActiveIcons;
            }

            this.settingsFileName_ = journalParametersContainer.SettingsFilterFile;

            // Must come before InitFilterSettingsCombobox, which fills the field controls from the
            // active preset and may press OK on them.
            this.journalFilterUserControl1.Init(this.journalParametersContainer_);

            this.InitFilterSettingsCombobox();
        }




        /// <summary>
        /// Нажата кнопка OK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e)
        {

            // Conditions from the checked fields go into the AND group. The OR group is attached
            // to the result only if it holds items.
            FDFilter FilterGroup = new FDFilter(FDFilterGroup_operand.AND);
            FDFilter FilterGroupByUser = new FDFilter(FDFilterGroup_operand.OR);

            if (journalFilterUserControl1.fieldControlReportTemplate.FilterChecked)
            {
            	// A null or empty Guid means "any value". The condition becomes not_null on the
            	// id column; for a field named "X" the column is "X_ID".
            	if (journalFilterUserControl1.fieldControlReportTemplate.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlReportTemplate.FieldValue.FieldValue.Equals(Guid.Empty))
				{
					FilterGroup.AddFilter(journalFilterUserControl1.fieldControlReportTemplate.FieldValue.Name + "_ID", FDFilter_operand.not_null, null);
				}
				else
				{
					FilterGroup.AddFilter(journalFilterUserControl1.fieldControlReportTemplate.FieldValue.Name + "_ID", FDFilter_operand.equal, ((GalbeTec)journalFilterUserControl1.fieldControlReportTemplate.FieldValue).DocumentID);
				}
            }

            if (journalFilterUserControl1.fieldControlIsActive.FilterChecked)
            {
                    // Equality on the control's display text. When that text is empty the
                    // condition compares with string.Empty.
                    if (journalFilterUserControl1.fieldControlIsActive.FieldValue.ViewValue.ToString().Length > 0)
                        FilterGroup.AddFilter(journalFilterUserControl1.fieldControlIsActive.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlIsActive.FieldValue.ViewValue.ToString());
                    else
                        FilterGroup.AddFilter(journalFilterUserControl1.fieldControlIsActive.FieldValue.Name, FDFilter_operand.equal, string.Empty);
            }

            if (journalFilterUserControl1.fieldControlCreatedByAcc.FilterChecked)
            {
            	// Same rule as for the report template: no account chosen means not_null on Name +
            	// "_ID", and a chosen account filters on its RowID.
            	if (journalFilterUserControl1.fieldControlCreatedByAcc.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlCreatedByAcc.FieldValue.FieldValue.Equals(Guid.Empty))
				{
					FilterGroup.AddFilter(journalFilterUserControl1.fieldControlCreatedByAcc.FieldValue.Name + "_ID", FDFilter_operand.not_null, null);
				}
				else
				{
					FilterGroup.AddFilter(journalFilterUserControl1.fieldControlCreatedByAcc.FieldValue.Name + "_ID", FDFilter_operand.equal, ((FieldRow)journalFilterUserControl1.fieldControlCreatedByAcc.FieldValue).RowID);
				}
            }




			// The final filter is a fresh object, so a Filter value handed out earlier is not
			// changed by later OK presses.
			IFDFilter F = new FDFilter();

            if (!FilterGroupByUser.IsEmpty)
            {
                F.AddFilterGroup(FilterGroupByUser);
            }

            if (!FilterGroup.IsEmpty)
            {
                // The AND group's items are copied to the top level of F one by one, not nested as
                // a group. Their conjunction therefore relies on F's default operand.
                foreach (IFDFilterItem filterItem in FilterGroup.Filters)
                {
                    F.AddFilter(filterItem);
                }
            }

            // Filter is set before OnClose is raised, so handlers of OnClose already see the new
            // filter.
            Filter = F;

            // Setting OK also keeps the closing handler from treating a later close as a cancel.
            DialogResult = DialogResult.OK;
            if (OnClose != null)
                OnClose(this, new EventArgs());
            // Runs after OnClose. While presets are applied during initialisation, save_filter_ is
            // false and this returns at once.
            SaveXML();
        }

        /// <summary>
        /// Сохраняет опции фильтра.
        /// </summary>
        private void SaveXML()
        {
            // False only while InitFilterSettingsCombobox re-applies a stored preset, so loading
            // does not rewrite the file it just read.
            if (!save_filter_) return;

            // Nothing is persisted when no data file path is configured, even though the filter
            // was already built.
            if (journalParametersContainer_ != null && !string.IsNullOrWhiteSpace(journalParametersContainer_.SettingsFilterDataFile))
            {
                // Writes into the active preset in place. The combobox item's Tag refers to the
                // same container, so no separate copy needs updating.
                FilterDataContainer fdc = filterDataActive_;

                // Each field is stored as name, checked flag and XML value. An unchecked field
                // keeps its entry with an empty value, so BackFilterToForm will restore it as
                // unchecked.
                if (journalFilterUserControl1.fieldControlReportTemplate.FilterChecked)
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlReportTemplate.FieldName, journalFilterUserControl1.fieldControlReportTemplate.FilterChecked, journalFilterUserControl1.fieldControlReportTemplate.FieldValue.FieldForXML());
                }
                else
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlReportTemplate.FieldName, journalFilterUserControl1.fieldControlReportTemplate.FilterChecked, String.Empty);
                }

                if (journalFilterUserControl1.fieldControlIsActive.FilterChecked)
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlIsActive.FieldName, journalFilterUserControl1.fieldControlIsActive.FilterChecked, journalFilterUserControl1.fieldControlIsActive.FieldValue.FieldForXML());
                }
                else
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlIsActive.FieldName, journalFilterUserControl1.fieldControlIsActive.FilterChecked, String.Empty);
                }

                if (journalFilterUserControl1.fieldControlCreatedByAcc.FilterChecked)
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlCreatedByAcc.FieldName, journalFilterUserControl1.fieldControlCreatedByAcc.FilterChecked, journalFilterUserControl1.fieldControlCreatedByAcc.FieldValue.FieldForXML());
                }
                else
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlCreatedByAcc.FieldName, journalFilterUserControl1.fieldControlCreatedByAcc.FilterChecked, String.Empty);
                }

                // Without a source journal the saved preset is marked activated, so the next
                // InitFilterSettingsCombobox will select it and apply it at once.
                if (SourceJournal != null) fdc.FilterActivated = SourceJournal.FilterActionActivated;
                else fdc.FilterActivated = true;

                

                // Clears the flag on every other preset. InitFilterSettingsCombobox picks the
                // first activated preset, so this decides which one is restored.
                foreach (FilterDataContainer curFdc in filterDataContainerList_.FilterList)
                {
                    if (fdc.Equals(curFdc)) { }
                    else curFdc.FilterActivated = false;
                }

                String xml = filterDataContainerList_.GetSettings();
                // The whole preset list is serialised and overwrites the file, not only the preset
                // that changed.
                System.IO.File.WriteAllText(journalParametersContainer_.SettingsFilterDataFile, xml);
            }
        }

        /// <summary>
        /// Нажата кнопка Cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel does not touch Filter; the previous result stays available.
            DialogResult = DialogResult.Cancel;
            if (OnCancel != null)
                OnCancel(this, new EventArgs());
        }

        private void JournalFilterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Still Abort means the form is closing without OK or Cancel, for example from the
            // window's close box. This is reported as a cancel, with the OnCancel event.
            if (this.DialogResult == DialogResult.Abort)
            {
                DialogResult = DialogResult.Cancel;
                if (OnCancel != null)
                    OnCancel(this, new EventArgs());

            }
        }

        #region Localizable members

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Only interface text is passed on; other localization flags are ignored here.
            if (localizeParameters.LocalizeInterface)
            {
                this.okButtons1.Localize(localizeParameters);
                this.journalFilterUserControl1.Localize(localizeParameters);
            }
        }
        #endregion

        private void buttonFormDesign_Click(object sender, EventArgs e)
        {
            // The guards stop the designer dialog from opening in the Visual Studio designer or
            // while the form cannot take focus.
            if (DesignMode) return;

            if (!this.CanSelect) return;

            // SettingsFileName is resolved lazily here, so a file name set in the container after
            // Init is still picked up if the cached value was blank.
            this.journalFilterUserControl1.DesignFilter(this.SettingsFileName,this.allIconList_);
        }



        /// <summary>
        /// Инициализация списка настроек фильтра.
        /// </summary>
        private void InitFilterSettingsCombobox()
        {
            // Suppresses all combobox handlers below while the list is built, the active item is
            // selected and OK is pressed programmatically.
            in_load_settings_combobox = true;

            this.keyComboBox1.ToolTipCopySet = Resources.FD.GUI.Win.Journal.FilterForm.Resource.CopyToolTip;
            this.keyComboBox1.ToolTipDeleteSet = Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteToolTip;
            this.keyComboBox1.DeleteMessage = Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteMessage;


            // Handlers are subscribed on every call, so this method is meant to run once per form,
            // through Init.
            this.keyComboBox1.OnBeforeItemCopy += new EventHandler<KeyTextEventArgs>(KeyComboBox1_OnBeforeItemCopy);
            this.keyComboBox1.OnBeforeItemDelete += new EventHandler<CancelItemEventArgs>(KeyComboBox1_OnBeforeItemDelete);
            this.keyComboBox1.OnItemChanged += new EventHandler<ItemEventArgs>(KeyComboBox1_OnItemChanged);
            this.keyComboBox1.OnItemTextChanged += new EventHandler<ItemEventArgs>(KeyComboBox1_OnItemTextChanged);
            this.keyComboBox1.OnItemCopy += new EventHandler<ItemEventArgs>(KeyComboBox1_OnItemCopy);
            keyComboBox1.OnItemDeleted += new EventHandler<ItemEventArgs>(KeyComboBox1_OnItemDeleted);

            // Stays false when the file is missing or its contents fail to parse, which leads to
            // the default preset below.
            bool filter_loaded = false;

            if (File.Exists(this.journalParametersContainer_.SettingsFilterDataFile))
            {
                String xml = System.IO.File.ReadAllText(this.journalParametersContainer_.SettingsFilterDataFile);

                // Only parsing is inside the try; an exception from ReadAllText is not caught by
                // this method.
                try
                {
                    this.filterDataContainerList_ = FilterDataContainerList.LoadSettings(xml);
                    filter_loaded = true;

                    // Takes the first preset marked activated. If none is marked, the fallback
                    // below chooses the first preset.
                    foreach (FilterDataContainer fdc in filterDataContainerList_.FilterList)
                    {
                        if (fdc.FilterActivated)
                        {
                            filterDataActive_ = fdc;
                            break;
                        }
                    }
                             

                }
                catch (Exception)
                {


                }



            }


            // The default list has IsFilterActive false, so switching presets later does not apply
            // the filter on its own.
            if(!filter_loaded)
            {
                this.filterDataContainerList_ = new FilterDataContainerList();
                this.filterDataContainerList_.IsFilterActive = false;

                FilterDataContainer fdc = new FilterDataContainer();
                fdc.Name = Resources.FD.GUI.Win.Journal.FilterForm.Resource.DefaultFilterName;
                fdc.Key = Guid.NewGuid().ToString();
                // Read-only makes the default preset undeletable through AllowDelete below, while
                // it can still be copied into an editable one.
                fdc.ReadOnly = true;

                this.filterDataContainerList_.FilterList.Add(fdc);
                this.filterDataActive_ = fdc;
            }






            List<KeyComboBoxItem> kcbi_list = new List<KeyComboBoxItem>();
            foreach (FilterDataContainer fdc in this.filterDataContainerList_.FilterList)
            {
                KeyComboBoxItem kcbi = new KeyComboBoxItem();
                kcbi.Key = fdc.Key;
                kcbi.Text = fdc.Name;
                // Tag carries the preset container itself. Every combobox handler casts Tag back
                // to FilterDataContainer.
                kcbi.AllowDelete = !fdc.ReadOnly;
                kcbi.Tag = fdc;

                kcbi_list.Add(kcbi);
            }


            // Used when a loaded file has no activated preset.
            if (filterDataActive_ == null) filterDataActive_ = this.filterDataContainerList_.FilterList[0];



            this.keyComboBox1.Init(kcbi_list);
            this.keyComboBox1.SelectItemByTag(this.filterDataActive_);

            // Fills the field controls from the active preset before the optional apply below
            // reads them.
            this.BackFilterToForm();


            // A preset saved as activated is applied at once, as if OK were pressed. This raises
            // OnClose and sets DialogResult to OK without any user action.
            if (filterDataActive_.FilterActivated)
            {
                // Turned off only for this call, so SaveXML does not rewrite the file with the
                // values that were just loaded.
                save_filter_ = false;
                buttonOK_Click(this, new EventArgs());
                save_filter_ = true;
            }


            in_load_settings_combobox = false;
        }

        /// <summary>
        /// Активировать данный контейнер фильтра
        /// </summary>
        /// <param name="fdc2activate"></param>
        protected  void ActivateFilterDC(FilterDataContainer fdc2activate)
        {
            // Exactly the chosen preset is marked activated, by Equals. Every other preset is
            // marked inactive, so the next load restores this one.
            foreach(FilterDataContainer curFdc in this.filterDataContainerList_.FilterList)
            {
                if(curFdc.Equals(fdc2activate))
                {
                    curFdc.FilterActivated = true;
                }
                else
                {
                    curFdc.FilterActivated = false;
                }
            }


            // Without a source journal, IsFilterActive keeps whatever value it had from loading or
            // from the default list.
            if(SourceJournal!=null)
            {
                this.filterDataContainerList_.IsFilterActive = this.SourceJournal.FilterActionActivated;   
            }



            this.filterDataActive_ = fdc2activate;
            this.BackFilterToForm();

            // When the journal's filter is on, switching presets applies it immediately through
            // the OK path. Because save_filter_ is true here, this also saves the file.
            if (this.filterDataContainerList_.IsFilterActive)
            {
                buttonOK_Click(this, new EventArgs());
            }
        }




        /// <summary>
        /// Перезаполняем поля формы из контейнера.
        /// </summary>
        private void BackFilterToForm()
        {
            // Every control starts unchecked, so fields without a stored entry, or a null active
            // preset, leave the form with no conditions.
            foreach (IFieldControl ifc in this.journalFilterUserControl1.Field_controls)
            {
                ifc.FilterChecked = false;
            }

            if (this.filterDataActive_ == null) return;

            if(this.filterDataActive_.FilterFieldsList!=null && this.filterDataActive_.FilterFieldsList.Count>0)
            {
                foreach (IFieldControl ifc in this.journalFilterUserControl1.Field_controls)
                {
                    ifc.FilterChecked = false;

                    foreach (FilterDataFieldContainer fdfc in this.filterDataActive_.FilterFieldsList)
                    {
                        // Matching is by FieldName string. For example, an entry {FieldName
                        // "IsActive", Checked false} unchecks that control and leaves its value as
                        // it was.
                        if (fdfc.FieldName == ifc.FieldName)
                        {
                            ifc.FilterChecked = fdfc.Checked;

                            if (ifc.FilterChecked)
                            {
                                // The stored value is loaded only for checked entries, since
                                // SaveXML writes an empty value for unchecked ones.
                                ifc.FieldValue.FieldFromXML(fdfc.XMLValue);
                                ifc.RefreshData();
                            }

                            // Refreshes every matched control, checked or not, so the control
                            // shows the change of its checkbox state.
                            ifc.RefreshData();
                        }
                    }
                }
            }
            else
            {
                foreach (IFieldControl ifc in this.journalFilterUserControl1.Field_controls)
                {
                    ifc.FilterChecked = false;
                }
            }
        }

        /// <summary>
        /// Combobox выбора наименования фильтров. Name/Label изменено.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeyComboBox1_OnItemTextChanged(object sender, ItemEventArgs e)
        {
            // During initialisation the texts come from the presets themselves, so there is
            // nothing to copy back or save.
            if (in_load_settings_combobox) return;

            (e.Item.Tag as FilterDataContainer).Key = e.Item.Key;
            (e.Item.Tag as FilterDataContainer).Name = e.Item.Text;

            // Renames are saved at once, unlike deletions, which wait for the next selection
            // change.
            SaveXML();
        }


        /// <summary>
        /// Combobox выбора наименования фильтров. Элемент уже удален
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeyComboBox1_OnItemDeleted(object sender, ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
        }

        /// <summary>
        /// Combobox выбора наименования фильтров. Элемент просто скопирован, или сохранен как
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeyComboBox1_OnItemCopy(object sender, ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;

        }

        /// <summary>
        /// Combobox выбора наименования фильтров. Элемент собирается удалить
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeyComboBox1_OnBeforeItemDelete(object sender, CancelItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
            // The preset leaves the list before the combobox removes its item. DeleteByKey's
            // result records whether a save is still due.
            need_force_save_ = this.filterDataContainerList_.DeleteByKey(e.Item.Key);
        }

        /// <summary>
        /// Combobox выбора наименования фильтров. Элемент собирается скопировать
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeyComboBox1_OnBeforeItemCopy(object sender, KeyTextEventArgs e)
        {
            if (in_load_settings_combobox) return;
            // Marks the copy as renamed. The key and text supplied in e become the new preset's
            // identity.
            e.Renamed = true;

            // Copy() gives an independent preset, so editing the new one leaves the original
            // preset's stored fields unchanged.
            FilterDataContainer fdc = (e.ItemOriginal.Tag as FilterDataContainer).Copy();
            fdc.Key = e.Key;
            fdc.Name = e.Text;
            fdc.ReadOnly = false;

            // Handing the container back through e.Tag lets the new combobox item carry it like
            // the others.
            e.Tag = fdc;

            this.filterDataContainerList_.FilterList.Add(fdc);
            
            // Activating the copy makes it the one SaveXML writes to. If the journal's filter is
            // on, it may also apply the filter and save once here.
            this.ActivateFilterDC(fdc);
            SaveXML();
        }


        /// <summary>
        /// Combobox выбора наименования фильтров. Элемент выбран/Сменился выбранный элемент
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeyComboBox1_OnItemChanged(object sender, ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;

            // Switching presets refills the form from the chosen container, and applies it when
            // the list's filter is active.
            this.ActivateFilterDC(e.Item.Tag as FilterDataContainer);

            // Persists a deletion that happened in the before-delete handler, even when the
            // activation above did not save.
            if(need_force_save_)
            {
                need_force_save_ = false;
                SaveXML();
            }
        }
    }
}
