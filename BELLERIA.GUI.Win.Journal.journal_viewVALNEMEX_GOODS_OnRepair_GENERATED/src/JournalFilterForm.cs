/*
 * A filter dialog for a journal. The embedded user control holds seven field controls; on OK they
 * are turned into an IFDFilter, and the states of the field controls are saved as named filter
 * settings in a data file. Init must follow the constructor. It stores the parameters container,
 * sets the icons, initialises the user control, then loads the saved settings list, or creates a
 * single read-only default entry, and fills the combo box from it. The active entry is copied back
 * into the field controls and, when it is flagged as activated, applied at once without saving.
 * Combo box events copy, delete, rename and switch entries, and each of these changes the shared
 * list and rewrites the file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Journal.journal_viewVALNEMEX_GOODS_OnRepair_GENERATED
{
  public partial class JournalFilterForm : BELLERIA.GUI.Win.Common.LocalizableDockableFormBase, BELLERIA.GUI.Win.IGUIFilter2 
  {
    /// <summary>
    /// Set by Init. While it is null, SettingsFileName returns an empty string.
    /// InitFilterSettingsCombobox dereferences it without a check, so Init needs a non-null
    /// container.
    /// </summary>
    private IFDJournalParametersContainer journalParametersContainer_ = null;
    /// <summary>
    /// Every saved filter setting. It is loaded or created in InitFilterSettingsCombobox, and
    /// SaveXML always writes the whole list back to the file.
    /// </summary>
    private FilterDataContainerList filterDataContainerList_ = null;
    /// <summary>
    /// The entry currently selected in the combo box. SaveXML writes the field states into this
    /// object, and BackFilterToForm reads them from it.
    /// </summary>
    private FilterDataContainer filterDataActive_ = null;
    /// <summary>
    /// The result built by buttonOK_Click. It stays null until OK runs, either from the button or
    /// from an automatic apply.
    /// </summary>
    protected BELLERIA.IFDFilter filter_ = null;

    public BELLERIA.IFDFilter Filter
    {
      get { return this.filter_; }
      set { this.filter_ = value; }
    }

    /// <summary>
    /// Поля для фильтрации из выборки
    /// </summary>
    protected List<FieldControlBase> fieldFilterControls = new List<FieldControlBase>();
        
    /// <summary>
    /// Raised by the Cancel button, and also when the form closes while DialogResult is still
    /// Abort.
    /// </summary>
    public event EventHandler OnCancel;
    /// <summary>
    /// Raised from buttonOK_Click. This includes the automatic applies made at load and on
    /// switching entries, so a subscriber can receive it before the form is shown.
    /// </summary>
    public event EventHandler OnClose;
    /// <summary>
    /// Cleared only around the automatic apply at load, so that restoring a saved filter does not
    /// rewrite the settings file.
    /// </summary>
    protected bool save_filter_ = true;
    /// <summary>
    /// When it is set, its FilterActionActivated value becomes the activation flag in SaveXML and
    /// IsFilterActive in ActivateFilterDC. When it is null, SaveXML marks the entry as activated.
    /// </summary>
    public JournalControl SourceJournal = null;
    /// <summary>
    /// Created in the constructor and docked into panelJournalFilter. Its field controls are the
    /// only source of filter values.
    /// </summary>
    private JournalFilterUserControl journalFilterUserControl1 = null;

    #region Иконки
    private Dictionary<string, Icon> allIconList_ = null;
    /// <summary>
    /// Write-only. The value must not be null, because ContainsKey is called on it. The same
    /// dictionary is passed to the OK buttons and later to DesignFilter.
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
    #endregion

    #region Группы элементов
    /// <summary>
    /// A cache for SettingsFileName. Init fills it directly from the parameters container.
    /// </summary>
    protected string settingsFileName_ = string.Empty;
    #endregion

    /// <summary>
    /// Lazily copies SettingsFilterFile into the cache. A blank cached value is fetched again on
    /// each read, and an empty string is returned before Init.
    /// </summary>
    public string SettingsFileName
    {
      get
      {
        if (this.journalParametersContainer_ == null)
          return string.Empty;
        else if (!string.IsNullOrWhiteSpace(settingsFileName_))
          return settingsFileName_;
        else
        {
          this.settingsFileName_ = journalParametersContainer_.SettingsFilterFile;
          return this.settingsFileName_;
        }
      }
    }
    
    /// <summary>
    /// DialogResult starts as Abort, which marks the dialog as not yet answered.
    /// JournalFilterForm_FormClosing relies on this marker to tell a plain close apart from OK or
    /// Cancel.
    /// </summary>
    public JournalFilterForm()
    {
      InitializeComponent();
      this.DialogResult = System.Windows.Forms.DialogResult.Abort;

      this.journalFilterUserControl1 = new JournalFilterUserControl();
      this.journalFilterUserControl1.Dock = DockStyle.Fill;
      this.panelJournalFilter.Controls.Add(this.journalFilterUserControl1);

      if (!DesignMode)
      {
        this.buttonFormDesign.Image = BELLERIA.Common.IconManager.FormDesign;
        Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
      }
    }

    /// <summary>
    /// Инициализирует параметры согласно управляющей информации для 
    /// кода идентификатора
    /// </summary>
    /// <param name="journalParametersContainer">Управляющий контейнер журнала, содержащий информацию для настройки формы журнала</param>
    public void Init(IFDJournalParametersContainer journalParametersContainer)
    {
      // Icons are taken only when the GUI manager and its workplace both exist; otherwise the
      // designer icon from the constructor remains.
      this.journalParametersContainer_ = journalParametersContainer;
      if (journalParametersContainer_ != null && journalParametersContainer_.GUIManager != null
          && journalParametersContainer_.GUIManager.WorkPlace != null)
      {
        AllIconList = journalParametersContainer_.GUIManager.WorkPlace.ActiveIcons;
      }

      this.settingsFileName_ = journalParametersContainer.SettingsFilterFile;

      // The user control must be initialised before the combo box, because BackFilterToForm
      // iterates its Field_controls.
      this.journalFilterUserControl1.Init(journalParametersContainer_);

      InitFilterSettingsCombobox();
    }

    #region Обработка формы
    /// <summary>
    /// Метод вызывается при нажатии кнопки "ОК", инициализирует выходные данные
    /// </summary>
    private void buttonOK_Click(object sender, EventArgs e)
    {
      // Each checked field control adds one condition to this AND group.
      FDFilter filter = new FDFilter(FDFilterGroup_operand.AND);
      FDFilter filter2 = new FDFilter(FDFilterGroup_operand.OR);

      if (journalFilterUserControl1.fieldControlSequence.FilterChecked)
      {
        filter.AddFilter(journalFilterUserControl1.fieldControlSequence.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlSequence.FieldValue.FieldValue);
      }
      if (journalFilterUserControl1.fieldControlTheTypeRef.FilterChecked)
      {
        // For reference fields the condition targets the column named after the field plus "_ID".
        // For example, TheTypeRef becomes TheTypeRef_ID. A null or Guid.Empty value gives an
        // equal_null test; otherwise the selected row's RowID must match.
        if (journalFilterUserControl1.fieldControlTheTypeRef.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlTheTypeRef.FieldValue.FieldValue.Equals(System.Guid.Empty))
          filter.AddFilter(journalFilterUserControl1.fieldControlTheTypeRef.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
        else
          filter.AddFilter(journalFilterUserControl1.fieldControlTheTypeRef.FieldValue.Name + "_ID", FDFilter_operand.equal, ((FieldRow)journalFilterUserControl1.fieldControlTheTypeRef.FieldValue).RowID);
      }
      if (journalFilterUserControl1.fieldControlName.FilterChecked)
      {
        // Non-empty text is matched with contains. Empty or null text becomes an equality test
        // against an empty string, so a checked but blank text field selects rows whose value is
        // empty.
        if (journalFilterUserControl1.fieldControlName.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlName.FieldValue.FieldValue.ToString().Length > 0)
          filter.AddFilter(journalFilterUserControl1.fieldControlName.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlName.FieldValue.FieldValue.ToString());
        else
          filter.AddFilter(journalFilterUserControl1.fieldControlName.FieldValue.Name, FDFilter_operand.equal, string.Empty);
      }
      // Dates are compared with plain equality, so only that exact stored value matches.
      if (journalFilterUserControl1.fieldControlDTByedAt.FilterChecked)
      {
        filter.AddFilter(journalFilterUserControl1.fieldControlDTByedAt.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlDTByedAt.FieldValue.FieldValue);
      }
      if (journalFilterUserControl1.fieldControlTheShopRef.FilterChecked)
      {
        if (journalFilterUserControl1.fieldControlTheShopRef.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlTheShopRef.FieldValue.FieldValue.Equals(System.Guid.Empty))
          filter.AddFilter(journalFilterUserControl1.fieldControlTheShopRef.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
        else
          filter.AddFilter(journalFilterUserControl1.fieldControlTheShopRef.FieldValue.Name + "_ID", FDFilter_operand.equal, ((FieldRow)journalFilterUserControl1.fieldControlTheShopRef.FieldValue).RowID);
      }
      if (journalFilterUserControl1.fieldControlShopInfoEx.FilterChecked)
      {
        if (journalFilterUserControl1.fieldControlShopInfoEx.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlShopInfoEx.FieldValue.FieldValue.ToString().Length > 0)
          filter.AddFilter(journalFilterUserControl1.fieldControlShopInfoEx.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlShopInfoEx.FieldValue.FieldValue.ToString());
        else
          filter.AddFilter(journalFilterUserControl1.fieldControlShopInfoEx.FieldValue.Name, FDFilter_operand.equal, string.Empty);
      }
      if (journalFilterUserControl1.fieldControlWarrantyEnd.FilterChecked)
      {
        filter.AddFilter(journalFilterUserControl1.fieldControlWarrantyEnd.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlWarrantyEnd.FieldValue.FieldValue);
      }

      // The conditions of the AND group are copied one by one into a new filter as top-level
      // items, not as a nested group.
      BELLERIA.IFDFilter fdFilter = new FDFilter();
      if (!filter2.IsEmpty)
        fdFilter.AddFilterGroup(filter2);
      if (!filter.IsEmpty)
        foreach (BELLERIA.IFDFilterItem fi in filter.Filters)
          fdFilter.AddFilter(fi);
      Filter = fdFilter;

      // SaveXML runs after OnClose, so handlers see the new Filter before the settings file is
      // written.
      this.DialogResult = System.Windows.Forms.DialogResult.OK;
      if (OnClose != null) OnClose(this, new EventArgs());

      SaveXML();
    }

    /// <summary>
    /// Records each field's checked flag into the active entry, with its FieldForXML value when
    /// checked and an empty string otherwise. It then sets the activation flags and writes the
    /// whole list to SettingsFilterDataFile. It does nothing when saving is suppressed or the data
    /// file path is blank.
    /// </summary>
    private void SaveXML()
    {
      if (!save_filter_) return;

      if (journalParametersContainer_ != null && !string.IsNullOrWhiteSpace(journalParametersContainer_.SettingsFilterDataFile))
      {
        // A reference to the list item itself, so every AddOrReplaceField call changes the entry
        // inside filterDataContainerList_.
        FilterDataContainer fdc = this.filterDataActive_;
        if (journalFilterUserControl1.fieldControlSequence.FilterChecked)
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlSequence.FieldName,
                                 journalFilterUserControl1.fieldControlSequence.FilterChecked,
                                 journalFilterUserControl1.fieldControlSequence.FieldValue.FieldForXML());
        }
        else
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlSequence.FieldName,
                        journalFilterUserControl1.fieldControlSequence.FilterChecked,
                        string.Empty);
        }
        if (journalFilterUserControl1.fieldControlTheTypeRef.FilterChecked)
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlTheTypeRef.FieldName,
                                 journalFilterUserControl1.fieldControlTheTypeRef.FilterChecked,
                                 journalFilterUserControl1.fieldControlTheTypeRef.FieldValue.FieldForXML());
        }
        else
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlTheTypeRef.FieldName,
                        journalFilterUserControl1.fieldControlTheTypeRef.FilterChecked,
                        string.Empty);
        }
        if (journalFilterUserControl1.fieldControlName.FilterChecked)
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlName.FieldName,
                                 journalFilterUserControl1.fieldControlName.FilterChecked,
                                 journalFilterUserControl1.fieldControlName.FieldValue.FieldForXML());
        }
        else
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlName.FieldName,
                        journalFilterUserControl1.fieldControlName.FilterChecked,
                        string.Empty);
        }
        if (journalFilterUserControl1.fieldControlDTByedAt.FilterChecked)
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlDTByedAt.FieldName,
                                 journalFilterUserControl1.fieldControlDTByedAt.FilterChecked,
                                 journalFilterUserControl1.fieldControlDTByedAt.FieldValue.FieldForXML());
        }
        else
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlDTByedAt.FieldName,
                        journalFilterUserControl1.fieldControlDTByedAt.FilterChecked,
                        string.Empty);
        }
        if (journalFilterUserControl1.fieldControlTheShopRef.FilterChecked)
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlTheShopRef.FieldName,
                                 journalFilterUserControl1.fieldControlTheShopRef.FilterChecked,
                                 journalFilterUserControl1.fieldControlTheShopRef.FieldValue.FieldForXML());
        }
        else
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlTheShopRef.FieldName,
                        journalFilterUserControl1.fieldControlTheShopRef.FilterChecked,
                        string.Empty);
        }
        if (journalFilterUserControl1.fieldControlShopInfoEx.FilterChecked)
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlShopInfoEx.FieldName,
                                 journalFilterUserControl1.fieldControlShopInfoEx.FilterChecked,
                                 journalFilterUserControl1.fieldControlShopInfoEx.FieldValue.FieldForXML());
        }
        else
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlShopInfoEx.FieldName,
                        journalFilterUserControl1.fieldControlShopInfoEx.FilterChecked,
                        string.Empty);
        }
        if (journalFilterUserControl1.fieldControlWarrantyEnd.FilterChecked)
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlWarrantyEnd.FieldName,
                                 journalFilterUserControl1.fieldControlWarrantyEnd.FilterChecked,
                                 journalFilterUserControl1.fieldControlWarrantyEnd.FieldValue.FieldForXML());
        }
        else
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlWarrantyEnd.FieldName,
                        journalFilterUserControl1.fieldControlWarrantyEnd.FilterChecked,
                        string.Empty);
        }

        
        // Activation follows the journal's current filter toggle. Without a journal, a saved
        // filter counts as applied.
        if (this.SourceJournal != null)
          fdc.FilterActivated = this.SourceJournal.FilterActionActivated;
        else
          fdc.FilterActivated = true;

        // Clears the flag on every other entry, so that only the saved entry can be picked up as
        // active at the next load.
        foreach (FilterDataContainer fd in filterDataContainerList_.FilterList)
        {
          if (!fdc.Equals(fd))
            fd.FilterActivated = false;
        }

        string settings = filterDataContainerList_.GetSettings();
        // Overwrites the file completely with the serialised list.
        File.WriteAllText(journalParametersContainer_.SettingsFilterDataFile, settings);
      }

    }
    /// <summary>
    /// Метод вызывается при нажатии кнопки "Отмена"
    /// </summary>
    private void buttonCancel_Click(object sender, EventArgs e)
    {
      // Setting Cancel here keeps FormClosing from raising OnCancel a second time.
      this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      if (OnCancel != null) OnCancel(this, new EventArgs());
    }

    /// <summary>
    /// Вызывается при закрытии формы, если код формы не Cancel и Ok, то считатется
    /// что возник Cancel
    /// </summary>
    private void JournalFilterForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Only a close that was neither OK nor Cancel still carries Abort. It is turned into Cancel,
      // and OnCancel is raised once.
      if (this.DialogResult == System.Windows.Forms.DialogResult.Abort)
      {
        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        if (OnCancel != null) OnCancel(this, new EventArgs());
      }
    }
    #endregion

    #region Локализация
    /// <summary>
    /// Локализация формы
    /// </summary>
    protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
    {
      // Only interface localisation is handled. Both the buttons and the embedded control receive
      // the same parameters.
      if (localizeParameters.LocalizeInterface)
      {
        okButtons1.Localize(localizeParameters);
        this.journalFilterUserControl1.Localize(localizeParameters);
      }
    }
    #endregion

    #region Экранная форма
    /// <summary>
    /// Opens the layout designer of the filter control, using the cached settings file name and
    /// icons. It is ignored in the designer and when the form cannot take focus.
    /// </summary>
    private void buttonFormDesign_Click(object sender, EventArgs e)
    {
      if (DesignMode)
        return;
      if (!CanSelect)
        return;

      journalFilterUserControl1.DesignFilter(this.SettingsFileName, allIconList_);
    }
    #endregion

    #region Обработка списка настооек фильтра

    /// <summary>
    /// True while the combo box is being filled. Every combo box handler checks it and returns, so
    /// events raised by Init or SelectItemByTag cannot save or switch entries during the load.
    /// </summary>
    protected bool in_load_settings_combobox = false;
    
    /// <summary>
    /// Заполнение списка настроек
    /// </summary>
    private void InitFilterSettingsCombobox()
    {
      //Выключаем режим сохранения
      in_load_settings_combobox = true;

      keyComboBox1.ToolTipCopySet = Resources.FD.GUI.Win.Journal.FilterForm.Resource.CopyToolTip;
      keyComboBox1.ToolTipDeleteSet = Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteToolTip;
      keyComboBox1.DeleteMessage = Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteMessage;
      keyComboBox1.OnBeforeItemCopy += KeyComboBox1_OnBeforeItemCopy;
      keyComboBox1.OnBeforeItemDelete += KeyComboBox1_OnBeforeItemDelete;
      keyComboBox1.OnItemChanged += KeyComboBox1_OnItemChanged;
      keyComboBox1.OnItemTextChanged += KeyComboBox1_OnItemTextChanged;
      keyComboBox1.OnItemCopy += KeyComboBox1_OnItemCopy;
      keyComboBox1.OnItemDeleted += KeyComboBox1_OnItemDeleted;

      bool readed = false;

      // A parse failure is swallowed, and readed stays false, so a damaged file is replaced in
      // memory by the default list. That file is then overwritten at the next save.
      if (File.Exists(this.journalParametersContainer_.SettingsFilterDataFile))
      {
        //Читаем файл
        string xml = File.ReadAllText(journalParametersContainer_.SettingsFilterDataFile);
        try
        {
          //Преобразуем
          filterDataContainerList_ = FilterDataContainerList.LoadSettings(xml);
          readed = true;

          // The first entry with the activated flag becomes active. When none has it, the fallback
          // below picks the first entry.
          foreach (FilterDataContainer fd in filterDataContainerList_.FilterList)
          {
            if (fd.FilterActivated)
            {
              filterDataActive_ = fd;
              break;
            }
          }
        }
        catch
        {
        }
      }

      // Default list: a single entry with a fresh Guid key and a localised name. It is read-only,
      // so it cannot be deleted from the combo box.
      if (!readed)
      {
        filterDataContainerList_ = new FilterDataContainerList();
        filterDataContainerList_.IsFilterActive = false;
        FilterDataContainer fd = new FilterDataContainer();
        fd.Name = Resources.FD.GUI.Win.Journal.FilterForm.Resource.DefaultFilterName;
        fd.Key = Guid.NewGuid().ToString();
        fd.ReadOnly = true;

        filterDataContainerList_.FilterList.Add(fd);
        filterDataActive_ = fd;
      }

      // One combo item per entry. Tag holds the entry itself, which is how the handlers map an
      // item back to its container, and read-only entries get no delete option.
      var combo_items = new List<BELLERIA.GUI.Win.KeyComboBox.KeyComboBoxItem>();
      foreach (FilterDataContainer fd in filterDataContainerList_.FilterList)
      {
        BELLERIA.GUI.Win.KeyComboBox.KeyComboBoxItem citem = new BELLERIA.GUI.Win.KeyComboBox.KeyComboBoxItem();
        citem.Key = fd.Key;
        citem.Text = fd.Name;
        citem.AllowDelete = !fd.ReadOnly;
        citem.Tag = fd;

        combo_items.Add(citem);
      }

      // Ensures there is an active entry when the loaded file had no activated one.
      if (filterDataActive_ == null)
        filterDataActive_ = filterDataContainerList_.FilterList[0];
      keyComboBox1.Init(combo_items);
      keyComboBox1.SelectItemByTag(filterDataActive_);

      // Copies the active entry into the field controls, then reapplies it with saving turned off.
      // The journal receives the restored filter, and the file stays unchanged.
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
    /// Выбор указанной настройки фильтра в списке настроек
    /// </summary>
    /// <param name="fdc2activate"></param>
    protected void ActivateFilterDC(FilterDataContainer fdc2activate)
    {
      // Object equality decides which entry is flagged. The passed entry ends up as the only
      // activated one, provided it is in the list.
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

      if (this.SourceJournal != null)
      {
        filterDataContainerList_.IsFilterActive = this.SourceJournal.FilterActionActivated;
      }

      filterDataActive_ = fdc2activate;
      BackFilterToForm();
      // When filtering is active, the new entry is applied at once, and it is also saved, because
      // save_filter_ is true outside the load.
      if (filterDataContainerList_.IsFilterActive)
      {
        buttonOK_Click(this, new EventArgs());
      }
    }

    /// <summary>
    /// Активирует фильтр в соответствии с активной настройкой фильтра на форме
    /// </summary>
    private void BackFilterToForm()
    {
      // Unchecks every control first, so that controls with no stored record stay unchecked.
      foreach (IFieldControl field in journalFilterUserControl1.Field_controls)
      {
        field.FilterChecked = false;
      }

      if (filterDataActive_ == null)
        return;

      if (filterDataActive_.FilterFieldsList != null && filterDataActive_.FilterFieldsList.Count > 0)
      {
        foreach (IFieldControl field in journalFilterUserControl1.Field_controls)
        {
          field.FilterChecked = false;
          foreach (FilterDataFieldContainer fdfc in filterDataActive_.FilterFieldsList)
          {
            // Matches a stored record to a control by field name. If a name occurs twice, the last
            // record wins.
            if (fdfc.FieldName == field.FieldName)
            {
              field.FilterChecked = fdfc.Checked;
              if (field.FilterChecked)
              {
                // The stored text is loaded only into checked fields. An unchecked field keeps its
                // current value but still gets RefreshData.
                field.FieldValue.FieldFromXML(fdfc.XMLValue);
                field.RefreshData();
              }
              field.RefreshData();
            }
          }
        }
      }
      else
      {
        foreach (IFieldControl field in journalFilterUserControl1.Field_controls)
        {
          field.FilterChecked = false;
        }
      }
    }

    #region отрабатываем события списка фильтров - сохранения настроек
    /// <summary>
    /// Copies the new key and text from the combo item into its container, then saves the list.
    /// </summary>
    private void KeyComboBox1_OnItemTextChanged(object sender, BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs e)
    {
      if (in_load_settings_combobox)
        return;

      (e.Item.Tag as FilterDataContainer).Key = e.Item.Key;
      (e.Item.Tag as FilterDataContainer).Name = e.Item.Text;
      SaveXML();
    }

    /// <summary>
    /// Set by a delete and used up on the next OnItemChanged. Saving happens there, after the combo
    /// box has moved to another item.
    /// </summary>
    bool need_force_save_ = false;

    private void KeyComboBox1_OnItemDeleted(object sender, BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs e)
    {
      if (in_load_settings_combobox)
        return;
      //Делать ничего не надо, достаточно было до этого удалить
    }

    private void KeyComboBox1_OnItemCopy(object sender, BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs e)
    {
      if (in_load_settings_combobox)
        return;
      //Делать ничего не надо, все было до этого сделано
    }

    private void KeyComboBox1_OnBeforeItemDelete(object sender, BELLERIA.GUI.Win.KeyComboBox.CancelItemEventArgs e)
    {
      if (in_load_settings_combobox)
        return;

      // Removes the entry by key from the list. DeleteByKey's result decides whether the next item
      // change forces a save.
      need_force_save_ = filterDataContainerList_.DeleteByKey(e.Item.Key);
    }

    private void KeyComboBox1_OnBeforeItemCopy(object sender, BELLERIA.GUI.Win.KeyComboBox.KeyTextEventArgs e)
    {
      if (in_load_settings_combobox)
        return;

      // The copy is a writable duplicate under the key and name supplied by the combo box.
      // Returning it in e.Tag links the new item to it. It is then added, made active and saved.
      e.Renamed = true;
      FilterDataContainer fdc = (e.ItemOriginal.Tag as FilterDataContainer).Copy();
      fdc.Key = e.Key;
      fdc.Name = e.Text;
      fdc.ReadOnly = false;
      e.Tag = fdc;

      filterDataContainerList_.FilterList.Add(fdc);
      ActivateFilterDC(fdc);
      SaveXML();
    }

    private void KeyComboBox1_OnItemChanged(object sender, BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs e)
    {
      if (in_load_settings_combobox)
        return;

      // Switches the active entry and loads it into the fields. This may apply it, and when it
      // does, buttonOK_Click saves it.
      ActivateFilterDC(e.Item.Tag as FilterDataContainer);

      if (this.need_force_save_)
      {
        need_force_save_ = false;
        SaveXML();
      }
    }
    #endregion

    #endregion

    /// <summary>
    /// Отображение диалоговой формы фильтра
    /// </summary>
    public System.Windows.Forms.DialogResult ShowFilterDialog()
    {
      return System.Windows.Forms.DialogResult.Cancel;
    }

    /// <summary>
    /// Returns this same instance.
    /// </summary>
    public BELLERIA.GUI.Win.IGUIFilter2 DirectFilterForm
    {
      get
      {
        return this;
      }
    }
  }
}
