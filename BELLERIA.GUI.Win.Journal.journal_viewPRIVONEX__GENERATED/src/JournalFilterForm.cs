/*
 * Builds a journal filter from the field controls of a JournalFilterUserControl, which fills the
 * form's main panel, and keeps named filter sets in a settings file. When OK is pressed, each
 * ticked field control becomes one condition in a new FDFilter, which is exposed through Filter
 * and announced through OnClose. Init must run after construction. It stores the parameters
 * container, initializes the user control, loads the saved sets into keyComboBox1, and marks one
 * of them as active in filterDataActive_. BackFilterToForm copies the active set's ticks and
 * values into the field controls, and SaveXML copies them back and rewrites the whole list to the
 * file. Selecting, copying, renaming or deleting a set in the combo box goes through handlers that
 * switch the active set and may re-run the OK logic or save.
 */
#pragma warning disable CS1591
#pragma warning disable IDE1006

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

using BELLERIA.BLL;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Journal.journal_viewPRIVONEX__GENERATED
{
    #region Класс JournalFilterForm - форма фильтра журнала по умолчанию

    /// <summary>
    /// The form implements IGUIFilter2 without showing a modal dialog of its own. A caller reads
    /// the built filter from Filter after OnClose is raised, and treats OnCancel as dismissal. The
    /// OK and Cancel buttons of okButtons1 are wired to buttonOK_Click and buttonCancel_Click in
    /// InitializeComponent.
    /// </summary>
    public class JournalFilterForm : LocalizableDockableFormBase, IGUIFilter2
    {
        #region Конструкторы, иннициализация

        /// <summary>
        /// The designer-built controls must exist before the user control is added to
        /// panelJournalFilter and before the design button's image is set. That is why
        /// InitializeComponent runs first.
        /// </summary>
        public JournalFilterForm()
        {
            InitializeComponent();
            // Abort means that neither OK nor Cancel has been pressed yet.
            // JournalFilterForm_FormClosing checks for this value to decide whether a close by
            // other means should be reported as a cancel.
            this.DialogResult = DialogResult.Abort;

            // The user control is created here rather than in InitializeComponent. Docking it to
            // fill makes it take the whole panel above the bottom button strip.
            journalFilterUserControl1 = new JournalFilterUserControl();
            journalFilterUserControl1.Dock = DockStyle.Fill;
            this.panelJournalFilter.Controls.Add(this.journalFilterUserControl1);

            if (!this.DesignMode)
            {
                
                // This is only the default icon. The AllIconList setter replaces it when the
                // supplied dictionary has a "formsettings" entry.
                this.buttonFormDesign.Image = BELLERIA.Common.IconExManager.FormDesign;

                // Localizes the form for the application's current culture. doLocalize only
                // forwards the call to the button panel and the user control when
                // LocalizeInterface is set.
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        #endregion

        #region Переменные и свойства

        /// <summary>
        /// The parameters container supplied to Init. It provides the paths of both the filter
        /// settings file and the filter data file, and is shared by Init, SaveXML and
        /// InitFilterSettingsCombobox.
        /// </summary>
        IFDJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>
        /// All saved filter sets. The list is either loaded from the filter data file or created
        /// with one default set, and it is serialized as a whole on every save.
        /// </summary>
        FilterDataContainerList filterDataContainerList_ = null;
        /// <summary>
        /// The set whose ticks and values are shown in the field controls. It is always an object
        /// held in filterDataContainerList_, so SaveXML can edit it in place and the edits reach
        /// the serialized list.
        /// </summary>
        FilterDataContainer filterDataActive_ = null;

        /// <summary>
        /// Заполняется в реализации функций отработки кнопок
        /// </summary>
        public IFDFilter Filter
        {
            // Stays null until the first OK. Each OK then replaces it with a newly built FDFilter.
            get { return filter_; }
            set { filter_ = value; }
        }

        /// <summary>
        /// The form itself acts as the direct filter form, so callers reach the same Filter and
        /// events through this property.
        /// </summary>
        public IGUIFilter2 DirectFilterForm
        {
            get { return this; }
        }

        /// <summary>
        /// Shows nothing and always reports Cancel. The result of this form reaches callers through
        /// Filter and the OnClose and OnCancel events instead.
        /// </summary>
        public DialogResult ShowFilterDialog()
        {
            return DialogResult.Cancel;
        }

        protected IFDFilter filter_ = null;
        protected List<FieldControlBase> fieldFilterControls = new List<FieldControlBase>();


        /// <summary>
        /// Признак - необходимо ли сохранять фильтр.
        /// </summary>
        protected bool save_filter_ = true;
        

        /// <summary>
        /// Raised by the Cancel button, or when the form closes while DialogResult is still Abort.
        /// </summary>
        public event EventHandler OnCancel;
        /// <summary>
        /// Raised by buttonOK_Click after Filter has been replaced and DialogResult set to OK, and
        /// before SaveXML writes the settings.
        /// </summary>
        public event EventHandler OnClose;

        // панель кнопок
        private OkButtons okButtons1;

        /// <summary>
        /// Объект-источник в журнале.
        /// В случае вызова операции с чек боксами надо знать вызвана ли она 
        /// из панели или через главное меню.
        /// </summary>
        public JournalControl SourceJournal = null;

        /// <summary>
        /// Holds every field control that buttonOK_Click, SaveXML and BackFilterToForm read or set.
        /// It is created in the constructor.
        /// </summary>
        JournalFilterUserControl journalFilterUserControl1 = null;

        private Dictionary<string, Icon> allIconList_ = null;
        /// <summary>
        /// This property can only be set. The value must be non-null, because ContainsKey is called
        /// on it. The dictionary is also kept for buttonFormDesign_Click, which passes it on to
        /// DesignFilter.
        /// </summary>
        public Dictionary<string, Icon> AllIconList
        {
            set
            {
                allIconList_ = value;
                // Passes the same icon set to the button panel, so its buttons draw from the same
                // dictionary as this form.
                okButtons1.AllIconList = value;

                if (value.ContainsKey("formsettings"))
                {
                    this.buttonFormDesign.Image = value["formsettings"].ToBitmap();
                }
            }
        }

        protected string settingsFileName_ = string.Empty;
        /// <summary>
        /// Returns an empty string until Init has stored a container. After that, the path is read
        /// lazily from SettingsFilterFile and cached. A cache that is empty or whitespace only,
        /// such as "  ", counts as unset and is read again on the next access.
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

        #endregion

        #region Инициализация
        /// <summary>
        /// Must be called once before the form is used. The steps run in order: store the
        /// container, apply icons, cache the settings path, initialize the user control, then load
        /// the filter sets. The last step may run buttonOK_Click, which reads the field controls
        /// that the user control's Init sets up.
        /// </summary>
        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            journalParametersContainer_ = journalParametersContainer;

            // Icons are applied only when the container, its GUIManager and the WorkPlace are all
            // present. Otherwise the constructor's default design icon stays.
            if (journalParametersContainer_ != null
            && journalParametersContainer_.GUIManager != null
            && journalParametersContainer_.GUIManager.WorkPlace != null)
            {
                this.AllIconList = journalParametersContainer_.GUIManager.WorkPlace.ActiveIcons;
            }

            // Reads SettingsFilterFile from the argument itself, so Init needs a non-null
            // container from this line on.
            settingsFileName_ = journalParametersContainer.SettingsFilterFile;

            journalFilterUserControl1.Init(journalParametersContainer_);

            // Runs last, because it reads SettingsFilterDataFile through the stored container and
            // may apply the active set to the initialized user control.
            InitFilterSettingsCombobox();
        }
        #endregion


        #region Обработка кнопок и событий формы

        /// <summary>
        /// Builds the filter from the current state of the field controls.
        /// InitFilterSettingsCombobox and ActivateFilterDC also call it directly. Only ticked field
        /// controls contribute, and each adds at most one condition. Text fields use contains,
        /// reference fields use their _ID column, fields read through ViewValue compare the
        /// displayed text with equal, and the rest compare the raw FieldValue with equal.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Conditions are gathered first in this AND group. They are copied into a new
            // top-level FDFilter at the end.
            FDFilterGroup filter__ = new FDFilter(FDFilterGroup_operand.AND);
            FDFilterGroup filter_activity = new FDFilter(FDFilterGroup_operand.OR);

            // For text fields, a non-empty value becomes a contains condition on the entered text. A
            // ticked field left empty still adds a condition, with operand equal and an empty
            // string.
            if (journalFilterUserControl1.fieldControlName.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlName.FieldValue.FieldValue != null
                && journalFilterUserControl1.fieldControlName.FieldValue.FieldValue.ToString().Length > 0)
                {
                    filter__.AddFilter(journalFilterUserControl1.fieldControlName.FieldValue.Name,
                        FDFilter_operand.contains,
                        journalFilterUserControl1.fieldControlName.FieldValue.FieldValue.ToString());
                }
                else
                {
                    filter__.AddFilter(journalFilterUserControl1.fieldControlName.FieldValue.Name,
                        FDFilter_operand.equal,
                        string.Empty);
                }
            }

            // For this field and the other fields handled the same way, the condition compares the
            // value's displayed text (ViewValue) rather than the stored FieldValue. A blank
            // displayed text gives an equal condition on the empty string.
            if (journalFilterUserControl1.fieldControlIsActive.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlIsActive.FieldValue.ViewValue.ToString().Length > 0)
                {
                    filter__.AddFilter(journalFilterUserControl1.fieldControlIsActive.FieldValue.Name,
                        FDFilter_operand.equal,
                        journalFilterUserControl1.fieldControlIsActive.FieldValue.ViewValue.ToString());
                }
                else
                {
                    filter__.AddFilter(journalFilterUserControl1.fieldControlIsActive.FieldValue.Name,
                        FDFilter_operand.equal,
                        string.Empty);
                }
            }

            if (journalFilterUserControl1.fieldControlObjectTypeName.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlObjectTypeName.FieldValue.FieldValue != null
                && journalFilterUserControl1.fieldControlObjectTypeName.FieldValue.FieldValue.ToString().Length > 0)
                {
                    filter__.AddFilter(journalFilterUserControl1.fieldControlObjectTypeName.FieldValue.Name,
                        FDFilter_operand.contains,
                        journalFilterUserControl1.fieldControlObjectTypeName.FieldValue.FieldValue.ToString());
                }
                else
                {
                    filter__.AddFilter(journalFilterUserControl1.fieldControlObjectTypeName.FieldValue.Name,
                        FDFilter_operand.equal,
                        string.Empty);
                }
            }

            // Reference fields filter on the key column, named after the field with "_ID"
            // appended: a field named X gives X_ID. With no row chosen, or Guid.Empty, the
            // condition is not_null, so any row that has a reference passes. Otherwise the
            // condition matches the chosen RowID, which requires FieldValue to be a FieldRow.
            if (journalFilterUserControl1.fieldControlSTDAccOwner.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlSTDAccOwner.FieldValue.FieldValue == null
                || journalFilterUserControl1.fieldControlSTDAccOwner.FieldValue.FieldValue.Equals(Guid.Empty))
                {
                    filter__.AddFilter(
                        journalFilterUserControl1.fieldControlSTDAccOwner.FieldValue.Name + "_ID",
                        FDFilter_operand.not_null,
                        null);
                }
                else
                {
                    filter__.AddFilter(
                        journalFilterUserControl1.fieldControlSTDAccOwner.FieldValue.Name + "_ID",
                        FDFilter_operand.equal,
                        ((FieldRow)journalFilterUserControl1.fieldControlSTDAccOwner.FieldValue).RowID);
                }
            }

            if (journalFilterUserControl1.fieldControlTheIntervalStyle.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlTheIntervalStyle.FieldValue.ViewValue.ToString().Length > 0)
                {
                    filter__.AddFilter(journalFilterUserControl1.fieldControlTheIntervalStyle.FieldValue.Name,
                        FDFilter_operand.equal,
                        journalFilterUserControl1.fieldControlTheIntervalStyle.FieldValue.ViewValue.ToString());
                }
                else
                {
                    filter__.AddFilter(journalFilterUserControl1.fieldControlTheIntervalStyle.FieldValue.Name,
                        FDFilter_operand.equal,
                        string.Empty);
                }
            }

            if (journalFilterUserControl1.fieldControlDayOfWeek.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlDayOfWeek.FieldValue.ViewValue.ToString().Length > 0)
                {
                    filter__.AddFilter(journalFilterUserControl1.fieldControlDayOfWeek.FieldValue.Name,
                        FDFilter_operand.equal,
                        journalFilterUserControl1.fieldControlDayOfWeek.FieldValue.ViewValue.ToString());
                }
                else
                {
                    filter__.AddFilter(journalFilterUserControl1.fieldControlDayOfWeek.FieldValue.Name,
                        FDFilter_operand.equal,
                        string.Empty);
                }
            }

            if (journalFilterUserControl1.fieldControlAutoCreate.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlAutoCreate.FieldValue.ViewValue.ToString().Length > 0)
                {
                    filter__.AddFilter(journalFilterUserControl1.fieldControlAutoCreate.FieldValue.Name,
                        FDFilter_operand.equal,
                        journalFilterUserControl1.fieldControlAutoCreate.FieldValue.ViewValue.ToString());
                }
                else
                {
                    filter__.AddFilter(journalFilterUserControl1.fieldControlAutoCreate.FieldValue.Name,
                        FDFilter_operand.equal,
                        string.Empty);
                }
            }

            if (journalFilterUserControl1.fieldControlReportTypeRef.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlReportTypeRef.FieldValue.FieldValue == null
                || journalFilterUserControl1.fieldControlReportTypeRef.FieldValue.FieldValue.Equals(Guid.Empty))
                {
                    filter__.AddFilter(
                        journalFilterUserControl1.fieldControlReportTypeRef.FieldValue.Name + "_ID",
                        FDFilter_operand.not_null,
                        null);
                }
                else
                {
                    filter__.AddFilter(
                        journalFilterUserControl1.fieldControlReportTypeRef.FieldValue.Name + "_ID",
                        FDFilter_operand.equal,
                        ((FieldRow)journalFilterUserControl1.fieldControlReportTypeRef.FieldValue).RowID);
                }
            }

            if (journalFilterUserControl1.fieldControlIsYearSummary.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlIsYearSummary.FieldValue.ViewValue.ToString().Length > 0)
                {
                    filter__.AddFilter(journalFilterUserControl1.fieldControlIsYearSummary.FieldValue.Name,
                        FDFilter_operand.equal,
                        journalFilterUserControl1.fieldControlIsYearSummary.FieldValue.ViewValue.ToString());
                }
                else
                {
                    filter__.AddFilter(journalFilterUserControl1.fieldControlIsYearSummary.FieldValue.Name,
                        FDFilter_operand.equal,
                        string.Empty);
                }
            }

            if (journalFilterUserControl1.fieldControlIsAllowSubReports.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlIsAllowSubReports.FieldValue.ViewValue.ToString().Length > 0)
                {
                    filter__.AddFilter(journalFilterUserControl1.fieldControlIsAllowSubReports.FieldValue.Name,
                        FDFilter_operand.equal,
                        journalFilterUserControl1.fieldControlIsAllowSubReports.FieldValue.ViewValue.ToString());
                }
                else
                {
                    filter__.AddFilter(journalFilterUserControl1.fieldControlIsAllowSubReports.FieldValue.Name,
                        FDFilter_operand.equal,
                        string.Empty);
                }
            }

            if (journalFilterUserControl1.fieldControlIsForceSubReports.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlIsForceSubReports.FieldValue.ViewValue.ToString().Length > 0)
                {
                    filter__.AddFilter(journalFilterUserControl1.fieldControlIsForceSubReports.FieldValue.Name,
                        FDFilter_operand.equal,
                        journalFilterUserControl1.fieldControlIsForceSubReports.FieldValue.ViewValue.ToString());
                }
                else
                {
                    filter__.AddFilter(journalFilterUserControl1.fieldControlIsForceSubReports.FieldValue.Name,
                        FDFilter_operand.equal,
                        string.Empty);
                }
            }

            // This field and the similar plain fields below pass FieldValue unchanged to an equal
            // condition. There is no null or empty-text substitution, so the filter gets whatever
            // object the control holds.
            if (journalFilterUserControl1.fieldControlExcelPage.FilterChecked)
            {
                filter__.AddFilter(journalFilterUserControl1.fieldControlExcelPage.FieldValue.Name,
                    FDFilter_operand.equal,
                    journalFilterUserControl1.fieldControlExcelPage.FieldValue.FieldValue);
            }

            if (journalFilterUserControl1.fieldControlExcelCol.FilterChecked)
            {
                filter__.AddFilter(journalFilterUserControl1.fieldControlExcelCol.FieldValue.Name,
                    FDFilter_operand.equal,
                    journalFilterUserControl1.fieldControlExcelCol.FieldValue.FieldValue);
            }

            if (journalFilterUserControl1.fieldControlExcelRow.FilterChecked)
            {
                filter__.AddFilter(journalFilterUserControl1.fieldControlExcelRow.FieldValue.Name,
                    FDFilter_operand.equal,
                    journalFilterUserControl1.fieldControlExcelRow.FieldValue.FieldValue);
            }

            if (journalFilterUserControl1.fieldControlExcelPageYear.FilterChecked)
            {
                filter__.AddFilter(journalFilterUserControl1.fieldControlExcelPageYear.FieldValue.Name,
                    FDFilter_operand.equal,
                    journalFilterUserControl1.fieldControlExcelPageYear.FieldValue.FieldValue);
            }

            if (journalFilterUserControl1.fieldControlExcelColYear.FilterChecked)
            {
                filter__.AddFilter(journalFilterUserControl1.fieldControlExcelColYear.FieldValue.Name,
                    FDFilter_operand.equal,
                    journalFilterUserControl1.fieldControlExcelColYear.FieldValue.FieldValue);
            }

            if (journalFilterUserControl1.fieldControlExcelRowYear.FilterChecked)
            {
                filter__.AddFilter(journalFilterUserControl1.fieldControlExcelRowYear.FieldValue.Name,
                    FDFilter_operand.equal,
                    journalFilterUserControl1.fieldControlExcelRowYear.FieldValue.FieldValue);
            }

            if (journalFilterUserControl1.fieldControlExcelPageQarter.FilterChecked)
            {
                filter__.AddFilter(journalFilterUserControl1.fieldControlExcelPageQarter.FieldValue.Name,
                    FDFilter_operand.equal,
                    journalFilterUserControl1.fieldControlExcelPageQarter.FieldValue.FieldValue);
            }

            if (journalFilterUserControl1.fieldControlExcelColQarter.FilterChecked)
            {
                filter__.AddFilter(journalFilterUserControl1.fieldControlExcelColQarter.FieldValue.Name,
                    FDFilter_operand.equal,
                    journalFilterUserControl1.fieldControlExcelColQarter.FieldValue.FieldValue);
            }

            if (journalFilterUserControl1.fieldControlExcelRowQuarter.FilterChecked)
            {
                filter__.AddFilter(journalFilterUserControl1.fieldControlExcelRowQuarter.FieldValue.Name,
                    FDFilter_operand.equal,
                    journalFilterUserControl1.fieldControlExcelRowQuarter.FieldValue.FieldValue);
            }

            if (journalFilterUserControl1.fieldControlExcelPageMonth.FilterChecked)
            {
                filter__.AddFilter(journalFilterUserControl1.fieldControlExcelPageMonth.FieldValue.Name,
                    FDFilter_operand.equal,
                    journalFilterUserControl1.fieldControlExcelPageMonth.FieldValue.FieldValue);
            }

            if (journalFilterUserControl1.fieldControlExcelColMonth.FilterChecked)
            {
                filter__.AddFilter(journalFilterUserControl1.fieldControlExcelColMonth.FieldValue.Name,
                    FDFilter_operand.equal,
                    journalFilterUserControl1.fieldControlExcelColMonth.FieldValue.FieldValue);
            }

            if (journalFilterUserControl1.fieldControlExcelRowMonth.FilterChecked)
            {
                filter__.AddFilter(journalFilterUserControl1.fieldControlExcelRowMonth.FieldValue.Name,
                    FDFilter_operand.equal,
                    journalFilterUserControl1.fieldControlExcelRowMonth.FieldValue.FieldValue);
            }

            if (journalFilterUserControl1.fieldControlExcelPageDate.FilterChecked)
            {
                filter__.AddFilter(journalFilterUserControl1.fieldControlExcelPageDate.FieldValue.Name,
                    FDFilter_operand.equal,
                    journalFilterUserControl1.fieldControlExcelPageDate.FieldValue.FieldValue);
            }

            if (journalFilterUserControl1.fieldControlExcelColDate.FilterChecked)
            {
                filter__.AddFilter(journalFilterUserControl1.fieldControlExcelColDate.FieldValue.Name,
                    FDFilter_operand.equal,
                    journalFilterUserControl1.fieldControlExcelColDate.FieldValue.FieldValue);
            }

            if (journalFilterUserControl1.fieldControlExcelRowDate.FilterChecked)
            {
                filter__.AddFilter(journalFilterUserControl1.fieldControlExcelRowDate.FieldValue.Name,
                    FDFilter_operand.equal,
                    journalFilterUserControl1.fieldControlExcelRowDate.FieldValue.FieldValue);
            }

            if (journalFilterUserControl1.fieldControlIsCalculated.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlIsCalculated.FieldValue.ViewValue.ToString().Length > 0)
                {
                    filter__.AddFilter(journalFilterUserControl1.fieldControlIsCalculated.FieldValue.Name,
                        FDFilter_operand.equal,
                        journalFilterUserControl1.fieldControlIsCalculated.FieldValue.ViewValue.ToString());
                }
                else
                {
                    filter__.AddFilter(journalFilterUserControl1.fieldControlIsCalculated.FieldValue.Name,
                        FDFilter_operand.equal,
                        string.Empty);
                }
            }

            // The date is matched with equal against the stored value, not with a range.
            if (journalFilterUserControl1.fieldControlDateProceedFrom.FilterChecked)
            {
                filter__.AddFilter(journalFilterUserControl1.fieldControlDateProceedFrom.FieldValue.Name,
                    FDFilter_operand.equal,
                    journalFilterUserControl1.fieldControlDateProceedFrom.FieldValue.FieldValue);
            }

            if (journalFilterUserControl1.fieldControlLastParsed.FilterChecked)
            {
                filter__.AddFilter(journalFilterUserControl1.fieldControlLastParsed.FieldValue.Name,
                    FDFilter_operand.equal,
                    journalFilterUserControl1.fieldControlLastParsed.FieldValue.FieldValue);
            }

            // Treated like Name and ObjectTypeName: non-empty text gives a contains condition, and
            // an empty value gives equal to the empty string.
            if (journalFilterUserControl1.fieldControlControlCode.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlControlCode.FieldValue.FieldValue != null
                && journalFilterUserControl1.fieldControlControlCode.FieldValue.FieldValue.ToString().Length > 0)
                {
                    filter__.AddFilter(journalFilterUserControl1.fieldControlControlCode.FieldValue.Name,
                        FDFilter_operand.contains,
                        journalFilterUserControl1.fieldControlControlCode.FieldValue.FieldValue.ToString());
                }
                else
                {
                    filter__.AddFilter(journalFilterUserControl1.fieldControlControlCode.FieldValue.Name,
                        FDFilter_operand.equal,
                        string.Empty);
                }
            }


            // The result is a new FDFilter made with the default constructor. The conditions are
            // copied into it one by one, so they sit at the top level of the filter and not inside
            // a nested group.
            FDFilter filter = new FDFilter();
            if (!filter_activity.IsEmpty)
            {
                filter.AddFilterGroup(filter_activity);
            }
            // If no field control is ticked, Filter becomes an empty FDFilter rather than null.
            if (!filter__.IsEmpty)
            {
                foreach (IFDFilterItem l_fi in filter__.Filters)
                {
                    filter.AddFilter(l_fi);
                }
            }

            this.Filter = filter;

            // Setting OK here means that a later close of the form no longer looks like Abort in
            // JournalFilterForm_FormClosing, so OnCancel is not raised for it.
            this.DialogResult = DialogResult.OK;

            // Handlers run while the filter data file still holds the previous state, because
            // SaveXML comes after this event.
            if (OnClose != null) OnClose(this, new EventArgs());

            // SaveXML returns at once when save_filter_ is false. InitFilterSettingsCombobox uses
            // this to apply a loaded set without rewriting the file it has just read.
            SaveXML();
        }

        /// <summary>
        /// Copies every field control's tick state and value into the active set, sets the set's
        /// activation flag, and clears the flag on all other sets. It then serializes the whole
        /// list and writes it to SettingsFilterDataFile. Nothing is written while save_filter_ is
        /// false, or when no container or data file path is set.
        /// </summary>
        private void SaveXML()
        {
            if (!this.save_filter_)
            {
                return;
            }

            if (journalParametersContainer_ != null
            && !string.IsNullOrWhiteSpace(journalParametersContainer_.SettingsFilterDataFile))
            {
                // current__ is the object held in filterDataContainerList_, so each
                // AddOrReplaceField call below changes the data that GetSettings later serializes.
                FilterDataContainer current__ = filterDataActive_;

                // A ticked control stores its FieldForXML text. An unticked control is stored with
                // its unticked flag and an empty value. Every field control is recorded in both
                // cases, so BackFilterToForm can find a matching entry for each one.
                if (journalFilterUserControl1.fieldControlName.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlName.FieldName,
                        journalFilterUserControl1.fieldControlName.FilterChecked,
                        journalFilterUserControl1.fieldControlName.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlName.FieldName,
                        journalFilterUserControl1.fieldControlName.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlIsActive.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlIsActive.FieldName,
                        journalFilterUserControl1.fieldControlIsActive.FilterChecked,
                        journalFilterUserControl1.fieldControlIsActive.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlIsActive.FieldName,
                        journalFilterUserControl1.fieldControlIsActive.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlObjectTypeName.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlObjectTypeName.FieldName,
                        journalFilterUserControl1.fieldControlObjectTypeName.FilterChecked,
                        journalFilterUserControl1.fieldControlObjectTypeName.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlObjectTypeName.FieldName,
                        journalFilterUserControl1.fieldControlObjectTypeName.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlSTDAccOwner.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlSTDAccOwner.FieldName,
                        journalFilterUserControl1.fieldControlSTDAccOwner.FilterChecked,
                        journalFilterUserControl1.fieldControlSTDAccOwner.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlSTDAccOwner.FieldName,
                        journalFilterUserControl1.fieldControlSTDAccOwner.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlTheIntervalStyle.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlTheIntervalStyle.FieldName,
                        journalFilterUserControl1.fieldControlTheIntervalStyle.FilterChecked,
                        journalFilterUserControl1.fieldControlTheIntervalStyle.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlTheIntervalStyle.FieldName,
                        journalFilterUserControl1.fieldControlTheIntervalStyle.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlDayOfWeek.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlDayOfWeek.FieldName,
                        journalFilterUserControl1.fieldControlDayOfWeek.FilterChecked,
                        journalFilterUserControl1.fieldControlDayOfWeek.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlDayOfWeek.FieldName,
                        journalFilterUserControl1.fieldControlDayOfWeek.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlAutoCreate.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlAutoCreate.FieldName,
                        journalFilterUserControl1.fieldControlAutoCreate.FilterChecked,
                        journalFilterUserControl1.fieldControlAutoCreate.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlAutoCreate.FieldName,
                        journalFilterUserControl1.fieldControlAutoCreate.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlReportTypeRef.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlReportTypeRef.FieldName,
                        journalFilterUserControl1.fieldControlReportTypeRef.FilterChecked,
                        journalFilterUserControl1.fieldControlReportTypeRef.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlReportTypeRef.FieldName,
                        journalFilterUserControl1.fieldControlReportTypeRef.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlIsYearSummary.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlIsYearSummary.FieldName,
                        journalFilterUserControl1.fieldControlIsYearSummary.FilterChecked,
                        journalFilterUserControl1.fieldControlIsYearSummary.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlIsYearSummary.FieldName,
                        journalFilterUserControl1.fieldControlIsYearSummary.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlIsAllowSubReports.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlIsAllowSubReports.FieldName,
                        journalFilterUserControl1.fieldControlIsAllowSubReports.FilterChecked,
                        journalFilterUserControl1.fieldControlIsAllowSubReports.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlIsAllowSubReports.FieldName,
                        journalFilterUserControl1.fieldControlIsAllowSubReports.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlIsForceSubReports.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlIsForceSubReports.FieldName,
                        journalFilterUserControl1.fieldControlIsForceSubReports.FilterChecked,
                        journalFilterUserControl1.fieldControlIsForceSubReports.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlIsForceSubReports.FieldName,
                        journalFilterUserControl1.fieldControlIsForceSubReports.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlExcelPage.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelPage.FieldName,
                        journalFilterUserControl1.fieldControlExcelPage.FilterChecked,
                        journalFilterUserControl1.fieldControlExcelPage.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelPage.FieldName,
                        journalFilterUserControl1.fieldControlExcelPage.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlExcelCol.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelCol.FieldName,
                        journalFilterUserControl1.fieldControlExcelCol.FilterChecked,
                        journalFilterUserControl1.fieldControlExcelCol.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelCol.FieldName,
                        journalFilterUserControl1.fieldControlExcelCol.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlExcelRow.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelRow.FieldName,
                        journalFilterUserControl1.fieldControlExcelRow.FilterChecked,
                        journalFilterUserControl1.fieldControlExcelRow.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelRow.FieldName,
                        journalFilterUserControl1.fieldControlExcelRow.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlExcelPageYear.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelPageYear.FieldName,
                        journalFilterUserControl1.fieldControlExcelPageYear.FilterChecked,
                        journalFilterUserControl1.fieldControlExcelPageYear.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelPageYear.FieldName,
                        journalFilterUserControl1.fieldControlExcelPageYear.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlExcelColYear.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelColYear.FieldName,
                        journalFilterUserControl1.fieldControlExcelColYear.FilterChecked,
                        journalFilterUserControl1.fieldControlExcelColYear.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelColYear.FieldName,
                        journalFilterUserControl1.fieldControlExcelColYear.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlExcelRowYear.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelRowYear.FieldName,
                        journalFilterUserControl1.fieldControlExcelRowYear.FilterChecked,
                        journalFilterUserControl1.fieldControlExcelRowYear.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelRowYear.FieldName,
                        journalFilterUserControl1.fieldControlExcelRowYear.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlExcelPageQarter.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelPageQarter.FieldName,
                        journalFilterUserControl1.fieldControlExcelPageQarter.FilterChecked,
                        journalFilterUserControl1.fieldControlExcelPageQarter.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelPageQarter.FieldName,
                        journalFilterUserControl1.fieldControlExcelPageQarter.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlExcelColQarter.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelColQarter.FieldName,
                        journalFilterUserControl1.fieldControlExcelColQarter.FilterChecked,
                        journalFilterUserControl1.fieldControlExcelColQarter.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelColQarter.FieldName,
                        journalFilterUserControl1.fieldControlExcelColQarter.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlExcelRowQuarter.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelRowQuarter.FieldName,
                        journalFilterUserControl1.fieldControlExcelRowQuarter.FilterChecked,
                        journalFilterUserControl1.fieldControlExcelRowQuarter.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelRowQuarter.FieldName,
                        journalFilterUserControl1.fieldControlExcelRowQuarter.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlExcelPageMonth.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelPageMonth.FieldName,
                        journalFilterUserControl1.fieldControlExcelPageMonth.FilterChecked,
                        journalFilterUserControl1.fieldControlExcelPageMonth.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelPageMonth.FieldName,
                        journalFilterUserControl1.fieldControlExcelPageMonth.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlExcelColMonth.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelColMonth.FieldName,
                        journalFilterUserControl1.fieldControlExcelColMonth.FilterChecked,
                        journalFilterUserControl1.fieldControlExcelColMonth.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelColMonth.FieldName,
                        journalFilterUserControl1.fieldControlExcelColMonth.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlExcelRowMonth.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelRowMonth.FieldName,
                        journalFilterUserControl1.fieldControlExcelRowMonth.FilterChecked,
                        journalFilterUserControl1.fieldControlExcelRowMonth.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelRowMonth.FieldName,
                        journalFilterUserControl1.fieldControlExcelRowMonth.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlExcelPageDate.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelPageDate.FieldName,
                        journalFilterUserControl1.fieldControlExcelPageDate.FilterChecked,
                        journalFilterUserControl1.fieldControlExcelPageDate.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelPageDate.FieldName,
                        journalFilterUserControl1.fieldControlExcelPageDate.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlExcelColDate.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelColDate.FieldName,
                        journalFilterUserControl1.fieldControlExcelColDate.FilterChecked,
                        journalFilterUserControl1.fieldControlExcelColDate.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelColDate.FieldName,
                        journalFilterUserControl1.fieldControlExcelColDate.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlExcelRowDate.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelRowDate.FieldName,
                        journalFilterUserControl1.fieldControlExcelRowDate.FilterChecked,
                        journalFilterUserControl1.fieldControlExcelRowDate.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlExcelRowDate.FieldName,
                        journalFilterUserControl1.fieldControlExcelRowDate.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlIsCalculated.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlIsCalculated.FieldName,
                        journalFilterUserControl1.fieldControlIsCalculated.FilterChecked,
                        journalFilterUserControl1.fieldControlIsCalculated.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlIsCalculated.FieldName,
                        journalFilterUserControl1.fieldControlIsCalculated.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlDateProceedFrom.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlDateProceedFrom.FieldName,
                        journalFilterUserControl1.fieldControlDateProceedFrom.FilterChecked,
                        journalFilterUserControl1.fieldControlDateProceedFrom.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlDateProceedFrom.FieldName,
                        journalFilterUserControl1.fieldControlDateProceedFrom.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlLastParsed.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlLastParsed.FieldName,
                        journalFilterUserControl1.fieldControlLastParsed.FilterChecked,
                        journalFilterUserControl1.fieldControlLastParsed.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlLastParsed.FieldName,
                        journalFilterUserControl1.fieldControlLastParsed.FilterChecked,
                        string.Empty
                        );
                }
                if (journalFilterUserControl1.fieldControlControlCode.FilterChecked)
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlControlCode.FieldName,
                        journalFilterUserControl1.fieldControlControlCode.FilterChecked,
                        journalFilterUserControl1.fieldControlControlCode.FieldValue.FieldForXML()
                        );
                }
                else
                {
                    current__.AddOrReplaceField(
                        journalFilterUserControl1.fieldControlControlCode.FieldName,
                        journalFilterUserControl1.fieldControlControlCode.FilterChecked,
                        string.Empty
                        );
                }
                
                // With a source journal, the set's activation follows the journal's
                // FilterActionActivated. Without one, the set is always marked activated.
                if (SourceJournal != null)
                    current__.FilterActivated = this.SourceJournal.FilterActionActivated;
                else
                    current__.FilterActivated = true;

                // After this loop, only current__ can carry FilterActivated. On the next load,
                // InitFilterSettingsCombobox takes the first activated set as the active one, so
                // this loop decides which set is restored.
                foreach (FilterDataContainer l_fdc in this.filterDataContainerList_.FilterList)
                {
                    if (current__.Equals(l_fdc))
                    {
                        continue;
                    }
                    l_fdc.FilterActivated = false;
                }


                // The whole list is written, not just the active set. WriteAllText replaces the
                // file's previous contents. The write is not inside a try, so an I/O exception
                // reaches the caller of SaveXML.
                string l_text = filterDataContainerList_.GetSettings();

                System.IO.File.WriteAllText(journalParametersContainer_.SettingsFilterDataFile, l_text);
            }
            
        }

        /// <summary>
        /// Marks the result as Cancel and notifies listeners. Filter and the filter data file are
        /// left as they were.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;

            if (OnCancel != null) OnCancel(this, new EventArgs());
        }

        /// <summary>
        /// Only a close that happens while DialogResult is still Abort gets here, meaning neither
        /// OK nor Cancel was pressed. The close is then reported as Cancel, and OnCancel is raised
        /// once. Closes after OK or Cancel pass through without another event.
        /// </summary>
        private void JournalFilterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.Abort)
            {
                this.DialogResult = DialogResult.Cancel;

                if (OnCancel != null) OnCancel(this, new EventArgs());
            }
        }

        /// <summary>
        /// Локализация контролов
        /// </summary>
        /// <param name="localizeParameters"></param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Localization reaches only the button panel and the filter user control. The combo
            // box and the design button are not localized here.
            if (localizeParameters.LocalizeInterface)
            {

                this.okButtons1.Localize(localizeParameters);
                journalFilterUserControl1.Localize(localizeParameters);

            }
        }

        /// <summary>
        /// Opens the user control's filter design for the settings file. It passes the lazily
        /// cached SettingsFileName and the icon set stored by AllIconList.
        /// </summary>
        private void buttonFormDesign_Click(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;

            // The click is ignored in the designer and whenever the form cannot take focus, for
            // example while it is hidden or disabled.
            if (!this.CanSelect)
                return;

            journalFilterUserControl1.DesignFilter(SettingsFileName, allIconList_);
        }


        /// <summary>
        /// True while InitFilterSettingsCombobox fills and selects the combo box. Every
        /// keyComboBox1 handler checks this flag and returns early, so loading cannot trigger
        /// activation, copies or saves.
        /// </summary>
        protected bool in_load_settings_combobox = false;
        /// <summary>
        /// Sets up the combo box texts and handlers, then loads the filter sets. It falls back to a
        /// single default set when loading fails, builds one combo item per set, selects the active
        /// set, and copies that set into the field controls. If the active set was saved as
        /// activated, it is applied at once.
        /// </summary>
        private void InitFilterSettingsCombobox()
        {
            in_load_settings_combobox = true;
            
            // The copy and delete tooltips and the delete confirmation text come from localized
            // resources. They are assigned before keyComboBox1.Init receives its items.
            keyComboBox1.ToolTipCopySet = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.CopyToolTip;
            keyComboBox1.ToolTipDeleteSet = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteToolTip;
            keyComboBox1.DeleteMessage = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteMessage;

            keyComboBox1.OnBeforeItemCopy += new EventHandler<KeyComboBox.KeyTextEventArgs>(KeyComboBox1_OnBeforeItemCopy);
            keyComboBox1.OnBeforeItemDelete += new EventHandler<KeyComboBox.CancelItemEventArgs>(KeyComboBox1_OnBeforeItemDelete);
            keyComboBox1.OnItemChanged += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemChanged);
            keyComboBox1.OnItemTextChanged += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemTextChanged);
            keyComboBox1.OnItemCopy += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemCopy);
            keyComboBox1.OnItemDeleted += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemDeleted);

            bool fdc_loaded = false;
            // ReadAllText is outside the try, so a failure to read the file propagates. Only an
            // exception thrown inside the try block is swallowed.
            if (System.IO.File.Exists(journalParametersContainer_.SettingsFilterDataFile))
            {
                string settingsTextFilters = System.IO.File.ReadAllText(journalParametersContainer_.SettingsFilterDataFile);
                try
                {
                    // fdc_loaded becomes true only after LoadSettings returns. A parse exception
                    // therefore leaves it false, and the default list is built below.
                    filterDataContainerList_ = FilterDataContainerList.LoadSettings(settingsTextFilters);
                    fdc_loaded = true;

                    // The first set flagged FilterActivated becomes active. If no set is flagged,
                    // filterDataActive_ is chosen further down.
                    foreach (FilterDataContainer first__ in filterDataContainerList_.FilterList)
                    {
                        if (first__.FilterActivated)
                        {
                            filterDataActive_ = first__;
                            break;
                        }
                    }
                }
                catch
                {
                }

            }
            // Reached when the file does not exist or LoadSettings threw. The new list starts with
            // IsFilterActive false, so ActivateFilterDC does not apply sets automatically unless a
            // source journal changes that flag.
            if (!fdc_loaded)
            {
                filterDataContainerList_ = new FilterDataContainerList();
                filterDataContainerList_.IsFilterActive = false;

                // The default set gets the localized default name and a fresh GUID string as key.
                // It is read-only, which becomes AllowDelete false on its combo item, so it cannot
                // be deleted from the combo box. It reaches the file only when SaveXML next runs.
                FilterDataContainer first__ = new FilterDataContainer();
                first__.Name = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DefaultFilterName;
                first__.Key = System.Guid.NewGuid().ToString();
                first__.ReadOnly = true;
                filterDataContainerList_.FilterList.Add(first__);

                filterDataActive_ = first__;
            }

            // Each combo item keeps its FilterDataContainer in Tag. The change, rename and copy
            // handlers get back to the set through e.Item.Tag or e.ItemOriginal.Tag.
            List<KeyComboBox.KeyComboBoxItem> lI = new List<KeyComboBox.KeyComboBoxItem>();
            foreach (FilterDataContainer l_fdc in filterDataContainerList_.FilterList)
            {
                KeyComboBox.KeyComboBoxItem itm = new KeyComboBox.KeyComboBoxItem();
                itm.Key = l_fdc.Key;
                itm.Text = l_fdc.Name;
                itm.AllowDelete = !l_fdc.ReadOnly;
                itm.Tag = l_fdc;
                lI.Add(itm);
            }

            // When no loaded set was flagged as activated, the first set in the list is used. This
            // relies on the list holding at least one set.
            if (filterDataActive_ == null)
                filterDataActive_ = filterDataContainerList_.FilterList[0];

            keyComboBox1.Init(lI);
            // Any selection event raised here is ignored by KeyComboBox1_OnItemChanged, because
            // in_load_settings_combobox is still true.
            keyComboBox1.SelectItemByTag(filterDataActive_);
            BackFilterToForm();

            // Applies a set that was saved as activated right away. save_filter_ is cleared around
            // the call, so buttonOK_Click builds Filter, sets DialogResult to OK and raises
            // OnClose, but does not rewrite the file it has just read.
            if (filterDataActive_.FilterActivated)
            {
                save_filter_ = false;
                this.buttonOK_Click(this, new EventArgs());
                save_filter_ = true;
            }

            in_load_settings_combobox = false;
        }

        /// <summary>
        /// Makes the given set the only activated one and makes it active. It then reloads the
        /// field controls from it. When the list's IsFilterActive is set, it re-runs
        /// buttonOK_Click, which also saves because save_filter_ is true at that point.
        /// </summary>
        protected void ActivateFilterDC(FilterDataContainer fdc2activate)
        {
            foreach (FilterDataContainer l_fdc in filterDataContainerList_.FilterList)
            {
                if (l_fdc.Equals(fdc2activate))
                {
                    l_fdc.FilterActivated = true;
                }
                else
                {
                    l_fdc.FilterActivated = false;
                }
            }

            // IsFilterActive follows the journal's FilterActionActivated only when a source
            // journal is set. Otherwise it keeps its loaded or default value.
            if (SourceJournal != null)
            {
                filterDataContainerList_.IsFilterActive = this.SourceJournal.FilterActionActivated;
            }

            filterDataActive_ = fdc2activate;

            BackFilterToForm();

            if (filterDataContainerList_.IsFilterActive)
            {
                this.buttonOK_Click(this, new EventArgs());
            }

        }

        /// <summary>
        /// Unticks every field control, then restores ticks and values from the active set,
        /// matching field controls to stored entries by FieldName. Stored entries with no matching
        /// control are ignored, and controls with no stored entry stay unticked. If two entries
        /// share a name, the last one wins, because each match overwrites FilterChecked.
        /// </summary>
        private void BackFilterToForm()
        {            
            foreach (IFieldControl l_as in journalFilterUserControl1.Field_controls)
            {
                l_as.FilterChecked = false;
            }

            // With no active set, the form is left with every field control unticked.
            if (filterDataActive_ == null)
                return;

            if (filterDataActive_.FilterFieldsList != null 
            && filterDataActive_.FilterFieldsList.Count > 0)
            {
                foreach (IFieldControl l_as in journalFilterUserControl1.Field_controls)
                {
                    l_as.FilterChecked = false;
                    foreach (FilterDataFieldContainer l_container in filterDataActive_.FilterFieldsList)
                    {
                        if (l_container.FieldName == l_as.FieldName)
                        {
                            l_as.FilterChecked = l_container.Checked;
                            // A stored value is loaded back into the control only when its entry
                            // is ticked. For an unticked entry, the control keeps its current
                            // value and only its tick is cleared.
                            if (l_as.FilterChecked)
                            {
                                l_as.FieldValue.FieldFromXML(l_container.XMLValue);
                                l_as.RefreshData();
                            }
                            l_as.RefreshData();
                        }
                    }
                }
            }
            else
            {
                // A set with no stored fields, such as a fresh default set, leaves every field
                // control unticked.
                foreach (IFieldControl l_as in journalFilterUserControl1.Field_controls)
                {
                    l_as.FilterChecked = false;
                }

            }
        }

        /// <summary>
        /// A rename or key change in the combo box is copied into the set held in the item's Tag,
        /// and the list is saved. The name is written to the file straight away, even when the
        /// active set does not change.
        /// </summary>
        void KeyComboBox1_OnItemTextChanged(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox)
                return;

            (e.Item.Tag as FilterDataContainer).Key = e.Item.Key;
            (e.Item.Tag as FilterDataContainer).Name = e.Item.Text;

            SaveXML();
        }

        void KeyComboBox1_OnItemDeleted(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox)
                return;
        }

        void KeyComboBox1_OnItemCopy(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox)
                return;
        }


        /// <summary>
        /// Set by KeyComboBox1_OnBeforeItemDelete to the result of DeleteByKey.
        /// KeyComboBox1_OnItemChanged reads and clears it, so a deletion reaches the file when the
        /// combo box next reports a selection change.
        /// </summary>
        bool need_force_save_ = false;
        /// <summary>
        /// Removes the set from the list by key before the combo box drops its item. Nothing is
        /// saved here. The save happens later, through need_force_save_.
        /// </summary>
        void KeyComboBox1_OnBeforeItemDelete(object sender, KeyComboBox.CancelItemEventArgs e)
        {
            if (in_load_settings_combobox)
                return;

            need_force_save_ = filterDataContainerList_.DeleteByKey(e.Item.Key);
        }

        /// <summary>
        /// The new item is a copy of the original item's set, with the key and text from the event,
        /// and it is always editable, even when the original is read-only. Assigning e.Tag links
        /// the new combo item to this copy. Renamed is set to true on the event arguments. The copy
        /// is then added to the list, activated and saved.
        /// </summary>
        void KeyComboBox1_OnBeforeItemCopy(object sender, KeyComboBox.KeyTextEventArgs e)
        {
            if (in_load_settings_combobox)
                return;

            e.Renamed = true;
            FilterDataContainer first__ = (e.ItemOriginal.Tag as FilterDataContainer).Copy();
            first__.Key = e.Key;
            first__.Name = e.Text;
            first__.ReadOnly = false;
            e.Tag = first__;

            filterDataContainerList_.FilterList.Add(first__);

            ActivateFilterDC(first__);

            // When the list's IsFilterActive is set, ActivateFilterDC has already saved through
            // buttonOK_Click, and this call writes the same list once more.
            SaveXML();
        }

        /// <summary>
        /// Switches the active set to the newly selected item and reloads the field controls. If a
        /// deletion is waiting to be written, the list is saved after the switch, so the file also
        /// records the new active set.
        /// </summary>
        void KeyComboBox1_OnItemChanged(object sender, KeyComboBox.ItemEventArgs e)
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

        #region Packed code

        /// <summary>
        /// Container for designer components. It is disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.panelJournalFilter.Size = new System.Drawing.Size(525, 355);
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
            this.panel2.Size = new System.Drawing.Size(525, 51);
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
            this.okButtons1.Location = new System.Drawing.Point(423, 0);
            this.okButtons1.Name = "okButtons1";
            this.okButtons1.Size = new System.Drawing.Size(102, 51);
            this.okButtons1.TabIndex = 0;
            this.okButtons1.OK_Click += new System.EventHandler(this.buttonOK_Click);
            this.okButtons1.Cancel_Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // keyComboBox1
            // 
            this.keyComboBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.keyComboBox1.Location = new System.Drawing.Point(54, 3);
            this.keyComboBox1.Name = "keyComboBox1";
            this.keyComboBox1.Size = new System.Drawing.Size(363, 45);
            this.keyComboBox1.TabIndex = 9;
            this.keyComboBox1.BringToFront();
            // 
            // JournalFilterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 406);
            this.Controls.Add(this.panelJournalFilter);
            this.Controls.Add(this.panel2);
            this.MinimumSize = new System.Drawing.Size(162, 250);
            this.Name = "JournalFilterForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JournalFilterForm_FormClosing);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Форма
        
        /// <summary>
        /// Hosts the filter user control, docked to fill the space above panel2.
        /// </summary>
        private Panel panelJournalFilter;
        /// <summary>
        /// Bottom strip that holds the design button, the set selector and the OK and Cancel
        /// buttons.
        /// </summary>
        private Panel panel2;
        /// <summary>
        /// Opens the filter design through buttonFormDesign_Click. Its image comes from the
        /// constructor or the AllIconList setter.
        /// </summary>
        private Button buttonFormDesign;
        /// <summary>
        /// Lists the saved filter sets. InitFilterSettingsCombobox subscribes its events to the
        /// KeyComboBox1 handlers.
        /// </summary>
        private KeyComboBox keyComboBox1;
        #endregion

        #endregion
    }

    #endregion Класс JournalFilterForm
}
