/*
 * Builds and hands out the Windows Forms pieces of one journal whose add, open, edit, delete,
 * action, filter, report, search, settings, drop and refresh permissions are all switched off. A
 * lazily built parameters container describes the journal's columns, its single data source with a
 * status filter, the view column mappings and the filter form, and the journal and filter forms
 * and user controls are bound to it. The document manager and GUI manager come in through the
 * constructor or Init, and each form or control accessor returns null, or Abort, until both are
 * set. The container is created on the first read of JournalParametersContainer. It wraps the
 * container of a BLL journal manager built from the same document manager and is cached
 * afterwards. Setting CallerID after that renames the journal and rebuilds the layout helpers, so
 * the settings files follow the caller suffix.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Xml.Serialization;
using BELLERIA.Resources;
using BELLERIA.BLL.Common;
using BELLERIA.BLL;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common.Types;
using BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED;


namespace BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED
{
	/// <summary>
	/// Class for GUI journal manager object
	/// </summary>
	public class JournalManager : IGUIJournalManager
	{
		#region Members

		/// <summary>
		/// GUI journal instance
		/// </summary>
		protected IFDJournalParametersContainer journalParametersContainer_ = null;

		/// <summary>
		/// Manager instance
		/// </summary>
		protected IDocumentManager manager_ = null;

		/// <summary>
		/// GUI manager instance
		/// </summary>
		protected IGUIManager guiManager_ = null;

		/// <summary>
		/// Journal document type
		/// </summary>
		protected string documentType_ = string.Empty;

		/// <summary>
		/// Caller identifier
		/// </summary>
		protected string callerID_ = string.Empty;

		/// <summary>
		/// Settings helper instance
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;

		/// <summary>
		/// Settings helper instance
		/// </summary>
		protected LayoutHelper layoutHelper_FilterData_ = null;

		/// <summary>
		/// BLL-side journal manager whose parameters container the GUI container wraps. It is
		/// assigned only while the JournalParametersContainer getter builds the container, so it
		/// stays null until that getter has run once.
		/// </summary>
		protected IBLLJournalManager BLLJournalManager = null;

		#endregion Members
		#region Properties

		/// <summary>
		/// Object manager
		/// </summary>
		public IDocumentManager Manager
		{
			get { return manager_; }
			set { manager_ = value; }
		}

		/// <summary>
		/// GUI manager
		/// </summary>
		public IGUIManager GUIManager
		{
			get { return guiManager_; }
			set { guiManager_ = value; }
		}

		/// <summary>
		/// Journal document type
		/// </summary>
		public string DocumentType
		{
			get { return documentType_; }
		}

		/// <summary>
		/// Caller identifier
		/// </summary>
		public string CallerID
		{
			get { return callerID_; }
			set
			{
				// The field is stored before the check so that the suffix comparison and the
				// rebuilt names below use the new caller value rather than the previous one.
				callerID_ = value;
				// The setter reads JournalParametersContainer, which builds the container on first
				// access, so manager_ must already be set. Settings are rebuilt only when the code
				// name lacks the caller suffix. For example, caller "A" turns the name into
				// "journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_A", and setting "A" again
				// changes nothing.
				if (((IFDBLLJournalParametersContainer)this.JournalParametersContainer).CodeName.EndsWith("_" + callerID_) == false)
				{
					((IFDBLLJournalParametersContainer)this.JournalParametersContainer).CodeName = "journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_" + callerID_;
					layoutHelper_ = null;
					// Both helpers are recreated with the suffixed name so that the three settings
					// file paths pushed into the container below come from the new caller.
					// layoutHelper_ supplies the main and filter settings files, and
					// layoutHelper_FilterData_ supplies the filter data file.
					layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
					layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
					((IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFile = layoutHelper_.FileName;
					((IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
					((IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
				}
			}
		}

		/// <summary>
		/// Journal parameters container
		/// </summary>
		public IFDJournalParametersContainer JournalParametersContainer
		{
			// Builds the container on first read and caches it in journalParametersContainer_, so
			// later reads return the same instance without repeating the column, source and view
			// setup. Reading it needs manager_ to be set, because the layout helpers below read
			// manager_.SessionInfo.PathLayouts.
			get
			{
				// If object exists
				if (journalParametersContainer_ != null)
				{
					// Return it
					return journalParametersContainer_;
				}

				// The layout helpers are keyed by the code name with the current caller suffix.
				// With an empty callerID_ the name ends in a bare underscore, and the CallerID
				// setter replaces both helpers when the suffix later changes.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
				layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
				// Resource manager over the resources of JournalUserControl. The column header
				// lookups below read keys built from the code-name prefix, the column name and
				// ".HeaderText".
				System.ComponentModel.ComponentResourceManager journalComponentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));
				// Resources string value
				string resource_string = string.Empty;

				#region Document type
				resource_string = "RALDEVIK";
				#endregion Document type                
				

				// Created before the container, because the GUI container is built around this BLL
				// manager's own parameters container together with the GUI manager.
				this.BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED.JournalManager(manager_);
				// Create journal parameters container
				#region journalParametersContainer_ instance creation
				journalParametersContainer_ = new FDJournalParametersContainerEx(this.BLLJournalManager.JournalParametersContainer, guiManager_);
				#endregion journalParametersContainer_ instance creation

				#region Journal permissions
				((IFDJournalPermissions)journalParametersContainer_).AllowAdd = false;
				((IFDJournalPermissions)journalParametersContainer_).AllowOpen = false;
				((IFDJournalPermissions)journalParametersContainer_).AllowEdit = false;
				((IFDJournalPermissions)journalParametersContainer_).AllowDelete = false;
				((IFDJournalPermissions)journalParametersContainer_).AllowAction = false;
				((IFDJournalPermissions)journalParametersContainer_).AllowFilter = false;
				((IFDJournalPermissions)journalParametersContainer_).AllowReport = false;
				((IFDJournalPermissions)journalParametersContainer_).AllowSearch = false;
				((IFDJournalPermissions)journalParametersContainer_).AllowSettings = false;
				((IFDJournalPermissions)journalParametersContainer_).AllowDrop = false;
				((IFDJournalPermissions)journalParametersContainer_).AllowRefresh = false;
				#endregion Journal permissions
				// Set journal's default info
				#region Journal default info
				((IFDBLLJournalParametersContainer)journalParametersContainer_).CodeName = "journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_" + callerID_;
				((IFDBLLJournalParametersContainer)journalParametersContainer_).JournalName = "Медико-экономический отчёт:  'Утверждение'";
				((IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFile = layoutHelper_.FileName;
				((IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
				((IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
				#endregion Journal default info
				// Add journal columns
				// Resources string value
				string ResourceValue = string.Empty;
				#region Journal columns

				#region Add QUAVEVIA_Ref column

				// Every column block follows the same pattern. It looks up a header text in the
				// component resources and replaces a null or whitespace result with the built-in
				// caption. Any exception from the lookup is swallowed, so a missing resource
				// cannot stop the remaining columns from being added.
				try
				{
					// ResourceManager.GetString returns null when the key is absent, and the
					// whitespace check below handles that the same way as an empty entry.
					ResourceValue = journalComponentResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_QUAVEVIA_Ref.HeaderText");
					if (string.IsNullOrWhiteSpace(ResourceValue))
					{
					ResourceValue = "Медицинская организация";
					}
				} catch {}
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("QUAVEVIA_Ref", "Медицинская организация", ColumnSortType.AsString, true, false, string.Empty);


				#endregion Add QUAVEVIA_Ref column
				#region Add CreatedBy column

				// Same lookup-and-fallback pattern for the creator column. Each block overwrites
				// ResourceValue, so after a block the variable holds only that block's result.
				try
				{
					ResourceValue = journalComponentResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_CreatedBy.HeaderText");
					if (string.IsNullOrWhiteSpace(ResourceValue))
					{
					ResourceValue = "Создал";
					}
				} catch {}
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("CreatedBy", "Создал", ColumnSortType.AsString, true, false, string.Empty);


				#endregion Add CreatedBy column
				#region Add ApproverRef column

				try
				{
					ResourceValue = journalComponentResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_ApproverRef.HeaderText");
					if (string.IsNullOrWhiteSpace(ResourceValue))
					{
					ResourceValue = "Текущее утверждение";
					}
				} catch {}
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("ApproverRef", "Текущее утверждение", ColumnSortType.AsString, true, false, string.Empty);


				#endregion Add ApproverRef column
				#region Add PrivoNexRef column

				// The key suffix matches the column name passed to AddJournalColumn and
				// AddViewColumn. Renaming a column therefore means changing the resource key, the
				// journal column and the view mapping together.
				try
				{
					ResourceValue = journalComponentResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_PrivoNexRef.HeaderText");
					if (string.IsNullOrWhiteSpace(ResourceValue))
					{
					ResourceValue = "Отчёт (шаблон)";
					}
				} catch {}
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("PrivoNexRef", "Отчёт (шаблон)", ColumnSortType.AsString, true, false, string.Empty);


				#endregion Add PrivoNexRef column
				#region Add Quarter column

				// Quarter is registered below with ColumnSortType.AsString, like most columns
				// here, and not with the numeric sort used for Year.
				try
				{
					ResourceValue = journalComponentResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_Quarter.HeaderText");
					if (string.IsNullOrWhiteSpace(ResourceValue))
					{
					ResourceValue = "Квартал";
					}
				} catch {}
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("Quarter", "Квартал", ColumnSortType.AsString, true, false, string.Empty);


				#endregion Add Quarter column
				#region Add Year column

				// The Year column added after this block is one of the two columns registered with
				// ColumnSortType.AsNumeric. WeekNumber is the other.
				try
				{
					ResourceValue = journalComponentResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_Year.HeaderText");
					if (string.IsNullOrWhiteSpace(ResourceValue))
					{
					ResourceValue = "Год";
					}
				} catch {}
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("Year", "Год", ColumnSortType.AsNumeric, true, false, string.Empty);


				#endregion Add Year column
				#region Add FinishedDT column

				// FinishedDT is one of the three columns, with CreatedDT and DateOn, that are
				// registered with ColumnSortType.AsDate.
				try
				{
					ResourceValue = journalComponentResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_FinishedDT.HeaderText");
					if (string.IsNullOrWhiteSpace(ResourceValue))
					{
					ResourceValue = "Дата и время завершения";
					}
				} catch {}
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("FinishedDT", "Дата и время завершения", ColumnSortType.AsDate, true, false, string.Empty);


				#endregion Add FinishedDT column
				#region Add IsSummary column

				try
				{
					ResourceValue = journalComponentResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_IsSummary.HeaderText");
					if (string.IsNullOrWhiteSpace(ResourceValue))
					{
					ResourceValue = "Сводный отчёт";
					}
				} catch {}
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("IsSummary", "Сводный отчёт", ColumnSortType.AsString, true, false, string.Empty);


				#endregion Add IsSummary column
				#region Add Month column

				// Month is registered with ColumnSortType.AsString even though Year and WeekNumber
				// use the numeric sort type.
				try
				{
					ResourceValue = journalComponentResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_Month.HeaderText");
					if (string.IsNullOrWhiteSpace(ResourceValue))
					{
					ResourceValue = "Месяц";
					}
				} catch {}
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("Month", "Месяц", ColumnSortType.AsString, true, false, string.Empty);


				#endregion Add Month column
				#region Add CreatedDT column

				try
				{
					ResourceValue = journalComponentResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_CreatedDT.HeaderText");
					if (string.IsNullOrWhiteSpace(ResourceValue))
					{
					ResourceValue = "Дата и время создания";
					}
				} catch {}
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("CreatedDT", "Дата и время создания", ColumnSortType.AsDate, true, false, string.Empty);


				#endregion Add CreatedDT column
				#region Add IsSigned column

				// IsSigned, like the other Is-prefixed columns, is added with
				// ColumnSortType.AsString.
				try
				{
					ResourceValue = journalComponentResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_IsSigned.HeaderText");
					if (string.IsNullOrWhiteSpace(ResourceValue))
					{
					ResourceValue = "Подписан";
					}
				} catch {}
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("IsSigned", "Подписан", ColumnSortType.AsString, true, false, string.Empty);


				#endregion Add IsSigned column
				#region Add DateOn column

				// DateOn is the third column registered with ColumnSortType.AsDate.
				try
				{
					ResourceValue = journalComponentResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_DateOn.HeaderText");
					if (string.IsNullOrWhiteSpace(ResourceValue))
					{
					ResourceValue = "Дата отчётности";
					}
				} catch {}
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("DateOn", "Дата отчётности", ColumnSortType.AsDate, true, false, string.Empty);


				#endregion Add DateOn column
				#region Add ReportType column

				try
				{
					ResourceValue = journalComponentResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_ReportType.HeaderText");
					if (string.IsNullOrWhiteSpace(ResourceValue))
					{
					ResourceValue = "Тип периода отчётности";
					}
				} catch {}
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("ReportType", "Тип периода отчётности", ColumnSortType.AsString, true, false, string.Empty);


				#endregion Add ReportType column
				#region Add IsDelegated column

				try
				{
					ResourceValue = journalComponentResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_IsDelegated.HeaderText");
					if (string.IsNullOrWhiteSpace(ResourceValue))
					{
					ResourceValue = "Для подведомственной организации";
					}
				} catch {}
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("IsDelegated", "Для подведомственной организации", ColumnSortType.AsString, true, false, string.Empty);


				#endregion Add IsDelegated column
				#region Add DelegateApproverDRAROLIO column

				// The lookup key embeds DelegateApproverDRAROLIO exactly as it stands, matching
				// the name used for the journal column and the view mapping below.
				try
				{
					ResourceValue = journalComponentResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_DelegateApproverDRAROLIO.HeaderText");
					if (string.IsNullOrWhiteSpace(ResourceValue))
					{
					ResourceValue = "Утверждающая организация";
					}
				} catch {}
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("DelegateApproverDRAROLIO", "Утверждающая организация", ColumnSortType.AsString, true, false, string.Empty);


				#endregion Add DelegateApproverDRAROLIO column
				#region Add ReportTypeRef column

				try
				{
					ResourceValue = journalComponentResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_ReportTypeRef.HeaderText");
					if (string.IsNullOrWhiteSpace(ResourceValue))
					{
					ResourceValue = "Тип отчёта";
					}
				} catch {}
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("ReportTypeRef", "Тип отчёта", ColumnSortType.AsString, true, false, string.Empty);


				#endregion Add ReportTypeRef column
				#region Add IsYearSummary column

				try
				{
					ResourceValue = journalComponentResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_IsYearSummary.HeaderText");
					if (string.IsNullOrWhiteSpace(ResourceValue))
					{
					ResourceValue = "Дополнительный годовой отчёт";
					}
				} catch {}
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("IsYearSummary", "Дополнительный годовой отчёт", ColumnSortType.AsString, true, false, string.Empty);


				#endregion Add IsYearSummary column
				#region Add TagComment column

				try
				{
					ResourceValue = journalComponentResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_TagComment.HeaderText");
					if (string.IsNullOrWhiteSpace(ResourceValue))
					{
					ResourceValue = "Примечание";
					}
				} catch {}
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("TagComment", "Примечание", ColumnSortType.AsString, true, false, string.Empty);


				#endregion Add TagComment column
				#region Add IsSubSummary column

				try
				{
					ResourceValue = journalComponentResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_IsSubSummary.HeaderText");
					if (string.IsNullOrWhiteSpace(ResourceValue))
					{
					ResourceValue = "Является сборным с подведомственных";
					}
				} catch {}
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("IsSubSummary", "Является сборным с подведомственных", ColumnSortType.AsString, true, false, string.Empty);


				#endregion Add IsSubSummary column
				#region Add WeekNumber column

				// WeekNumber is the second column registered with ColumnSortType.AsNumeric, after
				// Year.
				try
				{
					ResourceValue = journalComponentResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_WeekNumber.HeaderText");
					if (string.IsNullOrWhiteSpace(ResourceValue))
					{
					ResourceValue = "Неделя №";
					}
				} catch {}
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("WeekNumber", "Неделя №", ColumnSortType.AsNumeric, true, false, string.Empty);


				#endregion Add WeekNumber column
				#region Add IsCalculated column

				// This is the last column block. The blocks call AddJournalColumn in the same
				// order as the AddViewColumn calls further down.
				try
				{
					ResourceValue = journalComponentResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_IsCalculated.HeaderText");
					if (string.IsNullOrWhiteSpace(ResourceValue))
					{
					ResourceValue = "Расчётная форма";
					}
				} catch {}
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("IsCalculated", "Расчётная форма", ColumnSortType.AsString, true, false, string.Empty);


				#endregion Add IsCalculated column

				#endregion Journal columns
				// Add journal sources                
                
				#region Journal sources
				IFDFilter SourceFilter = null;

				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddSource("viewRALDEVIK_INFO", SourceFilter = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter(SourceFilter,
                    "Document_StatusID",
                    FDFilter_operand.equal, new Guid("672f159b-8939-4247-99db-bec5f0afa266")));


				#endregion Journal sources

				#region Journal views
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("QUAVEVIA_Ref", "viewRALDEVIK_INFO", "QUAVEVIA_Ref");
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("CreatedBy", "viewRALDEVIK_INFO", "CreatedBy");
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("ApproverRef", "viewRALDEVIK_INFO", "ApproverRef");
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("PrivoNexRef", "viewRALDEVIK_INFO", "PrivoNexRef");
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Quarter", "viewRALDEVIK_INFO", "Quarter");
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Year", "viewRALDEVIK_INFO", "Year");
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("FinishedDT", "viewRALDEVIK_INFO", "FinishedDT");
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("IsSummary", "viewRALDEVIK_INFO", "IsSummary");
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Month", "viewRALDEVIK_INFO", "Month");
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("CreatedDT", "viewRALDEVIK_INFO", "CreatedDT");
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("IsSigned", "viewRALDEVIK_INFO", "IsSigned");
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("DateOn", "viewRALDEVIK_INFO", "DateOn");
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("ReportType", "viewRALDEVIK_INFO", "ReportType");
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("IsDelegated", "viewRALDEVIK_INFO", "IsDelegated");
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("DelegateApproverDRAROLIO", "viewRALDEVIK_INFO", "DelegateApproverDRAROLIO");
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("ReportTypeRef", "viewRALDEVIK_INFO", "ReportTypeRef");
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("IsYearSummary", "viewRALDEVIK_INFO", "IsYearSummary");
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("TagComment", "viewRALDEVIK_INFO", "TagComment");
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("IsSubSummary", "viewRALDEVIK_INFO", "IsSubSummary");
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("WeekNumber", "viewRALDEVIK_INFO", "WeekNumber");
				((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("IsCalculated", "viewRALDEVIK_INFO", "IsCalculated");
				#endregion Journal views				

				// The filter is created only after the columns, the source with its status filter
				// and all view column mappings are in place. Moving this earlier would hand Init a
				// partly built container.
				JournalFilter journalFilter = new JournalFilter();
				journalFilter.Init(journalParametersContainer_);
				// The filter is stored on the container through the IGUIFilter2 interface. This
				// explicit cast throws InvalidCastException at run time if JournalFilter does not
				// implement that interface.
				journalParametersContainer_.FilterForm = (IGUIFilter2)journalFilter;
               

				// Return created journal object
				return journalParametersContainer_;
			}
		}

		#endregion Properties
		#region Public methods

		/// <summary>
		/// Create journal manager
		/// </summary>
		/// <param name="manager">Object manager</param>
		/// <param name="guiManager">GUI manager</param>
		public JournalManager(IDocumentManager manager, IGUIManager guiManager)
		{
            // Stores both managers exactly as given, without the null check that Init performs. A
            // null passed here makes each form and control accessor return null, and makes the
            // filter dialog method return Abort.
            manager_ = manager;
            guiManager_ = guiManager;
        }

		/// <summary>
		/// Init journal manager
		/// </summary>
		/// <param name="manager">Object manager</param>
		/// <param name="guiManager">GUI manager</param>
		/// <returns>Initialization success</returns>
		public bool Init(IDocumentManager manager, IGUIManager guiManager)
		{
			// Rejects the call when either manager is null and leaves the current fields
			// untouched. A failed Init therefore keeps any managers set earlier.
			if (manager == null || guiManager == null)
			{
				return false;
			}
			manager_ = manager;
			guiManager_ = guiManager;
			return true;
		}

		/// <summary>
		/// Show journal form
		/// </summary>
		public void JournalFormShow()
		{
			// Does nothing unless both managers are set. That matches the guard in JournalForm, so
			// the form read below is not null.
			if (manager_ == null || guiManager_ == null)
			{
				return;
			}
			// Each call builds a new form through the JournalForm property and shows it modally,
			// blocking until the user closes it.
			Form journalForm = this.JournalForm;
			journalForm.ShowDialog();            
		}

		/// <summary>
		/// Journal form
		/// </summary>
		public Form JournalForm
		{
			get
			{
				if (manager_ == null || guiManager_ == null)
				{
					return null;
				}
				// A new form is created on every read and initialized with this manager, so it
				// reaches the container and both managers through it.
				JournalForm journalForm = new JournalForm();
				journalForm.Init(this);
				return journalForm;
			}
		}

		/// <summary>
		/// Journal UserControl
		/// </summary>
		public UserControl JournalUserControl
		{
			get
			{
				if (manager_ == null || guiManager_ == null)
				{
					return null;
				}
				JournalUserControl journalUserControl = new JournalUserControl();
				// Passes BLLJournalManager, which is still null unless JournalParametersContainer
				// has been read before. Reading that property first makes the control receive the
				// BLL manager.
				journalUserControl.Init(this, BLLJournalManager);
                return journalUserControl;
			}
		}

		/// <summary>
		/// Show filter form
		/// </summary>
		public DialogResult JournalFilterFormShow()
		{
			// Returns DialogResult.Abort when a manager is missing, so callers can tell this case
			// apart from a dialog the user closed.
			if (manager_ == null || guiManager_ == null)
			{
				return DialogResult.Abort;
			}
			// A fresh filter form is built on each call, and its modal result is returned to the
			// caller unchanged.
			Form journalFilterForm = this.JournalFilterForm;
			return journalFilterForm.ShowDialog();
		}

		/// <summary>
		/// Journal filter form
		/// </summary>
		public Form JournalFilterForm
		{
			get
			{
				if (manager_ == null || guiManager_ == null)
				{
					return null;
				}
				JournalFilterForm journalFilterForm = new JournalFilterForm();
				// Reading JournalParametersContainer here builds the journal on first use, so the
				// filter form always sees the full column, source and view setup.
				journalFilterForm.Init(JournalParametersContainer);
				return journalFilterForm;
			}
		}

		/// <summary>
		/// Journal filter UserControl
		/// </summary>
		public UserControl JournalFilterUserControl
		{
			get
			{
				if (manager_ == null || guiManager_ == null)
				{
					return null;
				}
				JournalFilterUserControl journalFilterUserControl = new JournalFilterUserControl();
				// Same as the filter form: the first read of JournalParametersContainer builds the
				// container, and a new control is created on each read.
				journalFilterUserControl.Init(JournalParametersContainer);
				return journalFilterUserControl;

			}
		}

		/// <summary>
		/// Journal resource manager
		/// </summary>
		public ResourceManager JournalResourceManager
		{
			get
			{
				// Returns the project resource set's manager. It is separate from the
				// ComponentResourceManager of JournalUserControl that the header lookups use.
				return BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED.Properties.Resources.ResourceManager;
			}
		}

		#endregion Public methods		
	}
}
