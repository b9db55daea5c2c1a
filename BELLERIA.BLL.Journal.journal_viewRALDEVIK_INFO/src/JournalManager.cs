/*
 * Builds the settings of one journal over the view "viewRALDEVIK_INFO", loads its rows through the
 * document manager, and reports whether they have gone stale. The JournalParametersContainer
 * getter builds the container lazily on first read, and Init, DataSource, RefreshData and
 * GetJournalStatusInfo all reach it that way, so Manager must be set beforehand. RefreshData joins
 * each source's own filters with MandatoryFilter and CurrentFilter, fetches every source, renames
 * columns and keeps the result in dataSource_. IsNeedRefresh compares the newest change time from
 * GetJournalStatusInfo against lastDataRead_, which is stamped only by a successful load. CallerID
 * feeds into the code name and settings file names, and changing it updates them in place.
 */
using System;
using System.Linq;
using System.Text;
using System.Resources;
using System.Diagnostics;
using System.Data;
using System.Xml.XPath;

using BELLERIA;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO
{
    /// <summary>
    /// Настройки журнала
    /// </summary>
    public class JournalManager : IBLLJournalManager
    {
        /// <summary>
        /// менеджер
        /// </summary>
        protected IDocumentManager manager_ = null;
        /// <summary>
        /// Read by the JournalParametersContainer getter and the CallerID setter through
        /// SessionInfo.PathLayouts, so it must be non-null before either of them runs.
        /// </summary>
        public IDocumentManager Manager { get { return manager_; } set { manager_ = value; } }

        /// <summary>
        /// параметры журнала
        /// </summary>
        protected IFDBLLJournalParametersContainer journalParametersContainer_ = null;
        public IFDBLLJournalParametersContainer JournalParametersContainer 
        {
            get
            {
                // After the first build the same object is returned until the setter replaces it,
                // so the steps below run once per container.
                if (journalParametersContainer_ != null) return journalParametersContainer_;

                // Both layout names embed callerID_ as it stands at this first read, which is why
                // the CallerID setter rebuilds these helpers when the suffix changes.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO_" + callerID_, string.Empty, string.Empty, 
                    manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO_" + callerID_, string.Empty, string.Empty, 
                    manager_.SessionInfo.PathLayouts);

                // "RALDEVIK" is the link name handed to the container constructor on the next
                // line.
                string link_name = string.Empty; link_name = "RALDEVIK";

                journalParametersContainer_ = new FDBLLJournalParametersContainer(manager_, link_name);

                // The block that follows turns off every Allow flag, so a freshly built container
                // starts with none of them enabled.
                journalParametersContainer_.AllowAdd     = false;
                journalParametersContainer_.AllowOpen    = false;
                journalParametersContainer_.AllowEdit    = false;
                journalParametersContainer_.AllowDelete  = false;
                journalParametersContainer_.AllowAction  = false;
                journalParametersContainer_.AllowFilter  = false;
                journalParametersContainer_.AllowReport  = false;
                journalParametersContainer_.AllowSearch  = false;
                journalParametersContainer_.AllowSettings= false;
                journalParametersContainer_.AllowDrop    = false;
                journalParametersContainer_.AllowRefresh = false;

                // The "_" + callerID_ suffix written here is exactly what the CallerID setter
                // checks with EndsWith to decide whether the names need rebuilding.
                journalParametersContainer_.CodeName = "journal_viewRALDEVIK_INFO_" + callerID_;

                journalParametersContainer_.JournalName = "Медико-экономический отчёт";

                // The settings file and the filter file both come from the Journal layout helper,
                // one from FileName and one from FileNameExtraProperties, while the filter data
                // file comes from the JournalFilterData helper.
                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;


                // column is reused for every AddJournalColumn result, so each CustomAttributeSet
                // call applies to the column that was added just before it.
                IFDJournalParameterColumn column = null; string columnHeaderText = string.Empty;

        

                //----- 'Год'
                try
                {
                    // Each column block follows the same pattern: look up
                    // "<journal>_<column>.HeaderText" in the assembly resources, fall back to the
                    // Russian literal when the result is null, empty or blank, and swallow any
                    // exception the lookup throws, so a missing resource never stops the container
                    // from being built.
                    columnHeaderText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Year.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnHeaderText)) 
                    {
                        columnHeaderText = "Год";
                    }
                }
                catch
                {
                }
                // The first argument is the journal column key, which AddViewColumn below and the
                // filter remapping in checkFilter4View both look up. Year is declared as Int64
                // with numeric sorting and a FieldInterval editor.
                column = journalParametersContainer_.AddJournalColumn("Year", "Год", ColumnSortType.AsNumeric, true, false, string.Empty, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInterval));

                //----- 'Сводный отчёт'
                try
                {
                    columnHeaderText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_IsSummary.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnHeaderText)) 
                    {
                        columnHeaderText = "Сводный отчёт";
                    }
                }
                catch
                {
                }
                column = journalParametersContainer_.AddJournalColumn("IsSummary", "Сводный отчёт", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                // EnumName names the enumeration used by the FieldEnum column. The flag-like
                // columns IsSummary, IsDelegated, IsSigned, IsYearSummary, IsSubSummary and
                // IsCalculated all use "Boolean" while being typed as DbType.String.
                column.CustomAttributeSet("EnumName", "Boolean");

                //----- 'Дата и время создания'
                try
                {
                    columnHeaderText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_CreatedDT.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnHeaderText)) 
                    {
                        columnHeaderText = "Дата и время создания";
                    }
                }
                catch
                {
                }
                // CreatedDT and FinishedDT use FieldDateTime, whereas DateOn further down uses
                // FieldDate, even though all three are DbType.DateTime.
                column = journalParametersContainer_.AddJournalColumn("CreatedDT", "Дата и время создания", ColumnSortType.AsDate, true, false, string.Empty, DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));

                //----- 'Медицинская организация'
                try
                {
                    columnHeaderText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_QUAVEVIA_Ref.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnHeaderText)) 
                    {
                        columnHeaderText = "Медицинская организация";
                    }
                }
                catch
                {
                }
                column = journalParametersContainer_.AddJournalColumn("QUAVEVIA_Ref", "Медицинская организация", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
                // DocumentTypeName ties this GalbeTec reference column to the QUAVEVIA document
                // type. DelegateApproverDRAROLIO below points at the same type.
                column.CustomAttributeSet("DocumentTypeName", "QUAVEVIA");

                //----- 'Отчёт (шаблон)'
                try
                {
                    columnHeaderText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_PrivoNexRef.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnHeaderText)) 
                    {
                        columnHeaderText = "Отчёт (шаблон)";
                    }
                }
                catch
                {
                }
                column = journalParametersContainer_.AddJournalColumn("PrivoNexRef", "Отчёт (шаблон)", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
                // The same GalbeTec column kind as QUAVEVIA_Ref, but here the reference goes to
                // the PRIVONEX document type.
                column.CustomAttributeSet("DocumentTypeName", "PRIVONEX");

                //----- 'Месяц'
                try
                {
                    columnHeaderText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Month.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnHeaderText)) 
                    {
                        columnHeaderText = "Месяц";
                    }
                }
                catch
                {
                }
                // Month is held as a string and sorted as a string, with its values taken from the
                // "Months" enumeration.
                column = journalParametersContainer_.AddJournalColumn("Month", "Месяц", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                column.CustomAttributeSet("EnumName", "Months");

                //----- 'Дата и время завершения'
                try
                {
                    columnHeaderText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_FinishedDT.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnHeaderText)) 
                    {
                        columnHeaderText = "Дата и время завершения";
                    }
                }
                catch
                {
                }
                column = journalParametersContainer_.AddJournalColumn("FinishedDT", "Дата и время завершения", ColumnSortType.AsDate, true, false, string.Empty, DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));

                //----- 'Создал'
                try
                {
                    columnHeaderText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_CreatedBy.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnHeaderText)) 
                    {
                        columnHeaderText = "Создал";
                    }
                }
                catch
                {
                }
                column = journalParametersContainer_.AddJournalColumn("CreatedBy", "Создал", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
                column.CustomAttributeSet("DocumentTypeName", "STDAccount");
                // FieldRow columns need both attributes, a document type and a row type. CreatedBy
                // and ApproverRef both point at STDAccount / STDAcc_Account.
                column.CustomAttributeSet("RowTypeName", "STDAcc_Account");

                //----- 'Текущее утверждение'
                try
                {
                    columnHeaderText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_ApproverRef.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnHeaderText)) 
                    {
                        columnHeaderText = "Текущее утверждение";
                    }
                }
                catch
                {
                }
                column = journalParametersContainer_.AddJournalColumn("ApproverRef", "Текущее утверждение", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
                column.CustomAttributeSet("DocumentTypeName", "STDAccount");
                column.CustomAttributeSet("RowTypeName", "STDAcc_Account");

                //----- 'Квартал'
                try
                {
                    columnHeaderText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Quarter.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnHeaderText)) 
                    {
                        columnHeaderText = "Квартал";
                    }
                }
                catch
                {
                }
                column = journalParametersContainer_.AddJournalColumn("Quarter", "Квартал", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                // Quarter uses its own "Quarter" enumeration, in contrast to Month's "Months".
                column.CustomAttributeSet("EnumName", "Quarter");

                //----- 'Утверждающая организация'
                try
                {
                    columnHeaderText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_DelegateApproverDRAROLIO.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnHeaderText)) 
                    {
                        columnHeaderText = "Утверждающая организация";
                    }
                }
                catch
                {
                }
                column = journalParametersContainer_.AddJournalColumn("DelegateApproverDRAROLIO", "Утверждающая организация", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
                column.CustomAttributeSet("DocumentTypeName", "QUAVEVIA");

                //----- 'Для подведомственной организации'
                try
                {
                    columnHeaderText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_IsDelegated.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnHeaderText)) 
                    {
                        columnHeaderText = "Для подведомственной организации";
                    }
                }
                catch
                {
                }
                column = journalParametersContainer_.AddJournalColumn("IsDelegated", "Для подведомственной организации", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                column.CustomAttributeSet("EnumName", "Boolean");

                //----- 'Дата отчётности'
                try
                {
                    columnHeaderText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_DateOn.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnHeaderText)) 
                    {
                        columnHeaderText = "Дата отчётности";
                    }
                }
                catch
                {
                }
                column = journalParametersContainer_.AddJournalColumn("DateOn", "Дата отчётности", ColumnSortType.AsDate, true, false, string.Empty, DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDate));

                //----- 'Подписан'
                try
                {
                    columnHeaderText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_IsSigned.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnHeaderText)) 
                    {
                        columnHeaderText = "Подписан";
                    }
                }
                catch
                {
                }
                column = journalParametersContainer_.AddJournalColumn("IsSigned", "Подписан", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                column.CustomAttributeSet("EnumName", "Boolean");

                //----- 'Тип периода отчётности'
                try
                {
                    columnHeaderText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_ReportType.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnHeaderText)) 
                    {
                        columnHeaderText = "Тип периода отчётности";
                    }
                }
                catch
                {
                }
                column = journalParametersContainer_.AddJournalColumn("ReportType", "Тип периода отчётности", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                // ReportType is an enumeration column ("RaldeVikInterval"), unlike ReportTypeRef
                // below, which is a FieldRow reference to SELTARA.
                column.CustomAttributeSet("EnumName", "RaldeVikInterval");

                //----- 'Тип отчёта'
                try
                {
                    columnHeaderText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_ReportTypeRef.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnHeaderText)) 
                    {
                        columnHeaderText = "Тип отчёта";
                    }
                }
                catch
                {
                }
                column = journalParametersContainer_.AddJournalColumn("ReportTypeRef", "Тип отчёта", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
                column.CustomAttributeSet("DocumentTypeName", "SELTARA");
                // For SELTARA the document type name and the row type name are the same string.
                column.CustomAttributeSet("RowTypeName", "SELTARA");

                //----- 'Дополнительный годовой отчёт'
                try
                {
                    columnHeaderText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_IsYearSummary.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnHeaderText)) 
                    {
                        columnHeaderText = "Дополнительный годовой отчёт";
                    }
                }
                catch
                {
                }
                column = journalParametersContainer_.AddJournalColumn("IsYearSummary", "Дополнительный годовой отчёт", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                column.CustomAttributeSet("EnumName", "Boolean");

                //----- 'Примечание'
                try
                {
                    columnHeaderText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_TagComment.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnHeaderText)) 
                    {
                        columnHeaderText = "Примечание";
                    }
                }
                catch
                {
                }
                // TagComment is the only plain FieldString column and carries no custom
                // attributes.
                column = journalParametersContainer_.AddJournalColumn("TagComment", "Примечание", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));

                //----- 'Является сборным с подведомственных'
                try
                {
                    columnHeaderText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_IsSubSummary.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnHeaderText)) 
                    {
                        columnHeaderText = "Является сборным с подведомственных";
                    }
                }
                catch
                {
                }
                column = journalParametersContainer_.AddJournalColumn("IsSubSummary", "Является сборным с подведомственных", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                column.CustomAttributeSet("EnumName", "Boolean");

                //----- 'Расчётная форма'
                try
                {
                    columnHeaderText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_IsCalculated.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnHeaderText)) 
                    {
                        columnHeaderText = "Расчётная форма";
                    }
                }
                catch
                {
                }
                column = journalParametersContainer_.AddJournalColumn("IsCalculated", "Расчётная форма", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                column.CustomAttributeSet("EnumName", "Boolean");

                //----- 'Неделя №'
                try
                {
                    columnHeaderText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_WeekNumber.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnHeaderText)) 
                    {
                        columnHeaderText = "Неделя №";
                    }
                }
                catch
                {
                }
                // WeekNumber, like Year, is Int64 with numeric sorting, but it uses FieldInt
                // rather than FieldInterval.
                column = journalParametersContainer_.AddJournalColumn("WeekNumber", "Неделя №", ColumnSortType.AsNumeric, true, false, string.Empty, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
				




                // The only source is registered with a null filter. Any filtering therefore comes
                // from MandatoryFilter, CurrentFilter, or a Filter or MandatoryFilter assigned to
                // the source object later, since RefreshData reads all of these.
                IFDFilter filter = null;
                journalParametersContainer_.AddSource("viewRALDEVIK_INFO", filter);
                
                // Each call maps a journal key to a column of the named view. Here the key and the
                // view column name are passed as the same string for all twenty-one columns, so
                // each one lines up with an AddJournalColumn key above.
                journalParametersContainer_.AddViewColumn("Year", "viewRALDEVIK_INFO", "Year");
                journalParametersContainer_.AddViewColumn("IsSummary", "viewRALDEVIK_INFO", "IsSummary");
                journalParametersContainer_.AddViewColumn("CreatedDT", "viewRALDEVIK_INFO", "CreatedDT");
                journalParametersContainer_.AddViewColumn("QUAVEVIA_Ref", "viewRALDEVIK_INFO", "QUAVEVIA_Ref");
                journalParametersContainer_.AddViewColumn("PrivoNexRef", "viewRALDEVIK_INFO", "PrivoNexRef");
                journalParametersContainer_.AddViewColumn("Month", "viewRALDEVIK_INFO", "Month");
                journalParametersContainer_.AddViewColumn("FinishedDT", "viewRALDEVIK_INFO", "FinishedDT");
                journalParametersContainer_.AddViewColumn("CreatedBy", "viewRALDEVIK_INFO", "CreatedBy");
                journalParametersContainer_.AddViewColumn("ApproverRef", "viewRALDEVIK_INFO", "ApproverRef");
                journalParametersContainer_.AddViewColumn("Quarter", "viewRALDEVIK_INFO", "Quarter");
                journalParametersContainer_.AddViewColumn("DelegateApproverDRAROLIO", "viewRALDEVIK_INFO", "DelegateApproverDRAROLIO");
                journalParametersContainer_.AddViewColumn("IsDelegated", "viewRALDEVIK_INFO", "IsDelegated");
                journalParametersContainer_.AddViewColumn("DateOn", "viewRALDEVIK_INFO", "DateOn");
                journalParametersContainer_.AddViewColumn("IsSigned", "viewRALDEVIK_INFO", "IsSigned");
                journalParametersContainer_.AddViewColumn("ReportType", "viewRALDEVIK_INFO", "ReportType");
                journalParametersContainer_.AddViewColumn("ReportTypeRef", "viewRALDEVIK_INFO", "ReportTypeRef");
                journalParametersContainer_.AddViewColumn("IsYearSummary", "viewRALDEVIK_INFO", "IsYearSummary");
                journalParametersContainer_.AddViewColumn("TagComment", "viewRALDEVIK_INFO", "TagComment");
                journalParametersContainer_.AddViewColumn("IsSubSummary", "viewRALDEVIK_INFO", "IsSubSummary");
                journalParametersContainer_.AddViewColumn("IsCalculated", "viewRALDEVIK_INFO", "IsCalculated");
                journalParametersContainer_.AddViewColumn("WeekNumber", "viewRALDEVIK_INFO", "WeekNumber");
                return journalParametersContainer_;
            } 
            // Assigning null makes the next read rebuild everything from scratch. A container
            // assigned from outside is returned as it is, with none of the setup above applied to
            // it.
            set { journalParametersContainer_ = value; } 
        }
   
        /// <summary>
        /// Supplies SettingsFile and SettingsFilterFile. It is created in the container getter and
        /// recreated by the CallerID setter.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// Supplies SettingsFilterDataFile and follows the same lifecycle as layoutHelper_.
        /// </summary>
        protected LayoutHelper layoutHelper_FilterData_ = null;

        /// <summary>
        /// код вызывающего журнала
        /// </summary>
        protected string callerID_ = string.Empty;
        /// <summary>
        /// Changes the code name and settings file names only when the container's CodeName does
        /// not already end with "_" plus the new value. For example, a container built with an
        /// empty callerID_ has CodeName "journal_viewRALDEVIK_INFO_". Setting "A" then fails the
        /// check for "_A", so CodeName becomes "journal_viewRALDEVIK_INFO_A" and both layout
        /// helpers are recreated.
        /// </summary>
        public string CallerID { get { return callerID_; } set 
                                          { 
                                              callerID_ = value; 
                                              // When the container has not been built yet, this
                                              // getter call builds it with the value just stored,
                                              // so the suffix already matches and the branch below
                                              // is skipped.
                                              if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                                              {
                                                  JournalParametersContainer.CodeName = "journal_viewRALDEVIK_INFO_" + callerID_;

                                                  // New helpers are needed because their file names
                                                  // derive from the layout name, and the next three
                                                  // assignments copy those names onto the existing
                                                  // container without rebuilding its columns or
                                                  // sources.
                                                  layoutHelper_ = null;
                                                  layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                                                  layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                                                  journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                                                  journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                                                  journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                                              }
                                          } 
                               }

        /// <summary>
        /// текущий фильтр
        /// </summary>
        protected IFDFilter current_filter_ = null;
        /// <summary>
        /// Copied and added as an extra filter group on every status query and every load.
        /// Assigning it does not reload anything by itself.
        /// </summary>
        public IFDFilter CurrentFilter { get { return current_filter_; } set { current_filter_ = value; } }

        /// <summary>
        /// обязательный фильтр
        /// </summary>
        protected IFDFilter mandatonary_filter_ = null;
        /// <summary>
        /// Combined with each source's own mandatory filter in both GetJournalStatusInfo and
        /// RefreshData. RefreshData(false) reloads only when IsNeedRefresh says the data changed,
        /// so after replacing this filter call RefreshData(true) to be sure the new filter is
        /// applied.
        /// </summary>
        public IFDFilter MandatoryFilter { get { return mandatonary_filter_; } set { mandatonary_filter_ = value; } }

        /// <summary>
        /// Reading the property builds the container on first use, and the flag is set only if that
        /// returns non-null. An exception from the build propagates to the caller of Init.
        /// </summary>
        protected void Init()
        {
            IFDBLLJournalParametersContainer jp = JournalParametersContainer;
            if (jp != null) initialized_ = true;
        }

        /// <summary>
        /// Holds the loaded rows: the single source's view, or the first source's view with the
        /// other tables merged into it. It stays null until a load succeeds with at least one
        /// source.
        /// </summary>
        protected System.Data.DataView dataSource_ = null;

        protected bool was_first_load_ = false;
        
        /// <summary>
        /// Checked at the top of GetJournalStatusInfo, DataSource and RefreshData, each of which
        /// calls Init first when it is false.
        /// </summary>
        protected bool initialized_ = false;

        /// <summary>
        /// Only stores the manager. The container, layout helpers and data are all built later, on
        /// first access.
        /// </summary>
        public JournalManager(IDocumentManager manager)
        {
            manager_ = manager;
        }

        /// <summary>
        /// Asks the manager for the status of each source under the same filter combination a load
        /// would use, and sums the results. Only the source's MandatoryFilter takes part here, not
        /// its Filter, and field names are passed without the checkFilter4View remapping.
        /// </summary>
        public IViewStatusInfo GetJournalStatusInfo()
        {
            ViewStatusInfo vsi = new ViewStatusInfo();
            vsi.StatusInfo = ViewStatusInfo_enum.unsupported;
            vsi.Count = 0;

            if (!initialized_) Init();
            if (!initialized_) return vsi;

            foreach (var ss in JournalParametersContainer.Sources)
            {
                IFDFilter copiedFilter = null;

                // The source-level and journal-level mandatory filters are merged into one copy.
                // For example, with source filter M, journal filter J and current filter C, the
                // result is a copy of M with J and then C added as groups. With none of them set,
                // null is passed to GetViewInfo.
                if (ss.Value.MandatoryFilter == null && mandatonary_filter_ != null)
                {
                    copiedFilter = mandatonary_filter_.Copy();
                }
                else if (ss.Value.MandatoryFilter != null && mandatonary_filter_ == null)
                {
                    copiedFilter = ss.Value.MandatoryFilter.Copy();
                }
                else if (ss.Value.MandatoryFilter != null && mandatonary_filter_ != null)
                {
                    copiedFilter = ss.Value.MandatoryFilter.Copy();
                    copiedFilter.AddFilterGroup(mandatonary_filter_);
                }

                // AddFilterGroup is only ever called on the result of a Copy call, never on
                // mandatonary_filter_ or current_filter_ themselves.
                if (copiedFilter == null && current_filter_ != null)
                {
                    copiedFilter = current_filter_.Copy();
                }
                else if (copiedFilter != null && current_filter_ != null)
                {
                    copiedFilter.AddFilterGroup(current_filter_);
                }

                // The source is queried by its dictionary key here, while RefreshData fetches by
                // ss.Value.Name.
                IViewStatusInfo vsi_source = manager_.GetViewInfo(ss.Key, copiedFilter);
                // The first source that does not answer succed ends the whole check, and its
                // status is returned as the journal's status. The counts gathered so far are
                // dropped.
                if (vsi_source.StatusInfo != ViewStatusInfo_enum.succed)
                {
                    return vsi_source;
                }
                else
                {
                    // Row counts of all sources are summed, and Changed keeps the latest change
                    // time among them. The result stays unsupported with Count 0 when there are no
                    // sources at all.
                    vsi.Count += vsi_source.Count;
                    if (vsi.Changed < vsi_source.Changed)
                    {
                        vsi.Changed = vsi_source.Changed;
                    }

                    // Set to succed after each successful source, so the summed result carries
                    // succed only once at least one source has answered.
                    vsi.StatusInfo = vsi_source.StatusInfo;
                }
            } // foreach

            return vsi;
        }

        /// <summary>
        /// Loads lazily on the first read. When that load fails, dataSource_ stays null, null is
        /// returned, and every later read tries again.
        /// </summary>
        public System.Data.DataView DataSource
        {
            get
            {
                if (!initialized_) Init();
                if (!initialized_) return null;

                if (dataSource_ == null) RefreshData(false);
                return dataSource_;
            }
        }
        
        /// <summary>
        /// Returns true when the data is current or was reloaded, and false when initialization
        /// fails or any exception occurs during the load. force skips the staleness check.
        /// </summary>
        public bool RefreshData(bool force)
        {
            bool result = false;
            DataView totalDataSource = null;

            if (!initialized_) Init();
            if (!initialized_) return false;
            
            // With existing data and no force, IsNeedRefresh runs a full status query, one
            // GetViewInfo per source. If nothing is newer, the method returns true without
            // reloading.
            if (!force) if (dataSource_ != null)
                    if (!IsNeedRefresh) return true;

            try
            {
                // Captured before any source is read, so a change committed while the reads run is
                // still newer than lastDataRead_ and triggers a reload next time.
                DateTime readStart = DateTime.Now;

                foreach (var ss in journalParametersContainer_.Sources)
                {
                    //колонкам в источнике присваивается новое имя по псевдониму

                    IFDFilter currentFilter = null;

                    //if there is filters for there source
                    bool doResetDataSource = ss.Value.DataSource == null;
                    // The source's own mandatory filter and its Filter are joined only when at
                    // least one of them is non-empty, and the result is dropped if it still ends
                    // up empty.
                    if ((ss.Value.Filter != null && !ss.Value.Filter.IsEmpty)
                        || (ss.Value.MandatoryFilter != null && !ss.Value.MandatoryFilter.IsEmpty))
                    {
                        currentFilter = new FDFilter();

                        if (ss.Value.MandatoryFilter != null && !ss.Value.MandatoryFilter.IsEmpty)
                            currentFilter.AddFilterGroup(ss.Value.MandatoryFilter);
                        if (ss.Value.Filter != null && !ss.Value.Filter.IsEmpty)
                            currentFilter.AddFilterGroup(ss.Value.Filter);

                        if (currentFilter.IsEmpty) currentFilter = null;
                    }

                    // The journal-level filters are copied and remapped to this source's column
                    // names before being added, so a filter written against journal keys works on
                    // any view.
                    if (mandatonary_filter_ != null && !mandatonary_filter_.IsEmpty)
                    {
                        IFDFilter mafi = mandatonary_filter_.Copy();
                        checkFilter4View(ss.Value.Name, mafi);

                        if (currentFilter == null) currentFilter = mafi;
                        else currentFilter.AddFilterGroup(mafi);
                    }

                    if (current_filter_ != null && !current_filter_.IsEmpty)
                    {
                        IFDFilter cufi = current_filter_.Copy();
                        checkFilter4View(ss.Value.Name, cufi);

                        if (currentFilter == null) currentFilter = cufi;
                        else currentFilter.AddFilterGroup(cufi);
                    }
                    
                    // MaxChanged records the wall clock just before this source's fetch, not a
                    // change time reported by the manager.
                    ss.Value.MaxChanged = DateTime.Now;
                    // This replaces the source's previous DataView. Sources fetched before an
                    // exception keep their new views even though dataSource_ keeps its old value.
                    ss.Value.DataSource = manager_.GetView(ss.Value.Name, currentFilter);
                    // Renaming happens right after each fetch, before any merge, so that the
                    // tables of all sources share column names.
                    renameSourceColumns(ss.Value);
                } //foreach

                // With no sources at all the else branch finds nothing to merge, so dataSource_
                // becomes null while the method still returns true.
                if (journalParametersContainer_.Sources.Count == 1) totalDataSource = journalParametersContainer_.Sources.First().Value.DataSource;
                else 
                {
                    foreach (var ss in journalParametersContainer_.Sources)
                    {
                        if (totalDataSource == null)
                        {
                            totalDataSource = ss.Value.DataSource;
                        }
                        else
                        {
                            // Merges rows into the first source's own table, so that source's
                            // DataView shows the merged rows too. preserveChanges false lets
                            // incoming values win, MissingSchemaAction.Add adds columns the first
                            // table lacks, and rows are matched by primary key where the tables
                            // define one, otherwise appended.
                            totalDataSource.Table.Merge(ss.Value.DataSource.Table, false, MissingSchemaAction.Add);
                        }
                    }
                }

                // dataSource_ and lastDataRead_ change only together and only on success, so a
                // failed load leaves the previous data and its timestamp untouched.
                dataSource_ = totalDataSource;
                lastDataRead_ = readStart;

                result = true;
            }
            catch (Exception ex)
            {
                // A failure is only written to the debug output. The caller sees false and nothing
                // else.
                Debug.WriteLine(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// For each journal column mapped to this source, renames the fetched table's column from
        /// its view name to RenamedName. Columns missing from the table are skipped, and a null
        /// source or a source with a null DataSource is left alone.
        /// </summary>
        protected void renameSourceColumns(IFDJournalParameterSource journal_source)
        {
            if (journal_source != null)
            {
                if (journal_source.DataSource != null)
                {
                    foreach (var cj in journalParametersContainer_.Columns)
                    {
                        if (cj.Value.ViewColumns.ContainsKey(journal_source.Name))
                        {
                            if (journal_source.DataSource.Table.Columns.Contains(cj.Value.ViewColumns[journal_source.Name].Name))
                            {
                                journal_source.DataSource.Table.Columns[cj.Value.ViewColumns[journal_source.Name].Name].ColumnName = cj.Value.ViewColumns[journal_source.Name].RenamedName;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This rewrites filter field names, recursively through child groups, from the journal
        /// column key to the column name in the given view. A trailing "_ID" is cut off to find the
        /// column and is put back afterwards. For example, "QUAVEVIA_Ref_ID" looks up column
        /// "QUAVEVIA_Ref", and if that view names it "X", the filter field becomes "X_ID". Fields
        /// with no matching column, or with the same name, are left unchanged.
        /// </summary>
        protected void checkFilter4View(string view_name, IFDFilterGroup copied)
        {
            // When no container has been built yet the filter is left exactly as it came in.
            // Left_value must not be null, since EndsWith is called on it directly.
            if (journalParametersContainer_ != null)
            {
                foreach (var f in copied.Filters)
                {
                    string flv = f.Left_value; bool isID = false;
                    if (flv.EndsWith("_ID"))
                    {
                        isID = true;
                        flv = flv.Substring(0, flv.Length - "_ID".Length);
                    }
                    if (journalParametersContainer_.Columns.ContainsKey(flv) && journalParametersContainer_.Columns[flv].ViewColumns.ContainsKey(view_name))
                    {
                        if (journalParametersContainer_.Columns[flv].ViewColumns[view_name].Name != flv)
                        {
                            f.Left_value = journalParametersContainer_.Columns[flv].ViewColumns[view_name].Name;
                            if (isID) f.Left_value += "_ID";
                        }
                    }
                }
                foreach (var cf in copied.ChildGroups)
                {
                    checkFilter4View(view_name, cf);
                }
            }
        }

        /// <summary>
        /// Same as RefreshData(false): loads on first use, and afterwards reloads only when
        /// IsNeedRefresh reports newer changes.
        /// </summary>
        public bool RefreshData()
        {
            return RefreshData(false);
        }

        /// <summary>
        /// MinValue means no load has happened yet. Only a successful RefreshData, or the setter,
        /// moves it forward.
        /// </summary>
        protected DateTime lastDataRead_ = DateTime.MinValue;
        public DateTime LastDataRead { get { return lastDataRead_; } set { lastDataRead_ = value; } }

        /// <summary>
        /// Issues a status query per source on every read, so it is not free to call. For example,
        /// with lastDataRead_ at 10:00:00 and a source reporting Changed at 10:00:05, it returns
        /// true and RefreshData(false) reloads. If the status query stops at a failing source, that
        /// source's own Changed is what gets compared.
        /// </summary>
        public bool IsNeedRefresh
        {
            get
            {
                IViewStatusInfo vsi = GetJournalStatusInfo();

                if (vsi.Changed > lastDataRead_) { vsi = null; return true; }
                else { vsi = null; return false; }
            }
        }

        /// <summary>
        /// The assembly resources that the column header lookups in the container getter read from.
        /// </summary>
        public ResourceManager JournalResourceManager
        {
            get 
            {
                return BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO.Properties.Resources.ResourceManager;
            }
        }
    }
}
