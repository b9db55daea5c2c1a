/*
 * Turns the field controls of an embedded JournalFilterUserControl into an IFDFilter for a
 * journal, and keeps named sets of filter values in a FilterDataContainerList shown in
 * keyComboBox1. Init must run first: it stores the parameters container, loads the saved sets or
 * creates a default one, fills the controls from the active set and, if that set was marked
 * activated, applies it at once. OK builds the filter, publishes it through Filter and OnClose,
 * then SaveXML copies the control values back into filterDataActive_ and rewrites the whole list
 * to SettingsFilterDataFile. Combo events copy, rename, delete and switch sets, and
 * in_load_settings_combobox keeps them inert while the combo is being filled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using BELLERIA.GUI.Common;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;

using BELLERIA.GUI.Win.Fields;
// Имена полей.
using BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_SUMMARY;

// ReSharper disable once CheckNamespace
namespace BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO_SUMMARY
{
  /// <summary>
  /// Filter form.
  /// </summary>
  public partial class JournalFilterForm : LocalizableDockableFormBase, IGUIFilter2
  {
    /// <summary>
    /// Filter parameters container.
    /// </summary>
    IFDJournalParametersContainer journalParametersContainer_ = null;

    /// <summary>
    /// List containers for filters.
    /// </summary>
    FilterDataContainerList filterDataContainerList_ = null;

    /// <summary>
    /// Active filter container.
    /// </summary>
    FilterDataContainer filterDataActive_ = null;

    /// <summary>
    /// Current filter.
    /// </summary>
    protected BELLERIA.IFDFilter filter_ = null;

    /// <summary>
    /// Controls list.
    /// </summary>
    protected List<FieldControlBase> fieldFilterControls = new List<FieldControlBase>();

    /// <summary>
    /// Save filter flag.
    /// </summary>
    protected bool save_filter_ = true;

    /// <summary>
    /// Source journal.
    /// </summary>
    public JournalControl SourceJournal = null;

    /// <summary>
    /// Filter user control.
    /// </summary>
    JournalFilterUserControl journalFilterUserControl1 = null;

    /// <summary>
    /// Icon list in form.
    /// </summary>
    Dictionary<string, Icon> allIconList_ = null;

    /// <summary>
    /// Settings file name.
    /// </summary>
    protected string settingsFileName_ = string.Empty;

    /// <summary>
    /// Filter.
    /// </summary>
    public BELLERIA.IFDFilter Filter
    {
      get { return filter_; }
      set { filter_ = value; }
    }

    /// <summary>
    /// Event cancel occurred.
    /// </summary>
    public event EventHandler OnCancel;

    /// <summary>
    /// Event ok occurred.
    /// </summary>
    public event EventHandler OnClose;

    /// <summary>
    /// Icons.
    /// </summary>
    public Dictionary<string, Icon> AllIconList
    {
      // Write-only. Passes the icon dictionary to the OK/Cancel buttons and keeps it for the
      // filter designer.
      set
      {
        allIconList_ = value;
        okButtons1.AllIconList = value;

        // The designer button image is replaced only when the dictionary has a "formsettings"
        // entry; otherwise the image set in the constructor stays.
        if (value.ContainsKey("formsettings"))
          buttonFormDesign.Image = value["formsettings"].ToBitmap();
      }
    }

    /// <summary>
    /// Settings file name.
    /// </summary>
    public string SettingsFileName
    {
      // Lazily cached. With no parameters container it returns an empty string and caches nothing.
      get
      {
        if (journalParametersContainer_ == null) return string.Empty;

        // A cached name counts only when it is not blank, so an empty or whitespace-only value is
        // looked up again on every read.
        if (!string.IsNullOrWhiteSpace(settingsFileName_))
          return settingsFileName_;

        // Falls back to the container's SettingsFilterFile and caches it; if that is blank too,
        // the next read asks the container again.
        settingsFileName_ = journalParametersContainer_.SettingsFilterFile;

        return settingsFileName_;
      }
    }

    /// <summary>
    /// Direct filter form.
    /// </summary>
    public IGUIFilter2 DirectFilterForm
    {
      // The form is its own direct filter form, so callers reach the same instance.
      get { return this; }
    }

    /// <summary>
    /// Flag: filter settings combobox is being loaded.
    /// </summary>
    protected bool in_load_settings_combobox = false;

    /// <summary>
    /// Flag: save needed.
    /// </summary>
    private bool need_force_save_ = false;

    /// <summary>
    /// Filter form.
    /// </summary>
    public JournalFilterForm()
    {
      InitializeComponent();
      // Abort is a marker for "neither OK nor Cancel pressed yet": JournalFilterForm_FormClosing
      // checks for it to turn a plain window close into a cancel, and both button handlers
      // overwrite it.
      DialogResult = System.Windows.Forms.DialogResult.Abort;

      // The filter user control is created here rather than in the designer file and fills
      // panelJournalFilter. It must exist before Init, buttonOK_Click and BackFilterToForm run,
      // since they all read its field controls.
      journalFilterUserControl1 = new JournalFilterUserControl();
      journalFilterUserControl1.Dock = DockStyle.Fill;
      panelJournalFilter.Controls.Add(journalFilterUserControl1);

      if (!DesignMode)
      {
        // Default designer image; AllIconList may replace it later when Init supplies icons.
        buttonFormDesign.Image = global::BELLERIA.Common.IconExManager.FormDesign;

        // Localize leads to doLocalize, which localizes the buttons and the filter user control
        // when the parameters ask for interface localization.
        Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
      }
    }

    /// <summary>
    /// Показ формы фильтра в виде диалогового окна не поддерживается.
    /// </summary>
    /// <returns>Всегда DialogResult.Cancel.</returns>
    public System.Windows.Forms.DialogResult ShowFilterDialog()
    {
      // This form is not shown modally through this method; it always returns Cancel without
      // displaying anything.
      return System.Windows.Forms.DialogResult.Cancel;
    }

    /// <summary>
    /// Initialisation.
    /// </summary>
    /// <param name="journalParametersContainer">Filter parameters container.</param>
    public void Init(IFDJournalParametersContainer journalParametersContainer)
    {
      // Must be set before anything else below, because SettingsFileName, SaveXML and
      // InitFilterSettingsCombobox all read it.
      journalParametersContainer_ = journalParametersContainer;

      // Icons are taken only when the whole GUIManager and WorkPlace chain is present; otherwise
      // the constructor's default designer image remains.
      if ((journalParametersContainer_ != null) &&
        (journalParametersContainer_.GUIManager != null) &&
        (journalParametersContainer_.GUIManager.WorkPlace != null))
      {
        AllIconList = journalParametersContainer_.GUIManager.WorkPlace.ActiveIcons;
      }

      // Seeds the cache behind SettingsFileName so the designer button uses this container's file.
      settingsFileName_ = journalParametersContainer.SettingsFilterFile;

      // The user control must be initialised before InitFilterSettingsCombobox, which writes saved
      // values into its field controls and may apply them right away.
      journalFilterUserControl1.Init(journalParametersContainer_);

      // Loads the saved filter sets, selects the active one and, if it was marked activated,
      // applies it immediately through buttonOK_Click without saving.
      InitFilterSettingsCombobox();
    }

    /// <summary>
    /// OK.
    /// </summary>
    private void buttonOK_Click(object sender, EventArgs e)
    {
      // Группа фильтров, трактуемая как условия типов связанные ИЛИ.
      var fdGroupOr = new BELLERIA.BLL.Common.FDFilter(BELLERIA.BLL.FDFilterGroup_operand.OR);

      // Группа фильтров, трактуемая как условия типов связанные И.
      var fdGroupAnd = new BELLERIA.BLL.Common.FDFilter(BELLERIA.BLL.FDFilterGroup_operand.AND);

      // 'Создана'
      if (this.journalFilterUserControl1.fieldControlCreatedDT.FilterChecked)
        fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlCreatedDT.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, this.journalFilterUserControl1.fieldControlCreatedDT.FieldValue.FieldValue);

      // 'Создал'
      if (this.journalFilterUserControl1.fieldControlCreatedBy.FilterChecked)
        if ((this.journalFilterUserControl1.fieldControlCreatedBy.FieldValue.FieldValue == null)
          || (this.journalFilterUserControl1.fieldControlCreatedBy.FieldValue.FieldValue).Equals(System.Guid.Empty))
          fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlCreatedBy.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal_null, null);
        else fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlCreatedBy.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal, ((BELLERIA.BLL.Fields.FieldRow)this.journalFilterUserControl1.fieldControlCreatedBy.FieldValue).RowID);

      // 'Отчет DRARELIO год за и мес. доку'
      if (this.journalFilterUserControl1.fieldControlQUAVEVIA_Ref.FilterChecked)
        if ((this.journalFilterUserControl1.fieldControlQUAVEVIA_Ref.FieldValue.FieldValue == null)
          || (this.journalFilterUserControl1.fieldControlQUAVEVIA_Ref.FieldValue.FieldValue).Equals(System.Guid.Empty))
          fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlQUAVEVIA_Ref.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal_null, null);
        else fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlQUAVEVIA_Ref.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal, ((BELLERIA.BLL.Fields.GalbeTec)this.journalFilterUserControl1.fieldControlQUAVEVIA_Ref.FieldValue).DocumentID);

      // 'DRARELIO_Статотчет'
      if (this.journalFilterUserControl1.fieldControlPrivoNexRef.FilterChecked)
        if ((this.journalFilterUserControl1.fieldControlPrivoNexRef.FieldValue.FieldValue == null)
          || (this.journalFilterUserControl1.fieldControlPrivoNexRef.FieldValue.FieldValue).Equals(System.Guid.Empty))
          fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlPrivoNexRef.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal_null, null);
        else fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlPrivoNexRef.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal, ((BELLERIA.BLL.Fields.GalbeTec)this.journalFilterUserControl1.fieldControlPrivoNexRef.FieldValue).DocumentID);

      // 'Дата завершения'
      if (this.journalFilterUserControl1.fieldControlFinishedDT.FilterChecked)
        fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlFinishedDT.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, this.journalFilterUserControl1.fieldControlFinishedDT.FieldValue.FieldValue);

      // 'Год'
      if (this.journalFilterUserControl1.fieldControlYear.FilterChecked)
        fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlYear.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, this.journalFilterUserControl1.fieldControlYear.FieldValue.FieldValue);

      // 'Квартал'
      if (this.journalFilterUserControl1.fieldControlQuarter.FilterChecked)
        if (this.journalFilterUserControl1.fieldControlQuarter.FieldValue.ViewValue.ToString().Length > 0)
          fdGroupAnd.AddFilter(
            this.journalFilterUserControl1.fieldControlQuarter.FieldValue.Name,
            BELLERIA.BLL.FDFilter_operand.equal,
            this.journalFilterUserControl1.fieldControlQuarter.FieldValue.ViewValue.ToString());
        else
          fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlQuarter.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, string.Empty);

      // 'Месяц'
      if (this.journalFilterUserControl1.fieldControlMonth.FilterChecked)
        if (this.journalFilterUserControl1.fieldControlMonth.FieldValue.ViewValue.ToString().Length > 0)
          fdGroupAnd.AddFilter(
            this.journalFilterUserControl1.fieldControlMonth.FieldValue.Name,
            BELLERIA.BLL.FDFilter_operand.equal,
            this.journalFilterUserControl1.fieldControlMonth.FieldValue.ViewValue.ToString());
        else
          fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlMonth.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, string.Empty);

      // 'Отчет на дату'
      if (this.journalFilterUserControl1.fieldControlDateOn.FilterChecked)
        fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlDateOn.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, this.journalFilterUserControl1.fieldControlDateOn.FieldValue.FieldValue);

      // 'Признак годовой отчет'
      if (this.journalFilterUserControl1.fieldControlIsYearSummary.FilterChecked)
        if (this.journalFilterUserControl1.fieldControlIsYearSummary.FieldValue.ViewValue.ToString().Length > 0)
          fdGroupAnd.AddFilter(
            this.journalFilterUserControl1.fieldControlIsYearSummary.FieldValue.Name,
            BELLERIA.BLL.FDFilter_operand.equal,
            this.journalFilterUserControl1.fieldControlIsYearSummary.FieldValue.ViewValue.ToString());
        else
          fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlIsYearSummary.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, string.Empty);

      // 'Запись делегирована'
      if (this.journalFilterUserControl1.fieldControlIsDelegated.FilterChecked)
        if (this.journalFilterUserControl1.fieldControlIsDelegated.FieldValue.ViewValue.ToString().Length > 0)
          fdGroupAnd.AddFilter(
            this.journalFilterUserControl1.fieldControlIsDelegated.FieldValue.Name,
            BELLERIA.BLL.FDFilter_operand.equal,
            this.journalFilterUserControl1.fieldControlIsDelegated.FieldValue.ViewValue.ToString());
        else
          fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlIsDelegated.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, string.Empty);

      // 'Делегировал (подписант_МЦФ)'
      if (this.journalFilterUserControl1.fieldControlDelegateApproverDRAROLIO.FilterChecked)
        if ((this.journalFilterUserControl1.fieldControlDelegateApproverDRAROLIO.FieldValue.FieldValue == null)
          || (this.journalFilterUserControl1.fieldControlDelegateApproverDRAROLIO.FieldValue.FieldValue).Equals(System.Guid.Empty))
          fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlDelegateApproverDRAROLIO.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal_null, null);
        else fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlDelegateApproverDRAROLIO.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal, ((BELLERIA.BLL.Fields.GalbeTec)this.journalFilterUserControl1.fieldControlDelegateApproverDRAROLIO.FieldValue).DocumentID);

      // 'Признак ведется сводная таблица'
      if (this.journalFilterUserControl1.fieldControlIsSummary.FilterChecked)
        if (this.journalFilterUserControl1.fieldControlIsSummary.FieldValue.ViewValue.ToString().Length > 0)
          fdGroupAnd.AddFilter(
            this.journalFilterUserControl1.fieldControlIsSummary.FieldValue.Name,
            BELLERIA.BLL.FDFilter_operand.equal,
            this.journalFilterUserControl1.fieldControlIsSummary.FieldValue.ViewValue.ToString());
        else
          fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlIsSummary.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, string.Empty);

      // 'Вид отчета'
      if (this.journalFilterUserControl1.fieldControlReportTypeRef.FilterChecked)
        if ((this.journalFilterUserControl1.fieldControlReportTypeRef.FieldValue.FieldValue == null)
          || (this.journalFilterUserControl1.fieldControlReportTypeRef.FieldValue.FieldValue).Equals(System.Guid.Empty))
          fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlReportTypeRef.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal_null, null);
        else fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlReportTypeRef.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal, ((BELLERIA.BLL.Fields.FieldRow)this.journalFilterUserControl1.fieldControlReportTypeRef.FieldValue).RowID);

      // 'Поле расчитано'
      if (this.journalFilterUserControl1.fieldControlIsCalculated.FilterChecked)
        if (this.journalFilterUserControl1.fieldControlIsCalculated.FieldValue.ViewValue.ToString().Length > 0)
          fdGroupAnd.AddFilter(
            this.journalFilterUserControl1.fieldControlIsCalculated.FieldValue.Name,
            BELLERIA.BLL.FDFilter_operand.equal,
            this.journalFilterUserControl1.fieldControlIsCalculated.FieldValue.ViewValue.ToString());
        else
          fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlIsCalculated.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, string.Empty);

      // 'Подписант'
      if (this.journalFilterUserControl1.fieldControlApproverRef.FilterChecked)
        if ((this.journalFilterUserControl1.fieldControlApproverRef.FieldValue.FieldValue == null)
          || (this.journalFilterUserControl1.fieldControlApproverRef.FieldValue.FieldValue).Equals(System.Guid.Empty))
          fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlApproverRef.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal_null, null);
        else fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlApproverRef.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal, ((BELLERIA.BLL.Fields.FieldRow)this.journalFilterUserControl1.fieldControlApproverRef.FieldValue).RowID);

      // 'Подписан МЧ'
      if (this.journalFilterUserControl1.fieldControlIsSigned.FilterChecked)
        if (this.journalFilterUserControl1.fieldControlIsSigned.FieldValue.ViewValue.ToString().Length > 0)
          fdGroupAnd.AddFilter(
            this.journalFilterUserControl1.fieldControlIsSigned.FieldValue.Name,
            BELLERIA.BLL.FDFilter_operand.equal,
            this.journalFilterUserControl1.fieldControlIsSigned.FieldValue.ViewValue.ToString());
        else
          fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlIsSigned.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, string.Empty);

      // 'Тип отчета'
      if (this.journalFilterUserControl1.fieldControlReportType.FilterChecked)
        if (this.journalFilterUserControl1.fieldControlReportType.FieldValue.ViewValue.ToString().Length > 0)
          fdGroupAnd.AddFilter(
            this.journalFilterUserControl1.fieldControlReportType.FieldValue.Name,
            BELLERIA.BLL.FDFilter_operand.equal,
            this.journalFilterUserControl1.fieldControlReportType.FieldValue.ViewValue.ToString());
        else
          fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlReportType.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, string.Empty);

      // 'Обоснование'
      if (this.journalFilterUserControl1.fieldControlTagComment.FilterChecked)
        if (this.journalFilterUserControl1.fieldControlTagComment.FieldValue.FieldValue != null
          && this.journalFilterUserControl1.fieldControlTagComment.FieldValue.FieldValue.ToString().Length > 0)
          fdGroupAnd.AddFilter(
            this.journalFilterUserControl1.fieldControlTagComment.FieldValue.Name,
            BELLERIA.BLL.FDFilter_operand.contains,
            this.journalFilterUserControl1.fieldControlTagComment.FieldValue.FieldValue.ToString());
        else
          fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlTagComment.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, string.Empty);

      // 'Признак итоговая ведомость'
      if (this.journalFilterUserControl1.fieldControlIsSubSummary.FilterChecked)
        if (this.journalFilterUserControl1.fieldControlIsSubSummary.FieldValue.ViewValue.ToString().Length > 0)
          fdGroupAnd.AddFilter(
            this.journalFilterUserControl1.fieldControlIsSubSummary.FieldValue.Name,
            BELLERIA.BLL.FDFilter_operand.equal,
            this.journalFilterUserControl1.fieldControlIsSubSummary.FieldValue.ViewValue.ToString());
        else
          fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlIsSubSummary.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, string.Empty);

      // 'Час.Нед./Дек./День'
      if (this.journalFilterUserControl1.fieldControlWeekNumber.FilterChecked)
        fdGroupAnd.AddFilter(this.journalFilterUserControl1.fieldControlWeekNumber.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, this.journalFilterUserControl1.fieldControlWeekNumber.FieldValue.FieldValue);


      // All filter together.
      IFDFilter all_filters_together = new BELLERIA.BLL.Common.FDFilter();

      // Adding group OR
      if (!fdGroupOr.IsEmpty) all_filters_together.AddFilterGroup(fdGroupOr);

      // Adding group AND
      if (!fdGroupAnd.IsEmpty)
      {
        // The AND conditions are copied one at a time into the top-level filter rather than nested
        // as a group, while the OR group is added as a group only when it has conditions. With
        // nothing checked, the filter published below has no conditions.
        foreach (var v in fdGroupAnd.Filters)
          all_filters_together.AddFilter(v);
      }

      // Each condition comes from one checked control. A reference with a null value or Guid.Empty
      // becomes equal_null on Name + "_ID"; otherwise it becomes equal on Name + "_ID" with RowID
      // or DocumentID. A ViewValue-based field compares with its view text, or with an empty
      // string when that text is empty. The comment field uses contains for non-empty text, and
      // dates, year and week number use equal with the raw value.
      Filter = all_filters_together;
      // OK replaces the Abort marker, so a later form close is no longer treated as a cancel in
      // JournalFilterForm_FormClosing.
      base.DialogResult = System.Windows.Forms.DialogResult.OK;

      // Handlers run before SaveXML, so they can already read Filter, but the settings file has
      // not been rewritten yet when they run.
      OnClose?.Invoke(this, new EventArgs());

      // Persists the values just applied into the active set. It is skipped while save_filter_ is
      // false during the automatic apply at load.
      SaveXML();
    }

    /// <summary>
    /// Save xml file.
    /// </summary>
    private void SaveXML()
    {
      // Cleared only around the automatic apply in InitFilterSettingsCombobox, so reapplying
      // values just read from the file does not write them straight back.
      if (!save_filter_) return;

      // Nothing is written without a parameters container and a non-blank data file path, but the
      // rest of the form keeps working in memory.
      if (
        (journalParametersContainer_ != null) &&
        (!string.IsNullOrWhiteSpace(journalParametersContainer_.SettingsFilterDataFile)))
      {
        // This is the same object held in filterDataContainerList_, so changes made through
        // fdc2save show up in the list that GetSettings serializes below.
        FilterDataContainer fdc2save = filterDataActive_;

        // Same pattern for every field below: a checked field stores its value as FieldForXML
        // text, and an unchecked one stores its name, false and an empty string. Each field
        // therefore always has an entry, and a stale value from an earlier save is replaced.
        if (this.journalFilterUserControl1.fieldControlCreatedDT.FilterChecked)
        {
          // AddOrReplaceField is keyed by FieldName, and BackFilterToForm matches on that same
          // name when reading the set back.
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlCreatedDT.FieldName,
            this.journalFilterUserControl1.fieldControlCreatedDT.FilterChecked,
            this.journalFilterUserControl1.fieldControlCreatedDT.FieldValue.FieldForXML());
        }
        else
        {
          // Unchecked: the value is cleared, so unchecking a field and pressing OK drops its old
          // value from the file.
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlCreatedDT.FieldName,
            this.journalFilterUserControl1.fieldControlCreatedDT.FilterChecked,
            string.Empty);
        }

        if (this.journalFilterUserControl1.fieldControlCreatedBy.FilterChecked)
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlCreatedBy.FieldName,
            this.journalFilterUserControl1.fieldControlCreatedBy.FilterChecked,
            this.journalFilterUserControl1.fieldControlCreatedBy.FieldValue.FieldForXML());
        }
        else
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlCreatedBy.FieldName,
            this.journalFilterUserControl1.fieldControlCreatedBy.FilterChecked,
            string.Empty);
        }

        if (this.journalFilterUserControl1.fieldControlQUAVEVIA_Ref.FilterChecked)
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlQUAVEVIA_Ref.FieldName,
            this.journalFilterUserControl1.fieldControlQUAVEVIA_Ref.FilterChecked,
            this.journalFilterUserControl1.fieldControlQUAVEVIA_Ref.FieldValue.FieldForXML());
        }
        else
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlQUAVEVIA_Ref.FieldName,
            this.journalFilterUserControl1.fieldControlQUAVEVIA_Ref.FilterChecked,
            string.Empty);
        }

        if (this.journalFilterUserControl1.fieldControlPrivoNexRef.FilterChecked)
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlPrivoNexRef.FieldName,
            this.journalFilterUserControl1.fieldControlPrivoNexRef.FilterChecked,
            this.journalFilterUserControl1.fieldControlPrivoNexRef.FieldValue.FieldForXML());
        }
        else
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlPrivoNexRef.FieldName,
            this.journalFilterUserControl1.fieldControlPrivoNexRef.FilterChecked,
            string.Empty);
        }

        if (this.journalFilterUserControl1.fieldControlFinishedDT.FilterChecked)
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlFinishedDT.FieldName,
            this.journalFilterUserControl1.fieldControlFinishedDT.FilterChecked,
            this.journalFilterUserControl1.fieldControlFinishedDT.FieldValue.FieldForXML());
        }
        else
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlFinishedDT.FieldName,
            this.journalFilterUserControl1.fieldControlFinishedDT.FilterChecked,
            string.Empty);
        }

        if (this.journalFilterUserControl1.fieldControlYear.FilterChecked)
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlYear.FieldName,
            this.journalFilterUserControl1.fieldControlYear.FilterChecked,
            this.journalFilterUserControl1.fieldControlYear.FieldValue.FieldForXML());
        }
        else
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlYear.FieldName,
            this.journalFilterUserControl1.fieldControlYear.FilterChecked,
            string.Empty);
        }

        if (this.journalFilterUserControl1.fieldControlQuarter.FilterChecked)
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlQuarter.FieldName,
            this.journalFilterUserControl1.fieldControlQuarter.FilterChecked,
            this.journalFilterUserControl1.fieldControlQuarter.FieldValue.FieldForXML());
        }
        else
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlQuarter.FieldName,
            this.journalFilterUserControl1.fieldControlQuarter.FilterChecked,
            string.Empty);
        }

        if (this.journalFilterUserControl1.fieldControlMonth.FilterChecked)
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlMonth.FieldName,
            this.journalFilterUserControl1.fieldControlMonth.FilterChecked,
            this.journalFilterUserControl1.fieldControlMonth.FieldValue.FieldForXML());
        }
        else
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlMonth.FieldName,
            this.journalFilterUserControl1.fieldControlMonth.FilterChecked,
            string.Empty);
        }

        if (this.journalFilterUserControl1.fieldControlDateOn.FilterChecked)
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlDateOn.FieldName,
            this.journalFilterUserControl1.fieldControlDateOn.FilterChecked,
            this.journalFilterUserControl1.fieldControlDateOn.FieldValue.FieldForXML());
        }
        else
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlDateOn.FieldName,
            this.journalFilterUserControl1.fieldControlDateOn.FilterChecked,
            string.Empty);
        }

        if (this.journalFilterUserControl1.fieldControlIsYearSummary.FilterChecked)
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlIsYearSummary.FieldName,
            this.journalFilterUserControl1.fieldControlIsYearSummary.FilterChecked,
            this.journalFilterUserControl1.fieldControlIsYearSummary.FieldValue.FieldForXML());
        }
        else
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlIsYearSummary.FieldName,
            this.journalFilterUserControl1.fieldControlIsYearSummary.FilterChecked,
            string.Empty);
        }

        if (this.journalFilterUserControl1.fieldControlIsDelegated.FilterChecked)
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlIsDelegated.FieldName,
            this.journalFilterUserControl1.fieldControlIsDelegated.FilterChecked,
            this.journalFilterUserControl1.fieldControlIsDelegated.FieldValue.FieldForXML());
        }
        else
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlIsDelegated.FieldName,
            this.journalFilterUserControl1.fieldControlIsDelegated.FilterChecked,
            string.Empty);
        }

        if (this.journalFilterUserControl1.fieldControlDelegateApproverDRAROLIO.FilterChecked)
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlDelegateApproverDRAROLIO.FieldName,
            this.journalFilterUserControl1.fieldControlDelegateApproverDRAROLIO.FilterChecked,
            this.journalFilterUserControl1.fieldControlDelegateApproverDRAROLIO.FieldValue.FieldForXML());
        }
        else
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlDelegateApproverDRAROLIO.FieldName,
            this.journalFilterUserControl1.fieldControlDelegateApproverDRAROLIO.FilterChecked,
            string.Empty);
        }


        if (this.journalFilterUserControl1.fieldControlIsSummary.FilterChecked)
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlIsSummary.FieldName,
            this.journalFilterUserControl1.fieldControlIsSummary.FilterChecked,
            this.journalFilterUserControl1.fieldControlIsSummary.FieldValue.FieldForXML());
        }
        else
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlIsSummary.FieldName,
            this.journalFilterUserControl1.fieldControlIsSummary.FilterChecked,
            string.Empty);
        }

        if (this.journalFilterUserControl1.fieldControlReportTypeRef.FilterChecked)
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlReportTypeRef.FieldName,
            this.journalFilterUserControl1.fieldControlReportTypeRef.FilterChecked,
            this.journalFilterUserControl1.fieldControlReportTypeRef.FieldValue.FieldForXML());
        }
        else
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlReportTypeRef.FieldName,
            this.journalFilterUserControl1.fieldControlReportTypeRef.FilterChecked,
            string.Empty);
        }

        if (this.journalFilterUserControl1.fieldControlIsCalculated.FilterChecked)
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlIsCalculated.FieldName,
            this.journalFilterUserControl1.fieldControlIsCalculated.FilterChecked,
            this.journalFilterUserControl1.fieldControlIsCalculated.FieldValue.FieldForXML());
        }
        else
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlIsCalculated.FieldName,
            this.journalFilterUserControl1.fieldControlIsCalculated.FilterChecked,
            string.Empty);
        }

        if (this.journalFilterUserControl1.fieldControlApproverRef.FilterChecked)
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlApproverRef.FieldName,
            this.journalFilterUserControl1.fieldControlApproverRef.FilterChecked,
            this.journalFilterUserControl1.fieldControlApproverRef.FieldValue.FieldForXML());
        }
        else
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlApproverRef.FieldName,
            this.journalFilterUserControl1.fieldControlApproverRef.FilterChecked,
            string.Empty);
        }

        if (this.journalFilterUserControl1.fieldControlIsSigned.FilterChecked)
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlIsSigned.FieldName,
            this.journalFilterUserControl1.fieldControlIsSigned.FilterChecked,
            this.journalFilterUserControl1.fieldControlIsSigned.FieldValue.FieldForXML());
        }
        else
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlIsSigned.FieldName,
            this.journalFilterUserControl1.fieldControlIsSigned.FilterChecked,
            string.Empty);
        }

        if (this.journalFilterUserControl1.fieldControlReportType.FilterChecked)
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlReportType.FieldName,
            this.journalFilterUserControl1.fieldControlReportType.FilterChecked,
            this.journalFilterUserControl1.fieldControlReportType.FieldValue.FieldForXML());
        }
        else
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlReportType.FieldName,
            this.journalFilterUserControl1.fieldControlReportType.FilterChecked,
            string.Empty);
        }

        if (this.journalFilterUserControl1.fieldControlTagComment.FilterChecked)
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlTagComment.FieldName,
            this.journalFilterUserControl1.fieldControlTagComment.FilterChecked,
            this.journalFilterUserControl1.fieldControlTagComment.FieldValue.FieldForXML());
        }
        else
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlTagComment.FieldName,
            this.journalFilterUserControl1.fieldControlTagComment.FilterChecked,
            string.Empty);
        }

        if (this.journalFilterUserControl1.fieldControlIsSubSummary.FilterChecked)
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlIsSubSummary.FieldName,
            this.journalFilterUserControl1.fieldControlIsSubSummary.FilterChecked,
            this.journalFilterUserControl1.fieldControlIsSubSummary.FieldValue.FieldForXML());
        }
        else
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlIsSubSummary.FieldName,
            this.journalFilterUserControl1.fieldControlIsSubSummary.FilterChecked,
            string.Empty);
        }

        if (this.journalFilterUserControl1.fieldControlWeekNumber.FilterChecked)
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlWeekNumber.FieldName,
            this.journalFilterUserControl1.fieldControlWeekNumber.FilterChecked,
            this.journalFilterUserControl1.fieldControlWeekNumber.FieldValue.FieldForXML());
        }
        else
        {
          fdc2save.AddOrReplaceField(
            this.journalFilterUserControl1.fieldControlWeekNumber.FieldName,
            this.journalFilterUserControl1.fieldControlWeekNumber.FilterChecked,
            string.Empty);
        }

        // With a journal attached, the set's activated flag follows the journal's
        // FilterActionActivated; without one it is true. InitFilterSettingsCombobox uses this flag
        // on the next load to pick the set and apply it automatically.
        if (SourceJournal != null) fdc2save.FilterActivated = SourceJournal.FilterActionActivated;
        else fdc2save.FilterActivated = true;

        // Leaves at most the saved set activated. For sets A, B and C with B saved, A and C are
        // cleared, so the next load finds B.
        foreach (FilterDataContainer fdc2try in this.filterDataContainerList_.FilterList)
        {
          // The empty branch keeps fdc2save's own flag as set above; only the other sets are
          // changed.
          if (fdc2save.Equals(fdc2try))
          { }
          else fdc2try.FilterActivated = false;
        }

        // The whole list is serialized, not just the active set, so renames, copies and deletions
        // made through the combo are written too.
        var data2xml = this.filterDataContainerList_.GetSettings();

        // Overwrites the file in full. No exception is caught here, so an I/O failure reaches the
        // caller, which may be an OK click or a combo event.
        File.WriteAllText(journalParametersContainer_.SettingsFilterDataFile, data2xml);
      }
    }

    /// <summary>
    /// Cancel.
    /// </summary>
    private void buttonCancel_Click(object sender, EventArgs e)
    {
      // Replaces the Abort marker so JournalFilterForm_FormClosing does not raise OnCancel a
      // second time when the form closes.
      base.DialogResult = System.Windows.Forms.DialogResult.Cancel;

      // Nothing is saved on cancel; Filter keeps whatever the last OK produced.
      OnCancel?.Invoke(this, new EventArgs());
    }

    /// <summary>
    /// Закрытие формы.
    /// </summary>
    private void JournalFilterForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Only a close with no OK or Cancel pressed since construction counts here. It is reported
      // as a cancel so the owner gets an event for every way the form ends.
      if (DialogResult == System.Windows.Forms.DialogResult.Abort)
      {
        base.DialogResult = System.Windows.Forms.DialogResult.Cancel;

        OnCancel?.Invoke(this, new EventArgs());
      }
    }

    /// <summary>
    /// Локализация формы.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      // Only interface localization is handled; for other kinds of localization this does nothing.
      if (localizeParameters.LocalizeInterface)
      {
        this.okButtons1.Localize(localizeParameters);
        this.journalFilterUserControl1.Localize(localizeParameters);
      }
    }

    /// <summary>
    /// Filter designer.
    /// </summary>
    private void buttonFormDesign_Click(object sender, EventArgs e)
    {
      // The designer is not opened in design mode or while the form cannot take focus.
      if (this.DesignMode) return;
      if (!this.CanSelect) return;

      // SettingsFileName is used rather than the data file, so the designer works on
      // SettingsFilterFile, not on the saved value sets.
      this.journalFilterUserControl1.DesignFilter(SettingsFileName, allIconList_);
    }

    /// <summary>
    /// Инициализация combobox'а проектов контрола JournalFilterUserControl.
    /// </summary>
    private void InitFilterSettingsCombobox()
    {
      // While this is set, every combo handler returns at once, so Init and SelectItemByTag below
      // cannot trigger activation, copying, deletion or saving.
      in_load_settings_combobox = true;

      // Тексты подсказок кнопок и сообщения
      // этого комбобоксика.
      keyComboBox1.ToolTipCopySet = Resources.FD.GUI.Win.Journal.FilterForm.Resource.CopyToolTip;
      // Tooltips and the delete confirmation text come from the filter form's resources.
      keyComboBox1.ToolTipDeleteSet = Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteToolTip;
      keyComboBox1.DeleteMessage = Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteMessage;

      // Регистрация событий комбобокса
      keyComboBox1.OnBeforeItemCopy += KeyComboBox1_OnBeforeItemCopy;
      // Handlers are attached on every call, so each call of Init adds another subscription to
      // each of these events.
      keyComboBox1.OnBeforeItemDelete += KeyComboBox1_OnBeforeItemDelete;
      keyComboBox1.OnItemChanged += KeyComboBox1_OnItemChanged;
      keyComboBox1.OnItemTextChanged += KeyComboBox1_OnItemTextChanged;
      keyComboBox1.OnItemCopy += KeyComboBox1_OnItemCopy;
      keyComboBox1.OnItemDeleted += KeyComboBox1_OnItemDeleted;

      // Stays false when the file is missing or fails to parse, and either case leads to the
      // default list below.
      bool filterDataLoaded = false;

      // load known filters
      if (File.Exists(journalParametersContainer_.SettingsFilterDataFile))
      {
        // Read outside the try, so an error reading the file is not caught here, while a parse
        // error in LoadSettings is.
        var filterDataContainerList_xml =
          File.ReadAllText(journalParametersContainer_.SettingsFilterDataFile);

        try
        {
          // Assigned only if LoadSettings succeeds, so a failed parse leaves the list null and the
          // default list below replaces it.
          filterDataContainerList_ =
            FilterDataContainerList.LoadSettings(filterDataContainerList_xml);

          filterDataLoaded = true;

          // The first set marked activated becomes active. If none is marked, filterDataActive_
          // stays null and the first set is chosen further down.
          foreach (var filterDataContainer_ in filterDataContainerList_.FilterList)
          {
            if (filterDataContainer_.FilterActivated)
            {
              filterDataActive_ = filterDataContainer_;
              break;
            }
          }
        }
        catch
        {
          // just no data.
        }
      }

      // load editable filters
      if (!filterDataLoaded)
      {
        // Default when no saved data is usable: one read-only set under the resource default name,
        // with a fresh GUID key and the list not marked active.
        filterDataContainerList_ = new FilterDataContainerList();
        filterDataContainerList_.IsFilterActive = false;
        FilterDataContainer fdc_ = new FilterDataContainer();
        fdc_.Name = Resources.FD.GUI.Win.Journal.FilterForm.Resource.DefaultFilterName;
        fdc_.Key = System.Guid.NewGuid().ToString();
        // Read-only means the combo item below cannot be deleted, so at least this set always
        // remains in a fresh list.
        fdc_.ReadOnly = true;
        filterDataContainerList_.FilterList.Add(fdc_);
        filterDataActive_ = fdc_;
      }

      // init items in combobox
      var filterDataContainerList2combo_ = new List<KeyComboBox.KeyComboBoxItem>();
      // One combo item per set, in list order. The Tag carries the container itself, so handlers
      // get the set from e.Item.Tag without looking up the key.
      foreach (FilterDataContainer filterDataContainer_ in filterDataContainerList_.FilterList)
      {
        KeyComboBox.KeyComboBoxItem item_ = new KeyComboBox.KeyComboBoxItem();
        item_.Key = filterDataContainer_.Key;
        item_.Text = filterDataContainer_.Name;
        // Read-only sets get no delete option; copies made in KeyComboBox1_OnBeforeItemCopy are
        // always deletable.
        item_.AllowDelete = !filterDataContainer_.ReadOnly;
        item_.Tag = filterDataContainer_;
        filterDataContainerList2combo_.Add(item_);
      }

      // Assumes the list holds at least one set; for a loaded file this takes the first set when
      // none was marked activated.
      if (filterDataActive_ == null)
        filterDataActive_ = filterDataContainerList_.FilterList[0];

      keyComboBox1.Init(filterDataContainerList2combo_);

      // Selected by Tag reference, so the item found is the one made for filterDataActive_ in the
      // loop above.
      keyComboBox1.SelectItemByTag(filterDataActive_);

      // Copies the active set's saved checks and values into the field controls before any filter
      // is built from them.
      BackFilterToForm();

      // Only a set saved as activated is applied on load. The apply runs with saving off, so the
      // file just read is not written back, and the flag is restored at once so later OK clicks
      // save again.
      if (filterDataActive_.FilterActivated)
      {
        save_filter_ = false;
        buttonOK_Click(this, new EventArgs());
        save_filter_ = true;
      }

      // Cleared last, after the automatic apply, so combo events raised during the whole load are
      // ignored.
      in_load_settings_combobox = false;
    }

    /// <summary>
    /// Активация заданного из списка фильтра.
    /// </summary>
    /// <param name="fdc2activate">FieldFilterDataContainer, который нужно отобразить.</param>
    protected void ActivateFilterDC(FilterDataContainer fdc2activate)
    {
      // Makes activation exclusive: for sets A, B and C, activating C leaves only C with
      // FilterActivated true.
      foreach (FilterDataContainer fdc_ in filterDataContainerList_.FilterList)
      {
        if (fdc_.Equals(fdc2activate))
        {
          fdc_.FilterActivated = true;
        }
        else
        {
          fdc_.FilterActivated = false;
        }
      }

      if (SourceJournal != null)
      {
        // The list-level active flag follows the journal when one is attached; with no journal it
        // keeps its current value.
        filterDataContainerList_.IsFilterActive = SourceJournal.FilterActionActivated;
      }

      // Must be set before BackFilterToForm, which reads the active set, and before any
      // buttonOK_Click, whose SaveXML writes into it.
      filterDataActive_ = fdc2activate;

      // Replaces the controls' checks and values with the newly active set's, so unsaved edits in
      // the controls are lost.
      BackFilterToForm();

      // На случай, если именно при этой активации нужно переинициализировать журнал.
      if (filterDataContainerList_.IsFilterActive)
      {
        // Applies the set at once and, since save_filter_ is normally true here, also saves the
        // list with this set activated. When the list is not active, only the controls change.
        buttonOK_Click(this, new EventArgs());
      }
    }

    /// <summary>
    /// Активация сохраненного набора фильтров в списке.
    /// </summary>
    private void BackFilterToForm()
    {
      // Uncheck all fields.
      foreach (IFieldControl fc_ in this.journalFilterUserControl1.Field_controls)
      {
        // Every control is unchecked first, so fields with no entry in the active set end up
        // unchecked.
        fc_.FilterChecked = false;
      }

      // With no active set the form simply stays with all filters unchecked.
      if (filterDataActive_ == null) return;

      // Fill fields.
      if ((filterDataActive_.FilterFieldsList != null) &&
          (filterDataActive_.FilterFieldsList.Count > 0))
      {
        // Matches saved entries to controls by FieldName. Entries with no matching control are
        // ignored, and if a name appears twice the last entry's check state wins.
        foreach (IFieldControl fc_ in this.journalFilterUserControl1.Field_controls)
        {
          fc_.FilterChecked = false;
          foreach (FilterDataFieldContainer fdfc_ in filterDataActive_.FilterFieldsList)
          {
            if (fdfc_.FieldName == fc_.FieldName)
            {
              // Only checked entries restore a value; an unchecked entry leaves the control's
              // current value and only clears its check.
              fc_.FilterChecked = fdfc_.Checked;
              if (fc_.FilterChecked)
              {
                // The saved text is parsed back by FieldFromXML, the counterpart of the
                // FieldForXML call used in SaveXML.
                fc_.FieldValue.FieldFromXML(fdfc_.XMLValue);
                fc_.RefreshData();
              }
              fc_.RefreshData();
            }
          }
        }
      }
      else
      {
        // An active set with no saved fields, such as the default set, leaves every filter
        // unchecked.
        foreach (IFieldControl fc_ in this.journalFilterUserControl1.Field_controls)
        {
          fc_.FilterChecked = false;
        }
      }
    }

    /// <summary>
    /// Событие: текст изменен пользователем.
    /// </summary>
    private void KeyComboBox1_OnItemTextChanged(object sender, KeyComboBox.ItemEventArgs e)
    {
      // Ignored during the initial combo fill; after that a user rename updates the set's key and
      // name in place.
      if (in_load_settings_combobox) return;

      (e.Item.Tag as FilterDataContainer).Key = e.Item.Key;
      (e.Item.Tag as FilterDataContainer).Name = e.Item.Text;

      // Renames are saved immediately, with the same save_filter_ and data file checks as an OK
      // click.
      SaveXML();
    }

    /// <summary>
    /// Событие: удален айтем
    /// </summary>
    private void KeyComboBox1_OnItemDeleted(object sender, KeyComboBox.ItemEventArgs e)
    {
    }

    /// <summary>
    /// Событие: скопирован айтем.
    /// </summary>
    private void KeyComboBox1_OnItemCopy(object sender, KeyComboBox.ItemEventArgs e)
    {
    }

    /// <summary>
    /// Событие: В момент удаления очередного айтема.
    /// </summary>
    private void KeyComboBox1_OnBeforeItemDelete(object sender, KeyComboBox.CancelItemEventArgs e)
    {
      if (in_load_settings_combobox) return;

      // The set is removed from the list here, but nothing is written yet. The result is kept so
      // the next OnItemChanged saves the list; for example, when DeleteByKey returns true, the
      // following selection change writes the file without the deleted set.
      need_force_save_ = this.filterDataContainerList_.DeleteByKey(e.Item.Key);
    }

    /// <summary>
    /// Событие: В момент копирования очередного айтема.
    /// </summary>
    private void KeyComboBox1_OnBeforeItemCopy(object sender, KeyComboBox.KeyTextEventArgs e)
    {
      // During the initial combo fill no copy is made.
      if (in_load_settings_combobox) return;

      // Tells the combo the item key and text were supplied through the event arguments used
      // below.
      e.Renamed = true;

      // The copy takes the original set's values but gets the new key and name from the combo and
      // is always editable, even when copied from the read-only default.
      FilterDataContainer fdc_ = (e.ItemOriginal.Tag as FilterDataContainer).Copy();
      fdc_.Key = e.Key;
      fdc_.Name = e.Text;
      fdc_.ReadOnly = false;
      // Returning the container in e.Tag ties the new combo item to it, as the load loop does for
      // existing items.
      e.Tag = fdc_;

      // Added before activation, so ActivateFilterDC finds it in the list and clears every other
      // set's activated flag.
      this.filterDataContainerList_.FilterList.Add(fdc_);

      // При этом еще следует активировать на этой форме... его...
      ActivateFilterDC(fdc_);

      // The copy is saved right away; ActivateFilterDC may already have saved it through
      // buttonOK_Click when the list is active.
      SaveXML();
    }

    /// <summary>
    /// Событие: Комбобокс изменен. Нужно активировать требуемый набор фильтров.
    /// </summary>
    private void KeyComboBox1_OnItemChanged(object sender, KeyComboBox.ItemEventArgs e)
    {
      // Selection changes made by Init and SelectItemByTag during loading are ignored here.
      if (in_load_settings_combobox) return;

      // Switching the selection activates that set, fills the controls and, when the list is
      // active, applies and saves it.
      ActivateFilterDC(e.Item.Tag as FilterDataContainer);
      // Completes a deletion recorded in KeyComboBox1_OnBeforeItemDelete. The flag is cleared
      // before saving, so the pending save happens only once.
      if (need_force_save_)
      {
        need_force_save_ = false;
        SaveXML();
      }
    }
  }
}
