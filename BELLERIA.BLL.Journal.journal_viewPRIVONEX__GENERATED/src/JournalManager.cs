/*
 * Builds and serves a read-only journal over the database view viewPRIVONEX. The lazily built
 * parameters container declares each displayed column, its type and its mapping to the view, plus
 * layout files named after the code name and caller id. Data moves from the document manager's
 * GetView through per-source filters, column renaming and, when there are several sources, a table
 * merge into a cached DataView. GetJournalStatusInfo asks the manager for counts and change times,
 * and IsNeedRefresh compares that time with the start of the last successful read to decide
 * whether RefreshData(false) reloads. DataSource, RefreshData and GetJournalStatusInfo each call
 * Init first, and the first container build reads manager_.SessionInfo.PathLayouts, so the manager
 * must be set by then.
 */
using System;
using System.Linq;

namespace BELLERIA.BLL.Journal.journal_viewPRIVONEX__GENERATED
{
    /// <summary>
    /// Holds one journal's state between calls: the container, the cached view, the two class-level
    /// filters and the time of the last read.
    /// </summary>
    public class JournalManager : IBLLJournalManager
    {
        /// <summary>
        /// The manager supplies views, view status and the session's layout path. A null manager is
        /// accepted here, but the first container build dereferences it.
        /// </summary>
        public JournalManager(IDocumentManager manager)
        {
            manager_ = manager;
        }
        /// <summary>
        /// Used to build the container and, on every RefreshData and status call, to query the
        /// view.
        /// </summary>
        protected IDocumentManager manager_ = null;
        /// <summary>
        /// Replacing the manager after the container exists does not rebuild it. The container and
        /// layout helpers were created with the previous manager and its layout path, and only
        /// later GetView and GetViewInfo calls go to the new one.
        /// </summary>
        public IDocumentManager Manager
        {
            get
            {
                return manager_;
            }
            set
            {
                manager_ = value;
            }
        }

        /// <summary>
        /// Null until the JournalParametersContainer getter builds it. RefreshData and
        /// renameSourceColumns read this field directly, so they rely on Init having run the getter
        /// first.
        /// </summary>
        protected IFDBLLJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>
        /// Layout helpers for the journal grid and for its filter data. Both are named after the
        /// code name with the caller id, and their file names become the container's three settings
        /// files.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;
        /// <summary>
        /// Empty by default, which gives a code name ending in a bare underscore.
        /// </summary>
        protected string callerID_ = string.Empty;

        protected BELLERIA.IFDFilter current_filter_ = null;
        /// <summary>
        /// Class-level filter combined with each source's own mandatory filter. RefreshData maps
        /// its field names onto each view with checkFilter4View before use, while
        /// GetJournalStatusInfo uses it with its names as they are.
        /// </summary>
        public BELLERIA.IFDFilter MandatoryFilter
        {
            get
            {
                return mandatonary_filter_;
            }
            set
            {
                mandatonary_filter_ = value;
            }
        }

        protected BELLERIA.IFDFilter mandatonary_filter_ = null;
        /// <summary>
        /// Extra filter added per source after the mandatory ones. Changing it does not clear
        /// dataSource_. RefreshData(false) reloads only when IsNeedRefresh reports newer changes,
        /// while RefreshData(true) always reloads with the new filter.
        /// </summary>
        public BELLERIA.IFDFilter CurrentFilter
        {
            get
            {
                return current_filter_;
            }
            set
            {
                current_filter_ = value;
            }
        }

        /// <summary>
        /// Cached result of the last successful RefreshData. It stays null until then, and once
        /// set, DataSource returns it without a refresh check.
        /// </summary>
        protected System.Data.DataView dataSource_ = null;
        protected bool was_first_load_ = false;
        /// <summary>
        /// Becomes true the first time Init sees a container and is never set back to false in this
        /// class.
        /// </summary>
        protected bool initialized_ = false;

