/*
 * Builds the filter for the FDGeneratorTask.main journal from four field controls (creation date,
 * name, creator, status) and keeps a list of named filter presets stored as XML. Init stores the
 * parameter container, hands it to the embedded user control and loads the presets into the key
 * combo box; the preset marked activated is copied into the field controls and, if active, applied
 * at once. OK turns the checked controls into an IFDFilter, raises OnClose and writes the active
 * preset back to the file. Combo box events copy, rename, delete or switch presets, sharing
 * filterDataContainerList_ and filterDataActive_, while in_load_settings_combobox mutes them
 * during loading.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Journal.journal_viewFDGeneratorTaskMain__GENERATED;
using BELLERIA.GUI.Common.Types;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using Resources = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource;

namespace BELLERIA.GUI.Win.Journal.journal_viewFDGeneratorTaskMain__GENERATED
{
  /// <summary>
  /// Форма фильтра журнала FDGeneratorTask.main.
  /// </summary>
  public partial class JournalFilterForm : LocalizableDockableFormBase, IGUIFilter2
  {
    #region Private and protected fields

    /// <summary>
    /// Set by Init; while it is null, SettingsFileName returns an empty string and SaveXML does
    /// nothing.
    /// </summary>
    IFDJournalParametersContainer journalParametersContainer_ = null;
    /// <summary>
    /// All presets, either read from SettingsFilterDataFile or built as a single default; SaveXML
    /// serializes the whole list.
    /// </summary>
    FilterDataContainerList filterDataContainerList_ = null;
    /// <summary>
    /// The preset shown in the controls, which SaveXML overwrites; it is replaced whenever another
    /// combo item is activated.
    /// </summary>
    FilterDataContainer filterDataActive_ = null;
    /// <summary>
    /// Result of the last OK; it is replaced as a whole, never merged with a previous filter.
    /// </summary>
    protected IFDFilter filter_ = null;
    protected List<BELLERIA.GUI.Win.Fields.FieldControlBase> fieldFilterControls = new List<BELLERIA.GUI.Win.Fields.FieldControlBase>();
    /// <summary>
    /// Если false то сохранение в файл не происходит
    /// </summary>
    protected bool save_filter_ = true;
    /// <summary>
    /// Исходный журнал
    /// </summary>
    public JournalControl SourceJournal = null;
    /// <summary>
    /// Created in the constructor and filled into panelJournalFilter; holds the four field controls
    /// read by buttonOK_Click and SaveXML.
    /// </summary>
    JournalFilterUserControl journalFilterUserControl1 = null;
    Dictionary<string, System.Drawing.Icon> allIconList_ = null;
    /// <summary>
    /// Cached settings file path; SettingsFileName fills it lazily when it is blank.
    /// </summary>
    protected string settingsFileName_ = string.Empty;
    #endregion

    #region Constructor
    /// <summary>
    /// Hosts the field controls and sets icons and localisation; Init must still be called before
    /// the form is used, because the preset list and parameter container are not set here.
    /// </summary>
    public JournalFilterForm()
    {
      InitializeComponent();
      // Abort marks "closed without OK or Cancel", which JournalFilterForm_FormClosing turns into
      // Cancel plus OnCancel.
      DialogResult = System.Windows.Forms.DialogResult.Abort;

      #region create journal filter UC
      // create journal filter UC
      journalFilterUserControl1 = new JournalFilterUserControl();
      journalFilterUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      panelJournalFilter.Controls.Add(journalFilterUserControl1);
      #endregion

      // The icon lookup and localisation run only at run time, so the form designer still loads.
      if (!DesignMode)
      {
        // Подстановка картинок в кнопки
        this.buttonFormDesign.Image = BELLERIA.Common.IconManager.FormDesign;
        // Локализуем
        Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
      }

    }
    #endregion

    #region Инициализация
    /// <summary>
    /// Order matters: the user control needs the container before InitFilterSettingsCombobox, which
    /// may press OK and read those controls.
    /// </summary>
    public void Init(IFDJournalParametersContainer journalParametersContainer)
    {
      journalParametersContainer_ = journalParametersContainer;
      if (journalParametersContainer_ != null)
        if (journalParametersContainer_.GUIManager != null)
          if (journalParametersContainer_.GUIManager.WorkPlace != null)
          {
            // Icons are taken only when the container, its GUIManager and WorkPlace are all
            // present; otherwise the default images from the constructor stay.
            this.AllIconList = journalParametersContainer_.GUIManager.WorkPlace.ActiveIcons;
          }
      settingsFileName_ = journalParametersContainer.SettingsFilterFile;

      journalFilterUserControl1.Init(journalParametersContainer_);
      InitFilterSettingsCombobox();
    }
    #endregion

    #region Работа с фильтром

    /// <summary>
    /// Write-only; the stored set is also passed to DesignFilter by buttonFormDesign_Click.
    /// </summary>
    public Dictionary<string, System.Drawing.Icon> AllIconList
    {
      set
      {
        // If the set has a "formsettings" key, its icon replaces the IconManager image set in the
        // constructor; otherwise that image is kept.
        allIconList_ = value;
        // В верхней панели нет картинок.
        // А в форме выбора фильтра нужно заново переопределить картинку с новым набором иконок
        okButtons1.AllIconList = value;
        // вторая кнопка
        if (value.ContainsKey("formsettings"))
          this.buttonFormDesign.Image = value["formsettings"].ToBitmap();
      }
    }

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
    /// Returns empty without a container; otherwise the cached path, refilled from
    /// SettingsFilterFile when the cache is null, empty or whitespace.
    /// </summary>
    public string SettingsFileName
    {
      get
      {
        if (journalParametersContainer_ == null)
          return string.Empty;
        else
        {
          if (!string.IsNullOrWhiteSpace(settingsFileName_))
            return settingsFileName_;
          else
          {
            settingsFileName_ = journalParametersContainer_.SettingsFilterFile;
            return settingsFileName_;
          }
        }
      }
    }



    #endregion

    #region Обработчики событий

   

    /// <summary>
    /// Builds the filter, publishes it and saves the preset. Checked date, name and creator become
    /// items of an AND group, and each selected status becomes an "equal" item of an OR group. The
    /// result gets the OR group as one sub-group and the AND items copied in flat. For example,
    /// name "abc" with statuses s1 and s2 gives the group (Document_StatusID = s1 OR = s2) plus
    /// Name contains "abc". OnClose fires before SaveXML, so handlers see Filter already set.
    /// </summary>
    void buttonOK_Click(object sender, EventArgs e)
    {
      FDFilter filterFDGeneratorTaskMain = new FDFilter(FDFilterGroup_operand.AND);
      FDFilter filterListFilterFDGeneratorTaskMainFilter = new FDFilter(FDFilterGroup_operand.OR);

      #region Фильтр форма

      #region Дата создания
      if (journalFilterUserControl1.fieldControlCreationDate.FilterChecked)
      {
        filterFDGeneratorTaskMain.AddFilter(journalFilterUserControl1.fieldControlCreationDate.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlCreationDate.FieldValue.FieldValue);
      }
      #endregion

      #region Имя
      if (journalFilterUserControl1.fieldControlName.FilterChecked)
      {
        // A non-empty name matches by "contains"; a checked but empty name adds an "equal"
        // condition with an empty string.
        if(journalFilterUserControl1.fieldControlName.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlName.FieldValue.FieldValue.ToString().Length > 0)
        {
          filterFDGeneratorTaskMain.AddFilter(journalFilterUserControl1.fieldControlName.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlName.FieldValue.FieldValue.ToString());
        }
        else
        {
         filterFDGeneratorTaskMain.AddFilter(journalFilterUserControl1.fieldControlName.FieldValue.Name, FDFilter_operand.equal, string.Empty);
        }
      }
      #endregion


      #region Создатель
      if (journalFilterUserControl1.fieldControlCreator.FilterChecked)
      {
        // The condition goes on the name with "_ID" appended. With no reference row chosen (null
        // or Guid.Empty) it becomes not_null; otherwise it is equality with the row's RowID.
        if (journalFilterUserControl1.fieldControlCreator.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlCreator.FieldValue.FieldValue.Equals(Guid.Empty))
          filterFDGeneratorTaskMain.AddFilter(journalFilterUserControl1.fieldControlCreator.FieldValue.Name+"_ID", FDFilter_operand.not_null, null); // стоит галочка но не выбрано ни одной позиции справочника
        else
          filterFDGeneratorTaskMain.AddFilter(journalFilterUserControl1.fieldControlCreator.FieldValue.Name+"_ID", FDFilter_operand.equal, (journalFilterUserControl1.fieldControlCreator.FieldValue as FieldRow).RowID);
      }
      #endregion


      #region Статус
      // With an empty status selection nothing is added, the OR group stays empty and is left out
      // of the result.
      if (journalFilterUserControl1.fieldControlDocument_StatusID.FilterChecked)
      {
        Dictionary<Guid, string> values = journalFilterUserControl1.fieldControlDocument_StatusID.Value;
        foreach (KeyValuePair<Guid, string> pair in values)
        {
          filterListFilterFDGeneratorTaskMainFilter.AddFilter("Document_StatusID", FDFilter_operand.equal, pair.Key);
        }
      }
      #endregion
      #endregion
      
      // Empty groups are skipped, so with no checked fields the result is a new, empty FDFilter.
      IFDFilter filter = new FDFilter();
      if (!filterListFilterFDGeneratorTaskMainFilter.IsEmpty)
      {
        filter.AddFilterGroup(filterListFilterFDGeneratorTaskMainFilter);
      }

      if (!filterFDGeneratorTaskMain.IsEmpty)
      {
        foreach (IFDFilterItem fi in filterFDGeneratorTaskMain.Filters)
        {
          filter.AddFilter(fi);
        }
      }

      Filter = filter;

      DialogResult = System.Windows.Forms.DialogResult.OK;
      if (OnClose != null)
        OnClose(this, new EventArgs());

      // Сохраняем фильтр если нужно
      SaveXML();
    }

    /// <summary>
    /// Writes the current control state into filterDataActive_ and rewrites the whole file. It does
    /// nothing when save_filter_ is false, there is no container, or SettingsFilterDataFile is
    /// blank. Unchecked fields are stored with their checked flag and an empty value, so a later
    /// BackFilterToForm leaves them unchecked.
    /// </summary>
    void SaveXML()
    {
      if (!save_filter_)
        return;

      if (journalParametersContainer_ != null)
      {
        if (!string.IsNullOrWhiteSpace(journalParametersContainer_.SettingsFilterDataFile))
        {
          FilterDataContainer filterDataContainerForm = this.filterDataActive_;
          #region Дата создания
          if (journalFilterUserControl1.fieldControlCreationDate.FilterChecked)
          {            
            filterDataContainerForm.AddOrReplaceField(journalFilterUserControl1.fieldControlCreationDate.FieldName, journalFilterUserControl1.fieldControlCreationDate.FilterChecked, journalFilterUserControl1.fieldControlCreationDate.FieldValue.FieldForXML());
          }
          else
          {
            filterDataContainerForm.AddOrReplaceField(journalFilterUserControl1.fieldControlCreationDate.FieldName, journalFilterUserControl1.fieldControlCreationDate.FilterChecked, string.Empty);
          }
          #endregion
          #region Имя
          if (journalFilterUserControl1.fieldControlName.FilterChecked)
          {
            filterDataContainerForm.AddOrReplaceField(journalFilterUserControl1.fieldControlName.FieldName, journalFilterUserControl1.fieldControlName.FilterChecked, journalFilterUserControl1.fieldControlName.FieldValue.FieldForXML());
          }
          else
          {
            filterDataContainerForm.AddOrReplaceField(journalFilterUserControl1.fieldControlName.FieldName, journalFilterUserControl1.fieldControlName.FilterChecked, string.Empty);
          }
          #endregion
          #region Создатель
          if (journalFilterUserControl1.fieldControlCreator.FilterChecked)
          {
            filterDataContainerForm.AddOrReplaceField(journalFilterUserControl1.fieldControlCreator.FieldName, journalFilterUserControl1.fieldControlCreator.FilterChecked, journalFilterUserControl1.fieldControlCreator.FieldValue.FieldForXML());
          }
          else
          {
            filterDataContainerForm.AddOrReplaceField(journalFilterUserControl1.fieldControlCreator.FieldName, journalFilterUserControl1.fieldControlCreator.FilterChecked, string.Empty);
          }
          #endregion
          #region Статус
          if (journalFilterUserControl1.fieldControlDocument_StatusID.FilterChecked)
          {
            Dictionary<Guid, string> values = journalFilterUserControl1.fieldControlDocument_StatusID.Value;
            // Keys are joined with a trailing "$" each, so two statuses g1 and g2 are stored as
            // "g1$g2$".
            string valueStatuses = string.Empty;
            foreach (KeyValuePair<Guid, string> pair in values)
            {
              valueStatuses += pair.Key + "$";
            }

            filterDataContainerForm.AddOrReplaceField(journalFilterUserControl1.fieldControlDocument_StatusID.Name, journalFilterUserControl1.fieldControlDocument_StatusID.FilterChecked, valueStatuses);
          }
          else
          {
            filterDataContainerForm.AddOrReplaceField(journalFilterUserControl1.fieldControlDocument_StatusID.Name, journalFilterUserControl1.fieldControlDocument_StatusID.FilterChecked, string.Empty);
          }
          #endregion
          // активируем фильтр.
          // Остальные фильтры выключаем
          if (SourceJournal != null)
            filterDataContainerForm.FilterActivated = SourceJournal.FilterActionActivated;
          else
            filterDataContainerForm.FilterActivated = true;
          // Every other preset loses its activated flag, so at most one preset is marked activated
          // in the saved file and InitFilterSettingsCombobox picks that one.
          foreach (FilterDataContainer fdc in filterDataContainerList_.FilterList)
          {
            if (filterDataContainerForm.Equals(fdc)) // Если ключ равентся текущему фильтру - пропускаем его
              continue;
            fdc.FilterActivated = false;
          }
          // Сериализация и сохранение в файл
          string xml = filterDataContainerList_.GetSettings();
          // Overwrites the file with the serialized list of all presets, not only the active one.
          System.IO.File.WriteAllText(journalParametersContainer_.SettingsFilterDataFile, xml);
        }
      }
    }

    /// <summary>
    /// Sets Cancel before raising OnCancel, so handlers can read the result; Filter is left
    /// unchanged.
    /// </summary>
    void buttonCancel_Click(object sender, EventArgs e)
    {
      DialogResult = System.Windows.Forms.DialogResult.Cancel;
      if (OnCancel != null)
        OnCancel(this, new EventArgs());
    }

    /// <summary>
    /// Only a close while the result is still Abort raises OnCancel here; after OK or Cancel the
    /// result is already set and no second event fires.
    /// </summary>
    private void JournalFilterForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (DialogResult == System.Windows.Forms.DialogResult.Abort)
      {
        DialogResult = System.Windows.Forms.DialogResult.Cancel;
        if (OnCancel != null)
          OnCancel(this, new EventArgs());
      }
    }
    #endregion

    #region Локализация
    /// <summary>
    /// Only interface localisation is passed on, to the OK buttons and the filter user control.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      if (localizeParameters.LocalizeInterface)
      {
        // Локализация контролов
        okButtons1.Localize(localizeParameters);
        journalFilterUserControl1.Localize(localizeParameters);
      }
    }
    #endregion

    #region Event for filter field
    public event EventHandler OnCancel = null;
    public event EventHandler OnClose = null;
    #endregion

    #region IGUIFilter2 members
    public IGUIFilter2 DirectFilterForm
    {
      get
      {
        return this;
      }
    }

    /// <summary>
    /// Returns Cancel and shows no dialog; results come through Filter together with OnClose and
    /// OnCancel.
    /// </summary>
    public DialogResult ShowFilterDialog()
    {
      return DialogResult.Cancel;
    }


    #endregion

    /// <summary>
    /// Does nothing in design mode or when the form cannot take focus; otherwise opens the filter
    /// designer with the settings file and stored icons.
    /// </summary>
    private void buttonFormDesign_Click(object sender, EventArgs e)
    {
      if (DesignMode ) return;
      if (!this.CanSelect) return;
      this.journalFilterUserControl1.DesignFilter(SettingsFileName, allIconList_);      
    }

    #region Работа со списком фильтров

    /// <summary>
    /// True while InitFilterSettingsCombobox fills the combo box, so its item events do not save or
    /// switch presets.
    /// </summary>
    protected bool in_load_settings_combobox = false;

    /// <summary>
    /// Reads SettingsFilterDataFile and takes the first preset marked activated. The default list
    /// (one read-only preset with a new GUID key) is built when the file is missing or LoadSettings
    /// throws, since create_default_filter turns true only after a load succeeds. Without an
    /// activated preset the first one in the list is chosen.
    /// </summary>
    void InitFilterSettingsCombobox() // загружает таблицу ключей фильтров, а также активирует фильтр
    {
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
      // Загружаем список фильтров      
      bool create_default_filter = false;
      // Needs Init to have set journalParametersContainer_; it is used here without a null check.
      if (System.IO.File.Exists(journalParametersContainer_.SettingsFilterDataFile))
      {
        string xml = System.IO.File.ReadAllText(journalParametersContainer_.SettingsFilterDataFile);
        try
        {
          filterDataContainerList_ = FilterDataContainerList.LoadSettings(xml);
          create_default_filter = true;

          // Поиск активного фильтра

          foreach (FilterDataContainer fdc in filterDataContainerList_.FilterList)
          {
            if(fdc.FilterActivated)
            {
              filterDataActive_ = fdc;
              break;
            }
          }
        }
        catch
        { }
      }
      // Создаем фильтр по умолчанию
      if(!create_default_filter)
      {
        filterDataContainerList_ = new FilterDataContainerList();
        filterDataContainerList_.IsFilterActive = false;
        FilterDataContainer fdc1 = new FilterDataContainer();
        fdc1.Name = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DefaultFilterName;
        fdc1.Key = Guid.NewGuid().ToString();
        fdc1.ReadOnly = true;
        filterDataContainerList_.FilterList.Add(fdc1);
        filterDataActive_ = fdc1;
      }

      // Готовим список ключей для отображения
      List<BELLERIA.GUI.Win.KeyComboBox.KeyComboBoxItem> items = new List<BELLERIA.GUI.Win.KeyComboBox.KeyComboBoxItem>();
      foreach (FilterDataContainer fdc in filterDataContainerList_.FilterList)
      {
        BELLERIA.GUI.Win.KeyComboBox.KeyComboBoxItem item = new BELLERIA.GUI.Win.KeyComboBox.KeyComboBoxItem();
        item.Key = fdc.Key;
        item.Text = fdc.Name;
        // Read-only presets, such as the default, get no delete option in the combo box.
        item.AllowDelete = !fdc.ReadOnly;
        item.Tag = fdc;
        items.Add(item);
      }

      if (filterDataActive_ == null)
        filterDataActive_ = filterDataContainerList_.FilterList[0];

      // заполняем combobox
      keyComboBox1.Init(items);
      // Selecting the item while in_load_settings_combobox is true keeps OnItemChanged from
      // reactivating the preset.
      keyComboBox1.SelectItemByTag(filterDataActive_);
      BackFilterToForm();

      // Применяем фильтр если он активен
      if (filterDataActive_.FilterActivated)
      {
        // save_filter_ is cleared so applying the loaded preset does not rewrite the file it was
        // just read from, then restored for later OK clicks.
        save_filter_ = false;
        buttonOK_Click(this, new EventArgs());
        save_filter_ = true;
      }

      in_load_settings_combobox = false;
    }

    /// <summary>
    /// Marks only the given preset as activated, takes IsFilterActive from the source journal when
    /// one is set, copies the preset into the controls and presses OK if the list is active, which
    /// also saves.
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
      this.BackFilterToForm();
      if (filterDataContainerList_.IsFilterActive)
      {
        buttonOK_Click(this, new EventArgs());
      }
    }

    /// <summary>
    /// Clears every checkbox, then for each control finds the stored entry with the same FieldName,
    /// sets its checked flag and, when checked, loads the value from the stored XML before
    /// refreshing. Controls with no stored entry stay unchecked.
    /// </summary>
    private void BackFilterToForm()
    {
      // Применение фильтра к фильтрформе

      // Сначала  сбрасываем галочки
      foreach (BELLERIA.GUI.Win.Fields.IFieldControl fc in journalFilterUserControl1.Field_controls)
      {
        fc.FilterChecked = false;
      }

      if (filterDataActive_ == null)
        return;

      // Проходим по всем полям которые участвуют в фильтрации
      if (filterDataActive_.FilterFieldsList != null && filterDataActive_.FilterFieldsList.Count > 0)
      {
        foreach (BELLERIA.GUI.Win.Fields.IFieldControl fc in journalFilterUserControl1.Field_controls)
        {
          fc.FilterChecked = false;
          foreach (FilterDataFieldContainer filterDataFieldContainer in filterDataActive_.FilterFieldsList)
          {
            if (filterDataFieldContainer.FieldName == fc.FieldName)
            {
              fc.FilterChecked = filterDataFieldContainer.Checked;
              if (fc.FilterChecked)
              {
                fc.FieldValue.FieldFromXML(filterDataFieldContainer.XMLValue);
                fc.RefreshData();
              }
              fc.RefreshData();
            }
          }
        }
      }
      else
      {
        // Пустой фильтр - снимаем все галочки
        foreach (BELLERIA.GUI.Win.Fields.IFieldControl fc in journalFilterUserControl1.Field_controls)
        {
          fc.FilterChecked = false;
        }
      }
    }

    /// <summary>
    /// Copies the edited key and text into the preset held in the item's Tag, then saves.
    /// </summary>
    private void KeyComboBox1_OnItemTextChanged(object sender, BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs e)
    {
      if (in_load_settings_combobox)
        return;
      (e.Item.Tag as FilterDataContainer).Key = e.Item.Key;
      (e.Item.Tag as FilterDataContainer).Name = e.Item.Text;
      SaveXML();
    }


    private void KeyComboBox1_OnItemDeleted(object sender, BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs e)
    {
      if (in_load_settings_combobox)
      { }
    }

    private void KeyComboBox1_OnItemCopy(object sender, BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs e)
    {
      if (in_load_settings_combobox)
      { }
    }

    private bool need_force_save_ = false;
    /// <summary>
    /// Removes the preset from the list before the item goes; the result is kept so the next
    /// OnItemChanged saves the file after activating the remaining selection.
    /// </summary>
    private void KeyComboBox1_OnBeforeItemDelete(object sender, BELLERIA.GUI.Win.KeyComboBox.CancelItemEventArgs e)
    {
      if (in_load_settings_combobox)
        return;
      need_force_save_ = filterDataContainerList_.DeleteByKey(e.Item.Key);
    }

    /// <summary>
    /// Clones the source preset under the new key and name, makes it deletable and stores it in
    /// e.Tag so the new combo item maps to it. It is then added, activated and saved.
    /// </summary>
    private void KeyComboBox1_OnBeforeItemCopy(object sender, BELLERIA.GUI.Win.KeyComboBox.KeyTextEventArgs e)
    {
      if (in_load_settings_combobox)
        return;

      e.Renamed = true; // Чтобы при добавлении новой позиции сразу же включилось редактирование
      FilterDataContainer fdc = (e.ItemOriginal.Tag as FilterDataContainer).Copy();
      fdc.Key = e.Key;
      fdc.Name = e.Text;
      fdc.ReadOnly = false;
      e.Tag = fdc;
      filterDataContainerList_.FilterList.Add(fdc);
      ActivateFilterDC(fdc);
      SaveXML();
    }

    /// <summary>
    /// Switches the active preset and, after a deletion, performs the save that OnBeforeItemDelete
    /// deferred, resetting the flag first.
    /// </summary>
    private void KeyComboBox1_OnItemChanged(object sender, BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs e)
    {
      if (in_load_settings_combobox)
        return;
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
