/*
 * Builds a read-only journal over one database view and serves its rows as a cached DataView. The
 * JournalParametersContainer getter builds the column set, the view-column mappings and the
 * source, with its status condition, on first access. Init, DataSource, RefreshData and
 * GetJournalStatusInfo all go through that getter first. RefreshData joins each source's own
 * filters with the mandatory and current filters, maps filter column names to view names, fetches
 * through manager_, renames result columns and merges several sources into one table.
 * IsNeedRefresh compares the newest Changed time reported by GetJournalStatusInfo with the start
 * time of the last successful read. manager_ must be non-null before the container is first built,
 * because the getter reads manager_.SessionInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Text;
using System.Diagnostics;

namespace BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED
{
	/// <summary>
	/// Keeps all state in protected fields, and builds the container lazily rather than in the
	/// constructor, so the caller can set Manager and CallerID before the first data access.
	/// </summary>
	public class JournalManager : IBLLJournalManager
	{
		#region IBLLJournalManager
		/// <summary>
		/// Replacing the manager does not rebuild an existing container, which was built with the
		/// manager current at that time; GetView and GetViewInfo calls use this field directly.
		/// </summary>
		public IDocumentManager Manager
		{
			get { return manager_; }
			set { manager_ = value; }
		}

		/// <summary>
		/// RefreshData and GetJournalStatusInfo add this filter to each source's own filters,
		/// always working on a Copy() of it. Setting it does not reload data: RefreshData(false)
		/// may still return the cached view when IsNeedRefresh is false, so use RefreshData(true)
		/// after changing it.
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

		/// <summary>
		/// Added after the mandatory and source filters in both the status query and the data read;
		/// like MandatoryFilter, a new value takes effect on the next forced refresh.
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
		/// Reading JournalParametersContainer builds the container when it is missing and never
		/// returns null, so the flag is set unless that build throws, for example when manager_ is
		/// null.
		/// </summary>
		protected void Init() {
			if(JournalParametersContainer != null)
				initialized_ = true;
		}

		/// <summary>
		/// Holds the start time of the last successful RefreshData, not its end time; it stays
		/// DateTime.MinValue until the first read. Setting it from outside changes what
		/// IsNeedRefresh reports.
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
		/// The caller id is appended with an underscore to the code name and to both layout file
		/// names, so each caller keeps its own layout and filter settings files.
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
				// callerID_ is already updated on the line above, so a container built by this
				// getter call already ends with "_" plus the new id and the block is skipped.
				// Example: with id "A" already in use, setting "B" fails the suffix test, and both
				// layout helpers and the three file names are rebuilt for "B"; the columns and the
				// source are kept.
				if(!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
				{
					JournalParametersContainer.CodeName = "journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED" + "_" + callerID_;
					layoutHelper_ = null;
					layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, 
							"journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
					layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, 
							"journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
					// Copies the new helpers' file names into the container, which would otherwise
					// still point at the previous caller's settings files.
					journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
					journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
					journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
				}
			}
		}

		/// <summary>
		/// Every read after the first returns the cached container. Assigning null through the
		/// setter makes the next read build a fresh one from the current callerID_ and manager_.
		/// </summary>
		public IFDBLLJournalParametersContainer JournalParametersContainer
		{
			get
			{
				if(journalParametersContainer_ != null)
					return journalParametersContainer_;
				// The journal layout helper supplies SettingsFile and SettingsFilterFile; the
				// filter-data helper supplies SettingsFilterDataFile. Both are keyed by the code
				// name with the current callerID_, which is an empty string until CallerID is set,
				// leaving a trailing underscore.
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, 
						"journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
				layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, 
						"journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
				string journalTypeName = string.Empty;
				journalTypeName = "RALDEVIK";
				journalParametersContainer_ = new BELLERIA.BLL.Common.FDBLLJournalParametersContainer(manager_, journalTypeName);
				// Every capability flag on the container is switched off, so the journal only
				// displays rows.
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
				// CallerID compares this value's suffix with a new id to decide whether to rebuild
				// the layout helpers.
				journalParametersContainer_.CodeName = "journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED" + "_" + callerID_;
				journalParametersContainer_.JournalName = "Медико-экономический отчёт:  'Утверждение'";
				journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
				journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
				journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
 
				// The same column variable is reused for each AddJournalColumn result, so the
				// custom attributes that follow each call apply only to the column just added.
				IFDJournalParameterColumn column = null;
				string headerText = string.Empty;
				// header resource text for journal [journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED\QUAVEVIA_Ref]
				try
				{
					// Each column block follows one pattern: a resource lookup keyed by code name
					// and column name, with a literal fallback when the result is null or
					// whitespace. Any exception from the lookup is swallowed, so a missing
					// resource never stops the container from being built.
					headerText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_QUAVEVIA_Ref.HeaderText");
					if(string.IsNullOrWhiteSpace(headerText))
					{
						headerText = "Медицинская организация";
					}
				}
				catch
				{
				}
				// The key passed as the first argument is the name later used by AddViewColumn,
				// renameSourceColumns and checkFilter4View. The DocumentTypeName attribute is set
				// on the returned column.
				column = journalParametersContainer_.AddJournalColumn("QUAVEVIA_Ref", "Медицинская организация", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
				column.CustomAttributeSet("DocumentTypeName", "QUAVEVIA");

				// header resource text for journal [journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED\CreatedBy]
				try
				{
					headerText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_CreatedBy.HeaderText");
					if(string.IsNullOrWhiteSpace(headerText))
					{
						headerText = "Создал";
					}
				}
				catch
				{
				}
				// Row-reference columns such as this one carry both DocumentTypeName and
				// RowTypeName; CreatedBy and ApproverRef get the same pair of values.
				column = journalParametersContainer_.AddJournalColumn("CreatedBy", "Создал", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
				column.CustomAttributeSet("DocumentTypeName", "STDAccount");
				column.CustomAttributeSet("RowTypeName", "STDAcc_Account");

				// header resource text for journal [journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED\ApproverRef]
				try
				{
					headerText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_ApproverRef.HeaderText");
					if(string.IsNullOrWhiteSpace(headerText))
					{
						headerText = "Текущее утверждение";
					}
				}
				catch
				{
				}
				column = journalParametersContainer_.AddJournalColumn("ApproverRef", "Текущее утверждение", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
				column.CustomAttributeSet("DocumentTypeName", "STDAccount");
				column.CustomAttributeSet("RowTypeName", "STDAcc_Account");

				// header resource text for journal [journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED\PrivoNexRef]
				try
				{
					headerText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_PrivoNexRef.HeaderText");
					if(string.IsNullOrWhiteSpace(headerText))
					{
						headerText = "Отчёт (шаблон)";
					}
				}
				catch
				{
				}
				column = journalParametersContainer_.AddJournalColumn("PrivoNexRef", "Отчёт (шаблон)", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
				column.CustomAttributeSet("DocumentTypeName", "PRIVONEX");

				// header resource text for journal [journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED\Quarter]
				try
				{
					headerText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_Quarter.HeaderText");
					if(string.IsNullOrWhiteSpace(headerText))
					{
						headerText = "Квартал";
					}
				}
				catch
				{
				}
				// Enum-backed columns are declared as DbType.String and sorted as strings, with
				// the enum named through the EnumName attribute.
				column = journalParametersContainer_.AddJournalColumn("Quarter", "Квартал", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
				column.CustomAttributeSet("EnumName", "Quarter");

				// header resource text for journal [journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED\Year]
				try
				{
					headerText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_Year.HeaderText");
					if(string.IsNullOrWhiteSpace(headerText))
					{
						headerText = "Год";
					}
				}
				catch
				{
				}
				// Numeric columns pair ColumnSortType.AsNumeric with DbType.Int64 and set no
				// custom attributes.
				column = journalParametersContainer_.AddJournalColumn("Year", "Год", ColumnSortType.AsNumeric, true, false, string.Empty, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInterval));

				// header resource text for journal [journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED\FinishedDT]
				try
				{
					headerText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_FinishedDT.HeaderText");
					if(string.IsNullOrWhiteSpace(headerText))
					{
						headerText = "Дата и время завершения";
					}
				}
				catch
				{
				}
				// Date-time columns pair ColumnSortType.AsDate with DbType.DateTime; DateOn below
				// uses the same pair with FieldDate.
				column = journalParametersContainer_.AddJournalColumn("FinishedDT", "Дата и время завершения", ColumnSortType.AsDate, true, false, string.Empty, DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));

				// header resource text for journal [journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED\IsSummary]
				try
				{
					headerText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_IsSummary.HeaderText");
					if(string.IsNullOrWhiteSpace(headerText))
					{
						headerText = "Сводный отчёт";
					}
				}
				catch
				{
				}
				// Yes/no columns such as this one use the enum named "Boolean" and are still
				// stored as strings.
				column = journalParametersContainer_.AddJournalColumn("IsSummary", "Сводный отчёт", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
				column.CustomAttributeSet("EnumName", "Boolean");

				// header resource text for journal [journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED\Month]
				try
				{
					headerText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_Month.HeaderText");
					if(string.IsNullOrWhiteSpace(headerText))
					{
						headerText = "Месяц";
					}
				}
				catch
				{
				}
				column = journalParametersContainer_.AddJournalColumn("Month", "Месяц", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
				column.CustomAttributeSet("EnumName", "Months");

				// header resource text for journal [journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED\CreatedDT]
				try
				{
					headerText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_CreatedDT.HeaderText");
					if(string.IsNullOrWhiteSpace(headerText))
					{
						headerText = "Дата и время создания";
					}
				}
				catch
				{
				}
				column = journalParametersContainer_.AddJournalColumn("CreatedDT", "Дата и время создания", ColumnSortType.AsDate, true, false, string.Empty, DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));

				// header resource text for journal [journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED\IsSigned]
				try
				{
					headerText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_IsSigned.HeaderText");
					if(string.IsNullOrWhiteSpace(headerText))
					{
						headerText = "Подписан";
					}
				}
				catch
				{
				}
				column = journalParametersContainer_.AddJournalColumn("IsSigned", "Подписан", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
				column.CustomAttributeSet("EnumName", "Boolean");

				// header resource text for journal [journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED\DateOn]
				try
				{
					headerText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_DateOn.HeaderText");
					if(string.IsNullOrWhiteSpace(headerText))
					{
						headerText = "Дата отчётности";
					}
				}
				catch
				{
				}
				column = journalParametersContainer_.AddJournalColumn("DateOn", "Дата отчётности", ColumnSortType.AsDate, true, false, string.Empty, DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDate));

				// header resource text for journal [journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED\ReportType]
				try
				{
					headerText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_ReportType.HeaderText");
					if(string.IsNullOrWhiteSpace(headerText))
					{
						headerText = "Тип периода отчётности";
					}
				}
				catch
				{
				}
				// This column uses its own enum, "RaldeVikInterval", rather than the shared
				// "Boolean" one.
				column = journalParametersContainer_.AddJournalColumn("ReportType", "Тип периода отчётности", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
				column.CustomAttributeSet("EnumName", "RaldeVikInterval");

				// header resource text for journal [journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED\IsDelegated]
				try
				{
					headerText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_IsDelegated.HeaderText");
					if(string.IsNullOrWhiteSpace(headerText))
					{
						headerText = "Для подведомственной организации";
					}
				}
				catch
				{
				}
				column = journalParametersContainer_.AddJournalColumn("IsDelegated", "Для подведомственной организации", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
				column.CustomAttributeSet("EnumName", "Boolean");

				// header resource text for journal [journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED\DelegateApproverDRAROLIO]
				try
				{
					headerText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_DelegateApproverDRAROLIO.HeaderText");
					if(string.IsNullOrWhiteSpace(headerText))
					{
						headerText = "Утверждающая организация";
					}
				}
				catch
				{
				}
				column = journalParametersContainer_.AddJournalColumn("DelegateApproverDRAROLIO", "Утверждающая организация", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
				column.CustomAttributeSet("DocumentTypeName", "QUAVEVIA");

				// header resource text for journal [journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED\ReportTypeRef]
				try
				{
					headerText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_ReportTypeRef.HeaderText");
					if(string.IsNullOrWhiteSpace(headerText))
					{
						headerText = "Тип отчёта";
					}
				}
				catch
				{
				}
				// Unlike the other row references, this column uses the same value, "SELTARA", for
				// both DocumentTypeName and RowTypeName.
				column = journalParametersContainer_.AddJournalColumn("ReportTypeRef", "Тип отчёта", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
				column.CustomAttributeSet("DocumentTypeName", "SELTARA");
				column.CustomAttributeSet("RowTypeName", "SELTARA");

				// header resource text for journal [journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED\IsYearSummary]
				try
				{
					headerText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_IsYearSummary.HeaderText");
					if(string.IsNullOrWhiteSpace(headerText))
					{
						headerText = "Дополнительный годовой отчёт";
					}
				}
				catch
				{
				}
				column = journalParametersContainer_.AddJournalColumn("IsYearSummary", "Дополнительный годовой отчёт", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
				column.CustomAttributeSet("EnumName", "Boolean");

				// header resource text for journal [journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED\TagComment]
				try
				{
					headerText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_TagComment.HeaderText");
					if(string.IsNullOrWhiteSpace(headerText))
					{
						headerText = "Примечание";
					}
				}
				catch
				{
				}
				column = journalParametersContainer_.AddJournalColumn("TagComment", "Примечание", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));

				// header resource text for journal [journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED\IsSubSummary]
				try
				{
					headerText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_IsSubSummary.HeaderText");
					if(string.IsNullOrWhiteSpace(headerText))
					{
						headerText = "Является сборным с подведомственных";
					}
				}
				catch
				{
				}
				column = journalParametersContainer_.AddJournalColumn("IsSubSummary", "Является сборным с подведомственных", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
				column.CustomAttributeSet("EnumName", "Boolean");

				// header resource text for journal [journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED\WeekNumber]
				try
				{
					headerText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_WeekNumber.HeaderText");
					if(string.IsNullOrWhiteSpace(headerText))
					{
						headerText = "Неделя №";
					}
				}
				catch
				{
				}
				// WeekNumber is the second Int64 column with numeric sorting; it uses FieldInt
				// where Year uses FieldInterval.
				column = journalParametersContainer_.AddJournalColumn("WeekNumber", "Неделя №", ColumnSortType.AsNumeric, true, false, string.Empty, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));

				// header resource text for journal [journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED\IsCalculated]
				try
				{
					headerText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_IsCalculated.HeaderText");
					if(string.IsNullOrWhiteSpace(headerText))
					{
						headerText = "Расчётная форма";
					}
				}
				catch
				{
				}
				column = journalParametersContainer_.AddJournalColumn("IsCalculated", "Расчётная форма", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
				column.CustomAttributeSet("EnumName", "Boolean");
 
				// filter is still null when passed to CreateSimpleFilter. The returned status
				// condition, comparing Document_StatusID with a fixed Guid, is assigned to filter
				// and also passed to AddSource. The source is registered under the view name that
				// Sources is later iterated by.
				BELLERIA.IFDFilter filter = null;
				journalParametersContainer_.AddSource("viewRALDEVIK_INFO", filter = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter(filter, "Document_StatusID", FDFilter_operand.equal, new Guid("672f159b-8939-4247-99db-bec5f0afa266")));
				// Each journal column is mapped to a view column of the same name in the only
				// source. Because the names match, checkFilter4View leaves filter items unchanged
				// for this view, and renameSourceColumns renames each result column to its
				// RenamedName.
				journalParametersContainer_.AddViewColumn("QUAVEVIA_Ref", "viewRALDEVIK_INFO", "QUAVEVIA_Ref");
				journalParametersContainer_.AddViewColumn("CreatedBy", "viewRALDEVIK_INFO", "CreatedBy");
				journalParametersContainer_.AddViewColumn("ApproverRef", "viewRALDEVIK_INFO", "ApproverRef");
				journalParametersContainer_.AddViewColumn("PrivoNexRef", "viewRALDEVIK_INFO", "PrivoNexRef");
				journalParametersContainer_.AddViewColumn("Quarter", "viewRALDEVIK_INFO", "Quarter");
				journalParametersContainer_.AddViewColumn("Year", "viewRALDEVIK_INFO", "Year");
				journalParametersContainer_.AddViewColumn("FinishedDT", "viewRALDEVIK_INFO", "FinishedDT");
				journalParametersContainer_.AddViewColumn("IsSummary", "viewRALDEVIK_INFO", "IsSummary");
				journalParametersContainer_.AddViewColumn("Month", "viewRALDEVIK_INFO", "Month");
				journalParametersContainer_.AddViewColumn("CreatedDT", "viewRALDEVIK_INFO", "CreatedDT");
				journalParametersContainer_.AddViewColumn("IsSigned", "viewRALDEVIK_INFO", "IsSigned");
				journalParametersContainer_.AddViewColumn("DateOn", "viewRALDEVIK_INFO", "DateOn");
				journalParametersContainer_.AddViewColumn("ReportType", "viewRALDEVIK_INFO", "ReportType");
				journalParametersContainer_.AddViewColumn("IsDelegated", "viewRALDEVIK_INFO", "IsDelegated");
				journalParametersContainer_.AddViewColumn("DelegateApproverDRAROLIO", "viewRALDEVIK_INFO", "DelegateApproverDRAROLIO");
				journalParametersContainer_.AddViewColumn("ReportTypeRef", "viewRALDEVIK_INFO", "ReportTypeRef");
				journalParametersContainer_.AddViewColumn("IsYearSummary", "viewRALDEVIK_INFO", "IsYearSummary");
				journalParametersContainer_.AddViewColumn("TagComment", "viewRALDEVIK_INFO", "TagComment");
				journalParametersContainer_.AddViewColumn("IsSubSummary", "viewRALDEVIK_INFO", "IsSubSummary");
				journalParametersContainer_.AddViewColumn("WeekNumber", "viewRALDEVIK_INFO", "WeekNumber");
				journalParametersContainer_.AddViewColumn("IsCalculated", "viewRALDEVIK_INFO", "IsCalculated");
				return journalParametersContainer_;
			}
			// Replaces the container without touching the layout helpers; a caller-supplied
			// container must already carry its own columns and sources.
			set
			{
				journalParametersContainer_ = value;
			}

		}

		#endregion

		/// <summary>
		/// Read directly by GetJournalStatusInfo, RefreshData and the JournalParametersContainer
		/// getter; it is only assigned here and through Manager.
		/// </summary>
		protected IDocumentManager manager_ = null;
		/// <summary>
		/// Null until the getter first builds it or the setter assigns it. RefreshData and the
		/// helper methods use this field directly, relying on Init having built it.
		/// </summary>
		protected IFDBLLJournalParametersContainer journalParametersContainer_ = null;
		/// <summary>
		/// Replaced whenever CallerID changes to a new suffix, so its file names always match the
		/// current code name.
		/// </summary>
		protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
		protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;
		protected string callerID_ = string.Empty;
		protected BELLERIA.IFDFilter current_filter_ = null;
		protected BELLERIA.IFDFilter mandatonary_filter_ = null;
		/// <summary>
		/// The cached combined view. It stays null until the first successful RefreshData, and a
		/// failed refresh keeps the previous value.
		/// </summary>
		protected System.Data.DataView dataSource_ = null;

		protected bool was_first_load_ = false;
		/// <summary>
		/// Set only by Init. Public entry points call Init again while it is false, so a failed
		/// build is retried on the next call.
		/// </summary>
		protected bool initialized_ = false;
		protected System.DateTime lastDataRead_ = System.DateTime.MinValue;
		
		/// <summary>
		/// Only stores the manager. The container, layout helpers and data are all created on first
		/// access, so setting CallerID after construction avoids building them twice.
		/// </summary>
		public JournalManager(IDocumentManager manager)
		{
			manager_ = manager;
		}

		/// <summary>
		/// Starts from an unsupported status with count zero and returns it unchanged if the
		/// container cannot be built. Example: two sources report counts 3 and 5 with Changed t1
		/// &lt; t2, so the result has Count 8, Changed t2 and status succed. The first source whose
		/// status is not succed is returned at once, and the totals gathered so far are dropped.
		/// </summary>
		public IViewStatusInfo GetJournalStatusInfo()
		{
			BELLERIA.BLL.Common.ViewStatusInfo vsi = new BELLERIA.BLL.Common.ViewStatusInfo() { StatusInfo = ViewStatusInfo_enum.unsupported, Count = 0 };
			if(!initialized_)
				Init();
			if(!initialized_)
				return vsi;
			foreach(KeyValuePair<string, IFDJournalParameterSource> kvp_source in JournalParametersContainer.Sources)
			{
				BELLERIA.IFDFilter filter = null;
				// Chooses the base filter: a copy of whichever of the source's mandatory filter
				// and this object's mandatory filter is set, or a copy of the source's filter with
				// this object's filter added as a group when both are set. Neither set leaves
				// filter null.
				if(kvp_source.Value.MandatoryFilter == null && mandatonary_filter_ != null)
				{
					filter = mandatonary_filter_.Copy();
				}
				else
					if(kvp_source.Value.MandatoryFilter != null && mandatonary_filter_ == null)
					{
						filter = kvp_source.Value.MandatoryFilter.Copy();
					}
					else
						if(kvp_source.Value.MandatoryFilter != null && mandatonary_filter_ != null)
						{
							filter = kvp_source.Value.MandatoryFilter.Copy();
							filter.AddFilterGroup(mandatonary_filter_);
						}
				// The current filter is applied last: it is copied when there is no base filter,
				// and added as a group otherwise. Unlike RefreshData, this path does not skip
				// empty filters and does not remap column names with checkFilter4View.
				if(filter == null && current_filter_ != null)
				{
					filter = current_filter_.Copy();
				}
				else
					if(filter != null && current_filter_ != null)
					{
						filter.AddFilterGroup(current_filter_);
					}
				// The status for each source is queried by its dictionary key, while RefreshData
				// fetches rows by the source's Name property.
				IViewStatusInfo tmp_row_info = manager_.GetViewInfo(kvp_source.Key, filter);
				if(tmp_row_info.StatusInfo != ViewStatusInfo_enum.succed)
				{
					return tmp_row_info;
				}
				vsi.Count += tmp_row_info.Count;
				// Keeps the newest change time across sources, which IsNeedRefresh compares with
				// lastDataRead_.
				if(vsi.Changed < tmp_row_info.Changed)
				{
					vsi.Changed = tmp_row_info.Changed;
				}
				vsi.StatusInfo = tmp_row_info.StatusInfo;
			}
			return vsi;
		}

		/// <summary>
		/// Returns null when the container cannot be built. While dataSource_ is null, each read
		/// starts a non-forced refresh, so a failing read is retried on every access and yields
		/// null.
		/// </summary>
		public System.Data.DataView DataSource
		{
			get
			{
				if(!initialized_)
					Init();
				if(!initialized_)
					return null;
				if(dataSource_ == null)
					RefreshData(false);
				return dataSource_;
			}
		}

		/// <summary>
		/// A non-forced call returns true without reading when a cached view exists and
		/// IsNeedRefresh is false. Even then it queries the manager once per source through
		/// GetJournalStatusInfo. A forced call always reads.
		/// </summary>
		public bool RefreshData(bool force)
		{
			bool result = false;
			System.Data.DataView view_journal_data_source = null;

			if(!initialized_)
				Init();
			if(!initialized_)
				return false;
			if(!force)
				if(dataSource_ != null && !IsNeedRefresh)
					return true;
			try
			{
				// The time is taken before fetching, so a change recorded while the read runs is
				// later than lastDataRead_ and triggers the next non-forced refresh.
				System.DateTime readStart = System.DateTime.Now;

				foreach(KeyValuePair<string, IFDJournalParameterSource> kvp_source in journalParametersContainer_.Sources)
				{
					BELLERIA.IFDFilter filter = null;
					bool View_data_source_is_empty = kvp_source.Value.DataSource == null;

					// Only the source's non-empty filters are placed as groups into a new
					// FDFilter. If the result is still empty, filter is reset to null, so the view
					// is read unfiltered unless the object filters below add conditions.
					if((kvp_source.Value.Filter != null && !kvp_source.Value.Filter.IsEmpty)
							|| (kvp_source.Value.MandatoryFilter != null && !kvp_source.Value.MandatoryFilter.IsEmpty))
					{
						filter = new BELLERIA.BLL.Common.FDFilter();
						if(kvp_source.Value.MandatoryFilter != null && !kvp_source.Value.MandatoryFilter.IsEmpty)
							filter.AddFilterGroup(kvp_source.Value.MandatoryFilter);
						if(kvp_source.Value.Filter != null && !kvp_source.Value.Filter.IsEmpty)
							filter.AddFilterGroup(kvp_source.Value.Filter);
						if(filter.IsEmpty)
							filter = null;
					}
					// The mandatory filter is copied before its column names are mapped to this
					// view's names, and the renaming is done on the copy. It then becomes the
					// filter, or is added to it as a group.
					if(mandatonary_filter_ != null && !mandatonary_filter_.IsEmpty)
					{
						BELLERIA.IFDFilter copied = mandatonary_filter_.Copy();
						checkFilter4View(kvp_source.Value.Name, copied);
						if(filter == null)
							filter = copied;
						else
							filter.AddFilterGroup(copied);
					}

					// The current filter is handled like the mandatory one and added after it, so
					// the final order is source filters, then the mandatory filter, then the
					// current filter.
					if(current_filter_ != null && !current_filter_.IsEmpty)
					{
						BELLERIA.IFDFilter copied = current_filter_.Copy();
						checkFilter4View(kvp_source.Value.Name, copied);
						if(filter == null)
							filter = copied;
						else
							filter.AddFilterGroup(copied);
					}
					// MaxChanged is stamped before GetView runs, so it marks when this read began
					// for the source.
					kvp_source.Value.MaxChanged = System.DateTime.Now;
					// The fresh table replaces the source's previous DataSource; the column
					// renaming below is applied to it right away, on every refresh.
					kvp_source.Value.DataSource = manager_.GetView(kvp_source.Value.Name, filter);

					// Переименуем колонки, если они существуют

					renameSourceColumns(kvp_source.Value);
				}

				// With one source, its view is used as is. With several, the first source's table
				// receives the others through DataTable.Merge, which adds missing columns
				// (MissingSchemaAction.Add). That first source's DataSource therefore also holds
				// the merged rows.
				if(journalParametersContainer_.Sources.Count == 1)
					view_journal_data_source = journalParametersContainer_.Sources.First().Value.DataSource;
				else
				{
					// Если объединяем несколько источников, то тип данных не имеет значения. Это всегда списочный вид.
					foreach(KeyValuePair<string, IFDJournalParameterSource> item_pair in journalParametersContainer_.Sources)
					{
						if(view_journal_data_source == null)
						{
							view_journal_data_source = item_pair.Value.DataSource;
						}
						else
						{
							// If a later source's DataSource is null, this line throws. The catch
							// below then makes the call return false and leaves the cache
							// unchanged.
							view_journal_data_source.Table.Merge(item_pair.Value.DataSource.Table, false, System.Data.MissingSchemaAction.Add);
						}
					}
				}

				// Reached only when every source was read, so dataSource_ and lastDataRead_ change
				// together or not at all.
				dataSource_ = view_journal_data_source;
				lastDataRead_ = readStart;
				result = true;
			}
			catch(Exception ex)
			{
				// Any failure is written only to debug output; the caller sees just a false
				// result, and the previous cache stays in place.
				System.Diagnostics.Debug.WriteLine(ex.Message);
			}
			return result;
		}

		/// <summary>
		/// For each journal column mapped to this source, renames the result column from its view
		/// name to RenamedName. Mappings whose view column is absent from the table are skipped,
		/// and a null source or DataSource does nothing.
		/// </summary>
		protected void renameSourceColumns(IFDJournalParameterSource journal_source)
		{
			if(journal_source != null
					&& journal_source.DataSource != null)
			{
				foreach(KeyValuePair<string, IFDJournalParameterColumn> item_pair in journalParametersContainer_.Columns)
				{
					if(item_pair.Value.ViewColumns.ContainsKey(journal_source.Name))
					{
						if(journal_source.DataSource.Table.Columns.Contains(item_pair.Value.ViewColumns[journal_source.Name].Name))
						{
							journal_source.DataSource.Table.Columns[item_pair.Value.ViewColumns[journal_source.Name].Name].ColumnName =
									item_pair.Value.ViewColumns[journal_source.Name].RenamedName;
						}
					}
				}
			}
		}

		/// <summary>
		/// Rewrites filter items in place from journal column names to this view's column names and
		/// recurses into child groups. Example: "ApproverRef_ID" is stripped to "ApproverRef"; the
		/// column is found and maps to the view column "ApproverRef", and because the names are
		/// equal the item is left as it is. Items naming no journal column are left untouched.
		/// </summary>
		protected void checkFilter4View(string view_name, BELLERIA.IFDFilterGroup copied)
		{
			if(journalParametersContainer_ != null)
			{
				foreach(BELLERIA.IFDFilterItem item in copied.Filters)
				{
					string left_value = item.Left_value;
					bool is_id = false;
					// An "_ID" suffix is removed before the lookup and added back after renaming,
					// so id filters on reference columns follow the same mapping as the columns
					// themselves.
					if(left_value.EndsWith("_ID"))
					{
						is_id = true;
						left_value = left_value.Substring(0, left_value.Length - "_ID".Length);
					}

					if(journalParametersContainer_.Columns.ContainsKey(left_value)
							&& journalParametersContainer_.Columns[left_value].ViewColumns.ContainsKey(view_name))
					{
						// Left_value is only rewritten when the view's column name differs,
						// keeping items unchanged for same-named mappings.
						if(journalParametersContainer_.Columns[left_value].ViewColumns[view_name].Name != left_value)
						{
							item.Left_value = journalParametersContainer_.Columns[left_value].ViewColumns[view_name].Name;
							if(is_id)
								item.Left_value += "_ID";
						}
					}
				}
				// Recursion covers nested groups to any depth, so conditions added with
				// AddFilterGroup are remapped too.
				foreach(BELLERIA.IFDFilterGroup child_group in copied.ChildGroups)
				{
					checkFilter4View(view_name, child_group);
				}
			}
		}

		/// <summary>
		/// Non-forced refresh: it reads only when there is no cached view or IsNeedRefresh reports
		/// newer changes.
		/// </summary>
		public bool RefreshData()
		{
			return RefreshData(false);
		}

		/// <summary>
		/// Runs a status query for every source each time it is read. Example: before any read,
		/// lastDataRead_ is DateTime.MinValue, so any later Changed value returns true. When a
		/// source's status query fails, that source's returned info is the one compared.
		/// </summary>
		public bool IsNeedRefresh
		{
			get
			{
				IViewStatusInfo si = GetJournalStatusInfo();
				if(si.Changed > lastDataRead_)
				{
					si = null;
					return true;
				}
				si = null;
				return false;
			}
		}
		/// <summary>
		/// The resource lookups that supply column header texts in the container build use this
		/// project's generated resources.
		/// </summary>
		public System.Resources.ResourceManager JournalResourceManager
		{
			get
			{
				return BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED.Properties.Resources.ResourceManager;
			}
		}
	}
}
