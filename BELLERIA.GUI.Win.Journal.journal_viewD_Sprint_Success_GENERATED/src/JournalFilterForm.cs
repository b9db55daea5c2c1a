/*
 * Lets the user set conditions on six journal fields hosted in a JournalFilterUserControl, turns
 * the checked ones into an IFDFilter, and keeps named preset filters in a settings data file shown
 * in keyComboBox1. Init must run before use: it stores the parameters container, shares icons,
 * initializes the user control and then loads the presets, in that order. OK builds Filter, raises
 * OnClose and writes every preset back through SaveXML; Cancel, or closing while DialogResult is
 * still Abort, raises OnCancel. Combo events copy, rename, delete or switch presets; switching
 * reloads the field controls through BackFilterToForm and may rebuild Filter by calling
 * buttonOK_Click directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Journal.journal_viewD_Sprint_Success_GENERATED;
#region using Resource
using BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm;
#endregion


namespace BELLERIA.GUI.Win.Journal.journal_viewD_Sprint_Success_GENERATED
{
  public partial class JournalFilterForm : LocalizableDockableFormBase, IGUIFilter2
  {
    /// <summary>
    /// Set by Init and dereferenced without further checks by Init, InitFilterSettingsCombobox and
    /// SaveXML's file path; SettingsFileName returns an empty string while it is null.
    /// </summary>
    private BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;
    /// <summary>
    /// All presets, either parsed from SettingsFilterDataFile or created as a one-item default
    /// list; SaveXML always serializes the whole list, not just the active preset.
    /// </summary>
    private FilterDataContainerList filterDataContainerList_ = null;
    /// <summary>
    /// The preset whose field states SaveXML overwrites and BackFilterToForm loads;
    /// InitFilterSettingsCombobox guarantees it is non-null once the combobox is filled.
    /// </summary>
    private FilterDataContainer filterDataActive_ = null;
    protected BELLERIA.IFDFilter filter_ = null;
    protected List<BELLERIA.GUI.Win.Fields.FieldControlBase> fieldFilterControls = new List<BELLERIA.GUI.Win.Fields.FieldControlBase>();
    /// <summary>
    /// Cleared only while InitFilterSettingsCombobox replays the stored active preset through
    /// buttonOK_Click, so loading builds Filter without rewriting the file it just read.
    /// </summary>
    protected bool save_filter_ = true;
    /// <summary>
    /// Hides the base member with new and returns this form itself as the IGUIFilter2.
    /// </summary>
    public new BELLERIA.GUI.Win.IGUIFilter2 DirectFilterForm
    {
      get { return this; }
    }

    /// <summary>
    /// Replaced by buttonOK_Click with a newly built filter each time, including the replay during
    /// loading and preset switches.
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
    /// When set, its FilterActionActivated decides whether a saved or switched preset counts as
    /// active; when null, SaveXML marks the saved preset active.
    /// </summary>
    public JournalControl SourceJournal = null;
    JournalFilterUserControl journalFilterUserControl1 = null;
    /// <summary>
    /// DialogResult starts as Abort, which FormClosing reads as "neither OK nor Cancel was
    /// pressed"; the user control is created here rather than in the designer and fills
    /// panelJournalFilter.
    /// </summary>
    public JournalFilterForm()
    {
      InitializeComponent();
      DialogResult = DialogResult.Abort;

      journalFilterUserControl1 = new JournalFilterUserControl();
      journalFilterUserControl1.Dock = DockStyle.Fill;
      panelJournalFilter.Controls.Add(journalFilterUserControl1);
      
      // Skipped at design time, so only the running form loads the icon and localizes.
      if (!this.DesignMode)
      {
       buttonFormDesign.Image = BELLERIA.Common.IconManager.FormDesign;
      Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
      }
    }

    public event EventHandler OnCancel;

    public event EventHandler OnClose;

    private Dictionary<string, Icon> allIconList_ = null;
    /// <summary>
    /// Passes the icons on to the OK buttons and swaps the design button image when a
    /// "formsettings" entry exists; the value must not be null because ContainsKey is called on it.
    /// </summary>
    public new Dictionary<string, System.Drawing.Icon> AllIconList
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
    /// The user control is initialized before InitFilterSettingsCombobox because loading may
    /// immediately call buttonOK_Click, which reads the user control's field controls. The argument
    /// must not be null: only the icon step is guarded, and the next line dereferences it.
    /// </summary>
    public void Init(BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer)
    {
        journalParametersContainer_ = journalParametersContainer;
        if ((journalParametersContainer_ != null) && (journalParametersContainer_.GUIManager != null) && (journalParametersContainer_.GUIManager.WorkPlace != null))
        {
            AllIconList = journalParametersContainer_.GUIManager.WorkPlace.ActiveIcons;
        }
        settingsFileName_ = journalParametersContainer_.SettingsFilterFile;
        journalFilterUserControl1.Init(journalParametersContainer_);
        InitFilterSettingsCombobox();
    }

    protected string settingsFileName_ = string.Empty;
    /// <summary>
    /// Caches the container's SettingsFilterFile, re-reading it while the cache is blank;
    /// buttonFormDesign_Click passes it to DesignFilter.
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

    /// <summary>
    /// Adds one condition per checked field to an AND group, then copies those conditions into a
    /// new FDFilter. Unchecked fields add nothing, so with no field checked the result is an empty
    /// filter.
    /// </summary>
    private void buttonOK_Click(object sender, EventArgs e)
    {
      #region Формируем условия выборки
      BELLERIA.BLL.Common.FDFilter filters = new BELLERIA.BLL.Common.FDFilter(BELLERIA.BLL.FDFilterGroup_operand.AND);
      BELLERIA.BLL.Common.FDFilter filters_custom = new BELLERIA.BLL.Common.FDFilter(BELLERIA.BLL.FDFilterGroup_operand.OR);

      // A null or empty sprint name still adds a condition, equality with an empty string, instead
      // of being skipped; any other text becomes a contains test on its ToString().
      if (journalFilterUserControl1.fieldControlSprintName.FilterChecked)
      {
    if (journalFilterUserControl1.fieldControlSprintName.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlSprintName.FieldValue.FieldValue.ToString().Length > 0)
    {
      filters.AddFilter(journalFilterUserControl1.fieldControlSprintName.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.contains, journalFilterUserControl1.fieldControlSprintName.FieldValue.FieldValue.ToString());
    }
    else
    {
      filters.AddFilter(journalFilterUserControl1.fieldControlSprintName.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, string.Empty);
    }
      }

      // Date fields compare for equality with the control's raw value, so a checked date field
      // with no value passes that value through unchanged.
      if (journalFilterUserControl1.fieldControlDeadlineDT.FilterChecked)
      {
      filters.AddFilter(journalFilterUserControl1.fieldControlDeadlineDT.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, journalFilterUserControl1.fieldControlDeadlineDT.FieldValue.FieldValue);
      }

      if (journalFilterUserControl1.fieldControlThemeRef.FilterChecked)
      {
      // Reference fields filter on the column named FieldValue.Name plus "_ID"; a null value or
      // Guid.Empty means nothing was chosen and becomes an equality test with null, for example a
      // field named Theme yields "Theme_ID" = null.
      if (journalFilterUserControl1.fieldControlThemeRef.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlThemeRef.FieldValue.FieldValue.Equals(Guid.Empty))
      {
        filters.AddFilter(journalFilterUserControl1.fieldControlThemeRef.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal, null);
      }
      else
      {
        // The cast throws InvalidCastException if the field value is not a FieldRow. The owner
        // branch below has the same rule for GalbeTec.
        filters.AddFilter(journalFilterUserControl1.fieldControlThemeRef.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal,((BELLERIA.BLL.Fields.FieldRow)journalFilterUserControl1.fieldControlThemeRef.FieldValue).RowID);
      }
      }

      if (journalFilterUserControl1.fieldControlStartDT.FilterChecked)
      {
      filters.AddFilter(journalFilterUserControl1.fieldControlStartDT.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, journalFilterUserControl1.fieldControlStartDT.FieldValue.FieldValue);
      }

      if (journalFilterUserControl1.fieldControlEndDT.FilterChecked)
      {
      filters.AddFilter(journalFilterUserControl1.fieldControlEndDT.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, journalFilterUserControl1.fieldControlEndDT.FieldValue.FieldValue);
      }

      // Same rule as the theme reference, except the ID comes from the GalbeTec's DocumentID
      // rather than a row ID.
      if (journalFilterUserControl1.fieldControlOwnerRef.FilterChecked)
      {
      if (journalFilterUserControl1.fieldControlOwnerRef.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlOwnerRef.FieldValue.FieldValue.Equals(Guid.Empty))
      {
        filters.AddFilter(journalFilterUserControl1.fieldControlOwnerRef.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal, null);
      }
      else
      {
        filters.AddFilter(journalFilterUserControl1.fieldControlOwnerRef.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal,((BELLERIA.BLL.Fields.GalbeTec)journalFilterUserControl1.fieldControlOwnerRef.FieldValue).DocumentID);
      }
      }


        // The AND group's items are added one by one to a fresh FDFilter rather than nesting the
        // group itself; the OR group is attached as a group only when it is non-empty.
        BELLERIA.IFDFilter fdFilter = new BELLERIA.BLL.Common.FDFilter();
        if (!filters_custom.IsEmpty)
        {
            fdFilter.AddFilterGroup(filters_custom);
        }
        if (!filters.IsEmpty)
        {
            foreach (BELLERIA.IFDFilterItem item in filters.Filters)
            {
                fdFilter.AddFilter(item);
            }
        }
        #endregion

        // Filter is replaced before OnClose fires, so its handlers see the new conditions.
        Filter = fdFilter;

        // Setting OK here means a later FormClosing finds no Abort and raises no OnCancel.
        this.DialogResult = DialogResult.OK;
        if (OnClose != null) OnClose(this, new EventArgs());
        SaveXML();
    }

    /// <summary>
    /// Copies each field's checked flag and XML value into the active preset, storing an empty
    /// string for unchecked fields, then fixes the activation flags and rewrites the whole settings
    /// file. Nothing happens while save_filter_ is false or when no data file path is configured.
    /// </summary>
    private void SaveXML()
    {
        if (!save_filter_)
            return;
        if (journalParametersContainer_ != null && !string.IsNullOrWhiteSpace(journalParametersContainer_.SettingsFilterDataFile))
        {
            FilterDataContainer filterData = filterDataActive_;

            if (journalFilterUserControl1.fieldControlSprintName.FilterChecked)
            {
                filterData.AddOrReplaceField(journalFilterUserControl1.fieldControlSprintName.FieldName, journalFilterUserControl1.fieldControlSprintName.FilterChecked, journalFilterUserControl1.fieldControlSprintName.FieldValue.FieldForXML());
            }
            else
            {
                filterData.AddOrReplaceField(journalFilterUserControl1.fieldControlSprintName.FieldName, journalFilterUserControl1.fieldControlSprintName.FilterChecked, string.Empty);
            }

            if (journalFilterUserControl1.fieldControlDeadlineDT.FilterChecked)
            {
                filterData.AddOrReplaceField(journalFilterUserControl1.fieldControlDeadlineDT.FieldName, journalFilterUserControl1.fieldControlDeadlineDT.FilterChecked, journalFilterUserControl1.fieldControlDeadlineDT.FieldValue.FieldForXML());
            }
            else
            {
                filterData.AddOrReplaceField(journalFilterUserControl1.fieldControlDeadlineDT.FieldName, journalFilterUserControl1.fieldControlDeadlineDT.FilterChecked, string.Empty);
            }

            if (journalFilterUserControl1.fieldControlThemeRef.FilterChecked)
            {
                filterData.AddOrReplaceField(journalFilterUserControl1.fieldControlThemeRef.FieldName, journalFilterUserControl1.fieldControlThemeRef.FilterChecked, journalFilterUserControl1.fieldControlThemeRef.FieldValue.FieldForXML());
            }
            else
            {
                filterData.AddOrReplaceField(journalFilterUserControl1.fieldControlThemeRef.FieldName, journalFilterUserControl1.fieldControlThemeRef.FilterChecked, string.Empty);
            }

            if (journalFilterUserControl1.fieldControlStartDT.FilterChecked)
            {
                filterData.AddOrReplaceField(journalFilterUserControl1.fieldControlStartDT.FieldName, journalFilterUserControl1.fieldControlStartDT.FilterChecked, journalFilterUserControl1.fieldControlStartDT.FieldValue.FieldForXML());
            }
            else
            {
                filterData.AddOrReplaceField(journalFilterUserControl1.fieldControlStartDT.FieldName, journalFilterUserControl1.fieldControlStartDT.FilterChecked, string.Empty);
            }

            if (journalFilterUserControl1.fieldControlEndDT.FilterChecked)
            {
                filterData.AddOrReplaceField(journalFilterUserControl1.fieldControlEndDT.FieldName, journalFilterUserControl1.fieldControlEndDT.FilterChecked, journalFilterUserControl1.fieldControlEndDT.FieldValue.FieldForXML());
            }
            else
            {
                filterData.AddOrReplaceField(journalFilterUserControl1.fieldControlEndDT.FieldName, journalFilterUserControl1.fieldControlEndDT.FilterChecked, string.Empty);
            }

            if (journalFilterUserControl1.fieldControlOwnerRef.FilterChecked)
            {
                filterData.AddOrReplaceField(journalFilterUserControl1.fieldControlOwnerRef.FieldName, journalFilterUserControl1.fieldControlOwnerRef.FilterChecked, journalFilterUserControl1.fieldControlOwnerRef.FieldValue.FieldForXML());
            }
            else
            {
                filterData.AddOrReplaceField(journalFilterUserControl1.fieldControlOwnerRef.FieldName, journalFilterUserControl1.fieldControlOwnerRef.FilterChecked, string.Empty);
            }


            // Every other preset is forced to FilterActivated = false, so at most one preset in
            // the file is activated; InitFilterSettingsCombobox picks that one as the starting
            // preset next time.
            if (SourceJournal != null)
                filterData.FilterActivated = SourceJournal.FilterActionActivated;
            else
                filterData.FilterActivated = true;
            foreach (FilterDataContainer fdc2activate in filterDataContainerList_.FilterList)
            {
                if (filterData.Equals(fdc2activate))
                {
                }
                else
                    fdc2activate.FilterActivated = false;
            }
            
            // WriteAllText replaces the file's entire contents, and any IO exception propagates to
            // the caller, such as the OK click.
            string data = filterDataContainerList_.GetSettings();
            System.IO.File.WriteAllText(journalParametersContainer_.SettingsFilterDataFile, data);
        }
   }

    /// <summary>
    /// Moving DialogResult off Abort keeps FormClosing from raising OnCancel a second time.
    /// </summary>
    private void buttonCancel_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      if (OnCancel != null) OnCancel(this, new EventArgs());
    }

    /// <summary>
    /// Abort is still set only if neither OK nor Cancel ran, for example when the window is closed
    /// from its title bar; that close is then handled as a cancel.
    /// </summary>
    private void JournalFilterForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (DialogResult == DialogResult.Abort)
      {
        DialogResult = DialogResult.Cancel;
        if (OnCancel != null) OnCancel(this, new EventArgs());
      }
    }

    /// <summary>
    /// Localize Interface.
    /// </summary>
    /// <param name="localizeParameters">Параметры локализации.</param>
    protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
    {
      // Only interface localization is passed on, to the OK buttons and the hosted user control.
      if (localizeParameters.LocalizeInterface)
      {
      okButtons1.Localize(localizeParameters);
      journalFilterUserControl1.Localize(localizeParameters);
      }
    }

    /// <summary>
    /// Opens the user control's field designer with the settings file and icons; nothing happens at
    /// design time or when CanSelect is false, as for a disabled or hidden form.
    /// </summary>
    private void buttonFormDesign_Click(object sender, EventArgs e)
    {
      if(this.DesignMode)
      return;

      if (!this.CanSelect)
      return;
      journalFilterUserControl1.DesignFilter(SettingsFileName, allIconList_);
    }

    /// <summary>
    /// True only while InitFilterSettingsCombobox runs, so combo events fired by Init and
    /// SelectItemByTag return early instead of activating or saving presets.
    /// </summary>
    protected bool in_load_settings_combobox = false;

    /// <summary>
    /// Заполнение комбобокса с предустановленными фильтрами
    /// </summary>
    private void InitFilterSettingsCombobox()
    {
        // The handlers below are added on every call, so each additional Init attaches another
        // copy of each one.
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


        // Becomes true only after the file parses; while it is false a fresh default list is built
        // below.
        bool lists_not_found = false;
        
        if (System.IO.File.Exists(journalParametersContainer_.SettingsFilterDataFile))
        {
            string data = System.IO.File.ReadAllText(journalParametersContainer_.SettingsFilterDataFile);
            // A parse failure is swallowed and leads to the default list; ReadAllText sits outside
            // the try, so read errors propagate.
            try
            {
                filterDataContainerList_ = FilterDataContainerList.LoadSettings(data);
                lists_not_found = true;
                // The first preset flagged FilterActivated becomes the active one; if none is
                // flagged, the first preset is chosen further down.
                foreach (FilterDataContainer fdc2activate in filterDataContainerList_.FilterList)
                {
                    if (fdc2activate.FilterActivated)
                    {
                        filterDataActive_ = fdc2activate;
                        break;
                    }
                }
            }
            catch { }
        }

        // The default list holds one read-only preset with a localized name and a random GUID key;
        // read-only makes its combo item undeletable.
        if (!lists_not_found)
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
        // Each item keeps its preset in Tag, which the rename, copy and change handlers cast back
        // to FilterDataContainer.
        List<BELLERIA.GUI.Win.KeyComboBox.KeyComboBoxItem> filters_list = new List<BELLERIA.GUI.Win.KeyComboBox.KeyComboBoxItem>();
        foreach (FilterDataContainer fdc2add in filterDataContainerList_.FilterList)
        {
            BELLERIA.GUI.Win.KeyComboBox.KeyComboBoxItem item = new BELLERIA.GUI.Win.KeyComboBox.KeyComboBoxItem();
            item.Key = fdc2add.Key;
            item.Text = fdc2add.Name;
            item.AllowDelete = !fdc2add.ReadOnly;
            item.Tag = fdc2add;
            filters_list.Add(item);

        }
        // This fallback needs the loaded list to contain at least one preset.
        if (filterDataActive_ == null)
            filterDataActive_ = filterDataContainerList_.FilterList[0];
        keyComboBox1.Init(filters_list);
        keyComboBox1.SelectItemByTag(filterDataActive_);
        // Field controls are loaded before the replay so that buttonOK_Click builds Filter from
        // the stored values.
        BackFilterToForm();
        // save_filter_ is turned off around the call, so the replay sets Filter and raises OnClose
        // but leaves the file as it is.
        if (filterDataActive_.FilterActivated)
        {
            save_filter_ = false;
            buttonOK_Click(this, new EventArgs());
            save_filter_ = true;
        }
        
        in_load_settings_combobox = false;
    }

    /// <summary>
    /// Flags only the given preset as activated, takes IsFilterActive from the journal when one is
    /// attached, loads its fields, and rebuilds Filter when active; that rebuild also raises
    /// OnClose and saves through buttonOK_Click.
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
        // Without a journal, IsFilterActive keeps its previous value, which is false for a freshly
        // built default list.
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
    /// Синхронизация данных между формой фильтра и выбраным элементом в комбобоксе
    /// </summary>
    private void BackFilterToForm()
    {
        // All controls are unchecked first, so an absent preset or one with no stored fields
        // leaves every field unchecked; otherwise fields match preset entries by FieldName, and a
        // field with no matching entry stays unchecked.
        foreach (BELLERIA.GUI.Win.Fields.IFieldControl f in journalFilterUserControl1.Field_controls)
        {
            f.FilterChecked = false;
        }
        if (filterDataActive_ == null) 
            return;

        if (filterDataActive_.FilterFieldsList != null && filterDataActive_.FilterFieldsList.Count > 0)
        {
            foreach (BELLERIA.GUI.Win.Fields.IFieldControl field_ctrl in journalFilterUserControl1.Field_controls)
            {
                field_ctrl.FilterChecked = false;
                foreach (FilterDataFieldContainer filter_field2activate in filterDataActive_.FilterFieldsList)
                {
                    if (filter_field2activate.FieldName == field_ctrl.FieldName)
                    {
                        field_ctrl.FilterChecked = filter_field2activate.Checked;
                        if (field_ctrl.FilterChecked)
                        {
                            // Only checked entries load their XML value, so an unchecked field
                            // keeps whatever value the control already holds.
                            field_ctrl.FieldValue.FieldFromXML(filter_field2activate.XMLValue);
                            field_ctrl.RefreshData();
                        }
                        // Runs for every matched entry, so checked fields are refreshed twice and
                        // unchecked ones once.
                        field_ctrl.RefreshData();
                    }
                }
            }
        }
        else
        {
            foreach (BELLERIA.GUI.Win.Fields.IFieldControl field_ctrl in journalFilterUserControl1.Field_controls)
            {
                field_ctrl.FilterChecked = false;
            }
        }
    }

    /// <summary>
    /// Copies the item's key and text into the preset held in Tag, then saves the whole list.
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
    /// Set when OnBeforeItemDelete removes a preset; the next OnItemChanged performs the save and
    /// clears the flag.
    /// </summary>
    bool need_force_save_ = false;
    private void KeyComboBox1_OnItemDeleted(object sender, BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs e)
    {
        if (in_load_settings_combobox)
            return;
    }

    private void KeyComboBox1_OnItemCopy(object sender, BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs e)
    {
      if (in_load_settings_combobox)
          return;
    }

    private void KeyComboBox1_OnBeforeItemDelete(object sender, BELLERIA.GUI.Win.KeyComboBox.CancelItemEventArgs e)
    {
      if (in_load_settings_combobox)
          return;
        // The deletion itself is not saved here; the returned flag defers writing the file to
        // OnItemChanged.
        need_force_save_ = filterDataContainerList_.DeleteByKey(e.Item.Key);
    }

    /// <summary>
    /// The new preset is a copy of the original's preset with the key and text supplied by the
    /// combobox, always deletable, and is stored in e.Tag so the new item carries it. It is then
    /// activated, which may already save through buttonOK_Click, and saved again.
    /// </summary>
    private void KeyComboBox1_OnBeforeItemCopy(object sender, BELLERIA.GUI.Win.KeyComboBox.KeyTextEventArgs e)
    {
      if (in_load_settings_combobox)
          return;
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

    /// <summary>
    /// Switching presets activates the selected one and then writes any deletion still pending from
    /// OnBeforeItemDelete.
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

    #region IGUIFilter Members

    public DialogResult ShowFilterDialog()
    {
      return DialogResult.Cancel;
    }

    #endregion
  }
}
