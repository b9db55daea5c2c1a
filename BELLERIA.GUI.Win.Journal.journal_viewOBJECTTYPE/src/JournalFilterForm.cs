/*
 * Runs a journal filter dialog. It hosts a JournalFilterUserControl of per-field filter controls,
 * turns the ticked controls into an FDFilter when OK is pressed, and keeps named filter presets in
 * a FilterDataContainerList that is read from and written back to the container's
 * SettingsFilterDataFile. Init must run before use: it stores the parameters container,
 * initialises the user control and then loads the presets into keyComboBox1. The preset in
 * filterDataActive_ is the one shown on the controls; BackFilterToForm copies its fields into the
 * controls, and SaveXML copies the controls back into it before writing the whole list. Combobox
 * actions on presets go through ActivateFilterDC and SaveXML, while in_load_settings_combobox
 * mutes those handlers during loading, and callers get the outcome through Filter, OnClose and
 * OnCancel.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using System.Xml.Serialization;
using System.IO;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Journal.journal_viewOBJECTTYPE
{
    /// <summary>
    /// Форма фильтра журнала
    /// </summary>
    public partial class JournalFilterForm : LocalizableDockableFormBase, IGUIFilter2
    {
        /// <summary>
        /// Parameters passed to Init; they supply the settings file paths, the icon source and the
        /// user control's setup. Null until Init runs.
        /// </summary>
        private IFDJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>
        /// Every saved preset, loaded from SettingsFilterDataFile or built with a single default
        /// entry in InitFilterSettingsCombobox, and written out as a whole by SaveXML.
        /// </summary>
        private FilterDataContainerList filterDataContainerList_ = null;
        /// <summary>
        /// Preset currently shown on the controls. It is an item of filterDataContainerList_, so
        /// SaveXML writes the control values straight into the list entry.
        /// </summary>
        private FilterDataContainer filterDataActive_ = null;

        /// <summary>
        /// Фильтр
        /// </summary>
        protected IFDFilter filter_ = null;
        /// <summary>
        /// Контролы полей
        /// </summary>
        protected List<FieldControlBase> fieldFilterControls = new List<FieldControlBase>();

        /// <summary>
        /// Фильтр
        /// </summary>
        public IFDFilter Filter
        {
            get
            {
                return filter_;
            }
            set
            {
                // buttonOK_Click assigns the newly built filter here just before raising OnClose.
                filter_ = value;
            }
        }

        /// <summary>
        /// Сохранять фильтры в файл
        /// </summary>
        protected bool save_filter_ = true;

        /// <summary>
        /// Список иконок
        /// </summary>
        protected Dictionary<string, Icon> allIconList_ = null;

        /// <summary>
        /// Список иконок
        /// </summary>
        public System.Collections.Generic.Dictionary<string, Icon> AllIconList
        {
            set
            {
                allIconList_ = value;
                // Forwarded so the OK and Cancel buttons draw their icons from the same set.
                okButtons1.AllIconList = value;
                // Without a formsettings entry the design button keeps the IconExManager image set
                // in the constructor.
                if (value.ContainsKey("formsettings")) buttonFormDesign.Image = value["formsettings"].ToBitmap();
            }
        }

        /// <summary>
        /// Управление закрытием формы
        /// </summary>
        public event EventHandler OnCancel;
        /// <summary>
        /// Закрытие формы
        /// </summary>
        public event EventHandler OnClose;

        /// <summary>
        /// Файл настроек
        /// </summary>
        public string SettingsFileName
        {
            get
            {
                // Before Init there is no source for the name, so an empty string is returned and
                // nothing is cached.
                if (journalParametersContainer_ == null) return string.Empty;
                if (!string.IsNullOrWhiteSpace(settingsFileName_)) return settingsFileName_;
	            // Caches the container's value on the first read; later reads return the cached
	            // name. Init also fills this field directly.
	            return settingsFileName_ = journalParametersContainer_.SettingsFilterFile;
            }
        }

        /// <summary>
        /// Форма фильтра
        /// </summary>
        public IGUIFilter2 DirectFilterForm
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Показать диалог фильтра
        /// </summary>
        /// <returns>Результат диалога</returns>
        public DialogResult ShowFilterDialog()
        {
            // Returns Cancel without showing anything; on this form the result comes from the OK
            // and Cancel buttons and is reported through OnClose and OnCancel.
            return DialogResult.Cancel;
        }

        /// <summary>
        /// Источник журнал, который инициировал вывод фильтра
        /// </summary>
        public JournalControl SourceJournal = null;

        /// <summary>
        /// Файл настроек
        /// </summary>
        protected string settingsFileName_ = string.Empty;
        /// <summary>
        /// Пользовательский контрол на форме
        /// </summary>
        JournalFilterUserControl journalFilterUserControl1 = null;
        /// <summary>
        /// флаг загрузки контрола
        /// </summary>
        protected bool in_load_settings_combobox = false;

        /// <summary>
        /// Конструктор формы
        /// </summary>
        public JournalFilterForm()
        {
            InitializeComponent();
            // Abort means that no button has been pressed yet. JournalFilterForm_FormClosing turns
            // a close that still carries Abort into a cancel, and OK and Cancel overwrite it.
            this.DialogResult = DialogResult.Abort;
            // The user control with the per-field filter controls is created in code and docked to
            // fill panelJournalFilter, above the bottom strip of buttons.
            journalFilterUserControl1 = new JournalFilterUserControl();
            journalFilterUserControl1.Dock = DockStyle.Fill;
            panelJournalFilter.Controls.Add(journalFilterUserControl1);
            // Only at run time does the form load the design button image and localise its
            // interface.
            if (!DesignMode)
            {
                buttonFormDesign.Image = IconExManager.FormDesign;
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// Инициализация формы
        /// </summary>
        /// <param name="journalParametersContainer">Контейнер параметров для создания журнала</param>
        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            journalParametersContainer_ = journalParametersContainer;
            // Icons are taken only when the whole GUIManager.WorkPlace chain is present; otherwise
            // the constructor's image stays on the design button and allIconList_ remains null.
            if (journalParametersContainer_ != null && journalParametersContainer_.GUIManager != null && journalParametersContainer_.GUIManager.WorkPlace != null)
            {
                AllIconList = journalParametersContainer_.GUIManager.WorkPlace.ActiveIcons;
            }
            // Unlike the icon step, this line and the calls after it read the container without a
            // null check, so Init needs a non-null container.
            settingsFileName_ = journalParametersContainer_.SettingsFilterFile;
            // Здесь реализуем инициализацию контролов пользовательского контрола
            journalFilterUserControl1.Init(journalParametersContainer_);
            // Runs after the user control's Init, because loading the presets writes values into
            // its field controls and may build a filter from them straight away.
            InitFilterSettingsCombobox();
        }

        #region События объектов формы
        /// <summary>
        /// Нажата кнопка "ОК" на форме
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            #region IN
            // Conditions from the ticked field controls are gathered in this AND group. Each
            // ticked control adds exactly one condition, and unticked controls add none.
            FDFilter commonFilter = new FDFilter(FDFilterGroup_operand.AND);
            FDFilter orFilter = new FDFilter(FDFilterGroup_operand.OR);         

            if (journalFilterUserControl1.fieldControlPackage.FilterChecked)
            {
		        // A ticked reference field with no selection, or with Guid.Empty, filters on the
		        // field name plus _ID being null; otherwise that column must equal the selected
		        // GalbeTec value's DocumentID. For a field named X the column is X_ID.
		        if (journalFilterUserControl1.fieldControlPackage.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlPackage.FieldValue.FieldValue.Equals(Guid.Empty))
		        {
		            commonFilter.AddFilter(journalFilterUserControl1.fieldControlPackage.FieldValue.Name + "_ID", FDFilter_operand.equal_null, (Guid?)null);
		        }
	            else
	            {
	                commonFilter.AddFilter(journalFilterUserControl1.fieldControlPackage.FieldValue.Name + "_ID", FDFilter_operand.equal, (journalFilterUserControl1.fieldControlPackage.FieldValue as GalbeTec).DocumentID);
	            }
            }
	        if (journalFilterUserControl1.fieldControlCaption.FilterChecked)
	        {
		        // A ticked text field with a value becomes contains. Ticked but empty becomes equal with
		        // an empty string, so it matches only empty values rather than every row.
		        if (journalFilterUserControl1.fieldControlCaption.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlCaption.FieldValue.FieldValue.ToString().Length > 0)
		        {
		            commonFilter.AddFilter(journalFilterUserControl1.fieldControlCaption.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlCaption.FieldValue.FieldValue.ToString());
		        }
	            else
	            {
	                commonFilter.AddFilter(journalFilterUserControl1.fieldControlCaption.FieldValue.Name, FDFilter_operand.equal, string.Empty);
	            }
	        }
	        // Name follows the same rule as the caption: contains when text is present, otherwise
	        // equal to an empty string.
	        if (journalFilterUserControl1.fieldControlName.FilterChecked)
	        {
		        if (journalFilterUserControl1.fieldControlName.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlName.FieldValue.FieldValue.ToString().Length > 0)
		        {
		            commonFilter.AddFilter(journalFilterUserControl1.fieldControlName.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlName.FieldValue.FieldValue.ToString());
		        }
	            else
	            {
	                commonFilter.AddFilter(journalFilterUserControl1.fieldControlName.FieldValue.Name, FDFilter_operand.equal, string.Empty);
	            }
	        }
	        // This field is compared by its displayed value: the ViewValue text is matched with
	        // equal. A ViewValue of 1 gives Name equal "1", and an empty ViewValue gives Name
	        // equal "".
	        if (journalFilterUserControl1.fieldControlIsSingleInstance.FilterChecked)
	        {
		        if (journalFilterUserControl1.fieldControlIsSingleInstance.FieldValue.ViewValue.ToString().Length > 0)
		        {
		            commonFilter.AddFilter(journalFilterUserControl1.fieldControlIsSingleInstance.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlIsSingleInstance.FieldValue.ViewValue.ToString());
		        }
		        else
		        {
		            commonFilter.AddFilter(journalFilterUserControl1.fieldControlIsSingleInstance.FieldValue.Name, FDFilter_operand.equal, string.Empty);
		        }
	        }
	        if (journalFilterUserControl1.fieldControlChooseView.FilterChecked)
	        {
		        // Same rule as the package: no selection or Guid.Empty gives equal_null, otherwise equal
		        // on the row id.
		        if (journalFilterUserControl1.fieldControlChooseView.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlChooseView.FieldValue.FieldValue.Equals(Guid.Empty))
		        {
		            commonFilter.AddFilter(journalFilterUserControl1.fieldControlChooseView.FieldValue.Name + "_ID", FDFilter_operand.equal_null, (Guid?)null);
		        }
		        else
		        {
		            // Here FieldValue is cast to FieldRow, so the condition compares the row's
		            // RowID rather than a document id.
		            commonFilter.AddFilter(journalFilterUserControl1.fieldControlChooseView.FieldValue.Name + "_ID", FDFilter_operand.equal, (journalFilterUserControl1.fieldControlChooseView.FieldValue as FieldRow).RowID);
		        }
	        }
	        // AllowRefToObject, AllowSearch, ReplicaType and IsJournalChange below follow the same
	        // ViewValue rule as IsSingleInstance.
	        if (journalFilterUserControl1.fieldControlAllowRefToObject.FilterChecked)
	        {
		        if (journalFilterUserControl1.fieldControlAllowRefToObject.FieldValue.ViewValue.ToString().Length > 0)
		        {
		            commonFilter.AddFilter(journalFilterUserControl1.fieldControlAllowRefToObject.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlAllowRefToObject.FieldValue.ViewValue.ToString());
		        }
		        else
		        {
		            commonFilter.AddFilter(journalFilterUserControl1.fieldControlAllowRefToObject.FieldValue.Name, FDFilter_operand.equal, string.Empty);
		        }
	        }
	        if (journalFilterUserControl1.fieldControlAllowSearch.FilterChecked)
	        {
		        if (journalFilterUserControl1.fieldControlAllowSearch.FieldValue.ViewValue.ToString().Length > 0)
		        {
		            commonFilter.AddFilter(journalFilterUserControl1.fieldControlAllowSearch.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlAllowSearch.FieldValue.ViewValue.ToString());
		        }
		        else
		        {
		            commonFilter.AddFilter(journalFilterUserControl1.fieldControlAllowSearch.FieldValue.Name, FDFilter_operand.equal, string.Empty);
		        }
	        }
	        if (journalFilterUserControl1.fieldControlReplicaType.FilterChecked)
	        {
		        if (journalFilterUserControl1.fieldControlReplicaType.FieldValue.ViewValue.ToString().Length > 0)
		        {
		            commonFilter.AddFilter(journalFilterUserControl1.fieldControlReplicaType.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlReplicaType.FieldValue.ViewValue.ToString());
		        }
		        else
		        {
		            commonFilter.AddFilter(journalFilterUserControl1.fieldControlReplicaType.FieldValue.Name, FDFilter_operand.equal, string.Empty);
		        }
	        }
	        // TheComment and shablonBrief use the caption rule: contains for non-empty text,
	        // otherwise equal to an empty string.
	        if (journalFilterUserControl1.fieldControlTheComment.FilterChecked)
	        {
		        if (journalFilterUserControl1.fieldControlTheComment.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlTheComment.FieldValue.FieldValue.ToString().Length > 0)
		        {
		            commonFilter.AddFilter(journalFilterUserControl1.fieldControlTheComment.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlTheComment.FieldValue.FieldValue.ToString());
		        }
	            else
	            {
	                commonFilter.AddFilter(journalFilterUserControl1.fieldControlTheComment.FieldValue.Name, FDFilter_operand.equal, string.Empty);
	            }
	        }
	        if (journalFilterUserControl1.fieldControlshablonBrief.FilterChecked)
	        {
		        if (journalFilterUserControl1.fieldControlshablonBrief.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlshablonBrief.FieldValue.FieldValue.ToString().Length > 0)
		        {
		            commonFilter.AddFilter(journalFilterUserControl1.fieldControlshablonBrief.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlshablonBrief.FieldValue.FieldValue.ToString());
		        }
	            else
	            {
	                commonFilter.AddFilter(journalFilterUserControl1.fieldControlshablonBrief.FieldValue.Name, FDFilter_operand.equal, string.Empty);
	            }
	        }
	        if (journalFilterUserControl1.fieldControlIsJournalChange.FilterChecked)
	        {
		        if (journalFilterUserControl1.fieldControlIsJournalChange.FieldValue.ViewValue.ToString().Length > 0)
		        {
		            commonFilter.AddFilter(journalFilterUserControl1.fieldControlIsJournalChange.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlIsJournalChange.FieldValue.ViewValue.ToString());
		        }
		        else
		        {
		            commonFilter.AddFilter(journalFilterUserControl1.fieldControlIsJournalChange.FieldValue.Name, FDFilter_operand.equal, string.Empty);
		        }
	            }

            // The AND group's conditions are copied one by one into a fresh FDFilter instead of
            // being added as a nested group, so they sit at the top level of the result.
            FDFilter resultFilter = new FDFilter();
            if (!orFilter.IsEmpty)
            {
                resultFilter.AddFilterGroup(orFilter);
            }
            // When no control is ticked, resultFilter stays empty and still replaces Filter.
            if (!commonFilter.IsEmpty)
            {
                foreach (var item in commonFilter.Filters)
                {
                    resultFilter.AddFilter(item);
                }
            }
            Filter = resultFilter;
            // OK replaces Abort, so a later FormClosing does not raise OnCancel.
            DialogResult = DialogResult.OK;
            // OnClose also fires when this method is called from InitFilterSettingsCombobox or
            // ActivateFilterDC, not only when the button is clicked.
            if (OnClose != null) OnClose.Invoke(this, new EventArgs());
            #endregion
            // Saving comes after OnClose, so handlers see the new Filter before the presets file
            // is rewritten. During the initial load save_filter_ is false and the write is
            // skipped.
            SaveXML();
        }


        /// <summary>
        /// Set when a delete in the combobox actually removed a preset. The next OnItemChanged then
        /// writes the file once and clears the flag.
        /// </summary>
        private bool need_force_save_ = false;
        /// <summary>
        /// Writes the current control states into the active preset and rewrites the whole presets
        /// file. It does nothing while save_filter_ is false or when the container has no
        /// SettingsFilterDataFile.
        /// </summary>
        private void SaveXML()
        {
            if (!save_filter_) return;

            if (journalParametersContainer_ != null && !string.IsNullOrWhiteSpace(journalParametersContainer_.SettingsFilterDataFile))
            {
                // forSave is the active preset itself, not a copy, so the calls below change the
                // entry inside filterDataContainerList_.
                FilterDataContainer forSave = filterDataActive_;
                #region Из формы в контейнер
                // Each control is stored under its FieldName together with its ticked state. An
                // unticked control stores an empty value, so no old XML value remains for it.
                if (journalFilterUserControl1.fieldControlPackage.FilterChecked)
                {
                    forSave.AddOrReplaceField(journalFilterUserControl1.fieldControlPackage.FieldName, journalFilterUserControl1.fieldControlPackage.FilterChecked, journalFilterUserControl1.fieldControlPackage.FieldValue.FieldForXML());
                }
                else {
                    forSave.AddOrReplaceField(journalFilterUserControl1.fieldControlPackage.FieldName, journalFilterUserControl1.fieldControlPackage.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlCaption.FilterChecked)
                {
                    forSave.AddOrReplaceField(journalFilterUserControl1.fieldControlCaption.FieldName, journalFilterUserControl1.fieldControlCaption.FilterChecked, journalFilterUserControl1.fieldControlCaption.FieldValue.FieldForXML());
                }
                else {
                    forSave.AddOrReplaceField(journalFilterUserControl1.fieldControlCaption.FieldName, journalFilterUserControl1.fieldControlCaption.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlName.FilterChecked)
                {
                    forSave.AddOrReplaceField(journalFilterUserControl1.fieldControlName.FieldName, journalFilterUserControl1.fieldControlName.FilterChecked, journalFilterUserControl1.fieldControlName.FieldValue.FieldForXML());
                }
                else {
                    forSave.AddOrReplaceField(journalFilterUserControl1.fieldControlName.FieldName, journalFilterUserControl1.fieldControlName.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlIsSingleInstance.FilterChecked)
                {
                    forSave.AddOrReplaceField(journalFilterUserControl1.fieldControlIsSingleInstance.FieldName, journalFilterUserControl1.fieldControlIsSingleInstance.FilterChecked, journalFilterUserControl1.fieldControlIsSingleInstance.FieldValue.FieldForXML());
                }
                else {
                    forSave.AddOrReplaceField(journalFilterUserControl1.fieldControlIsSingleInstance.FieldName, journalFilterUserControl1.fieldControlIsSingleInstance.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlChooseView.FilterChecked)
                {
                    forSave.AddOrReplaceField(journalFilterUserControl1.fieldControlChooseView.FieldName, journalFilterUserControl1.fieldControlChooseView.FilterChecked, journalFilterUserControl1.fieldControlChooseView.FieldValue.FieldForXML());
                }
                else {
                    forSave.AddOrReplaceField(journalFilterUserControl1.fieldControlChooseView.FieldName, journalFilterUserControl1.fieldControlChooseView.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlAllowRefToObject.FilterChecked)
                {
                    forSave.AddOrReplaceField(journalFilterUserControl1.fieldControlAllowRefToObject.FieldName, journalFilterUserControl1.fieldControlAllowRefToObject.FilterChecked, journalFilterUserControl1.fieldControlAllowRefToObject.FieldValue.FieldForXML());
                }
                else {
                    forSave.AddOrReplaceField(journalFilterUserControl1.fieldControlAllowRefToObject.FieldName, journalFilterUserControl1.fieldControlAllowRefToObject.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlAllowSearch.FilterChecked)
                {
                    forSave.AddOrReplaceField(journalFilterUserControl1.fieldControlAllowSearch.FieldName, journalFilterUserControl1.fieldControlAllowSearch.FilterChecked, journalFilterUserControl1.fieldControlAllowSearch.FieldValue.FieldForXML());
                }
                else {
                    forSave.AddOrReplaceField(journalFilterUserControl1.fieldControlAllowSearch.FieldName, journalFilterUserControl1.fieldControlAllowSearch.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlReplicaType.FilterChecked)
                {
                    forSave.AddOrReplaceField(journalFilterUserControl1.fieldControlReplicaType.FieldName, journalFilterUserControl1.fieldControlReplicaType.FilterChecked, journalFilterUserControl1.fieldControlReplicaType.FieldValue.FieldForXML());
                }
                else {
                    forSave.AddOrReplaceField(journalFilterUserControl1.fieldControlReplicaType.FieldName, journalFilterUserControl1.fieldControlReplicaType.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlTheComment.FilterChecked)
                {
                    forSave.AddOrReplaceField(journalFilterUserControl1.fieldControlTheComment.FieldName, journalFilterUserControl1.fieldControlTheComment.FilterChecked, journalFilterUserControl1.fieldControlTheComment.FieldValue.FieldForXML());
                }
                else {
                    forSave.AddOrReplaceField(journalFilterUserControl1.fieldControlTheComment.FieldName, journalFilterUserControl1.fieldControlTheComment.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlshablonBrief.FilterChecked)
                {
                    forSave.AddOrReplaceField(journalFilterUserControl1.fieldControlshablonBrief.FieldName, journalFilterUserControl1.fieldControlshablonBrief.FilterChecked, journalFilterUserControl1.fieldControlshablonBrief.FieldValue.FieldForXML());
                }
                else {
                    forSave.AddOrReplaceField(journalFilterUserControl1.fieldControlshablonBrief.FieldName, journalFilterUserControl1.fieldControlshablonBrief.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlIsJournalChange.FilterChecked)
                {
                    forSave.AddOrReplaceField(journalFilterUserControl1.fieldControlIsJournalChange.FieldName, journalFilterUserControl1.fieldControlIsJournalChange.FilterChecked, journalFilterUserControl1.fieldControlIsJournalChange.FieldValue.FieldForXML());
                }
                else {
                    forSave.AddOrReplaceField(journalFilterUserControl1.fieldControlIsJournalChange.FieldName, journalFilterUserControl1.fieldControlIsJournalChange.FilterChecked, string.Empty);
                }
                #endregion

                // The active preset is marked as activated when the source journal's filter switch
                // is on, and always when no source journal is set.
                if (SourceJournal != null) forSave.FilterActivated = SourceJournal.FilterActionActivated;
                else forSave.FilterActivated = true;

                // Every preset not equal to forSave is deactivated, so on the next load the saved
                // active preset is the one found as activated.
                foreach (var item in filterDataContainerList_.FilterList)
                {
                    if (forSave.Equals(item))
                    {
                        continue;
                    }

                    item.FilterActivated = false;
                }

                // The whole list is serialised and the file is overwritten on each save; errors
                // from the write are not caught in this method.
                string tostr = filterDataContainerList_.GetSettings();

                System.IO.File.WriteAllText(journalParametersContainer_.SettingsFilterDataFile, tostr);
            }
        }

        /// <summary>
        /// Нажата кнопка "Отмена"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel is set before OnCancel is raised, so a following FormClosing does not raise
            // OnCancel a second time.
            DialogResult = DialogResult.Cancel;
            if (OnCancel != null) OnCancel.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Закрытие формы
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JournalFilterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Abort means that neither OK nor Cancel ran, for example when the window's close box
            // was used, and that case is reported like Cancel.
            if (DialogResult == System.Windows.Forms.DialogResult.Abort)
            {
                DialogResult = DialogResult.Cancel;
                if (OnCancel != null) OnCancel.Invoke(this, new EventArgs());
            }
        }
        #endregion

        #region Переопределённые и интерфейсные методы
        /// <summary>
        /// Локализация
        /// </summary>
        /// <param name="localizeParameters">Параметры локализации</param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Only interface localisation is handled; the request is passed on to the OK buttons
            // and the filter user control.
            if (localizeParameters.LocalizeInterface)
            {
                okButtons1.Localize(localizeParameters);
                journalFilterUserControl1.Localize(localizeParameters);
            }
        }
        #endregion

        /// <summary>
        /// Opens the user control's filter designer with the settings file name and the icon set;
        /// SettingsFileName is empty if Init has not run.
        /// </summary>
        private void buttonFormDesign_Click(object sender, EventArgs e)
        {
            if (DesignMode) return;
            // Ignored when the form cannot take focus, for example while it is hidden or disabled.
            if (!CanSelect) return;
            journalFilterUserControl1.DesignFilter(SettingsFileName, allIconList_);
        }
        #region Settings combobox 
        /// <summary>
        /// Инициализировать заначениями киллбокс фильтра доступных формироапний
        /// </summary>
        void InitFilterSettingsCombobox()
        {
            // While this flag is set, every combobox handler returns at once, so Init,
            // SelectItemByTag and the initial filter build below do not trigger preset activation
            // or saves.
            in_load_settings_combobox = true;

            keyComboBox1.ToolTipCopySet = Resources.FD.GUI.Win.Journal.FilterForm.Resource.CopyToolTip;
            keyComboBox1.ToolTipDeleteSet = Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteToolTip;
            keyComboBox1.DeleteMessage = Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteMessage;

            // The combobox handlers are attached here, so they exist only after Init has run.
            keyComboBox1.OnBeforeItemCopy += new EventHandler<KeyComboBox.KeyTextEventArgs>(KeyComboBox1_OnBeforeItemCopy);
            keyComboBox1.OnBeforeItemDelete += new EventHandler<KeyComboBox.CancelItemEventArgs>(KeyComboBox1_OnBeforeItemDelete);
            keyComboBox1.OnItemChanged += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemChanged);
            keyComboBox1.OnItemTextChanged += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemTextChanged);
            keyComboBox1.OnItemCopy += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemCopy);
            keyComboBox1.OnItemDeleted += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemDeleted);

            // needCreateDefault turns true only after the file has been read and parsed. A missing
            // file, or any exception from LoadSettings (swallowed by the empty catch), leaves it
            // false and leads to the built-in default list.
            bool needCreateDefault = false;
            if (System.IO.File.Exists(journalParametersContainer_.SettingsFilterDataFile))
            {
                string loadstr = System.IO.File.ReadAllText(journalParametersContainer_.SettingsFilterDataFile);
                try
                {
                    filterDataContainerList_ = FilterDataContainerList.LoadSettings(loadstr);
                    needCreateDefault = true;
                    // The first preset marked FilterActivated becomes active; if no preset is
                    // marked, the fallback below picks the first one.
                    foreach (var item in filterDataContainerList_.FilterList)
                    {
                        if (item.FilterActivated)
                        {
                            filterDataActive_ = item;
                            break;
                        }
                    }
                }
                catch { }
            }

            if (!needCreateDefault)
            {
                // Fallback list: a single read-only preset with a new Guid key and the localised
                // default name, with IsFilterActive switched off.
                filterDataContainerList_ = new FilterDataContainerList();
                filterDataContainerList_.IsFilterActive = false;
                FilterDataContainer defaultDataContainer = new FilterDataContainer();
                defaultDataContainer.Name = Resources.FD.GUI.Win.Journal.FilterForm.Resource.DefaultFilterName;
                defaultDataContainer.Key = Guid.NewGuid().ToString();
                // ReadOnly becomes AllowDelete false below, so the default preset cannot be
                // deleted from the combobox.
                defaultDataContainer.ReadOnly = true;

                filterDataContainerList_.FilterList.Add(defaultDataContainer);

                filterDataActive_ = defaultDataContainer;
            }

            List<KeyComboBox.KeyComboBoxItem> kbItems = new List<KeyComboBox.KeyComboBoxItem>();

            // Each combobox item carries its preset in Tag. The handlers cast Tag back to
            // FilterDataContainer, and SelectItemByTag uses it to find the active item.
            foreach (var item in filterDataContainerList_.FilterList)
            {
                KeyComboBox.KeyComboBoxItem kbItem = new KeyComboBox.KeyComboBoxItem();
                kbItem.Key = item.Key;
                kbItem.Text = item.Name;
                kbItem.AllowDelete = !item.ReadOnly;
                kbItem.Tag = item;

                kbItems.Add(kbItem);
            }

            // Covers a loaded list in which no preset is activated: the first entry is shown.
            if (filterDataActive_ == null) filterDataActive_ = filterDataContainerList_.FilterList[0];

            keyComboBox1.Init(kbItems);
            keyComboBox1.SelectItemByTag(filterDataActive_);

            // The controls are filled from the active preset before the filter is built, because
            // buttonOK_Click reads the controls.
            BackFilterToForm();
            // A preset saved as activated is applied at once: the filter is built and OnClose is
            // raised, with save_filter_ off so loading does not rewrite the file, and saving is
            // then turned back on.
            if (filterDataActive_.FilterActivated)
            {
                save_filter_ = false;
                buttonOK_Click(this, new EventArgs());
                save_filter_ = true;
            }

            in_load_settings_combobox = false;
        }

        /// <summary>
        /// Makes the given preset the active one: only it keeps FilterActivated and its fields are
        /// shown on the controls. When the list's IsFilterActive is on, the filter is rebuilt
        /// through buttonOK_Click, which also saves the file.
        /// </summary>
        protected void ActivateFilterDC(FilterDataContainer fdc2activate)
        {
            foreach (var item in filterDataContainerList_.FilterList)
            {
                if (item.Equals(fdc2activate)) { item.FilterActivated = true; continue; }

                item.FilterActivated = false;
            }

            // Without a source journal, IsFilterActive keeps its loaded or default value.
            if (SourceJournal != null)
            {
                filterDataContainerList_.IsFilterActive = SourceJournal.FilterActionActivated;
            }
            filterDataActive_ = fdc2activate;
            BackFilterToForm();
            if (filterDataContainerList_.IsFilterActive) buttonOK_Click(this, new EventArgs());
        }

        /// <summary>
        /// Copies the active preset into the field controls. Every control is unticked first, so
        /// fields missing from the preset stay unticked, and a matching ticked entry also restores
        /// its value from XMLValue.
        /// </summary>
        private void BackFilterToForm()
        {
            //Упреждающе снимаем галки со всех полей
            foreach (var item in journalFilterUserControl1.Field_controls)
            {
	            item.FilterChecked = false;
            }
            if (filterDataActive_ == null) return;
            if (filterDataActive_.FilterFieldsList != null && filterDataActive_.FilterFieldsList.Count > 0)
            {
                foreach (IFieldControl fc in journalFilterUserControl1.Field_controls)
                {
		            fc.FilterChecked = false;
                    foreach (var item in filterDataActive_.FilterFieldsList)
                    {
			             // Entries are matched by FieldName; the inner loop does not stop at a
			             // match, so if several entries share a name the last one wins.
			             if (item.FieldName == fc.FieldName)
		                    {
			                    fc.FilterChecked = item.Checked;
			                    // Values are parsed only for ticked entries, since the unticked
			                    // entries written by SaveXML carry an empty value.
			                    if (fc.FilterChecked) 
			                    {
				                    fc.FieldValue.FieldFromXML(item.XMLValue);
				                    fc.RefreshData();
			                    }
		                        // RefreshData runs for every matched control, ticked or not.
		                        fc.RefreshData();
		                        }

                    }
                }            
            }
            else
            {
                // An active preset with no saved fields leaves every control unticked.
                foreach (var item in journalFilterUserControl1.Field_controls)
	            {
		            item.FilterChecked = false;
	            }
            }
        }
        /// <summary>
        /// A rename in the combobox copies the new key and name into the item's preset and then
        /// saves. SaveXML also writes the current control values into the active preset.
        /// </summary>
        void KeyComboBox1_OnItemTextChanged(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
            (e.Item.Tag as FilterDataContainer).Key = e.Item.Key;
            (e.Item.Tag as FilterDataContainer).Name = e.Item.Text;

            SaveXML();
        }

        void KeyComboBox1_OnItemDeleted(object sender, KeyComboBox.ItemEventArgs e)
        {
            // The removal from the preset list has already happened in
            // KeyComboBox1_OnBeforeItemDelete; nothing more happens here.
            if (in_load_settings_combobox) return;
        }

        void KeyComboBox1_OnItemCopy(object sender, KeyComboBox.ItemEventArgs e)
        {
            // The new preset was already created and saved in KeyComboBox1_OnBeforeItemCopy.
            if (in_load_settings_combobox) return;
        }

        void KeyComboBox1_OnBeforeItemDelete(object sender, KeyComboBox.CancelItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
            // Removes the preset by key; the file write is put off until the next OnItemChanged
            // through need_force_save_.
            need_force_save_ = filterDataContainerList_.DeleteByKey(e.Item.Key);
        }

        /// <summary>
        /// Creates the preset behind a copied combobox item, makes it active and saves it.
        /// </summary>
        void KeyComboBox1_OnBeforeItemCopy(object sender, KeyComboBox.KeyTextEventArgs e)
        {
            if (in_load_settings_combobox) return;
            e.Renamed = true;
            // The copy starts from the original item's preset but takes the new key and text, and
            // it is deletable even when copied from the read-only default.
            FilterDataContainer newContainer = (e.ItemOriginal.Tag as FilterDataContainer).Copy();
            newContainer.Key = e.Key;
            newContainer.Name = e.Text;
            newContainer.ReadOnly = false;
            // Tag links the new combobox item to its preset, in the same way as the items built in
            // InitFilterSettingsCombobox.
            e.Tag = newContainer;
            filterDataContainerList_.FilterList.Add(newContainer);
            // Activation fills the controls from the copy before SaveXML stores them back into it
            // and writes the file.
            ActivateFilterDC(newContainer);

            SaveXML();
        }

        /// <summary>
        /// Selecting another preset activates it and then writes any save left pending by a
        /// deletion.
        /// </summary>
        void KeyComboBox1_OnItemChanged(object sender, KeyComboBox.ItemEventArgs e)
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