        /// <summary>
        /// Reading the property builds the container on first call, so this is where column
        /// definitions and layout helpers come into existence. Init only records success, and
        /// DataSource, RefreshData and GetJournalStatusInfo call it lazily.
        /// </summary>
        protected void Init()
        {
            var l_jpc = JournalParametersContainer;
            if (l_jpc != null)
                initialized_ = true;
        }

        /// <summary>
        /// Starts at DateTime.MinValue, so before the first read any later change time makes
        /// IsNeedRefresh true.
        /// </summary>
        protected System.DateTime lastDataRead_ = System.DateTime.MinValue;
        /// <summary>
        /// RefreshData sets this to the moment its read began. Assigning an earlier value, such as
        /// MinValue, makes the next RefreshData(false) reload whenever the view reports any change
        /// time after it.
        /// </summary>
        public System.DateTime LastDataRead
        {
            get
            {
                return lastDataRead_;
            }
            set
            {
                lastDataRead_ = value;
            }
        }

        /// <summary>
        /// Changing the caller id switches the journal to its own layout and settings files, named
        /// by the code name plus "_" and the id. Example: id "A" gives
        /// "journal_viewPRIVONEX__GENERATED_A".
        /// </summary>
        public string CallerID
        {
            get
            {
                return callerID_;
            }
            set
            {
                callerID_ = value;
                // Reading JournalParametersContainer here builds it if needed, already with the
                // new callerID_. Example: setting "A" on a fresh manager builds a code name ending
                // in "_A", so the suffix test passes and the block below is skipped. Only a
                // container built earlier under another id gets renamed.
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {
                    JournalParametersContainer.CodeName = "journal_viewPRIVONEX__GENERATED_" + callerID_;
                    // Both layout helpers are recreated under the new name, so their file names
                    // point at this caller's files. The container's columns and source are kept as
                    // they are.
                    layoutHelper_ = null;
                    layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewPRIVONEX__GENERATED_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewPRIVONEX__GENERATED_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
                    // These three assignments must follow the helper rebuild. Without them the
                    // container would still name the previous caller's settings files.
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
        }

        public IFDBLLJournalParametersContainer JournalParametersContainer
        {
            get
            {
                // The container is built once and cached. Every later read, including those from
                // Init and CallerID, returns the same instance until the setter replaces it.
                if (journalParametersContainer_ != null)
                    return journalParametersContainer_;

                // The layout helpers are created first because the settings properties below need
                // their file names. They use the same name as CodeName, including the current
                // caller id.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewPRIVONEX__GENERATED_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewPRIVONEX__GENERATED_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);

                string l_typename = String.Empty;
                // Type name passed to the container constructor.
                l_typename = "PRIVONEX";

                journalParametersContainer_ = new BELLERIA.BLL.Common.FDBLLJournalParametersContainer(manager_, l_typename);
                // Every Allow flag is switched off, so the journal is set up for viewing only.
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

                // CodeName is the value the CallerID setter later checks with its suffix test.
                journalParametersContainer_.CodeName = "journal_viewPRIVONEX__GENERATED_" + callerID_;
                journalParametersContainer_.JournalName = "Описание формы статистической отчётности";
                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

                BELLERIA.BLL.IFDJournalParameterColumn l_column = null;
                string s = String.Empty;
                // Each header lookup sits in an empty catch, so a missing resource or a failing
                // resource manager never stops the container from being built. A blank result is
                // replaced by the built-in Russian text.
                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_IsActive.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Активный";
                    }
                }
                catch { }

                // Flag columns are stored as strings and shown through the "Boolean" enum, so they
                // sort as text (AsString).
                l_column = journalParametersContainer_.AddJournalColumn("IsActive", "Активный", ColumnSortType.AsString, true, false, String.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                l_column.CustomAttributeSet("EnumName", "Boolean");

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_DateProceedFrom.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Автоматически создавать с";
                    }
                }
                catch { }

                // Date columns are typed DateTime and sort AsDate, so they order by time rather
                // than by their text.
                l_column = journalParametersContainer_.AddJournalColumn("DateProceedFrom", "Автоматически создавать с", ColumnSortType.AsDate, true, false, String.Empty, System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_LastParsed.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Последняя обработка";
                    }
                }
                catch { }

