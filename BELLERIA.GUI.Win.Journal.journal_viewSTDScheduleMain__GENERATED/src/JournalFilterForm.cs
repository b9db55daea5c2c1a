/*
 * Provides a dockable filter form for a schedule journal. It hosts a user control of per-field
 * filter controls, turns the checked ones into an IFDFilter when OK is pressed, and keeps named
 * filter presets in a settings data file. Init must run after construction: it stores the
 * parameters container, sets icons, initializes the user control and then loads the presets into
 * the key combobox, possibly applying the stored active preset at once. Combobox events (copy,
 * delete, select, rename) edit filterDataContainerList_ and route through ActivateFilterDC and
 * SaveXML. Two flags, in_load_settings_combobox and save_filter_, stop these handlers from editing
 * or writing during loading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using BELLERIA.GUI.Win;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Journal.journal_viewSTDScheduleMain__GENERATED;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL;

namespace BELLERIA.GUI.Win.Journal.journal_viewSTDScheduleMain__GENERATED
{
  /// <summary>
  /// Form-side half of the filter UI: field editing lives in JournalFilterUserControl, while this
  /// class owns the preset list, the OK/Cancel outcome and persistence.
  /// </summary>
  public class JournalFilterForm : LocalizableDockableFormBase, IGUIFilter2
  {
    private System.Windows.Forms.Panel panelJournalFilter;
    private System.Windows.Forms.Panel panel2;
    private BELLERIA.GUI.Win.Common.OkButtons okButtons1;
    private System.Windows.Forms.Button buttonFormDesign;
    private BELLERIA.GUI.Win.KeyComboBox keyComboBox1;

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Set by Init and then read by SettingsFileName, SaveXML and InitFilterSettingsCombobox. It
    /// supplies the icon set, SettingsFilterFile and SettingsFilterDataFile.
    /// </summary>
    private IFDJournalParametersContainer journalParametersContainer_ = null;

    /// <summary>
    /// Holds every preset, whether loaded or created as the default. The same FilterDataContainer
    /// objects are placed in the combobox items' Tag, so edits made through Tag change the list
    /// that SaveXML serializes.
    /// </summary>
    FilterDataContainerList filterDataContainerList_ = null;
    /// <summary>
    /// The preset shown in the field controls and written into by SaveXML.
    /// InitFilterSettingsCombobox always leaves it non-null, and ActivateFilterDC replaces it.
    /// </summary>
    FilterDataContainer filterDataActive_ = null;

    protected IFDFilter filter_ = null; //cюда копии
    protected List<Fields.FieldControlBase> fieldFilterControls = new List<BELLERIA.GUI.Win.Fields.FieldControlBase>();

    /// <summary>
    /// When false, SaveXML returns without touching the file. It is only cleared around the OK call
    /// that applies a stored active preset during loading, so loading never rewrites the file.
    /// </summary>
    protected bool save_filter_ = true;

    /// <summary>
    /// True while InitFilterSettingsCombobox fills and selects the combobox. The KeyComboBox
    /// handlers check it and return early, so events raised by Init or SelectItemByTag neither
    /// change the preset list nor save it.
    /// </summary>
    protected bool in_load_settings_combobox = false;

    /// <summary>
    /// Optional. When set, its FilterActionActivated decides the FilterActivated flag that SaveXML
    /// stores and whether ActivateFilterDC reapplies the filter. When null, SaveXML marks the
    /// preset as activated.
    /// </summary>
    public JournalControl SourceJournal = null;

    private JournalFilterUserControl journalFilterUserControl1 = null;

    /// <summary>
    /// The result of the last OK. It stays unchanged by Cancel or by closing the window.
    /// </summary>
    public IFDFilter Filter
    {
      get
      {
        return this.filter_;
      }
      set
      {
        filter_ = value; //cюда копии       
      }
    }

    /// <summary>
    /// Raised by the Cancel button, and by closing the form while DialogResult is still Abort.
    /// </summary>
    public event EventHandler OnCancel;
    /// <summary>
    /// Raised by the OK handler after Filter and DialogResult are set and before the preset is
    /// saved. It can also fire during Init when a stored active preset is applied.
    /// </summary>
    public event EventHandler OnClose;

    #region  {{IFDGUIManagedForm}}

    private Dictionary<string, System.Drawing.Icon> allIconList_ = null;
    /// <summary>
    /// Write-only. It forwards the icon set to the OK/Cancel buttons and, if the "formsettings" key
    /// exists, replaces the design button image. A null value throws at ContainsKey.
    /// </summary>
    public Dictionary<string, System.Drawing.Icon> AllIconList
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

    #endregion

    #region {{IGUIFilter2}}

    protected string settingsFileName_ = String.Empty;
    /// <summary>
    /// Lazily cached: it returns empty while there is no container, keeps any non-blank cached
    /// name, and otherwise reads SettingsFilterFile once. Init overwrites the cache directly.
    /// </summary>
    public string SettingsFileName
    {
      get
      {
        if (this.journalParametersContainer_ == null) return String.Empty;

        if (!String.IsNullOrWhiteSpace(this.settingsFileName_)) return this.settingsFileName_;

        this.settingsFileName_ = journalParametersContainer_.SettingsFilterFile;

        return this.settingsFileName_;
      }
    }

    public IGUIFilter2 DirectFilterForm
    {
      get { return this; }
    }

    /// <summary>
    /// Returns Cancel without showing anything; the filter result is reported through OnClose and
    /// OnCancel instead.
    /// </summary>
    public System.Windows.Forms.DialogResult ShowFilterDialog()
    {
      return System.Windows.Forms.DialogResult.Cancel;
    }

    #endregion

    /// <summary>
    /// DialogResult starts as Abort, used as a marker for "neither OK nor Cancel chosen yet", which
    /// JournalFilterForm_FormClosing tests.
    /// </summary>
    public JournalFilterForm()
    {
      InitializeComponent();

      this.DialogResult = System.Windows.Forms.DialogResult.Abort;

      //панелька
      journalFilterUserControl1 = new JournalFilterUserControl();
      journalFilterUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelJournalFilter.Controls.Add(journalFilterUserControl1);
      if (!DesignMode)
      {
        //иконки
        this.buttonFormDesign.Image = this.buttonFormDesign.Image = BELLERIA.Common.IconExManager.FormDesign;
        this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
      }
    }

    /// <summary>
    /// Order matters here. The user control must be initialized before InitFilterSettingsCombobox,
    /// because BackFilterToForm walks its Field_controls. Loading may run the OK handler, so
    /// OnClose subscribers should attach before calling Init.
    /// </summary>
    public void Init(IFDJournalParametersContainer journalParametersContainer)
    {
      journalParametersContainer_ = journalParametersContainer;

      if (journalParametersContainer_ != null && journalParametersContainer_.GUIManager!=null && journalParametersContainer_.GUIManager.WorkPlace!=null)
      {
        this.AllIconList = journalParametersContainer_.GUIManager.WorkPlace.ActiveIcons;
      }

      // Dereferenced without a null check, unlike the icon branch above, so Init requires a
      // non-null container.
      this.settingsFileName_ = journalParametersContainer_.SettingsFilterFile;

      journalFilterUserControl1.Init(journalParametersContainer_);
      InitFilterSettingsCombobox();
    }


    /// <summary>
    /// Walks the field controls in a fixed order, and each checked one adds one condition to
    /// filterNoSQL (an AND group). Unchecked fields add nothing, so with no checks the result is an
    /// empty filter.
    /// </summary>
    private void buttonOK_Click(object sender, EventArgs e)
    {
      //сделаем фильтр      
      FDFilter filterNoSQL = new FDFilter(FDFilterGroup_operand.AND);
      FDFilter filterSQL = new FDFilter(FDFilterGroup_operand.OR);
            
      // Text field: non-empty text becomes a "contains" condition. For example, "abc" matches any
      // name containing abc. Blank or null text becomes "equal" to the empty string.
      if (journalFilterUserControl1.fieldControlScheduleName.FilterChecked)
      {
        if (journalFilterUserControl1.fieldControlScheduleName.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlScheduleName.FieldValue.FieldValue.ToString().Length > 0)
        {
          filterNoSQL.AddFilter(journalFilterUserControl1.fieldControlScheduleName.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlScheduleName.FieldValue.FieldValue.ToString()); // -> SQL!
        }
        else
        {
          filterNoSQL.AddFilter(journalFilterUserControl1.fieldControlScheduleName.FieldValue.Name, FDFilter_operand.equal, string.Empty); // -> SQL!
        }
      }
      // Date and plain-value fields compare with "equal" against the raw FieldValue, which is
      // passed as-is, including null.
      if (journalFilterUserControl1.fieldControlScheduleDateTime.FilterChecked)
      {
        filterNoSQL.AddFilter(journalFilterUserControl1.fieldControlScheduleDateTime.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlScheduleDateTime.FieldValue.FieldValue); // -> SQL!
      }
      if (journalFilterUserControl1.fieldControlScheduleNote.FilterChecked)
      {
        filterNoSQL.AddFilter(journalFilterUserControl1.fieldControlScheduleNote.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlScheduleNote.FieldValue.FieldValue); // -> SQL!
      }
      if (journalFilterUserControl1.fieldControlScheduleType.FilterChecked)
      {
        // Reference fields filter on the column Name + "_ID". A null or Guid.Empty value becomes
        // an equal_null test, and anything else becomes equality with the FieldRow's RowID.
        if (journalFilterUserControl1.fieldControlScheduleType.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlScheduleType.FieldValue.FieldValue.Equals(Guid.Empty))
        {
          filterNoSQL.AddFilter(journalFilterUserControl1.fieldControlScheduleType.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null); // -> SQL!
        }
        else
        {
          filterNoSQL.AddFilter(journalFilterUserControl1.fieldControlScheduleType.FieldValue.Name + "_ID", FDFilter_operand.equal, (journalFilterUserControl1.fieldControlScheduleType.FieldValue as FieldRow).RowID); // -> SQL!
        }
      }
      if (journalFilterUserControl1.fieldControlScheduleStart.FilterChecked)
      {
        filterNoSQL.AddFilter(journalFilterUserControl1.fieldControlScheduleStart.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlScheduleStart.FieldValue.FieldValue); // -> SQL!
      }
      if (journalFilterUserControl1.fieldControlShceduleRepeat.FilterChecked)
      {
        // Unlike the other fields, this one filters on the displayed ViewValue text rather than on
        // FieldValue.
        if (journalFilterUserControl1.fieldControlShceduleRepeat.FieldValue.ViewValue.ToString().Length > 0)
        {
          filterNoSQL.AddFilter(journalFilterUserControl1.fieldControlShceduleRepeat.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlShceduleRepeat.FieldValue.ViewValue.ToString()); // -> SQL!
        }
        else
        {
          filterNoSQL.AddFilter(journalFilterUserControl1.fieldControlShceduleRepeat.FieldValue.Name, FDFilter_operand.equal, string.Empty); // -> SQL!
        }
      }
      if (journalFilterUserControl1.fieldControlScheduleRepeatType.FilterChecked)
      {
        if (journalFilterUserControl1.fieldControlScheduleRepeatType.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlScheduleRepeatType.FieldValue.FieldValue.Equals(Guid.Empty))
        {
          filterNoSQL.AddFilter(journalFilterUserControl1.fieldControlScheduleRepeatType.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null); // -> SQL!
        }
        else
        {
          filterNoSQL.AddFilter(journalFilterUserControl1.fieldControlScheduleRepeatType.FieldValue.Name + "_ID", FDFilter_operand.equal, (journalFilterUserControl1.fieldControlScheduleRepeatType.FieldValue as FieldRow).RowID); // -> SQL!
        }
      }
      if (journalFilterUserControl1.fieldControlScheduleRepeatPeriod.FilterChecked)
      {
        if (journalFilterUserControl1.fieldControlScheduleRepeatPeriod.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlScheduleRepeatPeriod.FieldValue.FieldValue.Equals(Guid.Empty))
        {
          filterNoSQL.AddFilter(journalFilterUserControl1.fieldControlScheduleRepeatPeriod.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null); // -> SQL!
        }
        else
        {
          filterNoSQL.AddFilter(journalFilterUserControl1.fieldControlScheduleRepeatPeriod.FieldValue.Name + "_ID", FDFilter_operand.equal, (journalFilterUserControl1.fieldControlScheduleRepeatPeriod.FieldValue as FieldRow).RowID); // -> SQL!
        }
      }
      if (journalFilterUserControl1.fieldControlScheduleStopDateTime.FilterChecked)
      {
        filterNoSQL.AddFilter(journalFilterUserControl1.fieldControlScheduleStopDateTime.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlScheduleStopDateTime.FieldValue.FieldValue); // -> SQL!
      }
      if (journalFilterUserControl1.fieldControlScheduleStopAfter.FilterChecked)
      {
        if (journalFilterUserControl1.fieldControlScheduleStopAfter.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlScheduleStopAfter.FieldValue.FieldValue.Equals(Guid.Empty))
        {
          filterNoSQL.AddFilter(journalFilterUserControl1.fieldControlScheduleStopAfter.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null); // -> SQL!
        }
        else
        {
          filterNoSQL.AddFilter(journalFilterUserControl1.fieldControlScheduleStopAfter.FieldValue.Name + "_ID", FDFilter_operand.equal, (journalFilterUserControl1.fieldControlScheduleStopAfter.FieldValue as FieldRow).RowID); // -> SQL!
        }
      }

      // The final filter is flat. A non-empty OR group is nested as a group, and each AND item is
      // copied to the top level one by one.
      IFDFilter filter = new FDFilter();

      if (!filterSQL.IsEmpty)
      {
        filter.AddFilterGroup(filterSQL);
      }
      if (!filterNoSQL.IsEmpty)
      {
        foreach (IFDFilterItem item in filterNoSQL.Filters)
        {
          filter.AddFilter(item);
        }
      }

      // Filter is assigned before OnClose so that handlers read the new filter. Setting
      // DialogResult to OK also keeps FormClosing from raising OnCancel.
      this.Filter = filter;
      DialogResult = System.Windows.Forms.DialogResult.OK;

      if (this.OnClose != null) this.OnClose(this, new EventArgs());

      SaveXML();
    }

    /// <summary>
    /// Writes the current control state into filterDataActive_, marks activation, and serializes
    /// the whole preset list to SettingsFilterDataFile, overwriting it. It does nothing when saving
    /// is suppressed or no data file path is set. It relies on InitFilterSettingsCombobox having
    /// set both the list and the active preset.
    /// </summary>
    private void SaveXML()
    {
      if (!save_filter_) return;

      if (journalParametersContainer_ != null && !String.IsNullOrWhiteSpace(journalParametersContainer_.SettingsFilterDataFile))
      {
        //Если filterDataContainerList_==null, то ч-то не то - либо файл не существует, 
        //либо формат не совпадает - перезапишем. с default-контейнерами

        FilterDataContainer fdc = this.filterDataActive_;

        // Every field control gets an entry. Checked ones store their value through FieldForXML,
        // while unchecked ones store Checked false with an empty value, so BackFilterToForm later
        // leaves them unchecked.
        if (journalFilterUserControl1.fieldControlScheduleName.FilterChecked)
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlScheduleName.FieldName, journalFilterUserControl1.fieldControlScheduleName.FilterChecked, journalFilterUserControl1.fieldControlScheduleName.FieldValue.FieldForXML());
        }
        else
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlScheduleName.FieldName, journalFilterUserControl1.fieldControlScheduleName.FilterChecked, string.Empty);
        }
        if (journalFilterUserControl1.fieldControlScheduleDateTime.FilterChecked)
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlScheduleDateTime.FieldName, journalFilterUserControl1.fieldControlScheduleDateTime.FilterChecked, journalFilterUserControl1.fieldControlScheduleDateTime.FieldValue.FieldForXML());
        }
        else
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlScheduleDateTime.FieldName, journalFilterUserControl1.fieldControlScheduleDateTime.FilterChecked, string.Empty);
        }
        if (journalFilterUserControl1.fieldControlScheduleNote.FilterChecked)
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlScheduleNote.FieldName, journalFilterUserControl1.fieldControlScheduleNote.FilterChecked, journalFilterUserControl1.fieldControlScheduleNote.FieldValue.FieldForXML());
        }
        else
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlScheduleNote.FieldName, journalFilterUserControl1.fieldControlScheduleNote.FilterChecked, string.Empty);
        }
        if (journalFilterUserControl1.fieldControlScheduleType.FilterChecked)
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlScheduleType.FieldName, journalFilterUserControl1.fieldControlScheduleType.FilterChecked, journalFilterUserControl1.fieldControlScheduleType.FieldValue.FieldForXML());
        }
        else
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlScheduleType.FieldName, journalFilterUserControl1.fieldControlScheduleType.FilterChecked, string.Empty);
        }
        if (journalFilterUserControl1.fieldControlScheduleStart.FilterChecked)
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlScheduleStart.FieldName, journalFilterUserControl1.fieldControlScheduleStart.FilterChecked, journalFilterUserControl1.fieldControlScheduleStart.FieldValue.FieldForXML());
        }
        else
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlScheduleStart.FieldName, journalFilterUserControl1.fieldControlScheduleStart.FilterChecked, string.Empty);
        }
        if (journalFilterUserControl1.fieldControlShceduleRepeat.FilterChecked)
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlShceduleRepeat.FieldName, journalFilterUserControl1.fieldControlShceduleRepeat.FilterChecked, journalFilterUserControl1.fieldControlShceduleRepeat.FieldValue.FieldForXML());
        }
        else
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlShceduleRepeat.FieldName, journalFilterUserControl1.fieldControlShceduleRepeat.FilterChecked, string.Empty);
        }
        if (journalFilterUserControl1.fieldControlScheduleRepeatType.FilterChecked)
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlScheduleRepeatType.FieldName, journalFilterUserControl1.fieldControlScheduleRepeatType.FilterChecked, journalFilterUserControl1.fieldControlScheduleRepeatType.FieldValue.FieldForXML());
        }
        else
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlScheduleRepeatType.FieldName, journalFilterUserControl1.fieldControlScheduleRepeatType.FilterChecked, string.Empty);
        }
        if (journalFilterUserControl1.fieldControlScheduleRepeatPeriod.FilterChecked)
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlScheduleRepeatPeriod.FieldName, journalFilterUserControl1.fieldControlScheduleRepeatPeriod.FilterChecked, journalFilterUserControl1.fieldControlScheduleRepeatPeriod.FieldValue.FieldForXML());
        }
        else
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlScheduleRepeatPeriod.FieldName, journalFilterUserControl1.fieldControlScheduleRepeatPeriod.FilterChecked, string.Empty);
        }
        if (journalFilterUserControl1.fieldControlScheduleStopDateTime.FilterChecked)
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlScheduleStopDateTime.FieldName, journalFilterUserControl1.fieldControlScheduleStopDateTime.FilterChecked, journalFilterUserControl1.fieldControlScheduleStopDateTime.FieldValue.FieldForXML());
        }
        else
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlScheduleStopDateTime.FieldName, journalFilterUserControl1.fieldControlScheduleStopDateTime.FilterChecked, string.Empty);
        }
        if (journalFilterUserControl1.fieldControlScheduleStopAfter.FilterChecked)
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlScheduleStopAfter.FieldName, journalFilterUserControl1.fieldControlScheduleStopAfter.FilterChecked, journalFilterUserControl1.fieldControlScheduleStopAfter.FieldValue.FieldForXML());
        }
        else
        {
          fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlScheduleStopAfter.FieldName, journalFilterUserControl1.fieldControlScheduleStopAfter.FilterChecked, string.Empty);
        }

        if (SourceJournal != null) fdc.FilterActivated = SourceJournal.FilterActionActivated; else fdc.FilterActivated = true;

        // Clears the flag on every other preset (compared with Equals), so at most this one is
        // stored as activated. InitFilterSettingsCombobox picks the first activated preset on the
        // next load.
        foreach (var item in filterDataContainerList_.FilterList)
        {
          if (fdc.Equals(item)) continue;

          item.FilterActivated = false;
        }

        // File write errors are not caught here and propagate to the caller, which can be the OK
        // handler or a combobox event.
        string strData = filterDataContainerList_.GetSettings();

        File.WriteAllText(journalParametersContainer_.SettingsFilterDataFile, strData);
      }
    }

    /// <summary>
    /// Leaves Filter untouched. Because DialogResult is no longer Abort afterwards, a later
    /// FormClosing does not raise OnCancel a second time.
    /// </summary>
    private void buttonCancel_Click(object sender, EventArgs e)
    {
      DialogResult = System.Windows.Forms.DialogResult.Cancel;
      if (this.OnCancel != null) this.OnCancel(this, new EventArgs());
    }

    /// <summary>
    /// Closing the window without choosing OK or Cancel is reported as a cancel, so subscribers
    /// always get exactly one of OnClose or OnCancel per choice.
    /// </summary>
    private void JournalFilterForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (DialogResult == DialogResult.Abort)
      {
        DialogResult = DialogResult.Cancel;
        if (this.OnCancel != null) this.OnCancel(this, new EventArgs());
      }
    }
    
    /// <summary>
    /// Only interface localization is forwarded, to the buttons and the field user control.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      if (localizeParameters.LocalizeInterface)
      {
        this.okButtons1.Localize(localizeParameters);
        journalFilterUserControl1.Localize(localizeParameters);
      }
    }

    #region Кнопка - конструктор формы
    private void buttonFormDesign_Click(object sender, EventArgs e)
    {
      if (DesignMode) return;
      // CanSelect is false when the form is hidden or disabled, so the designer does not open in
      // that state.
      if (!CanSelect) return;

      journalFilterUserControl1.DesignFilter(SettingsFileName, allIconList_);
    }
    #endregion

    /// <summary>
    /// Loads the presets, builds the combobox, shows the active preset in the controls, and applies
    /// it at once if it was stored as activated. Handlers are attached before loading, which is why
    /// the flag is raised first.
    /// </summary>
    private void InitFilterSettingsCombobox()
    {
      //Eventы
      in_load_settings_combobox = true;

      keyComboBox1.ToolTipCopySet = Resource.CopyToolTip;
      keyComboBox1.ToolTipDeleteSet = Resource.DeleteToolTip;
      keyComboBox1.DeleteMessage = Resource.DeleteMessage;

      keyComboBox1.OnBeforeItemCopy += new EventHandler<BELLERIA.GUI.Win.KeyComboBox.KeyTextEventArgs>(KeyComboBox1_OnBeforeItemCopy);
      keyComboBox1.OnBeforeItemDelete += new EventHandler<BELLERIA.GUI.Win.KeyComboBox.CancelItemEventArgs>(KeyComboBox1_OnBeforeItemDelete);
      keyComboBox1.OnItemChanged += new EventHandler<BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemChanged);
      keyComboBox1.OnItemTextChanged += new EventHandler<BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemTextChanged);
      keyComboBox1.OnItemCopy += new EventHandler<BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemCopy);
      keyComboBox1.OnItemDeleted += new EventHandler<BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemDeleted);

      //Загрузка XML. Формирование Combobox.
      bool corrected = false;

      // A missing file goes straight to the default preset. The read happens outside the try, so
      // read errors propagate, while any parsing error is swallowed and also falls back to the
      // default.
      if (File.Exists(journalParametersContainer_.SettingsFilterDataFile))
      {
        string strSettingsFilter = File.ReadAllText(journalParametersContainer_.SettingsFilterDataFile);
        try
        {
          filterDataContainerList_ = FilterDataContainerList.LoadSettings(strSettingsFilter);

          // Set only after LoadSettings returns, so a throw inside it leaves corrected false and
          // the default branch replaces the list.
          corrected = true;

          // The first preset flagged FilterActivated becomes active. If none is flagged,
          // filterDataActive_ stays null and the first preset is chosen below.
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

      // Fallback list with one preset: read-only (so its combobox item cannot be deleted), with a
      // fresh GUID key and a resource name, and IsFilterActive false.
      if (!corrected)
      {
        filterDataContainerList_ = new FilterDataContainerList();
        filterDataContainerList_.IsFilterActive = false;

        FilterDataContainer fdc_default = new FilterDataContainer();
        fdc_default.Name = Resource.DefaultFilterName;
        fdc_default.Key = Guid.NewGuid().ToString();
        fdc_default.ReadOnly = true;

        filterDataContainerList_.FilterList.Add(fdc_default);

        filterDataActive_ = fdc_default;
      }

      // Each item carries its preset in Tag, and AllowDelete mirrors ReadOnly. The handlers below
      // cast Tag back to FilterDataContainer.
      var comboboxItems = new List<KeyComboBox.KeyComboBoxItem>();
      foreach (var item in filterDataContainerList_.FilterList)
      {
        KeyComboBox.KeyComboBoxItem kbci = new KeyComboBox.KeyComboBoxItem();
        kbci.Key = item.Key;
        kbci.Text = item.Name;
        kbci.AllowDelete = !item.ReadOnly;
        kbci.Tag = item;

        comboboxItems.Add(kbci);
      }

      // Assumes the list holds at least one preset.
      if (filterDataActive_ == null) filterDataActive_ = filterDataContainerList_.FilterList[0];


      keyComboBox1.Init(comboboxItems);
      keyComboBox1.SelectItemByTag(filterDataActive_);

      //И еще - чтобы сразу нормально открывался - переносим данные в форму
      BackFilterToForm();

      //Дополнительно - если сохраненный фильтр был активным - применим его сразу.
      if (filterDataActive_.FilterActivated)
      {
        // Saving is turned off so that applying the stored filter during load sets Filter and
        // raises OnClose without rewriting the settings file.
        save_filter_ = false;
        buttonOK_Click(this, new EventArgs());
        save_filter_ = true;
      }

      in_load_settings_combobox = false;
    }

    /// <summary>
    /// Makes the given preset the only activated one, loads it into the controls, and reapplies the
    /// filter if the list's IsFilterActive is set. For example, with presets A (active) and B,
    /// activating B sets A false and B true, shows B's fields, and, when the journal filter is on,
    /// runs the OK handler, which also saves. It does not save otherwise.
    /// </summary>
    protected void ActivateFilterDC(FilterDataContainer fdc2activate)
    {
      //Активирует фильтр на основе fdc
      foreach (var item in filterDataContainerList_.FilterList)
      {
        if (item.Equals(fdc2activate))
        {
          item.FilterActivated = true;
        }
        else
        {
          item.FilterActivated = false;
        }
      }

      if (SourceJournal != null)
      {
        // Without a SourceJournal, IsFilterActive keeps its loaded or default value.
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
    /// Puts filterDataActive_ into the field controls. All checkboxes are cleared first, then each
    /// control takes Checked from the stored entry with the same FieldName. The value is read back
    /// from text only when the entry is checked, so unchecked controls keep their current value.
    /// Controls without an entry stay unchecked. If a name appears twice, the later entry wins,
    /// since the inner loop does not stop.
    /// </summary>
    private void BackFilterToForm()
    {
      //строит обратный фильтр в форме на основание FilterDataActive
      //проверки лень - считаем, что все правильно, что fieldnames сойдутся все

      foreach (var item in this.journalFilterUserControl1.Field_controls)
      {
        item.FilterChecked = false;
      }

      if (filterDataActive_ == null) return;

      if (filterDataActive_.FilterFieldsList != null && filterDataActive_.FilterFieldsList.Count > 0)
      {
        //Есть поля, заполним форму по ним - но по порядку из контролов, а не из списка
        foreach (var item in this.journalFilterUserControl1.Field_controls)
        {
          item.FilterChecked = false;
          foreach (var item2 in filterDataActive_.FilterFieldsList)
          {
            if (item2.FieldName == item.FieldName)
            {
              item.FilterChecked = item2.Checked;
              if (item.FilterChecked)
              {
                item.FieldValue.FieldFromXML(item2.XMLValue);
                item.RefreshData();
              }
              item.RefreshData();
            }
          }

        }
      }
      else
      {
        //поля не определены - сотрем все чекбоксы
        foreach (var item in this.journalFilterUserControl1.Field_controls)
        {
          item.FilterChecked = false;
        }
      }
    }

    /// <summary>
    /// A rename copies the key and text back into the preset carried in Tag and saves at once.
    /// </summary>
    private void KeyComboBox1_OnItemTextChanged(object sender, BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs e)
    {
      if (in_load_settings_combobox) return;

      (e.Item.Tag as FilterDataContainer).Key = e.Item.Key;
      (e.Item.Tag as FilterDataContainer).Name = e.Item.Text;

      SaveXML();
    }

    private void KeyComboBox1_OnItemDeleted(object sender, BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs e)
    {
      //1) Уже выполнилось.
      if (in_load_settings_combobox)
      {
        return;
      }
    }
    private void KeyComboBox1_OnItemCopy(object sender, BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs e)
    {
      //1) Уже выполнилось.
      if (in_load_settings_combobox)
      {
        return;
      }
    }
    /// <summary>
    /// Removes the preset from the list before the combobox removes the item. The save is deferred:
    /// the flag makes KeyComboBox1_OnItemChanged write the file after the next selection has been
    /// activated.
    /// </summary>
    private void KeyComboBox1_OnBeforeItemDelete(object sender, BELLERIA.GUI.Win.KeyComboBox.CancelItemEventArgs e)
    {
      if (in_load_settings_combobox) return;

      need_force_save_ = filterDataContainerList_.DeleteByKey(e.Item.Key);
    }

    bool need_force_save_ = false;

    /// <summary>
    /// A copy duplicates the original preset with the new key and name and clears ReadOnly, so a
    /// copy of the read-only default can be deleted. Placing it in e.Tag makes the new combobox
    /// item carry it. It is then activated and saved.
    /// </summary>
    private void KeyComboBox1_OnBeforeItemCopy(object sender, BELLERIA.GUI.Win.KeyComboBox.KeyTextEventArgs e)
    {
      if (in_load_settings_combobox) return;

      e.Renamed = true;

      FilterDataContainer fdc = (e.ItemOriginal.Tag as FilterDataContainer).Copy();
      fdc.Key = e.Key;
      fdc.Name = e.Text;
      fdc.ReadOnly = false;

      e.Tag = fdc;

      this.filterDataContainerList_.FilterList.Add(fdc);

      this.ActivateFilterDC(fdc);
      this.SaveXML();
    }

    /// <summary>
    /// Activates the chosen preset, then performs any save left pending by a delete. Without a
    /// pending delete, a save happens only if ActivateFilterDC runs the OK handler.
    /// </summary>
    private void KeyComboBox1_OnItemChanged(object sender, BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs e)
    {
      if (in_load_settings_combobox) return;

      ActivateFilterDC(e.Item.Tag as FilterDataContainer);
      if (need_force_save_)
      {
        need_force_save_ = false;
        SaveXML();
      }
    }

    #region DIspose

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Lays out the field panel filling the form, above a bottom strip with the design button, the
    /// preset combobox and the OK/Cancel buttons docked right. It wires the OK, Cancel, design and
    /// FormClosing handlers.
    /// </summary>
    private void InitializeComponent()
    {
      this.panelJournalFilter = new System.Windows.Forms.Panel();
      this.panel2 = new System.Windows.Forms.Panel();
      this.buttonFormDesign = new System.Windows.Forms.Button();
      this.okButtons1 = new BELLERIA.GUI.Win.Common.OkButtons();
      this.keyComboBox1 = new BELLERIA.GUI.Win.KeyComboBox();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelJournalFilter
      // 
      this.panelJournalFilter.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelJournalFilter.Location = new System.Drawing.Point(0, 0);
      this.panelJournalFilter.Name = "panelJournalFilter";
      this.panelJournalFilter.Size = new System.Drawing.Size(782, 355);
      this.panelJournalFilter.TabIndex = 0;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.buttonFormDesign);
      this.panel2.Controls.Add(this.okButtons1);
      this.panel2.Controls.Add(this.keyComboBox1);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel2.Location = new System.Drawing.Point(0, 355);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(782, 51);
      this.panel2.TabIndex = 1;
      // 
      // buttonFormDesign
      // 
      this.buttonFormDesign.Location = new System.Drawing.Point(3, 3);
      this.buttonFormDesign.Name = "buttonFormDesign";
      this.buttonFormDesign.Size = new System.Drawing.Size(45, 45);
      this.buttonFormDesign.TabIndex = 8;
      this.buttonFormDesign.UseVisualStyleBackColor = true;
      this.buttonFormDesign.Click += new System.EventHandler(this.buttonFormDesign_Click);
      // 
      // okButtons1
      // 
      this.okButtons1.AllowIcons = true;
      this.okButtons1.AutoCloseForm = false;
      this.okButtons1.ButtonApplyVisible = false;
      this.okButtons1.ButtonCancelVisible = true;
      this.okButtons1.ButtonOKEnabled = true;
      this.okButtons1.ButtonOKVisible = true;
      this.okButtons1.ButtonSaveAndCloseVisible = false;
      this.okButtons1.ButtonSaveEnabled = false;
      this.okButtons1.ButtonSaveVisible = false;
      this.okButtons1.Dock = System.Windows.Forms.DockStyle.Right;
      this.okButtons1.InterfaceResource = null;
      this.okButtons1.Location = new System.Drawing.Point(680, 0);
      this.okButtons1.Name = "okButtons1";
      this.okButtons1.Size = new System.Drawing.Size(102, 51);
      this.okButtons1.TabIndex = 0;
      this.okButtons1.OK_Click += new System.EventHandler(this.buttonOK_Click);
      this.okButtons1.Cancel_Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // keyComboBox1
      // 
      this.keyComboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.keyComboBox1.Location = new System.Drawing.Point(54, 3);
      this.keyComboBox1.Name = "keyComboBox1";
      this.keyComboBox1.Size = new System.Drawing.Size(620, 45);
      this.keyComboBox1.TabIndex = 9;
      this.keyComboBox1.BringToFront();
      // 
      // JournalFilterForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(782, 406);
      this.Controls.Add(this.panelJournalFilter);
      this.Controls.Add(this.panel2);
      this.MinimumSize = new System.Drawing.Size(162, 250);
      this.Name = "JournalFilterForm";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JournalFilterForm_FormClosing);
      this.panel2.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

  }
}
