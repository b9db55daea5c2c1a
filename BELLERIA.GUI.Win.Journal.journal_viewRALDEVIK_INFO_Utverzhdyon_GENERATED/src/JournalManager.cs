/*
 * Builds and hands out the Windows Forms views of one journal that lists rows of viewRALDEVIK_INFO
 * limited to a single document status. At its centre is a parameters container that is built on
 * first use and then cached. The first build creates layout helpers for the settings files, a
 * business-logic journal manager, 21 columns with localized or fallback captions, the filtered
 * source with matching view columns, and a filter form. The form and user-control properties
 * create a new control on each access and pass it either this manager or that container, so
 * reading them can trigger the build. Setting CallerID renames the cached container and its
 * settings files, and manager_ must be non-null before either the container or CallerID is
 * touched.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using BELLERIA.GUI.Win;
using BELLERIA.BLL;
using BELLERIA.GUI.Common.Types;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED;
using System.ComponentModel;
 
namespace BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED
{
    /// <summary>
    /// Менеджер журнала
    /// </summary>
    public class JournalManager : IGUIJournalManager
    {
        /// <summary>
        /// Stores both managers without checking them for null. The null checks in the other
        /// members then decide whether those members do anything. Init makes the same assignments
        /// but rejects null input.
        /// </summary>
        public JournalManager(IDocumentManager manager, IGUIManager guiManager)
        {
            manager_ = manager;
            guiManager_ = guiManager;
        }

        /// <summary>
        /// Инициализация менеджера журнала
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="guiManager"></param>
        /// <returns></returns>
        public bool Init(IDocumentManager manager, IGUIManager guiManager)
        {
            // Returns false on any null argument and leaves the stored managers untouched, so a
            // failed Init does not clear an earlier working setup.
            if (manager == null || guiManager == null)
            {
                return false;
            }

            // On success both fields are replaced, but a container already cached by
            // JournalParametersContainer keeps the objects it was built with.
            manager_ = manager;
            guiManager_ = guiManager;
            return true;
        }

        /// <summary>
        /// Отобразить журнал
        /// </summary>
        public void JournalFormShow()
        {
            // Without both managers there is nothing to show, so the call returns quietly instead
            // of throwing.
            if (manager_ == null || guiManager_ == null)
            {
                return;
            }
            // The JournalForm getter builds a fresh form each time, so every call opens a new
            // modal dialog. ShowDialog blocks until the user closes it, and its result is
            // discarded here.
            System.Windows.Forms.Form form = JournalForm;
            form.ShowDialog();
        }

        /// <summary>
        /// Форма журнала
        /// </summary>
        public System.Windows.Forms.Form JournalForm
        {
            get
            {
                // Returns null rather than a half-initialized form when either manager is missing,
                // so callers that use the result must check for null.
                if (manager_ == null || guiManager_ == null)
                {
                    return null;
                }
                // The full name is needed because, inside this class, JournalForm alone would
                // refer to the property being defined. Init receives this object as its
                // IGUIJournalManager.
                BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED.JournalForm form = new BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED.JournalForm();
                form.Init(this);

                return form;
            }
        }

        /// <summary>
        /// Форма журнала в пользовательском контроле
        /// </summary>
        public System.Windows.Forms.UserControl JournalUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                {
                    return null;
                }

                // Fully qualified for the same reason, since JournalUserControl is also the name
                // of this property.
                BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED.JournalUserControl userControl = new BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED.JournalUserControl();
                // BLLJournalManager is assigned only inside the JournalParametersContainer getter.
                // The value passed here is therefore whatever that getter left, or null if it has
                // not yet run on this instance.
                userControl.Init(this, BLLJournalManager);
                return userControl;
            }
        }

        /// <summary>
        /// Форма фильтрации журнала
        /// </summary>
        /// <returns></returns>
        public DialogResult JournalFilterFormShow()
        {
            // Abort signals that no dialog could be shown because a manager is missing, which lets
            // callers tell this case apart from a result the user chose.
            if (manager_ == null || guiManager_ == null)
            {
                return DialogResult.Abort;
            }
            // A new filter form is built per call, and its DialogResult is handed back to the
            // caller unchanged.
            System.Windows.Forms.Form form = JournalFilterForm;
            return form.ShowDialog();
        }

        /// <summary>
        /// Форма фильтрации журнала
        /// </summary>
        public System.Windows.Forms.Form JournalFilterForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                {
                    return null;
                }
                // Fully qualified for the same reason as the journal form. Reading
                // JournalParametersContainer as the argument builds and caches the container if
                // this is its first use.
                BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED.JournalFilterForm form = new BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED.JournalFilterForm();
                form.Init(JournalParametersContainer);
                return form;
            }
        }

        /// <summary>
        /// Embeddable counterpart of JournalFilterForm, with the same null guard and a new control
        /// bound to the container on each access.
        /// </summary>
        public System.Windows.Forms.UserControl JournalFilterUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                {
                    return null;
                }
                BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED.JournalFilterUserControl userControl = new BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED.JournalFilterUserControl();
                // Both filter views receive the same cached container instance, so they work on
                // one shared object rather than on separate copies.
                userControl.Init(JournalParametersContainer);
                return userControl;
            }
        }
        /// <summary>
        /// Контейнер с параметрами журнала
        /// </summary>
        public IFDJournalParametersContainer JournalParametersContainer
        {
            // Build-once getter: the first call does all of the setup below and stores the result
            // in journalParametersContainer_, and later calls return that same object. It reads
            // manager_.SessionInfo.PathLayouts without a null check of its own, so manager_ must
            // be set before the first access.
            get
            {
                // This cache check makes the column and source registration run once per instance.
                // Without it, each access would create a new container and a new business-logic
                // manager.
                if (journalParametersContainer_ != null)
                {
                    return journalParametersContainer_;
                }

                // Settings files are keyed by the code name plus callerID_. With an empty
                // callerID_ the key ends in a bare underscore, as in
                // "journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_". Two helpers are made under
                // the session's layout path: one for the journal layout and one for filter data.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);

                // Column captions come from the resources of the JournalUserControl type, not from
                // JournalResourceManager, so caption translations must be stored with that type.
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));

                string curHeaderText = String.Empty;
                #region Признак отчета
                curHeaderText = "RALDEVIK";
                // The business-logic journal manager is created from manager_, and its own
                // parameters container is wrapped together with guiManager_. This is the only
                // place BLLJournalManager is assigned.
                BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED.JournalManager(manager_);
                journalParametersContainer_ = new FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);
                // Every Allow flag set in this block is false, so each of these capabilities is
                // switched off for this journal's container.
                journalParametersContainer_.AllowAdd = false;
                journalParametersContainer_.AllowOpen = false;
                journalParametersContainer_.AllowEdit = false;
                journalParametersContainer_.AllowDelete = false;
                journalParametersContainer_.AllowAction = false;
                journalParametersContainer_.AllowFilter = false;
                journalParametersContainer_.AllowReport = false;
                journalParametersContainer_.AllowSearch = false;
                journalParametersContainer_.AllowSettings = false;
                journalParametersContainer_.AllowDrop = false;
                journalParametersContainer_.AllowRefresh = false;
                // CodeName uses the same key as the layout helpers. The CallerID setter checks its
                // suffix to decide whether a rename is needed.
                journalParametersContainer_.CodeName = "journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_" + callerID_;
                journalParametersContainer_.JournalName = "Медико-экономический отчёт:  'Утверждён'";
                // SettingsFile and SettingsFilterFile both come from the journal layout helper,
                // while the filter-data file comes from the second helper.
                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

                // Every column below follows one pattern. It looks up "<code>_<column>.HeaderText"
                // in the resources and falls back to a fixed Russian caption when the lookup
                // returns null, empty or whitespace, or throws. The variable is overwritten for
                // every column, so a failed lookup never carries over the previous column's
                // caption.
                var curColumnHeaderText = String.Empty;
                // The bare catch turns any resource failure into the fallback caption, so one bad
                // entry cannot stop the journal from being built.
                try
                {
                    curColumnHeaderText = resources.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_QUAVEVIA_Ref.HeaderText");
                    // GetString returns null for an absent key, and IsNullOrWhiteSpace treats that
                    // the same as a blank entry.
                    if (String.IsNullOrWhiteSpace(curColumnHeaderText))
                    {
                        curColumnHeaderText = "Медицинская организация";
                    }
                }
                catch
                {
                    curColumnHeaderText = "Медицинская организация";
                }
                // The arguments are the internal column name, the caption and the sort type,
                // followed by two flags and an empty string that are identical for all 21 columns
                // of this journal.
                journalParametersContainer_.AddJournalColumn("QUAVEVIA_Ref", curColumnHeaderText, ColumnSortType.AsString, true, false, String.Empty);
                try
                {
                    curColumnHeaderText = resources.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_ApproverRef.HeaderText");
                    if (String.IsNullOrWhiteSpace(curColumnHeaderText))
                    {
                        curColumnHeaderText = "Текущее утверждение";
                    }
                }
                catch
                {
                    curColumnHeaderText = "Текущее утверждение";
                }
                journalParametersContainer_.AddJournalColumn("ApproverRef", curColumnHeaderText, ColumnSortType.AsString, true, false, String.Empty);
                try
                {
                    curColumnHeaderText = resources.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_IsSummary.HeaderText");
                    if (String.IsNullOrWhiteSpace(curColumnHeaderText))
                    {
                        curColumnHeaderText = "Сводный отчёт";
                    }
                }
                catch
                {
                    curColumnHeaderText = "Сводный отчёт";
                }
                journalParametersContainer_.AddJournalColumn("IsSummary", curColumnHeaderText, ColumnSortType.AsString, true, false, String.Empty);
                try
                {
                    curColumnHeaderText = resources.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_Quarter.HeaderText");
                    if (String.IsNullOrWhiteSpace(curColumnHeaderText))
                    {
                        curColumnHeaderText = "Квартал";
                    }
                }
                catch
                {
                    curColumnHeaderText = "Квартал";
                }
                journalParametersContainer_.AddJournalColumn("Quarter", curColumnHeaderText, ColumnSortType.AsString, true, false, String.Empty);
                try
                {
                    curColumnHeaderText = resources.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_CreatedBy.HeaderText");
                    if (String.IsNullOrWhiteSpace(curColumnHeaderText))
                    {
                        curColumnHeaderText = "Создал";
                    }
                }
                catch
                {
                    curColumnHeaderText = "Создал";
                }
                journalParametersContainer_.AddJournalColumn("CreatedBy", curColumnHeaderText, ColumnSortType.AsString, true, false, String.Empty);
                try
                {
                    curColumnHeaderText = resources.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_Year.HeaderText");
                    if (String.IsNullOrWhiteSpace(curColumnHeaderText))
                    {
                        curColumnHeaderText = "Год";
                    }
                }
                catch
                {
                    curColumnHeaderText = "Год";
                }
                // Year sorts as a number, while CreatedDT, FinishedDT and DateOn sort as dates and
                // WeekNumber sorts as a number. All other columns sort as strings. Columns are
                // registered in the order they appear in this list.
                journalParametersContainer_.AddJournalColumn("Year", curColumnHeaderText, ColumnSortType.AsNumeric, true, false, String.Empty);
                try
                {
                    curColumnHeaderText = resources.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_Month.HeaderText");
                    if (String.IsNullOrWhiteSpace(curColumnHeaderText))
                    {
                        curColumnHeaderText = "Месяц";
                    }
                }
                catch
                {
                    curColumnHeaderText = "Месяц";
                }
                journalParametersContainer_.AddJournalColumn("Month", curColumnHeaderText, ColumnSortType.AsString, true, false, String.Empty);
                try
                {
                    curColumnHeaderText = resources.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_CreatedDT.HeaderText");
                    if (String.IsNullOrWhiteSpace(curColumnHeaderText))
                    {
                        curColumnHeaderText = "Дата и время создания";
                    }
                }
                catch
                {
                    curColumnHeaderText = "Дата и время создания";
                }
                journalParametersContainer_.AddJournalColumn("CreatedDT", curColumnHeaderText, ColumnSortType.AsDate, true, false, String.Empty);
                try
                {
                    curColumnHeaderText = resources.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_PrivoNexRef.HeaderText");
                    if (String.IsNullOrWhiteSpace(curColumnHeaderText))
                    {
                        curColumnHeaderText = "Отчёт (шаблон)";
                    }
                }
                catch
                {
                    curColumnHeaderText = "Отчёт (шаблон)";
                }
                journalParametersContainer_.AddJournalColumn("PrivoNexRef", curColumnHeaderText, ColumnSortType.AsString, true, false, String.Empty);
                try
                {
                    curColumnHeaderText = resources.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_FinishedDT.HeaderText");
                    if (String.IsNullOrWhiteSpace(curColumnHeaderText))
                    {
                        curColumnHeaderText = "Дата и время завершения";
                    }
                }
                catch
                {
                    curColumnHeaderText = "Дата и время завершения";
                }
                journalParametersContainer_.AddJournalColumn("FinishedDT", curColumnHeaderText, ColumnSortType.AsDate, true, false, String.Empty);
                try
                {
                    curColumnHeaderText = resources.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_IsSigned.HeaderText");
                    if (String.IsNullOrWhiteSpace(curColumnHeaderText))
                    {
                        curColumnHeaderText = "Подписан";
                    }
                }
                catch
                {
                    curColumnHeaderText = "Подписан";
                }
                journalParametersContainer_.AddJournalColumn("IsSigned", curColumnHeaderText, ColumnSortType.AsString, true, false, String.Empty);
                try
                {
                    curColumnHeaderText = resources.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_DateOn.HeaderText");
                    if (String.IsNullOrWhiteSpace(curColumnHeaderText))
                    {
                        curColumnHeaderText = "Дата отчётности";
                    }
                }
                catch
                {
                    curColumnHeaderText = "Дата отчётности";
                }
                journalParametersContainer_.AddJournalColumn("DateOn", curColumnHeaderText, ColumnSortType.AsDate, true, false, String.Empty);
                try
                {
                    curColumnHeaderText = resources.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_IsDelegated.HeaderText");
                    if (String.IsNullOrWhiteSpace(curColumnHeaderText))
                    {
                        curColumnHeaderText = "Для подведомственной организации";
                    }
                }
                catch
                {
                    curColumnHeaderText = "Для подведомственной организации";
                }
                journalParametersContainer_.AddJournalColumn("IsDelegated", curColumnHeaderText, ColumnSortType.AsString, true, false, String.Empty);
                try
                {
                    curColumnHeaderText = resources.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_ReportType.HeaderText");
                    if (String.IsNullOrWhiteSpace(curColumnHeaderText))
                    {
                        curColumnHeaderText = "Тип периода отчётности";
                    }
                }
                catch
                {
                    curColumnHeaderText = "Тип периода отчётности";
                }
                journalParametersContainer_.AddJournalColumn("ReportType", curColumnHeaderText, ColumnSortType.AsString, true, false, String.Empty);
                try
                {
                    curColumnHeaderText = resources.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_DelegateApproverDRAROLIO.HeaderText");
                    if (String.IsNullOrWhiteSpace(curColumnHeaderText))
                    {
                        curColumnHeaderText = "Утверждающая организация";
                    }
                }
                catch
                {
                    curColumnHeaderText = "Утверждающая организация";
                }
                journalParametersContainer_.AddJournalColumn("DelegateApproverDRAROLIO", curColumnHeaderText, ColumnSortType.AsString, true, false, String.Empty);
                try
                {
                    curColumnHeaderText = resources.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_ReportTypeRef.HeaderText");
                    if (String.IsNullOrWhiteSpace(curColumnHeaderText))
                    {
                        curColumnHeaderText = "Тип отчёта";
                    }
                }
                catch
                {
                    curColumnHeaderText = "Тип отчёта";
                }
                journalParametersContainer_.AddJournalColumn("ReportTypeRef", curColumnHeaderText, ColumnSortType.AsString, true, false, String.Empty);
                try
                {
                    curColumnHeaderText = resources.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_IsYearSummary.HeaderText");
                    if (String.IsNullOrWhiteSpace(curColumnHeaderText))
                    {
                        curColumnHeaderText = "Дополнительный годовой отчёт";
                    }
                }
                catch
                {
                    curColumnHeaderText = "Дополнительный годовой отчёт";
                }
                journalParametersContainer_.AddJournalColumn("IsYearSummary", curColumnHeaderText, ColumnSortType.AsString, true, false, String.Empty);
                try
                {
                    curColumnHeaderText = resources.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_TagComment.HeaderText");
                    if (String.IsNullOrWhiteSpace(curColumnHeaderText))
                    {
                        curColumnHeaderText = "Примечание";
                    }
                }
                catch
                {
                    curColumnHeaderText = "Примечание";
                }
                journalParametersContainer_.AddJournalColumn("TagComment", curColumnHeaderText, ColumnSortType.AsString, true, false, String.Empty);
                try
                {
                    curColumnHeaderText = resources.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_IsSubSummary.HeaderText");
                    if (String.IsNullOrWhiteSpace(curColumnHeaderText))
                    {
                        curColumnHeaderText = "Является сборным с подведомственных";
                    }
                }
                catch
                {
                    curColumnHeaderText = "Является сборным с подведомственных";
                }
                journalParametersContainer_.AddJournalColumn("IsSubSummary", curColumnHeaderText, ColumnSortType.AsString, true, false, String.Empty);
                try
                {
                    curColumnHeaderText = resources.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_WeekNumber.HeaderText");
                    if (String.IsNullOrWhiteSpace(curColumnHeaderText))
                    {
                        curColumnHeaderText = "Неделя №";
                    }
                }
                catch
                {
                    curColumnHeaderText = "Неделя №";
                }
                journalParametersContainer_.AddJournalColumn("WeekNumber", curColumnHeaderText, ColumnSortType.AsNumeric, true, false, String.Empty);
                try
                {
                    curColumnHeaderText = resources.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_IsCalculated.HeaderText");
                    if (String.IsNullOrWhiteSpace(curColumnHeaderText))
                    {
                        curColumnHeaderText = "Расчётная форма";
                    }
                }
                catch
                {
                    curColumnHeaderText = "Расчётная форма";
                }
                journalParametersContainer_.AddJournalColumn("IsCalculated", curColumnHeaderText, ColumnSortType.AsString, true, false, String.Empty);
                IFDFilter filter = null;
                // The journal reads from viewRALDEVIK_INFO and shows only rows whose
                // Document_StatusID equals this fixed Guid. This is what limits the list to a
                // single document status. The filter variable starts as null, so
                // CreateSimpleFilter receives no existing filter to extend.
                journalParametersContainer_.AddSource("viewRALDEVIK_INFO", filter = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter(filter, "Document_StatusID", FDFilter_operand.equal, new Guid("d01e3cc9-fe39-45ad-b454-b29351063e9f")));
                // Each journal column is bound to the column of the same name in
                // viewRALDEVIK_INFO. These names must match those passed to AddJournalColumn and
                // the one source registered above.
                journalParametersContainer_.AddViewColumn("QUAVEVIA_Ref", "viewRALDEVIK_INFO", "QUAVEVIA_Ref");
                journalParametersContainer_.AddViewColumn("ApproverRef", "viewRALDEVIK_INFO", "ApproverRef");
                journalParametersContainer_.AddViewColumn("IsSummary", "viewRALDEVIK_INFO", "IsSummary");
                journalParametersContainer_.AddViewColumn("Quarter", "viewRALDEVIK_INFO", "Quarter");
                journalParametersContainer_.AddViewColumn("CreatedBy", "viewRALDEVIK_INFO", "CreatedBy");
                journalParametersContainer_.AddViewColumn("Year", "viewRALDEVIK_INFO", "Year");
                journalParametersContainer_.AddViewColumn("Month", "viewRALDEVIK_INFO", "Month");
                journalParametersContainer_.AddViewColumn("CreatedDT", "viewRALDEVIK_INFO", "CreatedDT");
                journalParametersContainer_.AddViewColumn("PrivoNexRef", "viewRALDEVIK_INFO", "PrivoNexRef");
                journalParametersContainer_.AddViewColumn("FinishedDT", "viewRALDEVIK_INFO", "FinishedDT");
                journalParametersContainer_.AddViewColumn("IsSigned", "viewRALDEVIK_INFO", "IsSigned");
                journalParametersContainer_.AddViewColumn("DateOn", "viewRALDEVIK_INFO", "DateOn");
                journalParametersContainer_.AddViewColumn("IsDelegated", "viewRALDEVIK_INFO", "IsDelegated");
                journalParametersContainer_.AddViewColumn("ReportType", "viewRALDEVIK_INFO", "ReportType");
                journalParametersContainer_.AddViewColumn("DelegateApproverDRAROLIO", "viewRALDEVIK_INFO", "DelegateApproverDRAROLIO");
                journalParametersContainer_.AddViewColumn("ReportTypeRef", "viewRALDEVIK_INFO", "ReportTypeRef");
                journalParametersContainer_.AddViewColumn("IsYearSummary", "viewRALDEVIK_INFO", "IsYearSummary");
                journalParametersContainer_.AddViewColumn("TagComment", "viewRALDEVIK_INFO", "TagComment");
                journalParametersContainer_.AddViewColumn("IsSubSummary", "viewRALDEVIK_INFO", "IsSubSummary");
                journalParametersContainer_.AddViewColumn("WeekNumber", "viewRALDEVIK_INFO", "WeekNumber");
                // These 21 mappings mirror the 21 AddJournalColumn calls one to one and in the
                // same order, so a new column has to be added to both lists.
                journalParametersContainer_.AddViewColumn("IsCalculated", "viewRALDEVIK_INFO", "IsCalculated");
                #endregion
                // The filter form is created only after all columns and the source exist, because
                // it is initialized from the finished container.
                JournalFilter filterJournal = new JournalFilter();
                filterJournal.Init(journalParametersContainer_);
                // Stored on the container, so the filter form stays with the cached object and is
                // not rebuilt for each view.
                journalParametersContainer_.FilterForm = filterJournal;

                // From here on the field is non-null, so every later access, including the one
                // made by the CallerID setter, returns this instance.
                return journalParametersContainer_;
            }
        }

        /// <summary>
        /// Менеджер Бизнес-логики журнала
        /// </summary>
        public IDocumentManager Manager
        {
            // Returns the stored business-logic manager. The guarded members above check it for
            // null.
            get
            {
                return manager_;
            }
            // Assigns without a null check. A null value makes the guarded members return null,
            // Abort or nothing, and an already cached container is not rebuilt for a new manager.
            set
            {
                manager_ = value;
            }
        }

        /// <summary>
        /// Менеджер GUI
        /// </summary>
        public IGUIManager GUIManager
        {
            // Returns the stored GUI manager that the guarded members check alongside manager_.
            get
            {
                return guiManager_;
            }
            // Assigns without a null check. The cached container keeps the GUI manager it was
            // wrapped with at build time.
            set
            {
                guiManager_ = value;
            }
        }

        /// <summary>
        /// Тип документа
        /// </summary>
        public string DocumentType
        {
            // Read-only here. documentType_ is not assigned anywhere in this class.
            get
            {
                return documentType_;
            }
        }
        /// <summary>
        /// Идентификатор клиентской части, вызвавшей журнал
        /// </summary>
        public string CallerID
        {
            // callerID_ is written before the container is read. If the container does not exist
            // yet, the getter builds it with the new ID and the rename branch is skipped. If it
            // already exists with a different suffix, the code name and all three settings file
            // names are rebuilt for the new ID.
            set
            {
                callerID_ = value;
                // Example: a container first built with an empty ID has a CodeName ending in
                // "_GENERATED_". Setting CallerID to "Main" makes EndsWith("_Main") false, so the
                // branch renames it to "..._GENERATED_Main" and recreates the layout helpers.
                // Setting "Main" again afterwards finds the suffix and changes nothing.
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {
                    JournalParametersContainer.CodeName = "journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_" + callerID_;
                    layoutHelper_ = null;

                    // The helpers are rebuilt with the same arguments as in the container getter,
                    // so the settings files follow the new code name. manager_ must still be
                    // non-null at this point.
                    layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
                    // The field is written directly here. It is non-null because the getter call
                    // in the condition above has already built the container.
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
            get
            {
                return callerID_;
            }
        }

        /// <summary>
        /// Менеджер ресурсов журнала
        /// </summary>
        public System.Resources.ResourceManager JournalResourceManager
        {
            // Returns the project's generated Resources manager. This is a different resource
            // source from the ComponentResourceManager used for column captions.
            get
            {
                return BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED.Properties.Resources.ResourceManager;
            }
        }

        /// <summary>
        /// Cached parameters container: null until the JournalParametersContainer getter first
        /// runs, then reused for the lifetime of this instance.
        /// </summary>
        protected IFDJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>
        /// Business-logic manager checked by every guard. Its SessionInfo supplies the layout path
        /// for the settings files.
        /// </summary>
        protected BELLERIA.BLL.IDocumentManager manager_ = null;
        /// <summary>
        /// GUI manager checked by every guard and handed to the container wrapper when it is built.
        /// </summary>
        protected BELLERIA.GUI.Win.IGUIManager guiManager_ = null;
        protected string documentType_ = String.Empty;
        /// <summary>
        /// Suffix added to the code name and the settings file keys. It starts empty.
        /// </summary>
        protected string callerID_ = String.Empty;
        /// <summary>
        /// Recreated whenever the container is built or the caller ID changes. Only its file names
        /// are read in this class.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;
        /// <summary>
        /// Business-logic journal manager, assigned only when the container is built and passed on
        /// to the journal user control.
        /// </summary>
        protected IBLLJournalManager BLLJournalManager = null;

    }
}