                l_column = journalParametersContainer_.AddJournalColumn("LastParsed", "Последняя обработка", ColumnSortType.AsDate, true, false, String.Empty, System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelRow.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Excel строка (Организация)";
                    }
                }
                catch { }

                // Excel positions are whole numbers stored as Int64 and sorted AsNumeric, so 10
                // comes after 9 rather than after 1.
                l_column = journalParametersContainer_.AddJournalColumn("ExcelRow", "Excel строка (Организация)", ColumnSortType.AsNumeric, true, false, String.Empty, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_IsAllowSubReports.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Разрешить подведомственное утверждение";
                    }
                }
                catch { }

                l_column = journalParametersContainer_.AddJournalColumn("IsAllowSubReports", "Разрешить подведомственное утверждение", ColumnSortType.AsString, true, false, String.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                l_column.CustomAttributeSet("EnumName", "Boolean");

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelColYear.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Excel колонка (Год)";
                    }
                }
                catch { }

                l_column = journalParametersContainer_.AddJournalColumn("ExcelColYear", "Excel колонка (Год)", ColumnSortType.AsNumeric, true, false, String.Empty, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_Name.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Наименование";
                    }
                }
                catch { }

                // Plain text columns use FieldString with string sorting.
                l_column = journalParametersContainer_.AddJournalColumn("Name", "Наименование", ColumnSortType.AsString, true, false, String.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelRowDate.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Excel строка (Дата)";
                    }
                }
                catch { }

                l_column = journalParametersContainer_.AddJournalColumn("ExcelRowDate", "Excel строка (Дата)", ColumnSortType.AsNumeric, true, false, String.Empty, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelRowQuarter.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Excel строка (Квартал)";
                    }
                }
                catch { }

                l_column = journalParametersContainer_.AddJournalColumn("ExcelRowQuarter", "Excel строка (Квартал)", ColumnSortType.AsNumeric, true, false, String.Empty, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelPageDate.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Excel страница (Дата)";
                    }
                }
                catch { }

                l_column = journalParametersContainer_.AddJournalColumn("ExcelPageDate", "Excel страница (Дата)", ColumnSortType.AsNumeric, true, false, String.Empty, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_IsYearSummary.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Дополнительный годовой отчёт";
                    }
                }
                catch { }

                l_column = journalParametersContainer_.AddJournalColumn("IsYearSummary", "Дополнительный годовой отчёт", ColumnSortType.AsString, true, false, String.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                l_column.CustomAttributeSet("EnumName", "Boolean");

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_STDAccOwner.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Ответственный сотрудник";
                    }
                }
                catch { }

                // Like ReportTypeRef, a FieldRow column. Its two custom attributes supply the
                // document type STDAccount and the row type STDAcc_Account.
                l_column = journalParametersContainer_.AddJournalColumn("STDAccOwner", "Ответственный сотрудник", ColumnSortType.AsString, true, false, String.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
                l_column.CustomAttributeSet("DocumentTypeName", "STDAccount");
                l_column.CustomAttributeSet("RowTypeName", "STDAcc_Account");

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelRowYear.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Excel строка (Год)";
                    }
                }
                catch { }

                l_column = journalParametersContainer_.AddJournalColumn("ExcelRowYear", "Excel строка (Год)", ColumnSortType.AsNumeric, true, false, String.Empty, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelPageMonth.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Excel страница (Месяц)";
                    }
                }
                catch { }

                l_column = journalParametersContainer_.AddJournalColumn("ExcelPageMonth", "Excel страница (Месяц)", ColumnSortType.AsNumeric, true, false, String.Empty, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelPage.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Excel страница (Организация)";
                    }
                }
                catch { }

                l_column = journalParametersContainer_.AddJournalColumn("ExcelPage", "Excel страница (Организация)", ColumnSortType.AsNumeric, true, false, String.Empty, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_ObjectTypeName.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Тип объекта в БД";
                    }
                }
                catch { }

                l_column = journalParametersContainer_.AddJournalColumn("ObjectTypeName", "Тип объекта в БД", ColumnSortType.AsString, true, false, String.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelPageYear.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Excel страница (Год)";
                    }
                }
                catch { }

                l_column = journalParametersContainer_.AddJournalColumn("ExcelPageYear", "Excel страница (Год)", ColumnSortType.AsNumeric, true, false, String.Empty, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelRowMonth.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Excel строка (Месяц)";
                    }
                }
                catch { }

                l_column = journalParametersContainer_.AddJournalColumn("ExcelRowMonth", "Excel строка (Месяц)", ColumnSortType.AsNumeric, true, false, String.Empty, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_ControlCode.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Код контролей";
                    }
                }
                catch { }

                l_column = journalParametersContainer_.AddJournalColumn("ControlCode", "Код контролей", ColumnSortType.AsString, true, false, String.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_ReportTypeRef.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Тип отчёта";
                    }
                }
                catch { }

                // Link to the report type, resolved through SELTARA for both document and
                // row type.
                l_column = journalParametersContainer_.AddJournalColumn("ReportTypeRef", "Тип отчёта", ColumnSortType.AsString, true, false, String.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
                l_column.CustomAttributeSet("DocumentTypeName", "SELTARA");
                l_column.CustomAttributeSet("RowTypeName", "SELTARA");

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_AutoCreate.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Создавать автоматически";
                    }
                }
                catch { }

                l_column = journalParametersContainer_.AddJournalColumn("AutoCreate", "Создавать автоматически", ColumnSortType.AsString, true, false, String.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                l_column.CustomAttributeSet("EnumName", "Boolean");

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelCol.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Excel колонка (Организация)";
                    }
                }
                catch { }

                l_column = journalParametersContainer_.AddJournalColumn("ExcelCol", "Excel колонка (Организация)", ColumnSortType.AsNumeric, true, false, String.Empty, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelPageQarter.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Excel страница (Квартал)";
                    }
                }
                catch { }

                l_column = journalParametersContainer_.AddJournalColumn("ExcelPageQarter", "Excel страница (Квартал)", ColumnSortType.AsNumeric, true, false, String.Empty, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelColMonth.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Excel колонка (Месяц)";
                    }
                }
                catch { }

                l_column = journalParametersContainer_.AddJournalColumn("ExcelColMonth", "Excel колонка (Месяц)", ColumnSortType.AsNumeric, true, false, String.Empty, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelColQarter.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Excel колонка (Квартал)";
                    }
                }
                catch { }

                l_column = journalParametersContainer_.AddJournalColumn("ExcelColQarter", "Excel колонка (Квартал)", ColumnSortType.AsNumeric, true, false, String.Empty, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_DayOfWeek.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "День недели";
                    }
                }
                catch { }

                // Unlike the flag columns, this enum column uses the "DayInWeek" enum, but it is
                // still stored and sorted as a string.
                l_column = journalParametersContainer_.AddJournalColumn("DayOfWeek", "День недели", ColumnSortType.AsString, true, false, String.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                l_column.CustomAttributeSet("EnumName", "DayInWeek");

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelColDate.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Excel колонка (Дата)";
                    }
                }
                catch { }

                l_column = journalParametersContainer_.AddJournalColumn("ExcelColDate", "Excel колонка (Дата)", ColumnSortType.AsNumeric, true, false, String.Empty, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_TheIntervalStyle.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Интервал отчётности";
                    }
                }
                catch { }

                // The reporting interval is shown through the "RaldeVikInterval" enum.
                l_column = journalParametersContainer_.AddJournalColumn("TheIntervalStyle", "Интервал отчётности", ColumnSortType.AsString, true, false, String.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                l_column.CustomAttributeSet("EnumName", "RaldeVikInterval");

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_IsForceSubReports.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Принудительное создание подведомственных отчётов";
                    }
                }
                catch { }

                l_column = journalParametersContainer_.AddJournalColumn("IsForceSubReports", "Принудительное создание подведомственных отчётов", ColumnSortType.AsString, true, false, String.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                l_column.CustomAttributeSet("EnumName", "Boolean");

                try
                {
                    s = JournalResourceManager.GetString("journal_viewPRIVONEX__GENERATED_IsCalculated.HeaderText");
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        s = "Расчётная форма";
                    }
                }
                catch { }

                l_column = journalParametersContainer_.AddJournalColumn("IsCalculated", "Расчётная форма", ColumnSortType.AsString, true, false, String.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                l_column.CustomAttributeSet("EnumName", "Boolean");
                // The only source, viewPRIVONEX, is registered without a mandatory filter. Its
                // rows are narrowed only by any Filter the source carries, MandatoryFilter and
                // CurrentFilter when data is read.
                BELLERIA.IFDFilter l_mandatoryFilter = null;
                journalParametersContainer_.AddSource("viewPRIVONEX", l_mandatoryFilter);
                // Each journal column is mapped to the column of the same name in viewPRIVONEX.
                // renameSourceColumns and checkFilter4View look these mappings up by view name, so
                // a column with no entry here is neither renamed in the table nor rewritten in
                // filters.
                journalParametersContainer_.AddViewColumn("IsActive", "viewPRIVONEX", "IsActive");
                journalParametersContainer_.AddViewColumn("DateProceedFrom", "viewPRIVONEX", "DateProceedFrom");
                journalParametersContainer_.AddViewColumn("LastParsed", "viewPRIVONEX", "LastParsed");
                journalParametersContainer_.AddViewColumn("ExcelRow", "viewPRIVONEX", "ExcelRow");
                journalParametersContainer_.AddViewColumn("IsAllowSubReports", "viewPRIVONEX", "IsAllowSubReports");
                journalParametersContainer_.AddViewColumn("ExcelColYear", "viewPRIVONEX", "ExcelColYear");
                journalParametersContainer_.AddViewColumn("Name", "viewPRIVONEX", "Name");
                journalParametersContainer_.AddViewColumn("ExcelRowDate", "viewPRIVONEX", "ExcelRowDate");
                journalParametersContainer_.AddViewColumn("ExcelRowQuarter", "viewPRIVONEX", "ExcelRowQuarter");
                journalParametersContainer_.AddViewColumn("ExcelPageDate", "viewPRIVONEX", "ExcelPageDate");
                journalParametersContainer_.AddViewColumn("IsYearSummary", "viewPRIVONEX", "IsYearSummary");
                journalParametersContainer_.AddViewColumn("STDAccOwner", "viewPRIVONEX", "STDAccOwner");
                journalParametersContainer_.AddViewColumn("ExcelRowYear", "viewPRIVONEX", "ExcelRowYear");
                journalParametersContainer_.AddViewColumn("ExcelPageMonth", "viewPRIVONEX", "ExcelPageMonth");
                journalParametersContainer_.AddViewColumn("ExcelPage", "viewPRIVONEX", "ExcelPage");
                journalParametersContainer_.AddViewColumn("ObjectTypeName", "viewPRIVONEX", "ObjectTypeName");
                journalParametersContainer_.AddViewColumn("ExcelPageYear", "viewPRIVONEX", "ExcelPageYear");
                journalParametersContainer_.AddViewColumn("ExcelRowMonth", "viewPRIVONEX", "ExcelRowMonth");
                journalParametersContainer_.AddViewColumn("ControlCode", "viewPRIVONEX", "ControlCode");
                journalParametersContainer_.AddViewColumn("ReportTypeRef", "viewPRIVONEX", "ReportTypeRef");
                journalParametersContainer_.AddViewColumn("AutoCreate", "viewPRIVONEX", "AutoCreate");
                journalParametersContainer_.AddViewColumn("ExcelCol", "viewPRIVONEX", "ExcelCol");
                journalParametersContainer_.AddViewColumn("ExcelPageQarter", "viewPRIVONEX", "ExcelPageQarter");
                journalParametersContainer_.AddViewColumn("ExcelColMonth", "viewPRIVONEX", "ExcelColMonth");
                journalParametersContainer_.AddViewColumn("ExcelColQarter", "viewPRIVONEX", "ExcelColQarter");
                journalParametersContainer_.AddViewColumn("DayOfWeek", "viewPRIVONEX", "DayOfWeek");
                journalParametersContainer_.AddViewColumn("ExcelColDate", "viewPRIVONEX", "ExcelColDate");
                journalParametersContainer_.AddViewColumn("TheIntervalStyle", "viewPRIVONEX", "TheIntervalStyle");
                journalParametersContainer_.AddViewColumn("IsForceSubReports", "viewPRIVONEX", "IsForceSubReports");
                journalParametersContainer_.AddViewColumn("IsCalculated", "viewPRIVONEX", "IsCalculated");
                // The built container is also stored in the field, so the next read returns it at
                // once.
                return journalParametersContainer_;
            }
            set
            {
                // Assigning a container skips the built-in column setup. Assigning null makes the
                // next read rebuild it, together with fresh layout helpers.
                journalParametersContainer_ = value;
            }
        }

        /// <summary>
        /// Sums row counts and takes the latest Changed time over all sources, each queried with
        /// the same filters the data load would use. Example: counts of 3 and 5 give 8. Changed
        /// times of 10:00 and 10:05 give 10:05. The first source with a status other than succed is
        /// returned as is and the rest are not queried. With no sources the result stays
        /// unsupported with count 0.
        /// </summary>
        public IViewStatusInfo GetJournalStatusInfo()
        {
            // Starts as unsupported with zero rows. The status becomes succed only when a source
            // answers with succed.
            BELLERIA.BLL.Common.ViewStatusInfo l_result = new BELLERIA.BLL.Common.ViewStatusInfo()
            {
                StatusInfo = ViewStatusInfo_enum.unsupported,
                Count = 0
            };

            // Init is retried on every call until the container exists. Until then the status
            // stays unsupported.
            if (!initialized_) Init();
            if (!initialized_) return l_result;

            foreach (var v in JournalParametersContainer.Sources)
            {
                BELLERIA.IFDFilter l_mandatory_filter = null;

                // Mandatory filters combine in four cases. Neither present gives no filter; one
                // present gives the result of Copy() on that one; both present gives the source's
                // copy with the class filter added as a group.
                if (v.Value.MandatoryFilter == null && mandatonary_filter_ != null)
                {
                    l_mandatory_filter = mandatonary_filter_.Copy();
                }
                else if (v.Value.MandatoryFilter != null && mandatonary_filter_ == null)
                {
                    l_mandatory_filter = v.Value.MandatoryFilter.Copy();
                }
                else if (v.Value.MandatoryFilter != null && mandatonary_filter_ != null)
                {
                    l_mandatory_filter = v.Value.MandatoryFilter.Copy();
                    l_mandatory_filter.AddFilterGroup(mandatonary_filter_);
                }

                // CurrentFilter is then added the same way: as the whole filter when nothing else
                // applies, or as another group. Here the filters are used as they are, without the
                // IsEmpty checks and checkFilter4View renaming done in RefreshData.
                if (l_mandatory_filter == null && current_filter_ != null)
                {
                    l_mandatory_filter = current_filter_.Copy();
                }
                else if (l_mandatory_filter != null && current_filter_ != null)
                {
                    l_mandatory_filter.AddFilterGroup(current_filter_);
                }

                // One status query per source key. A source whose status is not succed ends the
                // loop and its own status object is returned, so counts already summed are
                // dropped.
                IViewStatusInfo l_result_local = manager_.GetViewInfo(v.Key, l_mandatory_filter);
                if (l_result_local.StatusInfo != ViewStatusInfo_enum.succed)
                {
                    return l_result_local;
                }

                l_result.Count += l_result_local.Count;

                // Keeps the latest change time across sources. IsNeedRefresh compares this value
                // with lastDataRead_.
                if (l_result.Changed < l_result_local.Changed)
                {
                    l_result.Changed = l_result_local.Changed;
                }

                l_result.StatusInfo = l_result_local.StatusInfo;
            }
            return l_result;
        }

        public System.Data.DataView DataSource
        {
            get
            {
                // Data is loaded only when nothing is cached. Later reads return the cached view
                // without checking whether it is stale, so callers use RefreshData to pick up
                // changes. If the load fails, the property returns null and the next read tries
                // again.
                if (!initialized_) Init();
                if (!initialized_) return null;

                if (dataSource_ == null)
                    RefreshData(false);

                return dataSource_;
            }
        }


        public bool RefreshData(bool force)
        {
            bool l_result = false;
            System.Data.DataView l_res = null;

            if (!initialized_) Init();
            if (!initialized_) return false;

            // Without force, a cached view is kept when IsNeedRefresh finds no change newer than
            // the last read. That check still costs one status query per source.
            if (!force)
                if ((dataSource_ != null) && (!IsNeedRefresh))
                    return true;

            try
            {
                // The start time is taken before any query. A change made while the views are
                // being read is then later than lastDataRead_, so it triggers the next refresh
                // instead of being missed.
                System.DateTime l_readStart = System.DateTime.Now;

                foreach (var js in journalParametersContainer_.Sources)
                {
                    BELLERIA.IFDFilter l_filter = null;

                    // The source's own mandatory filter and filter are joined into a new FDFilter,
                    // each only when non-empty. If the result is empty it is dropped, so GetView
                    // receives null.
                    if ((js.Value.Filter != null && !js.Value.Filter.IsEmpty) || (js.Value.MandatoryFilter != null && !js.Value.MandatoryFilter.IsEmpty))
                    {
                        l_filter = new BELLERIA.BLL.Common.FDFilter();
                        if (js.Value.MandatoryFilter != null && !js.Value.MandatoryFilter.IsEmpty)
                            l_filter.AddFilterGroup(js.Value.MandatoryFilter);
                        if (js.Value.Filter != null && !js.Value.Filter.IsEmpty)
                            l_filter.AddFilterGroup(js.Value.Filter);
                        if (l_filter.IsEmpty) l_filter = null;
                    }

                    // checkFilter4View rewrites the object returned by Copy() rather than the
                    // field itself, mapping field names onto this view's column names before the
                    // filter joins the source filter.
                    if ((mandatonary_filter_ != null) && (!mandatonary_filter_.IsEmpty))
                    {
                        BELLERIA.IFDFilter l_copy = mandatonary_filter_.Copy();
                        checkFilter4View(js.Value.Name, l_copy);
                        if (l_filter == null) l_filter = l_copy;
                        else l_filter.AddFilterGroup(l_copy);
                    }

                    if ((current_filter_ != null) && (!current_filter_.IsEmpty))
                    {
                        BELLERIA.IFDFilter l_copy = current_filter_.Copy();
                        checkFilter4View(js.Value.Name, l_copy);
                        if (l_filter == null) l_filter = l_copy;
                        else l_filter.AddFilterGroup(l_copy);
                    }

                    // MaxChanged is stamped just before the source's view is fetched.
                    js.Value.MaxChanged = System.DateTime.Now;
                    // A source that throws here ends the whole refresh. The catch below leaves
                    // dataSource_ and lastDataRead_ unchanged, although sources handled earlier
                    // already hold their new views.
                    js.Value.DataSource = manager_.GetView(js.Value.Name, l_filter);
                    // Renaming happens per source before any merge, so merged tables share the
                    // journal column names.
                    renameSourceColumns(js.Value);
                }

                // With a single source its view is returned directly, without a merge. This class
                // registers only viewPRIVONEX, so this branch is the one taken.
                if (journalParametersContainer_.Sources.Count == 1)
                    l_res = journalParametersContainer_.Sources.First().Value.DataSource;
                else
                {
                    foreach (var v in journalParametersContainer_.Sources)
                    {
                        if (l_res == null)
                        {
                            l_res = v.Value.DataSource;
                        }
                        else
                        {
                            // Later sources are merged into the first source's table, so that
                            // table, and the view the first source holds, grows by their rows.
                            // MissingSchemaAction.Add brings in columns that only later sources
                            // have.
                            l_res.Table.Merge(v.Value.DataSource.Table, false, System.Data.MissingSchemaAction.Add);
                        }
                    }
                }

                // Cache and timestamp are updated together, and only after every source has
                // loaded.
                dataSource_ = l_res;
                lastDataRead_ = l_readStart;
                l_result = true;
            }
            catch (System.Exception e)
            {
                // Failures are only written to debug output. The caller learns of them through the
                // false result.
                System.Diagnostics.Debug.WriteLine(e.Message);
            }

            return l_result;
        }

        /// <summary>
        /// Renames each mapped view column of the source's table to the journal's RenamedName.
        /// Columns the table lacks are skipped, and a null source or DataSource is ignored.
        /// </summary>
        protected void renameSourceColumns(BELLERIA.BLL.IFDJournalParameterSource journal_source)
        {
            if (journal_source != null && journal_source.DataSource != null)
            {
                foreach (var v in journalParametersContainer_.Columns)
                {
                    if (v.Value.ViewColumns.ContainsKey(journal_source.Name))
                    {
                        if (journal_source.DataSource.Table.Columns.Contains(v.Value.ViewColumns[journal_source.Name].Name))
                        {
                            journal_source.DataSource.Table.Columns[v.Value.ViewColumns[journal_source.Name].Name].ColumnName = v.Value.ViewColumns[journal_source.Name].RenamedName;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Rewrites filter field names in place, recursing through child groups, from journal
        /// column names to the names the given view uses. A trailing "_ID" is removed for the
        /// lookup and appended again. Example: an item on "X_ID", for a column X mapped to view
        /// column "Y", becomes "Y_ID". If the names match or X is unknown, the item is left alone.
        /// </summary>
        protected void checkFilter4View(string view_name, BELLERIA.IFDFilterGroup copied)
        {
            if (journalParametersContainer_ != null)
            {
                foreach (var filterItem in copied.Filters)
                {
                    string prop = filterItem.Left_value;
                    bool is_id = false;
                    if (prop.EndsWith("_ID"))
                    {
                        is_id = true;
                        prop = prop.Substring(0, prop.Length - "_ID".Length);
                    }
                    if (journalParametersContainer_.Columns.ContainsKey(prop) && journalParametersContainer_.Columns[prop].ViewColumns.ContainsKey(view_name))
                    {
                        if (journalParametersContainer_.Columns[prop].ViewColumns[view_name].Name != prop)
                        {
                            filterItem.Left_value = journalParametersContainer_.Columns[prop].ViewColumns[view_name].Name;
                            if (is_id)
                                filterItem.Left_value += "_ID";
                        }
                    }

                }

                foreach (var filterGroup in copied.ChildGroups)
                {
                    checkFilter4View(view_name, filterGroup);
                }
            }
        }

        /// <summary>
        /// Same as RefreshData(false): it reloads only when nothing is cached or the view reports
        /// newer changes.
        /// </summary>
        public bool RefreshData()
        {
            return RefreshData(false);
        }

        /// <summary>
        /// Compares the newest change time from GetJournalStatusInfo with the start of the last
        /// read. Example: a read that started at 10:00 and a view changed at 10:05 give true, while
        /// a change at 09:55 gives false. When a status query fails, the returned source status
        /// object's Changed time decides.
        /// </summary>
        public bool IsNeedRefresh
        {
            get
            {
                IViewStatusInfo l_vsi = GetJournalStatusInfo();

                if (l_vsi.Changed > lastDataRead_)
                {
                    l_vsi = null;
                    return true;
                }
                else
                {
                    l_vsi = null;
                    return false;
                }
            }
        }

        /// <summary>
        /// Header texts are looked up in this assembly's generated resources. The keys are
        /// journal_viewPRIVONEX__GENERATED_, then the column name, then .HeaderText, and they do
        /// not depend on the caller id.
        /// </summary>
        public System.Resources.ResourceManager JournalResourceManager
        {
            get { return Journal.journal_viewPRIVONEX__GENERATED.Properties.Resources.ResourceManager; }
        }
    }
}
