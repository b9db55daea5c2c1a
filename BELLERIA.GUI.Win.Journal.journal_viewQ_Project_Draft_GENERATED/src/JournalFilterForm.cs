/*
 * Shows a filter dialog for a journal and also keeps named filter variants on disk. The
 * JournalFilterUserControl placed in the form holds the field controls. On OK, every checked field
 * becomes one condition, and all conditions are combined into one filter, which is published
 * through Filter and OnClose. The settings of the active variant are then written to
 * SettingsFilterDataFile. Init must run before the form is used: it stores the parameters
 * container, initialises the user control and loads the variants into keyComboBox1. It then
 * restores the active variant onto the fields and, if that variant was in use, replays OK without
 * saving. The in_load_settings_combobox flag makes the combobox handlers return early during
 * loading, and DialogResult starts as Abort so that closing the window counts as Cancel.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Fields;
using static BELLERIA.GUI.Win.KeyComboBox;

#endregion

namespace BELLERIA.GUI.Win.Journal.journal_viewQ_Project_Draft_GENERATED
{
/// <summary>
/// Форма параметров фильтра для журнала 
/// </summary>
public partial class JournalFilterForm : BELLERIA.GUI.Win.Common.LocalizableDockableFormBase, BELLERIA.GUI.Win.IGUIFilter2
{
    #region Variables and Properties

    /// <summary>
    /// Контейнер параметров запуска журнала
    /// </summary>
    private BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;

    /// <summary>
    /// Коллекция существующих вариантов настроек фильтра
    /// </summary>
    private FilterDataContainerList filterDataContainerList_ = null;

    /// <summary>
    /// Активный вариант настроек фильтра
    /// </summary>
    private FilterDataContainer filterDataActive_ = null;

    /// <summary>
    /// Filter - возвращает сформированный фильтр
    /// </summary>
    public BELLERIA.IFDFilter Filter
    {
        // Stays null until buttonOK_Click assigns it or a caller sets it through this property.
        get { return filter_; }
        set { filter_ = value; }
    }

    /// <summary>
    /// Field - Фильтр значений полей, отображенных на форме
    /// </summary>
    protected BELLERIA.IFDFilter filter_ = null;
    /// <summary>
    /// Поля фильтра, используемые на форме
    /// </summary>
    protected List<FieldControlBase> fieldFilterControls = new List<FieldControlBase>();
    /// <summary>
    /// When false, SaveXML returns at once; InitFilterSettingsCombobox clears it while replaying OK
    /// so that restoring a saved filter does not rewrite the file.
    /// </summary>
    protected bool save_filter_ = true;

    /// <summary>
    /// Ссылка на жунрал, выполнивший вызов формы фильтра
    /// </summary>
    public JournalControl SourceJournal = null;

    /// <summary>
    /// Событие OnCancel - возникает, когда пользователь отменяет работу формы, нажав кнопку cancel
    /// </summary>
    public event System.EventHandler OnCancel;

    /// <summary>
    /// Событие OnClose - возникает, когда пользователь закрывает форму, нажав кнопку ok
    /// </summary>
    public event System.EventHandler OnClose;

    /// <summary>
    /// Контрол с непосредственным содержимым фильтра для журнала
    /// </summary>
    private JournalFilterUserControl journalFilterUserControl1 = null;
    /// <summary>
    /// Иконки
    /// </summary>
    private System.Collections.Generic.Dictionary<string, Icon> allIconList_ = null;
    /// <summary>
    /// Иконки
    /// </summary>
    public Dictionary<string, Icon> AllIconList
    {
        // Write-only: the dictionary is kept for the design button and also handed to the
        // OK/Cancel buttons.
        set
        {
            allIconList_ = value;
            okButtons1.AllIconList = value;
            #region Set icons for buttons
            // The "formsettings" icon, when present, replaces the IconManager.FormDesign image
            // that the constructor put on the design button; otherwise that image stays.
            if (value.ContainsKey("formsettings"))
            {
                buttonFormDesign.Image = value["formsettings"].ToBitmap();
            }
            #endregion
        }
    }
    /// <summary>
    /// Полный путь и имя файла настроек
    /// </summary>
    public string SettingsFileName
    {
        get 
        {
            // Without a parameters container there is no path, so an empty string is returned and
            // nothing is cached.
            if (journalParametersContainer_ == null) return string.Empty;
            // Init stores SettingsFilterFile in settingsFileName_, so this usually returns that
            // cached value; a blank cached value is read again from the container on each call.
            if (!string.IsNullOrWhiteSpace(settingsFileName_)) return settingsFileName_;
            settingsFileName_ = journalParametersContainer_.SettingsFilterFile;
            return settingsFileName_;

        }
    }
    protected string settingsFileName_ = string.Empty;

    #region IGUIFilter2 Members
    /// <summary>
    /// GUIFilter2 - форма фильтра, поддерживающая алгоритм фильтрации ссылочных данных, реализованный в FD
    /// </summary>
    public BELLERIA.GUI.Win.IGUIFilter2 DirectFilterForm
    {
        // The class implements IGUIFilter2 itself, so this cast always yields this form.
        get { return this as BELLERIA.GUI.Win.IGUIFilter2; }
    }

    /// <summary>
    /// No dialog is shown here and the result is always Cancel; the filter reaches callers through
    /// the OK button, Filter and OnClose instead.
    /// </summary>
    public DialogResult ShowFilterDialog()
    {
        return DialogResult.Cancel;
    }


    /// <summary>
    /// True only while InitFilterSettingsCombobox runs; every combobox handler that checks it
    /// returns at once, so filling and selecting items causes no activation or save.
    /// </summary>
    protected bool in_load_settings_combobox = false;
    #endregion

    #endregion

    #region Constructors

    public JournalFilterForm() : base()
    {
        InitializeComponent();
        // Abort serves as a marker for "neither OK nor Cancel pressed yet";
        // JournalFilterForm_FormClosing turns it into Cancel.
        this.DialogResult = DialogResult.Abort;

        // The user control must exist before Localize below, because doLocalize forwards
        // localisation to it.
        journalFilterUserControl1 = new JournalFilterUserControl();
        this.journalFilterUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelJournalFilter.Controls.Add(this.journalFilterUserControl1);
        // In the designer, the icon manager and localisation are skipped, and the form is left
        // with only the designer layout and the user control.
        if (!DesignMode)
        {
            #region Set icons for buttons
            this.buttonFormDesign.Image = BELLERIA.Common.IconManager.FormDesign;
            #endregion

            this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, false, true, false));
        }

    }

    /// <summary>
    /// Инициализация формы
    /// </summary>
    /// <param name="journalParametersContainer">Контейнер параметров запуска журнала</param>
    public void Init(IFDJournalParametersContainer journalParametersContainer)
    {
        // The container is kept for the whole life of the form; SaveXML, SettingsFileName and
        // InitFilterSettingsCombobox all read their file paths from it.
        journalParametersContainer_ = journalParametersContainer;
        if (journalParametersContainer_ != null 
            && journalParametersContainer_.GUIManager != null 
            && journalParametersContainer_.GUIManager.WorkPlace != null)
        {
            // Icons are taken only when the whole chain GUIManager.WorkPlace exists; otherwise
            // allIconList_ stays null and the constructor's design icon is kept.
            this.AllIconList = journalParametersContainer_.GUIManager.WorkPlace.ActiveIcons;
        }
        // The container must be non-null from here on: this line and InitFilterSettingsCombobox
        // dereference it directly.
        settingsFileName_ = journalParametersContainer.SettingsFilterFile;
        // The user control is initialised before the variants are loaded, because BackFilterToForm
        // walks its Field_controls and buttonOK_Click reads its field controls.
        journalFilterUserControl1.Init(journalParametersContainer_);

        // Loading comes last; if the stored active variant was in use, this call already builds
        // Filter and raises OnClose, so subscribers must be attached before Init.
        InitFilterSettingsCombobox();
    }

    #endregion

    #region MainForm Events

    private void buttonOK_Click(object sender, System.EventArgs e)
    {
        // создание фильтра
        BELLERIA.BLL.Common.FDFilter filterAnd = new BELLERIA.BLL.Common.FDFilter(BELLERIA.BLL.FDFilterGroup_operand.AND);
        BELLERIA.BLL.Common.FDFilter filterOr = new BELLERIA.BLL.Common.FDFilter(BELLERIA.BLL.FDFilterGroup_operand.OR);

        // Checked - фильтр создается и добавляется, если выставлен флажок фильтра
        if (journalFilterUserControl1.fieldControlNumber.FilterChecked)
        {
            // Only fields whose filter box is ticked contribute; unticked fields are ignored
            // whatever value they show. The number is matched with equal on the field's raw value.
            filterAnd.AddFilter(journalFilterUserControl1.fieldControlNumber.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, journalFilterUserControl1.fieldControlNumber.FieldValue.FieldValue);
        }

        if (journalFilterUserControl1.fieldControlCreatedDT.FilterChecked)
        {
            // Date fields, here and below, use equal on the raw value, so only records with
            // exactly that value match.
            filterAnd.AddFilter(journalFilterUserControl1.fieldControlCreatedDT.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, journalFilterUserControl1.fieldControlCreatedDT.FieldValue.FieldValue);
        }

        if (journalFilterUserControl1.fieldControlCreatedBy.FilterChecked)
        {
            // Для работы с таблицами нужно ставить '_ID' после имени поля!!!
            if(journalFilterUserControl1.fieldControlCreatedBy.FieldValue.FieldValue == null || 
                journalFilterUserControl1.fieldControlCreatedBy.FieldValue.FieldValue.Equals(Guid.Empty))
            {
                // For a reference field, a null or Guid.Empty value becomes an equal_null test on
                // the "_ID" column, so a field named "Owner" filters on "Owner_ID" being null.
                filterAnd.AddFilter(journalFilterUserControl1.fieldControlCreatedBy.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal_null, null);
            }
            else
            {
            	// Otherwise the value is treated as a FieldRow and its RowID is compared with the
            	// "_ID" column.
            	filterAnd.AddFilter(journalFilterUserControl1.fieldControlCreatedBy.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal, ((BELLERIA.BLL.Fields.FieldRow)journalFilterUserControl1.fieldControlCreatedBy.FieldValue).RowID);
            }
        }

        if (journalFilterUserControl1.fieldControlName.FilterChecked)
        {
            if ((journalFilterUserControl1.fieldControlName.FieldValue.FieldValue != null) && (journalFilterUserControl1.fieldControlName.FieldValue.FieldValue.ToString().Length > 0))
            {
            	// Non-empty text becomes a contains test: with "abc" entered, any name that
            	// contains "abc" matches.
            	filterAnd.AddFilter(journalFilterUserControl1.fieldControlName.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.contains, journalFilterUserControl1.fieldControlName.FieldValue.FieldValue.ToString());
            }
            else
            {
            	// A null or empty name becomes an equality test against an empty string instead of
            	// being dropped.
            	filterAnd.AddFilter(journalFilterUserControl1.fieldControlName.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, string.Empty);
            }
        }

        if (journalFilterUserControl1.fieldControlIsActive.FilterChecked)
        {
            // This field uses its displayed ViewValue text, not FieldValue, so the condition
            // compares the column with the text shown in the control.
            if (journalFilterUserControl1.fieldControlIsActive.FieldValue.ViewValue.ToString().Length > 0)
            {
            	filterAnd.AddFilter(journalFilterUserControl1.fieldControlIsActive.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, journalFilterUserControl1.fieldControlIsActive.FieldValue.ViewValue.ToString());
            }
            else
            {
            	filterAnd.AddFilter(journalFilterUserControl1.fieldControlIsActive.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, string.Empty);
            }
        }

        if (journalFilterUserControl1.fieldControlOwner.FilterChecked)
        {
            // Для работы с таблицами нужно ставить '_ID' после имени поля!!!
            if(journalFilterUserControl1.fieldControlOwner.FieldValue.FieldValue == null || 
                journalFilterUserControl1.fieldControlOwner.FieldValue.FieldValue.Equals(Guid.Empty))
            {
                // The owner reference follows the same "_ID" and null rules as the creator field
                // above.
                filterAnd.AddFilter(journalFilterUserControl1.fieldControlOwner.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal_null, null);
            }
            else
            {
            	filterAnd.AddFilter(journalFilterUserControl1.fieldControlOwner.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal, ((BELLERIA.BLL.Fields.FieldRow)journalFilterUserControl1.fieldControlOwner.FieldValue).RowID);
            }
        }

        if (journalFilterUserControl1.fieldControlStartDatePlan.FilterChecked)
        {
            filterAnd.AddFilter(journalFilterUserControl1.fieldControlStartDatePlan.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, journalFilterUserControl1.fieldControlStartDatePlan.FieldValue.FieldValue);
        }

        if (journalFilterUserControl1.fieldControlStartDateActual.FilterChecked)
        {
            filterAnd.AddFilter(journalFilterUserControl1.fieldControlStartDateActual.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, journalFilterUserControl1.fieldControlStartDateActual.FieldValue.FieldValue);
        }

        if (journalFilterUserControl1.fieldControlFinishDatePlan.FilterChecked)
        {
            filterAnd.AddFilter(journalFilterUserControl1.fieldControlFinishDatePlan.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, journalFilterUserControl1.fieldControlFinishDatePlan.FieldValue.FieldValue);
        }

        if (journalFilterUserControl1.fieldControlFinishDateActual.FilterChecked)
        {
            filterAnd.AddFilter(journalFilterUserControl1.fieldControlFinishDateActual.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, journalFilterUserControl1.fieldControlFinishDateActual.FieldValue.FieldValue);
        }

        if (journalFilterUserControl1.fieldControlDeadLine.FilterChecked)
        {
            filterAnd.AddFilter(journalFilterUserControl1.fieldControlDeadLine.FieldValue.Name, BELLERIA.BLL.FDFilter_operand.equal, journalFilterUserControl1.fieldControlDeadLine.FieldValue.FieldValue);
        }

        //объединяем фильтр
        BELLERIA.IFDFilter filter = new BELLERIA.BLL.Common.FDFilter();
        if(!filterOr.IsEmpty)
        {
            filter.AddFilterGroup(filterOr);
        }
        // The AND conditions are copied one by one into a fresh top-level filter rather than being
        // nested as a group.
        if (!filterAnd.IsEmpty)
        {
            foreach (BELLERIA.IFDFilterItem f in filterAnd.Filters)
            {
                filter.AddFilter(f);
            }
        }

        // Filter is assigned before OnClose is raised, so subscribers read the new filter in their
        // handler.
        Filter = filter;
        // OK replaces the Abort marker, so the later FormClosing raises no OnCancel.
        this.DialogResult = DialogResult.OK;
        if (this.OnClose != null) this.OnClose(this, new EventArgs());

        // Saving happens after subscribers have run; during Init replay save_filter_ is false, so
        // nothing is written.
        SaveXML();
    }

    /// <summary>
    /// Writes every field's ticked state and value into the active variant, marks it as the only
    /// activated variant and rewrites the whole settings file. It relies on filterDataActive_ and
    /// filterDataContainerList_ having been set by InitFilterSettingsCombobox.
    /// </summary>
    private void SaveXML()
    {
        if (!save_filter_) return;
        if (journalParametersContainer_ != null)
        {
            // Without a data file path nothing is saved and the variants exist only in memory.
            if (!string.IsNullOrWhiteSpace(journalParametersContainer_.SettingsFilterDataFile))
            {
                // Получаем вариант настроек фильтра, в который были внесены изменения
                FilterDataContainer fdc_active = filterDataActive_;

                // Every field is written, ticked or not, so the variant holds the full form state.
                // An unticked field is stored with an empty value, so its last value is not kept.
                // The same pattern repeats for each field below.
                if (this.journalFilterUserControl1.fieldControlNumber.FilterChecked)
                {
                    fdc_active.AddOrReplaceField(
                        this.journalFilterUserControl1.fieldControlNumber.FieldName,
                        this.journalFilterUserControl1.fieldControlNumber.FilterChecked,
                        this.journalFilterUserControl1.fieldControlNumber.FieldValue.FieldForXML()
                    );
                }
                else
                {
                    // AddOrReplaceField is used so that saving the same variant twice updates the
                    // entries for this field name rather than adding more.
                    fdc_active.AddOrReplaceField(
                        this.journalFilterUserControl1.fieldControlNumber.FieldName,
                        this.journalFilterUserControl1.fieldControlNumber.FilterChecked,
                        string.Empty
                    );
                }

                if (this.journalFilterUserControl1.fieldControlCreatedDT.FilterChecked)
                {
                    fdc_active.AddOrReplaceField(
                        this.journalFilterUserControl1.fieldControlCreatedDT.FieldName,
                        this.journalFilterUserControl1.fieldControlCreatedDT.FilterChecked,
                        this.journalFilterUserControl1.fieldControlCreatedDT.FieldValue.FieldForXML()
                    );
                }
                else
                {
                    fdc_active.AddOrReplaceField(
                        this.journalFilterUserControl1.fieldControlCreatedDT.FieldName,
                        this.journalFilterUserControl1.fieldControlCreatedDT.FilterChecked,
                        string.Empty
                    );
                }

                if (this.journalFilterUserControl1.fieldControlCreatedBy.FilterChecked)
                {
                    fdc_active.AddOrReplaceField(
                        this.journalFilterUserControl1.fieldControlCreatedBy.FieldName,
                        this.journalFilterUserControl1.fieldControlCreatedBy.FilterChecked,
                        this.journalFilterUserControl1.fieldControlCreatedBy.FieldValue.FieldForXML()
                    );
                }
                else
                {
                    fdc_active.AddOrReplaceField(
                        this.journalFilterUserControl1.fieldControlCreatedBy.FieldName,
                        this.journalFilterUserControl1.fieldControlCreatedBy.FilterChecked,
                        string.Empty
                    );
                }

                if (this.journalFilterUserControl1.fieldControlName.FilterChecked)
                {
                    fdc_active.AddOrReplaceField(
                        this.journalFilterUserControl1.fieldControlName.FieldName,
                        this.journalFilterUserControl1.fieldControlName.FilterChecked,
                        this.journalFilterUserControl1.fieldControlName.FieldValue.FieldForXML()
                    );
                }
                else
                {
                    fdc_active.AddOrReplaceField(
                        this.journalFilterUserControl1.fieldControlName.FieldName,
                        this.journalFilterUserControl1.fieldControlName.FilterChecked,
                        string.Empty
                    );
                }

                if (this.journalFilterUserControl1.fieldControlIsActive.FilterChecked)
                {
                    fdc_active.AddOrReplaceField(
                        this.journalFilterUserControl1.fieldControlIsActive.FieldName,
                        this.journalFilterUserControl1.fieldControlIsActive.FilterChecked,
                        this.journalFilterUserControl1.fieldControlIsActive.FieldValue.FieldForXML()
                    );
                }
                else
                {
                    fdc_active.AddOrReplaceField(
                        this.journalFilterUserControl1.fieldControlIsActive.FieldName,
                        this.journalFilterUserControl1.fieldControlIsActive.FilterChecked,
                        string.Empty
                    );
                }

                if (this.journalFilterUserControl1.fieldControlOwner.FilterChecked)
                {
                    fdc_active.AddOrReplaceField(
                        this.journalFilterUserControl1.fieldControlOwner.FieldName,
                        this.journalFilterUserControl1.fieldControlOwner.FilterChecked,
                        this.journalFilterUserControl1.fieldControlOwner.FieldValue.FieldForXML()
                    );
                }
                else
                {
                    fdc_active.AddOrReplaceField(
                        this.journalFilterUserControl1.fieldControlOwner.FieldName,
                        this.journalFilterUserControl1.fieldControlOwner.FilterChecked,
                        string.Empty
                    );
                }

                if (this.journalFilterUserControl1.fieldControlStartDatePlan.FilterChecked)
                {
                    fdc_active.AddOrReplaceField(
                        this.journalFilterUserControl1.fieldControlStartDatePlan.FieldName,
                        this.journalFilterUserControl1.fieldControlStartDatePlan.FilterChecked,
                        this.journalFilterUserControl1.fieldControlStartDatePlan.FieldValue.FieldForXML()
                    );
                }
                else
                {
                    fdc_active.AddOrReplaceField(
                        this.journalFilterUserControl1.fieldControlStartDatePlan.FieldName,
                        this.journalFilterUserControl1.fieldControlStartDatePlan.FilterChecked,
                        string.Empty
                    );
                }

                if (this.journalFilterUserControl1.fieldControlStartDateActual.FilterChecked)
                {
                    fdc_active.AddOrReplaceField(
                        this.journalFilterUserControl1.fieldControlStartDateActual.FieldName,
                        this.journalFilterUserControl1.fieldControlStartDateActual.FilterChecked,
                        this.journalFilterUserControl1.fieldControlStartDateActual.FieldValue.FieldForXML()
                    );
                }
                else
                {
                    fdc_active.AddOrReplaceField(
                        this.journalFilterUserControl1.fieldControlStartDateActual.FieldName,
                        this.journalFilterUserControl1.fieldControlStartDateActual.FilterChecked,
                        string.Empty
                    );
                }

                if (this.journalFilterUserControl1.fieldControlFinishDatePlan.FilterChecked)
                {
                    fdc_active.AddOrReplaceField(
                        this.journalFilterUserControl1.fieldControlFinishDatePlan.FieldName,
                        this.journalFilterUserControl1.fieldControlFinishDatePlan.FilterChecked,
                        this.journalFilterUserControl1.fieldControlFinishDatePlan.FieldValue.FieldForXML()
                    );
                }
                else
                {
                    fdc_active.AddOrReplaceField(
                        this.journalFilterUserControl1.fieldControlFinishDatePlan.FieldName,
                        this.journalFilterUserControl1.fieldControlFinishDatePlan.FilterChecked,
                        string.Empty
                    );
                }

                if (this.journalFilterUserControl1.fieldControlFinishDateActual.FilterChecked)
                {
                    fdc_active.AddOrReplaceField(
                        this.journalFilterUserControl1.fieldControlFinishDateActual.FieldName,
                        this.journalFilterUserControl1.fieldControlFinishDateActual.FilterChecked,
                        this.journalFilterUserControl1.fieldControlFinishDateActual.FieldValue.FieldForXML()
                    );
                }
                else
                {
                    fdc_active.AddOrReplaceField(
                        this.journalFilterUserControl1.fieldControlFinishDateActual.FieldName,
                        this.journalFilterUserControl1.fieldControlFinishDateActual.FilterChecked,
                        string.Empty
                    );
                }

                if (this.journalFilterUserControl1.fieldControlDeadLine.FilterChecked)
                {
                    fdc_active.AddOrReplaceField(
                        this.journalFilterUserControl1.fieldControlDeadLine.FieldName,
                        this.journalFilterUserControl1.fieldControlDeadLine.FilterChecked,
                        this.journalFilterUserControl1.fieldControlDeadLine.FieldValue.FieldForXML()
                    );
                }
                else
                {
                    fdc_active.AddOrReplaceField(
                        this.journalFilterUserControl1.fieldControlDeadLine.FieldName,
                        this.journalFilterUserControl1.fieldControlDeadLine.FilterChecked,
                        string.Empty
                    );
                }

                // Поставим признак, что журнал использует фильтр, если мы осуществили вызов формы фильтра из этого журнала
                if (this.SourceJournal != null) fdc_active.FilterActivated = this.SourceJournal.FilterActionActivated;
                else fdc_active.FilterActivated = true; // иначе будем всегда считать, что форма вызвана из журнала и фильтр был использован

                // Деактивируем остальные варианты
                foreach (FilterDataContainer fdc in this.filterDataContainerList_.FilterList)
                {
                    // Comparison uses FilterDataContainer.Equals; every other variant that
                    // compares unequal is marked not activated, so on the next load only the first
                    // activated one is picked.
                    if (fdc_active.Equals(fdc))
                    {
                        continue;
                    }
                    else fdc.FilterActivated = false;
                }
                // The whole list is serialised and the file is overwritten; File.WriteAllText
                // throws on I/O failure and nothing here catches it, so the exception reaches the
                // click or combobox handler that called SaveXML.
                string sett = this.filterDataContainerList_.GetSettings();
                File.WriteAllText(journalParametersContainer_.SettingsFilterDataFile, sett);
            }
        }
    }

    /// <summary>
    /// Cancel neither changes Filter nor saves; it only sets the result and notifies subscribers.
    /// </summary>
    private void buttonCancel_Click(object sender, System.EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
        if (OnCancel != null) OnCancel(this, new EventArgs());
    }

    private void JournalFilterForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Only a close without OK or Cancel still carries the Abort marker; it is treated as
        // Cancel, so OnCancel is raised for that close too, and not a second time after the Cancel
        // button.
        if (this.DialogResult == DialogResult.Abort)
        {
            this.DialogResult = DialogResult.Cancel;
            if (OnCancel != null) OnCancel(this, new EventArgs());
        }
    }
    #endregion

    #region LocalizableWinControlBase

    protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
    {
        // Only interface localisation is forwarded; the other LocalizeParameters options have no
        // effect on this form.
        if (localizeParameters.LocalizeInterface)
        {
            this.okButtons1.Localize(localizeParameters);
            this.journalFilterUserControl1.Localize(localizeParameters);
        }
    }
    #endregion

    #region Events

    private void buttonFormDesign_Click(object sender, EventArgs e)
    {
        if (DesignMode) return;
        // Clicks are ignored in the designer and while the form cannot take focus.
        if (!this.CanSelect) return;
        // The editor gets the filter settings path from SettingsFileName and the icon dictionary,
        // which is null if AllIconList was never set.
        this.journalFilterUserControl1.DesignFilter(SettingsFileName,this.allIconList_);
    }
    #endregion

    /// <summary>
    /// Set from DeleteByKey's result when a variant is deleted; KeyComboBox1_OnItemChanged clears
    /// it and saves, because the delete handlers themselves write nothing.
    /// </summary>
    bool need_force_save_ = false;
    #region FilterDataContainer

    /// <summary>
    /// Loads the variant list from SettingsFilterDataFile, or creates a default list, and fills the
    /// combobox. It then selects the active variant, restores it onto the fields and, if that
    /// variant was in use, rebuilds the filter without saving.
    /// </summary>
    private void InitFilterSettingsCombobox()
    {
        // Raised first so that every combobox event fired while filling and selecting items is
        // ignored by the handlers.
        in_load_settings_combobox = true;

        this.keyComboBox1.ToolTipCopySet = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.CopyToolTip;
        this.keyComboBox1.ToolTipDeleteSet = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteToolTip;
        this.keyComboBox1.DeleteMessage = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteMessage;
        // Handlers are added on every call, so calling Init a second time subscribes each one
        // twice.
        this.keyComboBox1.OnBeforeItemCopy += new EventHandler<KeyTextEventArgs>(KeyComboBox1_OnBeforeItemCopy);
        this.keyComboBox1.OnBeforeItemDelete += new EventHandler<CancelItemEventArgs>(KeyComboBox1_OnBeforeItemDelete);
        this.keyComboBox1.OnItemChanged += new EventHandler<ItemEventArgs>(KeyComboBox1_OnItemChanged);
        this.keyComboBox1.OnItemTextChanged += new EventHandler<ItemEventArgs>(KeyComboBox1_OnItemTextChanged);
        this.keyComboBox1.OnItemCopy += new EventHandler<ItemEventArgs>(KeyComboBox1_OnItemCopy);
        this.keyComboBox1.OnItemDeleted += new EventHandler<ItemEventArgs>(KeyComboBox1_OnItemDeleted);

        bool our_user_loaded = false;
        if (File.Exists(journalParametersContainer_.SettingsFilterDataFile))
        {
            try
            {
                string data = File.ReadAllText(journalParametersContainer_.SettingsFilterDataFile);
                this.filterDataContainerList_ = FilterDataContainerList.LoadSettings(data);
                // Set only after parsing succeeds; any exception from reading or parsing leaves it
                // false, so the default list below is built.
                our_user_loaded = true;
                // The first variant marked as activated becomes the active one; if none is marked,
                // the fallback below picks the first variant.
                foreach (FilterDataContainer fdc_active in this.filterDataContainerList_.FilterList)
                {
                    if (fdc_active.FilterActivated)
                    {
                        this.filterDataActive_ = fdc_active;
                        break;
                    }
                }
            }
            catch 
            {
                // Файл недоступен или повреждён - создаём новый список вариантов
            }
        }

        // The default list holds one read-only variant with a localised name and a fresh GUID key;
        // IsFilterActive is false, so selecting variants later does not rebuild the filter unless
        // a source journal changes it.
        if (!our_user_loaded)
        {
            this.filterDataContainerList_ = new FilterDataContainerList();
            this.filterDataContainerList_.IsFilterActive = false;
            FilterDataContainer fdc = new FilterDataContainer();
            fdc.Name = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DefaultFilterName;
            fdc.Key = Guid.NewGuid().ToString();
            fdc.ReadOnly = true;
            this.filterDataContainerList_.FilterList.Add(fdc);

            this.filterDataActive_ = fdc;
        }

        List<KeyComboBoxItem> items = new List<KeyComboBoxItem>();
        foreach (FilterDataContainer fdc in this.filterDataContainerList_.FilterList)
        {
            KeyComboBoxItem item = new KeyComboBoxItem();
            item.Key = fdc.Key;
            item.Text = fdc.Name;
            // Read-only variants, such as the default one, get no delete option; Tag holds the
            // variant itself, and the handlers cast it back.
            item.AllowDelete = !fdc.ReadOnly;
            item.Tag = fdc;
            items.Add(item);
        }
        // When no variant is flagged as activated, the first variant in the list becomes the
        // active one.
        if (filterDataActive_ == null) filterDataActive_ = filterDataContainerList_.FilterList[0];
        this.keyComboBox1.Init(items);
        // Selecting by Tag relies on the same object being in the items, which holds because each
        // item's Tag is the list entry itself.
        this.keyComboBox1.SelectItemByTag(filterDataActive_);
        // The fields show the active variant's saved state before any filter is rebuilt from them.
        BackFilterToForm();
        // A variant that was in use when last saved is applied at once. OK is replayed with saving
        // off, which sets Filter, sets DialogResult to OK and raises OnClose during Init.
        if (filterDataActive_.FilterActivated)
        {
            this.save_filter_ = false;
            this.buttonOK_Click(this, new System.EventArgs());
            this.save_filter_ = true;
        }
        // From here on, user actions in the combobox activate, copy, rename or delete variants.
        in_load_settings_combobox = false;
    }

    /// <summary>
    /// Активирует вариант настроек фильтра для журнала, включая перезагрузку фильтра
    /// </summary>
    /// <param name="fdc2activate">Вариант настроек фильтра</param>
    protected void ActivateFilterDC(FilterDataContainer fdc2activate)
    {
        // Exactly the variant passed in, as judged by Equals, ends up activated; every other one
        // is cleared.
        foreach (FilterDataContainer fdc in this.filterDataContainerList_.FilterList)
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
        if (this.SourceJournal != null)
        {
            // Without a source journal, IsFilterActive keeps the value it was loaded or created
            // with.
            this.filterDataContainerList_.IsFilterActive = this.SourceJournal.FilterActionActivated;
        }
        this.filterDataActive_ = fdc2activate;
        BackFilterToForm();
        // When the filter is in use, switching variants rebuilds it through the OK path, which
        // also raises OnClose and saves the file.
        if (this.filterDataContainerList_.IsFilterActive)
        {
            this.buttonOK_Click(this, new System.EventArgs());
        }
    }

    /// <summary>
    /// Отображение сохраненного варианта фильтра на форме
    /// </summary>
    private void BackFilterToForm()
    {
        // сначала все фильтры снимаем со всех полей
        foreach (IFieldControl fc in journalFilterUserControl1.Field_controls)
        {
            // Every field starts unticked, so a field with no saved entry in the variant stays
            // off.
            fc.FilterChecked = false;
        }
        if (this.filterDataActive_ == null) return;
        if(this.filterDataActive_.FilterFieldsList != null && this.filterDataActive_.FilterFieldsList.Count > 0)
        {
            foreach (IFieldControl fc in journalFilterUserControl1.Field_controls)
            {
                fc.FilterChecked = false;
                foreach (FilterDataFieldContainer fdfc in this.filterDataActive_.FilterFieldsList)
                {
                    // Saved entries are matched to controls by FieldName; an entry with no
                    // matching control is ignored.
                    if (fdfc.FieldName == fc.FieldName)
                    {
                        // The value is loaded from XML only for ticked entries; an unticked field
                        // keeps whatever value the control already shows.
                        fc.FilterChecked = fdfc.Checked;
                        if (fc.FilterChecked)
                        {
                            fc.FieldValue.FieldFromXML(fdfc.XMLValue);
                            // RefreshData runs twice for a ticked field and once for an unticked
                            // one.
                            fc.RefreshData();
                        }
                        fc.RefreshData();
                    }
                }
            }
        }
        else
        {
            // A variant with no saved fields leaves every field unticked.
            foreach (IFieldControl fc in journalFilterUserControl1.Field_controls)
            {
                fc.FilterChecked = false;
            }
        }
    }

    #region KeyComboBox событие

    /// <summary>
    /// OnItemTextChanged - вызывается когда текст элемента меняется
    /// отображаемое имя в двух местах: (элемент списка и поле FilterDataContainer.Name -  e.Item.Text)
    /// </summary>
    private void KeyComboBox1_OnItemTextChanged(object sender, ItemEventArgs e)
    {
        // Outside loading, renaming copies the item's key and text onto the variant behind it and
        // saves immediately.
        if (in_load_settings_combobox) return;
        (e.Item.Tag as FilterDataContainer).Key = e.Item.Key;
        (e.Item.Tag as FilterDataContainer).Name = e.Item.Text;
        SaveXML();
    }

    /// <summary>
    /// OnItemDeleted - вызывается когда элемент был удален
    /// </summary>
    private void KeyComboBox1_OnItemDeleted(object sender, ItemEventArgs e)
    {
        // Both branches are empty, so this handler does nothing in either case.
        if (in_load_settings_combobox)
        {
          // Ничего не делаем, не нужно, происходит смена активного элемента, вызывается OnItemChanged, а он сохраняет!
        }
    }

    /// <summary>
    /// OnItemCopy - вызывается когда копируется элемент
    /// </summary>
    private void KeyComboBox1_OnItemCopy(object sender, ItemEventArgs e)
    {
        // Both branches are empty, so this handler does nothing in either case; copying is handled
        // by KeyComboBox1_OnBeforeItemCopy.
        if (in_load_settings_combobox)
        {
          // Ничего не делаем, не нужно, происходит смена активного элемента, вызывается OnItemChanged, а он сохраняет!
        }
    }

    /// <summary>
    /// OnBeforeItemDelete - вызывается когда пользователь выбрал для удаления элемент
    /// </summary>
    private void KeyComboBox1_OnBeforeItemDelete(object sender, CancelItemEventArgs e)
    {
        if (in_load_settings_combobox) return;
        // The variant is removed from the list here, but the file is written only when a later
        // OnItemChanged finds need_force_save_ true; if DeleteByKey returns false, no save is
        // scheduled.
        this.need_force_save_ = this.filterDataContainerList_.DeleteByKey(e.Item.Key);
    }

    /// <summary>
    /// OnBeforeItemCopy - вызывается когда элемент был скопирован и нам нужно скопировать FilterDataContainer
    /// </summary>
    private void KeyComboBox1_OnBeforeItemCopy(object sender, KeyTextEventArgs e)
    {
        if (in_load_settings_combobox) return;
        // The copy is built before the combobox adds the item: the original variant is cloned and
        // then gets the new key and text from the event.
        e.Renamed = true;
        FilterDataContainer fdc = (e.ItemOriginal.Tag as FilterDataContainer).Copy();
        fdc.Key = e.Key;
        fdc.Name = e.Text;
        // A copy is always editable and deletable, even when it was cloned from the read-only
        // default variant.
        fdc.ReadOnly = false;
        // Setting e.Tag links the new combobox item to this variant, so later rename and select
        // events reach it.
        e.Tag = fdc;
        this.filterDataContainerList_.FilterList.Add(fdc);
        // The copy becomes the active variant; if the filter is in use, this also rebuilds it and
        // saves, and the explicit SaveXML below saves again.
        ActivateFilterDC(fdc);
        SaveXML();
    }

    /// <summary>
    /// OnItemChanged - вызывается когда элемент в выпадающем списке был изменен
    /// </summary>
    private void KeyComboBox1_OnItemChanged(object sender, ItemEventArgs e)
    {
        if (in_load_settings_combobox) return;
        // Selecting an item makes its variant the active one and shows it on the fields,
        // rebuilding the filter when IsFilterActive is true.
        ActivateFilterDC(e.Item.Tag as FilterDataContainer);
        if (need_force_save_)
        {
            // A pending deletion is written now, because the delete itself saved nothing; the save
            // also records which variant is now active.
            need_force_save_ = false;
            SaveXML();
        }
    }

    #endregion

    #endregion
}

}
