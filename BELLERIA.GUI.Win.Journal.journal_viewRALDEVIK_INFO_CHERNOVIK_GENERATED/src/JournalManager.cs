/*
 * Builds and caches the settings for a read-only journal over the view viewRALDEVIK_INFO, limited
 * to rows with one Document_StatusID, and hands out the forms and controls that show it. The host
 * supplies document and GUI managers through the constructor or Init. On first access, the
 * JournalParametersContainer getter creates a BLL journal manager and wraps its container. It then
 * turns off every permission, registers 21 columns, the filtered source, the view-column mappings
 * and a filter form, and caches the result. The CallerID setter reads that getter and, for a new
 * caller, renames the container and points its settings files at that caller's layout files. The
 * form and control getters build a new instance on each call and return null while either manager
 * is missing.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.Constants;
using BELLERIA.Resources;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Common.Types;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED
{
    /// <summary>
    /// State is shared through the protected fields at the bottom, so the order of calls matters:
    /// both managers must be set before any getter runs, and the container getter must run before
    /// anything that reads BLLJournalManager.
    /// </summary>
    public class JournalManager : IGUIJournalManager
    {
        #region IGUIJournalManager Members

        #region Properties

        /// <summary>
        /// There is no null check here. The container getter dereferences manager_.SessionInfo, so
        /// a null manager fails there, not at assignment.
        /// </summary>
        public IDocumentManager Manager
        {
            get { return manager_; }
            set { manager_ = value; }
        }

        public IGUIManager GUIManager
        {
            get { return guiManager_; }
            set { guiManager_ = value; }
        }

        /// <summary>
        /// documentType_ is set only by its initializer in this class, so this returns an empty
        /// string.
        /// </summary>
        public string DocumentType
        {
            get { return documentType_; }
        }

        public string CallerID
        {
            get { return callerID_; }
            // Setting the same caller ID twice does nothing the second time, because the suffix
            // test below already matches.
            set
            {
                // The ID is stored before the container is read, so a first-time lazy build below
                // already uses the new ID. Example: with no container and ID "A", the getter
                // builds code name "..._A", EndsWith("_A") is true, and the block is skipped.
                callerID_ = value;
                // Reading the property, not the field, builds the whole container if it does not
                // exist yet. A later change from "A" to "B" finds "..._A", fails the suffix test
                // and enters the block.
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {
                    // The prefix is the same one the getter uses, so the suffix test on the next
                    // call compares like with like.
                    JournalParametersContainer.CodeName = "journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_" + callerID_;
                    layoutHelper_ = null;
                    // Layout helpers are keyed by code name. They are rebuilt so their file names
                    // follow the new caller instead of the previous one.
                    layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    // Without these three assignments, the renamed journal would keep loading and
                    // saving the previous caller's layout, extra-property and filter-data files.
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
        }

        public IFDJournalParametersContainer JournalParametersContainer
        {
            get
            {
                // Only the first call does the build below; every later call returns this same
                // cached instance.
                if (journalParametersContainer_ != null) return journalParametersContainer_;

                // The Journal helper supplies the grid layout file and the extra-properties file,
                // and the JournalFilterData helper supplies the filter-data file. Both use the
                // code name with the current callerID_ appended.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                // Resources are read from JournalUserControl's resource set and are used only for
                // the column header lookups below.
                ComponentResourceManager CRM = new ComponentResourceManager(typeof(JournalUserControl));
                string temp = string.Empty;

                temp = "RALDEVIK";

                // The BLL manager is kept in a field because JournalUserControl later passes it
                // on, and that field stays null until this line runs.
                BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED.JournalManager(manager_);
                // The GUI container wraps the BLL container together with the GUI manager, so
                // column and source setup below goes through this wrapper.
                journalParametersContainer_ = new FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);

                #region Настройка прав доступа для журнала

                // Every permission flag is switched off here, and none is switched back on in this
                // class.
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

                #endregion

                // This must match the string built in the CallerID setter. Otherwise its EndsWith
                // test would rebuild the layout helpers on every assignment.
                journalParametersContainer_.CodeName = "journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_" + callerID_;
                journalParametersContainer_.JournalName = "Медико-экономический отчёт:  'Черновик'";

                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                		
		// Each column block looks up a localized header under the key
		// "<code>_<Column>.HeaderText". A blank result or any exception falls back to the fixed
		// Russian header.
		string temp_string_caption = string.Empty;
		

		// PrivoNexRef
		try
		{
			// The key here uses the fixed prefix without the caller suffix, so every caller gets
			// the same headers.
			temp_string_caption = CRM.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_PrivoNexRef.HeaderText");
			if (string.IsNullOrWhiteSpace(temp_string_caption))			
				temp_string_caption = "Отчёт (шаблон)";		
		}
		catch 
		{
			// This bare catch keeps a missing resource set or a lookup failure from aborting the
			// container build; only the fallback text is used.
			temp_string_caption = "Отчёт (шаблон)";
		}		
		// Arguments are the column key, header, sort type, and two flags. The key must match a
		// view column mapped further down under the same name.
		journalParametersContainer_.AddJournalColumn("PrivoNexRef", "Отчёт (шаблон)", ColumnSortType.AsString, true, false, string.Empty);
					
		

		// CreatedDT
		try
		{
			temp_string_caption = CRM.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_CreatedDT.HeaderText");
			if (string.IsNullOrWhiteSpace(temp_string_caption))			
				temp_string_caption = "Дата и время создания";		
		}
		catch 
		{
			temp_string_caption = "Дата и время создания";
		}		
		// Sorted as a date, like FinishedDT and DateOn, while Year and WeekNumber sort as numbers.
		// Each column's sort type is declared independently of the others.
		journalParametersContainer_.AddJournalColumn("CreatedDT", "Дата и время создания", ColumnSortType.AsDate, true, false, string.Empty);
					
		

		// ApproverRef
		try
		{
			temp_string_caption = CRM.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_ApproverRef.HeaderText");
			if (string.IsNullOrWhiteSpace(temp_string_caption))			
				temp_string_caption = "Текущее утверждение";		
		}
		catch 
		{
			temp_string_caption = "Текущее утверждение";
		}		
		journalParametersContainer_.AddJournalColumn("ApproverRef", "Текущее утверждение", ColumnSortType.AsString, true, false, string.Empty);
					
		

		// IsSummary
		try
		{
			temp_string_caption = CRM.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_IsSummary.HeaderText");
			if (string.IsNullOrWhiteSpace(temp_string_caption))			
				temp_string_caption = "Сводный отчёт";		
		}
		catch 
		{
			temp_string_caption = "Сводный отчёт";
		}		
		// Flag-like columns such as this one, IsDelegated and IsSigned are all declared AsString,
		// so they sort by their text form.
		journalParametersContainer_.AddJournalColumn("IsSummary", "Сводный отчёт", ColumnSortType.AsString, true, false, string.Empty);
					
		

		// FinishedDT
		try
		{
			temp_string_caption = CRM.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_FinishedDT.HeaderText");
			if (string.IsNullOrWhiteSpace(temp_string_caption))			
				temp_string_caption = "Дата и время завершения";		
		}
		catch 
		{
			temp_string_caption = "Дата и время завершения";
		}		
		// FinishedDT uses the same argument pattern as CreatedDT: shown with the date sort, with
		// the same two flags and an empty trailing string.
		journalParametersContainer_.AddJournalColumn("FinishedDT", "Дата и время завершения", ColumnSortType.AsDate, true, false, string.Empty);
					
		

		// Month
		try
		{
			temp_string_caption = CRM.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_Month.HeaderText");
			if (string.IsNullOrWhiteSpace(temp_string_caption))			
				temp_string_caption = "Месяц";		
		}
		catch 
		{
			temp_string_caption = "Месяц";
		}		
		// Month and Quarter sort as strings, unlike Year. So a value like "10" sorts before "2" if
		// the view returns plain numbers as text.
		journalParametersContainer_.AddJournalColumn("Month", "Месяц", ColumnSortType.AsString, true, false, string.Empty);
					
		

		// QUAVEVIA_Ref
		try
		{
			temp_string_caption = CRM.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_QUAVEVIA_Ref.HeaderText");
			if (string.IsNullOrWhiteSpace(temp_string_caption))			
				temp_string_caption = "Медицинская организация";		
		}
		catch 
		{
			temp_string_caption = "Медицинская организация";
		}		
		journalParametersContainer_.AddJournalColumn("QUAVEVIA_Ref", "Медицинская организация", ColumnSortType.AsString, true, false, string.Empty);
					
		

		// Quarter
		try
		{
			temp_string_caption = CRM.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_Quarter.HeaderText");
			if (string.IsNullOrWhiteSpace(temp_string_caption))			
				temp_string_caption = "Квартал";		
		}
		catch 
		{
			temp_string_caption = "Квартал";
		}		
		// The headers passed to AddJournalColumn are the same literals used as fallbacks in the
		// try/catch just above.
		journalParametersContainer_.AddJournalColumn("Quarter", "Квартал", ColumnSortType.AsString, true, false, string.Empty);
					
		

		// Year
		try
		{
			temp_string_caption = CRM.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_Year.HeaderText");
			if (string.IsNullOrWhiteSpace(temp_string_caption))			
				temp_string_caption = "Год";		
		}
		catch 
		{
			temp_string_caption = "Год";
		}		
		// Year is one of only two numeric columns; WeekNumber is the other.
		journalParametersContainer_.AddJournalColumn("Year", "Год", ColumnSortType.AsNumeric, true, false, string.Empty);
					
		

		// CreatedBy
		try
		{
			temp_string_caption = CRM.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_CreatedBy.HeaderText");
			if (string.IsNullOrWhiteSpace(temp_string_caption))			
				temp_string_caption = "Создал";		
		}
		catch 
		{
			temp_string_caption = "Создал";
		}		
		journalParametersContainer_.AddJournalColumn("CreatedBy", "Создал", ColumnSortType.AsString, true, false, string.Empty);
					
		

		// DateOn
		try
		{
			temp_string_caption = CRM.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_DateOn.HeaderText");
			if (string.IsNullOrWhiteSpace(temp_string_caption))			
				temp_string_caption = "Дата отчётности";		
		}
		catch 
		{
			temp_string_caption = "Дата отчётности";
		}		
		// DateOn is the third date-sorted column.
		journalParametersContainer_.AddJournalColumn("DateOn", "Дата отчётности", ColumnSortType.AsDate, true, false, string.Empty);
					
		

		// ReportType
		try
		{
			temp_string_caption = CRM.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_ReportType.HeaderText");
			if (string.IsNullOrWhiteSpace(temp_string_caption))			
				temp_string_caption = "Тип периода отчётности";		
		}
		catch 
		{
			temp_string_caption = "Тип периода отчётности";
		}		
		journalParametersContainer_.AddJournalColumn("ReportType", "Тип периода отчётности", ColumnSortType.AsString, true, false, string.Empty);
					
		

		// DelegateApproverDRAROLIO
		try
		{
			temp_string_caption = CRM.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_DelegateApproverDRAROLIO.HeaderText");
			if (string.IsNullOrWhiteSpace(temp_string_caption))			
				temp_string_caption = "Утверждающая организация";		
		}
		catch 
		{
			temp_string_caption = "Утверждающая организация";
		}		
		journalParametersContainer_.AddJournalColumn("DelegateApproverDRAROLIO", "Утверждающая организация", ColumnSortType.AsString, true, false, string.Empty);
					
		

		// IsDelegated
		try
		{
			temp_string_caption = CRM.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_IsDelegated.HeaderText");
			if (string.IsNullOrWhiteSpace(temp_string_caption))			
				temp_string_caption = "Для подведомственной организации";		
		}
		catch 
		{
			temp_string_caption = "Для подведомственной организации";
		}		
		journalParametersContainer_.AddJournalColumn("IsDelegated", "Для подведомственной организации", ColumnSortType.AsString, true, false, string.Empty);
					
		

		// IsSigned
		try
		{
			temp_string_caption = CRM.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_IsSigned.HeaderText");
			if (string.IsNullOrWhiteSpace(temp_string_caption))			
				temp_string_caption = "Подписан";		
		}
		catch 
		{
			temp_string_caption = "Подписан";
		}		
		journalParametersContainer_.AddJournalColumn("IsSigned", "Подписан", ColumnSortType.AsString, true, false, string.Empty);
					
		

		// ReportTypeRef
		try
		{
			temp_string_caption = CRM.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_ReportTypeRef.HeaderText");
			if (string.IsNullOrWhiteSpace(temp_string_caption))			
				temp_string_caption = "Тип отчёта";		
		}
		catch 
		{
			temp_string_caption = "Тип отчёта";
		}		
		journalParametersContainer_.AddJournalColumn("ReportTypeRef", "Тип отчёта", ColumnSortType.AsString, true, false, string.Empty);
					
		

		// IsYearSummary
		try
		{
			temp_string_caption = CRM.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_IsYearSummary.HeaderText");
			if (string.IsNullOrWhiteSpace(temp_string_caption))			
				temp_string_caption = "Дополнительный годовой отчёт";		
		}
		catch 
		{
			temp_string_caption = "Дополнительный годовой отчёт";
		}		
		journalParametersContainer_.AddJournalColumn("IsYearSummary", "Дополнительный годовой отчёт", ColumnSortType.AsString, true, false, string.Empty);
					
		

		// TagComment
		try
		{
			temp_string_caption = CRM.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_TagComment.HeaderText");
			if (string.IsNullOrWhiteSpace(temp_string_caption))			
				temp_string_caption = "Примечание";		
		}
		catch 
		{
			temp_string_caption = "Примечание";
		}		
		journalParametersContainer_.AddJournalColumn("TagComment", "Примечание", ColumnSortType.AsString, true, false, string.Empty);
					
		

		// IsSubSummary
		try
		{
			temp_string_caption = CRM.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_IsSubSummary.HeaderText");
			if (string.IsNullOrWhiteSpace(temp_string_caption))			
				temp_string_caption = "Является сборным с подведомственных";		
		}
		catch 
		{
			temp_string_caption = "Является сборным с подведомственных";
		}		
		journalParametersContainer_.AddJournalColumn("IsSubSummary", "Является сборным с подведомственных", ColumnSortType.AsString, true, false, string.Empty);
					
		

		// IsCalculated
		try
		{
			temp_string_caption = CRM.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_IsCalculated.HeaderText");
			if (string.IsNullOrWhiteSpace(temp_string_caption))			
				temp_string_caption = "Расчётная форма";		
		}
		catch 
		{
			temp_string_caption = "Расчётная форма";
		}		
		journalParametersContainer_.AddJournalColumn("IsCalculated", "Расчётная форма", ColumnSortType.AsString, true, false, string.Empty);
					
		

		// WeekNumber
		try
		{
			temp_string_caption = CRM.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_WeekNumber.HeaderText");
			if (string.IsNullOrWhiteSpace(temp_string_caption))			
				temp_string_caption = "Неделя №";		
		}
		catch 
		{
			temp_string_caption = "Неделя №";
		}		
		// WeekNumber is the last column added, and its sort is numeric, like Year.
		journalParametersContainer_.AddJournalColumn("WeekNumber", "Неделя №", ColumnSortType.AsNumeric, true, false, string.Empty);
					

		
		// The filter starts as null, so CreateSimpleFilter gets no previous filter to build on.
		// The assignment inside the argument keeps sourceFilter pointing at the filter that was
		// just built.
		IFDFilter sourceFilter = null;
		// Only rows whose Document_StatusID equals this fixed GUID are read from
		// viewRALDEVIK_INFO. Changing the GUID changes which documents this journal lists.
		journalParametersContainer_.AddSource("viewRALDEVIK_INFO", sourceFilter = FilterHelper.CreateSimpleFilter(sourceFilter, "Document_StatusID", FDFilter_operand.equal, new Guid("5ee359a6-8cc4-496a-a2e3-8eb708260949")));
		

        
            // Each journal column key maps to the column of the same name in viewRALDEVIK_INFO.
            // Adding a journal column without a matching mapping here leaves it with no data
            // source.
            journalParametersContainer_.AddViewColumn("PrivoNexRef", "viewRALDEVIK_INFO", "PrivoNexRef");
        
            journalParametersContainer_.AddViewColumn("CreatedDT", "viewRALDEVIK_INFO", "CreatedDT");
        
            journalParametersContainer_.AddViewColumn("ApproverRef", "viewRALDEVIK_INFO", "ApproverRef");
        
            journalParametersContainer_.AddViewColumn("IsSummary", "viewRALDEVIK_INFO", "IsSummary");
        
            journalParametersContainer_.AddViewColumn("FinishedDT", "viewRALDEVIK_INFO", "FinishedDT");
        
            journalParametersContainer_.AddViewColumn("Month", "viewRALDEVIK_INFO", "Month");
        
            journalParametersContainer_.AddViewColumn("QUAVEVIA_Ref", "viewRALDEVIK_INFO", "QUAVEVIA_Ref");
        
            journalParametersContainer_.AddViewColumn("Quarter", "viewRALDEVIK_INFO", "Quarter");
        
            // The source name here must equal the name given to AddSource above, or the mapping
            // refers to no registered source.
            journalParametersContainer_.AddViewColumn("Year", "viewRALDEVIK_INFO", "Year");
        
            journalParametersContainer_.AddViewColumn("CreatedBy", "viewRALDEVIK_INFO", "CreatedBy");
        
            journalParametersContainer_.AddViewColumn("DateOn", "viewRALDEVIK_INFO", "DateOn");
        
            journalParametersContainer_.AddViewColumn("ReportType", "viewRALDEVIK_INFO", "ReportType");
        
            journalParametersContainer_.AddViewColumn("DelegateApproverDRAROLIO", "viewRALDEVIK_INFO", "DelegateApproverDRAROLIO");
        
            journalParametersContainer_.AddViewColumn("IsDelegated", "viewRALDEVIK_INFO", "IsDelegated");
        
            journalParametersContainer_.AddViewColumn("IsSigned", "viewRALDEVIK_INFO", "IsSigned");
        
            journalParametersContainer_.AddViewColumn("ReportTypeRef", "viewRALDEVIK_INFO", "ReportTypeRef");
        
            journalParametersContainer_.AddViewColumn("IsYearSummary", "viewRALDEVIK_INFO", "IsYearSummary");
        
            journalParametersContainer_.AddViewColumn("TagComment", "viewRALDEVIK_INFO", "TagComment");
        
            journalParametersContainer_.AddViewColumn("IsSubSummary", "viewRALDEVIK_INFO", "IsSubSummary");
        
            journalParametersContainer_.AddViewColumn("IsCalculated", "viewRALDEVIK_INFO", "IsCalculated");
        
            // Mappings are added in the same order as the columns, though each one is tied to its
            // column by key, not by position.
            journalParametersContainer_.AddViewColumn("WeekNumber", "viewRALDEVIK_INFO", "WeekNumber");
        
		
		

                // The filter form is created last because Init receives the fully configured
                // container, with its columns, source and mappings already in place.
                JournalFilter filterForm = new JournalFilter();
                filterForm.Init(journalParametersContainer_);
                // The form is stored on the container, so anything that later gets the cached
                // container also gets this same form instance.
                journalParametersContainer_.FilterForm = filterForm;
                return journalParametersContainer_;
            }
        }

        #endregion

        #endregion

        #region Protected vars

        /// <summary>
        /// This field is null until the getter runs, and the getter uses that null test to decide
        /// whether to build.
        /// </summary>
        protected IFDJournalParametersContainer   journalParametersContainer_ = null;
        protected IDocumentManager                manager_                    = null;
        protected IGUIManager                     guiManager_                 = null;
        protected string                          documentType_               = string.Empty;
        protected string                          callerID_                   = string.Empty;
        /// <summary>
        /// Both layout helpers are replaced, not edited, whenever the getter builds or the caller
        /// ID changes. They are the source of the three settings file paths.
        /// </summary>
        protected LayoutHelper                    layoutHelper_               = null;
        protected LayoutHelper                    layoutHelper_FilterData_    = null;
        /// <summary>
        /// This field is assigned only inside the container getter.
        /// </summary>
        protected IBLLJournalManager              BLLJournalManager           = null;

        #endregion

        #region Constructors & destructor

        /// <summary>
        /// The arguments are stored without a null check. Every getter below then returns null or
        /// Abort until both fields are non-null.
        /// </summary>
        public JournalManager(IDocumentManager manager, IGUIManager guiManager)
        {
            manager_ = manager;
            guiManager_ = guiManager;
        }

        public bool Init(IDocumentManager manager, IGUIManager guiManager)
        {
            // When either argument is null, the method returns false and leaves the fields as they
            // were.
            if ((manager == null) || (guiManager == null)) return false;
            manager_ = manager;
            guiManager_ = guiManager;
            return true;
        }

        #endregion

        #region Show + ShowDialog

        public void JournalFormShow()
        {
            // Without both managers this returns quietly, with no form and no error.
            if ((manager_ == null) || (guiManager_ == null)) return;
            var f = JournalForm;
            // A fresh form is shown modally each time, because the JournalForm getter creates a
            // new instance on every read.
            f.ShowDialog();
        }

        public Form JournalForm
        {
            get
            {

                if ((manager_ == null) || (guiManager_ == null)) return null;
                var journalForm = new JournalForm();
                // The form gets this manager itself, not the container, so it can reach the
                // container and the other members through it.
                journalForm.Init(this);
                return journalForm;

            }
        }

        public UserControl JournalUserControl
        {
            get
            {

                if ((manager_ == null) || (guiManager_ == null)) return null;
                var journalUserControl = new JournalUserControl();
                // BLLJournalManager is passed as it is right now. It is non-null only if
                // JournalParametersContainer has already been read, for example through CallerID
                // or a filter getter.
                journalUserControl.Init(this, BLLJournalManager);
                return journalUserControl;

            }
        }
        public DialogResult JournalFilterFormShow()
        {
            // Abort is the value returned when the managers are missing, so callers must tell it
            // apart from a result the user chose.
            if ((manager_ == null) || (guiManager_ == null)) return DialogResult.Abort;
            var f = JournalFilterForm;
            return f.ShowDialog();
        }

        public Form JournalFilterForm
        {
            get
            {
                if ((manager_ == null) || (guiManager_ == null)) return null;
                var journalFilterForm = new JournalFilterForm();
                // Reading JournalParametersContainer here triggers the lazy build on first use, so
                // opening the filter form can be the call that creates the container.
                journalFilterForm.Init(JournalParametersContainer);
                return journalFilterForm;

            }
        }


        public UserControl JournalFilterUserControl
        {
            get
            {
                if ((manager_ == null) || (guiManager_ == null)) return null;
                var userControl = new JournalFilterUserControl();
                // This works the same way as the filter form: the shared cached container is
                // passed, so both filter views act on one settings object.
                userControl.Init(JournalParametersContainer);
                return userControl;

            }
        }

        public System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                // This is the project's own resource manager, which is separate from the
                // JournalUserControl resources the container getter reads for headers.
                return BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED.Properties.Resources.ResourceManager;
            }
        }

        #endregion
    }
}
