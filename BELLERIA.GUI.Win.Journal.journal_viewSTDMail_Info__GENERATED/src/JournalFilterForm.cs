/*
 * Lets the user set conditions on mail-journal fields, turns them into an IFDFilter and keeps
 * named filter setups in a settings file. Init stores the journal parameters and initialises the
 * embedded field panel; InitFilterSettingsCombobox then loads the saved setups into keyComboBox1,
 * copies the active one back into the panel and, if that setup was activated, applies it at once.
 * buttonOK_Click builds the filter from the checked controls among nine named fields, publishes it
 * through Filter and OnClose, and SaveXML then writes the panel state into the active setup and
 * the whole list to disk. The combo handlers copy, rename, delete and switch setups, and they
 * share filterDataContainerList_, filterDataActive_ and the in_load_settings_combobox and
 * save_filter_ flags.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System;
using static BELLERIA.GUI.Win.KeyComboBox;
using BELLERIA.GUI.Win.Fields;

using fd = BELLERIA.BLL;
using progr = BELLERIA.GUI.Win;

namespace BELLERIA.GUI.Win.Journal.journal_viewSTDMail_Info__GENERATED
{
    /// <summary>
    /// Фильтр журнала почтовых сообщений.
    /// </summary>
    public partial class JournalFilterForm : Common.LocalizableDockableFormBase, IGUIFilter2
    {
        /// <summary>
        /// Raised by the Cancel button and by FormClosing when the form closes without a result, so
        /// a listener sees one OnCancel per cancelled close.
        /// </summary>
        public event EventHandler OnCancel;
        /// <summary>
        /// Событие закрытия фильтра.
        /// </summary>
        public event EventHandler OnClose;
        /// <summary>
        /// Текущий тип журнала
        /// </summary>
        IFDJournalParametersContainer journalParametersContainer_ = null;

        /// <summary>
        /// Every saved filter setup, as read from SettingsFilterDataFile or created as a single
        /// default; SaveXML serialises the whole list, not only the active entry.
        /// </summary>
        FilterDataContainerList filterDataContainerList_ = null;
        /// <summary>
        /// The setup that the panel currently shows and that SaveXML writes into; it is set once
        /// InitFilterSettingsCombobox has run, and ActivateFilterDC replaces it.
        /// </summary>
        FilterDataContainer filterDataActive_ = null;

        /// <summary>
        /// Built in the constructor and docked into panelJournalFilter; its field controls are the
        /// source for buttonOK_Click and SaveXML and the target for BackFilterToForm.
        /// </summary>
        private JournalFilterUserControl journalFilterUserControl1 = null;
        #region Фильтр
        /// <summary>
        /// Условие фильтрации журнала.
        /// </summary>
        public IFDFilter Filter
        {
            // Holds the last filter built by buttonOK_Click; it stays null until OK has run once,
            // either by the user or during setup.
            get { return filter_; } 
            set
            {
                filter_ = value;         
            }
        }
        /// <summary>
        /// Фильтр
        /// </summary>
        protected IFDFilter filter_ = null;
        /// <summary>
        /// Список указателей на элементы управления полей
        /// </summary>
        protected List<FieldControlBase> fieldFilterControls = new List<FieldControlBase>();

        /// <summary>
        /// Cохранять настройки фильтра
        /// </summary>
        protected bool save_filter_ = true;
        /// <summary>
        /// Список иконок
        /// </summary>
        private Dictionary<string, Icon> allIconList_ = null;
        /// <summary>
        /// Список иконок
        /// </summary>
        public Dictionary<string, Icon> AllIconList
        {
            // Besides keeping the dictionary for buttonFormDesign_Click, the setter passes it to
            // the OK/Cancel buttons and, when it has a "formsettings" entry, puts that icon on the
            // design button in place of the default image set in the constructor.
            set
            {
                allIconList_ = value;
                okButtons1.AllIconList = value;
                if (value.ContainsKey("formsettings"))
                    buttonFormDesign.Image = value["formsettings"].ToBitmap();
            }
        }

        /// <summary>
        /// Исходный журнал
        /// </summary>
        public JournalControl SourceJournal = null;
        #endregion

        #region Настройки документа
        /// <summary>
        /// Имя файла настроек, в котором лежат настройки формы фильтра
        /// </summary>
        protected string settingsFileName_ = string.Empty;
        /// <summary>
        /// Lazily resolved: empty while no journal parameters are set; otherwise the cached name,
        /// or, when the cache is blank or whitespace, SettingsFilterFile read once and stored in
        /// settingsFileName_.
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
        #endregion

        public JournalFilterForm()
        {
            InitializeComponent();
            // FormClosing treats a result still equal to Abort as a close that came from neither
            // OK nor Cancel, turns it into Cancel and raises OnCancel.
            DialogResult = DialogResult.Abort;//Для проверки закрытия формы крестиком

            //Фильтр журнала
            this.journalFilterUserControl1 = new GUI.Win.Journal.journal_viewSTDMail_Info__GENERATED.JournalFilterUserControl();
            journalFilterUserControl1.Dock = DockStyle.Fill;
            panelJournalFilter.Controls.Add(journalFilterUserControl1);

            if (!DesignMode)
            {
                buttonFormDesign.Image = BELLERIA.Common.IconExManager.FormDesign;
                this.Localize(new GUI.Win.LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }
        /// <summary>
        /// Инициализация фильтра журнала
        /// </summary>
        /// <param name="journalParametersContainer">Текущий тип журнала</param>
        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            // The parameters must be stored before InitFilterSettingsCombobox runs, because it
            // reads SettingsFilterDataFile from them and SaveXML checks them.
            this.journalParametersContainer_ = journalParametersContainer;

            if (journalParametersContainer_ != null && journalParametersContainer_.GUIManager != null && journalParametersContainer_.GUIManager.WorkPlace != null)
                //установка иконок рабочего места
                this.AllIconList = journalParametersContainer_.GUIManager.WorkPlace.ActiveIcons;

            // Fills the cache that SettingsFilterFile would otherwise supply lazily through
            // SettingsFileName.
            settingsFileName_ = journalParametersContainer.SettingsFilterFile;

            //Инициализация панели фильтра
            journalFilterUserControl1.Init(journalParametersContainer_);
            // Runs after the panel's Init because it copies the saved setup into the panel's field
            // controls and may call buttonOK_Click, which reads them.
            InitFilterSettingsCombobox();
        }
        /// <summary>
        /// Клик по кнопке Ok панели действий формы
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            //Формирование группы OR 
            fd.Common.FDFilterGroup searchGroup = new fd.Common.FDFilter(fd.FDFilterGroup_operand.OR);

            //Фильтр по полям формы
            fd.Common.FDFilterGroup basicGroup = new fd.Common.FDFilter(fd.FDFilterGroup_operand.AND);

            // Subject and sender name share one rule: a non-empty value gives a "contains"
            // condition on its text; a null or empty value gives a not_null condition with an
            // empty string. For example, Subject checked with "invoice" adds contains "invoice";
            // Subject checked and left blank adds not_null. Unchecked fields add nothing.
            if (journalFilterUserControl1.fieldControlSubject.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlSubject.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlSubject.FieldValue.FieldValue.ToString().Length > 0)
                    basicGroup.AddFilter(journalFilterUserControl1.fieldControlSubject.FieldValue.Name, fd.FDFilter_operand.contains, journalFilterUserControl1.fieldControlSubject.FieldValue.FieldValue.ToString());
                else
                    basicGroup.AddFilter(journalFilterUserControl1.fieldControlSubject.FieldValue.Name, fd.FDFilter_operand.not_null, string.Empty);
            }

            // The body field always adds a not_null condition, passing the field's raw value
            // without the empty-text check the subject uses.
            if (journalFilterUserControl1.fieldControlTheBody.FilterChecked)
            {
                basicGroup.AddFilter(journalFilterUserControl1.fieldControlTheBody.FieldValue.Name, fd.FDFilter_operand.not_null, journalFilterUserControl1.fieldControlTheBody.FieldValue.FieldValue);
            }

            if (journalFilterUserControl1.fieldControlTheFromName.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlTheFromName.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlTheFromName.FieldValue.FieldValue.ToString().Length > 0)
                    basicGroup.AddFilter(journalFilterUserControl1.fieldControlTheFromName.FieldValue.Name, fd.FDFilter_operand.contains, journalFilterUserControl1.fieldControlTheFromName.FieldValue.FieldValue.ToString());
                else
                    basicGroup.AddFilter(journalFilterUserControl1.fieldControlTheFromName.FieldValue.Name, fd.FDFilter_operand.not_null, string.Empty);
            }

            // Sended, IsDelete and IsHTML use the displayed ViewValue text rather than the raw
            // value, each adding a not_null condition with that text, or with an empty string when
            // the text is empty.
            if (journalFilterUserControl1.fieldControlSended.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlSended.FieldValue.ViewValue.ToString().Length > 0)
                    basicGroup.AddFilter(journalFilterUserControl1.fieldControlSended.FieldValue.Name, fd.FDFilter_operand.not_null, journalFilterUserControl1.fieldControlSended.FieldValue.ViewValue.ToString());
                else
                    basicGroup.AddFilter(journalFilterUserControl1.fieldControlSended.FieldValue.Name, fd.FDFilter_operand.not_null, string.Empty);
            }

            if (journalFilterUserControl1.fieldControlIsDelete.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlIsDelete.FieldValue.ViewValue.ToString().Length > 0)
                    basicGroup.AddFilter(journalFilterUserControl1.fieldControlIsDelete.FieldValue.Name, fd.FDFilter_operand.not_null, journalFilterUserControl1.fieldControlIsDelete.FieldValue.ViewValue.ToString());
                else
                    basicGroup.AddFilter(journalFilterUserControl1.fieldControlIsDelete.FieldValue.Name, fd.FDFilter_operand.not_null, string.Empty);
            }

            // Both date fields pass their raw FieldValue unchanged with the not_null operand.
            if (journalFilterUserControl1.fieldControlCreatedDT.FilterChecked)
                basicGroup.AddFilter(journalFilterUserControl1.fieldControlCreatedDT.FieldValue.Name, fd.FDFilter_operand.not_null, journalFilterUserControl1.fieldControlCreatedDT.FieldValue.FieldValue);

            if (journalFilterUserControl1.fieldControlSentDT.FilterChecked)
                basicGroup.AddFilter(journalFilterUserControl1.fieldControlSentDT.FieldValue.Name, fd.FDFilter_operand.not_null, journalFilterUserControl1.fieldControlSentDT.FieldValue.FieldValue);

            if (journalFilterUserControl1.fieldControlIsHTML.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlIsHTML.FieldValue.ViewValue.ToString().Length > 0)
                    basicGroup.AddFilter(journalFilterUserControl1.fieldControlIsHTML.FieldValue.Name, fd.FDFilter_operand.not_null, journalFilterUserControl1.fieldControlIsHTML.FieldValue.ViewValue.ToString());
                else
                    basicGroup.AddFilter(journalFilterUserControl1.fieldControlIsHTML.FieldValue.Name, fd.FDFilter_operand.not_null, string.Empty);
            }

            if (journalFilterUserControl1.fieldControlSMTPServer.FilterChecked)
            {
                // No server, or Guid.Empty, matches rows whose Name + "_ID" column is EMPTY.
                // Otherwise it matches the server's DocumentID. The cast requires FieldValue to be
                // a GalbeTec at runtime.
                if (journalFilterUserControl1.fieldControlSMTPServer.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlSMTPServer.FieldValue.FieldValue.Equals(Guid.Empty))
                    basicGroup.AddFilter(journalFilterUserControl1.fieldControlSMTPServer.FieldValue.Name + "_ID", fd.FDFilter_operand.equal_null, null);
                else
                    basicGroup.AddFilter(journalFilterUserControl1.fieldControlSMTPServer.FieldValue.Name + "_ID", fd.FDFilter_operand.not_null, ((fd.Fields.GalbeTec)(object)journalFilterUserControl1.fieldControlSMTPServer.FieldValue).DocumentID);
            }

            //Итоговый фильтр, состоящий из AND группы
            IFDFilter outerFilter = new fd.Common.FDFilter();
            // The OR group is added as a nested group only when it holds something; with no items
            // it leaves no empty group in the result.
            if (!searchGroup.IsEmpty)
            {
                outerFilter.AddFilterGroup(searchGroup); // добавление OR группы
            }
            // The AND conditions are copied one by one to the top level of the outer filter rather
            // than nested, so the result is a flat list of conditions.
            if (!basicGroup.IsEmpty)
                foreach (IFDFilterItem item in basicGroup.Filters)
                    outerFilter.AddFilter(item);

            // Order matters here: Filter is set and DialogResult becomes OK before OnClose fires,
            // so listeners read the new filter, and FormClosing will not raise OnCancel for this
            // close.
            Filter = outerFilter; // весь фильтр

            //Закрытие фильтра
            this.DialogResult = DialogResult.OK;

            //----- Событие закрытия --------
            if (OnClose != null) OnClose(this, new EventArgs());

            // Saving comes last; during setup save_filter_ is false, so a filter re-applied from
            // the file is not written back.
            SaveXML();
        }

        /// <summary>
        /// True only while InitFilterSettingsCombobox fills the combo, so the combo handlers ignore
        /// any events raised by that filling and selecting.
        /// </summary>
        protected bool in_load_settings_combobox = false;
        /// <summary>
        /// Records the panel state into filterDataActive_ and rewrites the entire settings file; it
        /// does nothing when saving is switched off, when no journal parameters are set or when the
        /// data file name is blank.
        /// </summary>
        private void SaveXML()
        {
            // Relies on InitFilterSettingsCombobox having set filterDataActive_ and
            // filterDataContainerList_ before any save.
            if (!save_filter_) return;
            //текщие настройки фильтра!
            if (journalParametersContainer_ != null && !string.IsNullOrWhiteSpace(journalParametersContainer_.SettingsFilterDataFile))
            {
                FilterDataContainer filterDC = this.filterDataActive_;

                // Every field is written through AddOrReplaceField under its FieldName together
                // with its checked flag, so repeated saves overwrite the earlier entry; an
                // unchecked field stores an empty string instead of its value.
                if (journalFilterUserControl1.fieldControlSubject.FilterChecked)
                    filterDC.AddOrReplaceField(journalFilterUserControl1.fieldControlSubject.FieldName, journalFilterUserControl1.fieldControlSubject.FilterChecked, journalFilterUserControl1.fieldControlSubject.FieldValue.FieldForXML());
                else
                    filterDC.AddOrReplaceField(journalFilterUserControl1.fieldControlSubject.FieldName, journalFilterUserControl1.fieldControlSubject.FilterChecked, string.Empty);

                if (journalFilterUserControl1.fieldControlTheBody.FilterChecked)
                    filterDC.AddOrReplaceField(journalFilterUserControl1.fieldControlTheBody.FieldName, journalFilterUserControl1.fieldControlTheBody.FilterChecked, journalFilterUserControl1.fieldControlTheBody.FieldValue.FieldForXML());
                else
                    filterDC.AddOrReplaceField(journalFilterUserControl1.fieldControlTheBody.FieldName, journalFilterUserControl1.fieldControlTheBody.FilterChecked, string.Empty);

                if (journalFilterUserControl1.fieldControlTheFromName.FilterChecked)
                    filterDC.AddOrReplaceField(journalFilterUserControl1.fieldControlTheFromName.FieldName, journalFilterUserControl1.fieldControlTheFromName.FilterChecked, journalFilterUserControl1.fieldControlTheFromName.FieldValue.FieldForXML());
                else
                    filterDC.AddOrReplaceField(journalFilterUserControl1.fieldControlTheFromName.FieldName, journalFilterUserControl1.fieldControlTheFromName.FilterChecked, string.Empty);

                if (journalFilterUserControl1.fieldControlSended.FilterChecked)
                    filterDC.AddOrReplaceField(journalFilterUserControl1.fieldControlSended.FieldName, journalFilterUserControl1.fieldControlSended.FilterChecked, journalFilterUserControl1.fieldControlSended.FieldValue.FieldForXML());
                else
                    filterDC.AddOrReplaceField(journalFilterUserControl1.fieldControlSended.FieldName, journalFilterUserControl1.fieldControlSended.FilterChecked, string.Empty);

                if (journalFilterUserControl1.fieldControlIsDelete.FilterChecked)
                    filterDC.AddOrReplaceField(journalFilterUserControl1.fieldControlIsDelete.FieldName, journalFilterUserControl1.fieldControlIsDelete.FilterChecked, journalFilterUserControl1.fieldControlIsDelete.FieldValue.FieldForXML());
                else
                    filterDC.AddOrReplaceField(journalFilterUserControl1.fieldControlIsDelete.FieldName, journalFilterUserControl1.fieldControlIsDelete.FilterChecked, string.Empty);

                if (journalFilterUserControl1.fieldControlCreatedDT.FilterChecked)
                    filterDC.AddOrReplaceField(journalFilterUserControl1.fieldControlCreatedDT.FieldName, journalFilterUserControl1.fieldControlCreatedDT.FilterChecked, journalFilterUserControl1.fieldControlCreatedDT.FieldValue.FieldForXML());
                else
                    filterDC.AddOrReplaceField(journalFilterUserControl1.fieldControlCreatedDT.FieldName, journalFilterUserControl1.fieldControlCreatedDT.FilterChecked, string.Empty);

                if (journalFilterUserControl1.fieldControlSentDT.FilterChecked)
                    filterDC.AddOrReplaceField(journalFilterUserControl1.fieldControlSentDT.FieldName, journalFilterUserControl1.fieldControlSentDT.FilterChecked, journalFilterUserControl1.fieldControlSentDT.FieldValue.FieldForXML());
                else
                    filterDC.AddOrReplaceField(journalFilterUserControl1.fieldControlSentDT.FieldName, journalFilterUserControl1.fieldControlSentDT.FilterChecked, string.Empty);

                if (journalFilterUserControl1.fieldControlIsHTML.FilterChecked)
                    filterDC.AddOrReplaceField(journalFilterUserControl1.fieldControlIsHTML.FieldName, journalFilterUserControl1.fieldControlIsHTML.FilterChecked, journalFilterUserControl1.fieldControlIsHTML.FieldValue.FieldForXML());
                else
                    filterDC.AddOrReplaceField(journalFilterUserControl1.fieldControlIsHTML.FieldName, journalFilterUserControl1.fieldControlIsHTML.FilterChecked, string.Empty);

                if (journalFilterUserControl1.fieldControlSMTPServer.FilterChecked)
                    filterDC.AddOrReplaceField(journalFilterUserControl1.fieldControlSMTPServer.FieldName, journalFilterUserControl1.fieldControlSMTPServer.FilterChecked, journalFilterUserControl1.fieldControlSMTPServer.FieldValue.FieldForXML());
                else
                    filterDC.AddOrReplaceField(journalFilterUserControl1.fieldControlSMTPServer.FieldName, journalFilterUserControl1.fieldControlSMTPServer.FilterChecked, string.Empty);

                //обработка чекбокса фильтра.
                if (this.SourceJournal != null) filterDC.FilterActivated = this.SourceJournal.FilterActionActivated;
                else filterDC.FilterActivated = true;

                // Leaves at most this setup marked as activated; every other entry in the list is
                // switched off before the list is written.
                foreach (FilterDataContainer filterDCItem in filterDataContainerList_.FilterList)
                {
                    if (filterDC.Equals(filterDCItem))
                    {
                    }
                    else
                        filterDCItem.FilterActivated = false;
                }

                // The whole list, including setups not shown, replaces the file contents in one
                // write.
                string settingsStr = filterDataContainerList_.GetSettings();
                File.WriteAllText(journalParametersContainer_.SettingsFilterDataFile, settingsStr);
            }
        }

        /// <summary>
        /// Клик по кнопке Cancel панели действий формы
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Setting Cancel here stops FormClosing from raising OnCancel a second time for the
            // same close.
            this.DialogResult = DialogResult.Cancel;

            //----- Событие закрытия --------
            if (OnCancel != null) OnCancel(this, new EventArgs());
        }

        /// <summary>
        /// Событие закрытия формы 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JournalFilterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Abort can only still be set when neither OK nor Cancel ran, because both of those
            // replace it.
            if (DialogResult == DialogResult.Abort)
            {
                DialogResult = DialogResult.Cancel;
                //Закрытие фильтра
                //выполнение события отмены создания фильтра
                if (OnCancel != null) OnCancel(this, new EventArgs());
            }
        }

        /// <summary>
        /// Локализовать
        /// </summary>
        /// <param name="localizeParameters"></param>
        protected override void doLocalize(GUI.Win.LocalizeParameters localizeParameters)
        {
            // Only the buttons and the field panel are localised, and only when interface
            // localisation is requested.
            if (localizeParameters.LocalizeInterface)
            {
                okButtons1.Localize(localizeParameters);
                journalFilterUserControl1.Localize(localizeParameters);
            }
        }

        /// <summary>
        /// Нажатие на кнопку Задать подробно
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonFormDesign_Click(object sender, EventArgs e)
        {
            // Opens the panel's field designer with the lazily resolved settings file name and the
            // workplace icons; it is skipped in the designer and when the form cannot take focus.
            if (DesignMode) return;
            if (!CanSelect) return;

            journalFilterUserControl1.DesignFilter(SettingsFileName, allIconList_);
        }

        #region Combobox фильтра
        /// <summary>
        /// Returns Cancel without showing anything; DirectFilterForm hands out this form itself as
        /// the IGUIFilter2.
        /// </summary>
        public DialogResult ShowFilterDialog()
        {
            return System.Windows.Forms.DialogResult.Cancel;
        }

        public IGUIFilter2 DirectFilterForm
        {
            get { return this; }
        }

        /// <summary>
        /// Создание и редактирование списка комбобокса фильтраций
        /// </summary>
        private void InitFilterSettingsCombobox()
        {
            // Set first so the handlers subscribed below ignore events while the list is loaded
            // and selected; it is cleared at the end.
            in_load_settings_combobox = true;
            keyComboBox1.ToolTipCopySet = Resources.FD.GUI.Win.Journal.FilterForm.Resource.CopyToolTip;
            keyComboBox1.ToolTipDeleteSet = Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteToolTip;
            keyComboBox1.DeleteMessage = Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteMessage;
            // Each call subscribes these handlers again, so a second Init would run each combo
            // handler twice for one event.
            keyComboBox1.OnBeforeItemCopy += new EventHandler<KeyComboBox.KeyTextEventArgs>(KeyComboBox1_OnBeforeItemCopy);
            keyComboBox1.OnBeforeItemDelete += new EventHandler<CancelItemEventArgs>(KeyComboBox1_OnBeforeItemDelete);
            keyComboBox1.OnItemChanged += new EventHandler<ItemEventArgs>(KeyComboBox1_OnItemChanged);
            keyComboBox1.OnItemTextChanged += new EventHandler<ItemEventArgs>(KeyComboBox1_OnItemTextChanged);
            keyComboBox1.OnItemCopy += new EventHandler<ItemEventArgs>(KeyComboBox1_OnItemCopy);
            keyComboBox1.OnItemDeleted += new EventHandler<ItemEventArgs>(KeyComboBox1_OnItemDeleted);

            //Чтение настроек из файла в filterDataListContainer
            bool load_complite = false;
            // A missing file, or a file whose text LoadSettings rejects by throwing, leads to the
            // default list below; reading the file itself sits outside the try.
            if (System.IO.File.Exists(journalParametersContainer_.SettingsFilterDataFile))
            {
                string settingsStr = System.IO.File.ReadAllText(journalParametersContainer_.SettingsFilterDataFile);
                try
                {
                    filterDataContainerList_ = FilterDataContainerList.LoadSettings(settingsStr);
                    load_complite = true;

                    //нахождение активной настройки фильтра
                    foreach (FilterDataContainer fdci in filterDataContainerList_.FilterList)
                    {
                        // The first setup marked as activated becomes the active one; when none is
                        // marked, the first setup in the list is taken further down.
                        if (fdci.FilterActivated)
                        {
                            filterDataActive_ = fdci;
                            break;
                        }
                    }
                }
                catch
                {
                }
            }

            // The default list holds one read-only setup with the resource name and a fresh GUID
            // key, marked as not active, and that setup becomes the active one.
            if (!load_complite)
            {
                filterDataContainerList_ = new FilterDataContainerList();
                filterDataContainerList_.IsFilterActive = false;

                FilterDataContainer defaultFilterDC = new FilterDataContainer();
                defaultFilterDC.Name = Resources.FD.GUI.Win.Journal.FilterForm.Resource.DefaultFilterName;
                defaultFilterDC.Key = Guid.NewGuid().ToString();
                defaultFilterDC.ReadOnly = true;
                filterDataContainerList_.FilterList.Add(defaultFilterDC);

                filterDataActive_ = defaultFilterDC;
            }

            //Заполнение фильтра и загрузка настроек фильтра
            List<KeyComboBoxItem> list = new List<KeyComboBoxItem>();

            foreach (FilterDataContainer filterDC in filterDataContainerList_.FilterList)
            {
                // Each combo item carries its setup in Tag so the handlers can get back to it;
                // read-only setups, such as the default, cannot be deleted from the combo.
                KeyComboBoxItem kci = new KeyComboBoxItem();
                kci.Key = filterDC.Key;
                kci.Text = filterDC.Name;
                kci.AllowDelete = !filterDC.ReadOnly;
                kci.Tag = filterDC;

                list.Add(kci);
            }

            if (filterDataActive_ == null)
                filterDataActive_ = filterDataContainerList_.FilterList[0];

            keyComboBox1.Init(list);
            
            // The combo selection and the panel are both brought to the active setup while the
            // loading flag is still set.
            keyComboBox1.SelectItemByTag(filterDataActive_);
            BackFilterToForm();

            // An activated setup is applied at once through buttonOK_Click, which builds Filter
            // and raises OnClose; save_filter_ is false for that call only, so the file is not
            // rewritten during startup.
            if (filterDataActive_.FilterActivated)
            {
                save_filter_ = false;
                buttonOK_Click(this, new EventArgs());
                save_filter_ = true;
            }

            in_load_settings_combobox = false;
        }

        /// <summary>
        /// Makes the given setup the only activated one, takes the list's IsFilterActive from the
        /// source journal when there is one, loads the setup into the panel and re-applies it
        /// through buttonOK_Click when the list is active.
        /// </summary>
        protected void ActivateFilterDC(FilterDataContainer fdc2activate)
        {
            foreach (FilterDataContainer filterDC in filterDataContainerList_.FilterList)
            {
                if (filterDC.Equals(fdc2activate))
                {
                    filterDC.FilterActivated = true;
                }
                else
                    filterDC.FilterActivated = false;
            }

            if (this.SourceJournal != null)
            {
                filterDataContainerList_.IsFilterActive = this.SourceJournal.FilterActionActivated;
            }

            filterDataActive_ = fdc2activate;

            BackFilterToForm();
            if (filterDataContainerList_.IsFilterActive)
            {
                buttonOK_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Clears every checkbox first, so a field with no stored entry ends up unchecked; with no
        /// active setup nothing more happens.
        /// </summary>
        private void BackFilterToForm()
        {
            //обнуление состояний фильтра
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
                    // Each control looks for its stored entry by FieldName; if several entries
                    // match, the last one decides. Only checked entries load their saved value
                    // through FieldFromXML before the control is refreshed.
                    foreach (FilterDataFieldContainer ffc in filterDataActive_.FilterFieldsList)
                    {
                        if (ffc.FieldName == fc.FieldName)
                        {
                            fc.FilterChecked = ffc.Checked;
                            if (fc.FilterChecked)
                            {
                                fc.FieldValue.FieldFromXML(ffc.XMLValue);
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
        /// A rename in the combo is copied into the setup's Key and Name and written to the file
        /// straight away.
        /// </summary>
        private void KeyComboBox1_OnItemTextChanged(object sender, ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
            FilterDataContainer filterDC = e.Item.Tag as FilterDataContainer;
            filterDC.Key = e.Item.Key;
            filterDC.Name = e.Item.Text;

            SaveXML();
        }

        private void KeyComboBox1_OnItemDeleted(object sender, ItemEventArgs e)
        {
            if (in_load_settings_combobox)
            { }
        }

        private void KeyComboBox1_OnItemCopy(object sender, ItemEventArgs e)
        {
            if (in_load_settings_combobox)
            { }
        }

        /// <summary>
        /// Set by a deletion and cleared by the next selection change, which then writes the file;
        /// this defers the save until after the combo has moved to another item.
        /// </summary>
        bool need_force_save_ = false;
        private void KeyComboBox1_OnBeforeItemDelete(object sender, CancelItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
            // The setup is removed from the list before the combo removes its item; DeleteByKey's
            // result decides whether a save is still pending.
            need_force_save_ = filterDataContainerList_.DeleteByKey(e.Item.Key);
        }

        private void KeyComboBox1_OnBeforeItemCopy(object sender, KeyComboBox.KeyTextEventArgs e)
        {
            if (in_load_settings_combobox) return;
            // Setting Renamed tells the combo that the new key and name are handled here; the copy
            // receives them from the event arguments.
            e.Renamed = true; // мы делаем тут переименование. А не комбобокс.
            // The copy is always editable and deletable, even when its source was the read-only
            // default, and it is handed back through e.Tag so the new combo item points at it.
            FilterDataContainer filterDCNew = ((e.ItemOriginal.Tag as FilterDataContainer)).Copy();
            filterDCNew.Key = e.Key;
            filterDCNew.Name = e.Text;
            filterDCNew.ReadOnly = false;
            e.Tag = filterDCNew;

            filterDataContainerList_.FilterList.Add(filterDCNew);

            // The new setup becomes the active one and is shown in the panel; when the list is
            // active, ActivateFilterDC also applies it through buttonOK_Click, and the file is
            // then written here.
            ActivateFilterDC(filterDCNew);

            SaveXML();
        }

        private void KeyComboBox1_OnItemChanged(object sender, ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
            // Switching setups loads and possibly applies the chosen one; any save left pending by
            // a deletion is written afterwards, once the new setup is active.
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
