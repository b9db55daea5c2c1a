/*
 * Builds and serves a fixed, view-only journal over the "viewD_Feature" source and stores saved
 * filter sets as XML. On its first read, JournalManager.JournalParametersContainer builds one
 * cached container. The container holds 21 columns, a source restricted to one document status,
 * the mapping from each column to its source column, the layout file names and a filter form. The
 * form and control getters hand either this manager or that container to new UI objects, and they
 * need manager_ and guiManager_ to be non-null. CallerID renames the container and its layout
 * files for each calling control. FilterDataContainerList, FilterDataContainer and
 * FilterDataFieldContainer form the serializable tree of saved filters, converted to and from a
 * string whose root element is "CustomRoot".
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;	
using System.Data;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Common.Types;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Constants;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Feature_FFail_GENERATED
{


    	/// <summary>
    	/// Менеджер журнала документов
    	/// </summary>
    public class JournalManager : IGUIJournalManager
    {
		#region Конструкторы
        /// <summary>
        /// Менеджер журнала
        /// </summary>
		/// <param name="manager">Менеджер базы данных</param>
		/// <param name="guiManager">Менеджер GUI</param>
        public JournalManager(IDocumentManager manager, IGUIManager guiManager)
        {
			// Unlike Init, the constructor accepts nulls. With a null manager the form and control
			// getters return null, and reading JournalParametersContainer throws because manager_
			// is dereferenced there.
			manager_ = manager;
            guiManager_ = guiManager;
        }
		#endregion Конструкторы

		#region Свойства

		/// <summary>
        /// Менэджер базы данных
        /// </summary>
        public IDocumentManager Manager
        {
            // Returns the current manager, which may differ from the one the cached container and
            // BLLJournalManager were built with.
            get { return manager_; }
            // Replacing the manager does not rebuild the cached container or BLLJournalManager;
            // they keep whatever manager_ held when JournalParametersContainer was first read.
            set { manager_ = value; }
        }

	    /// <summary>
        /// Менеджер GUI
        /// </summary>
        public IGUIManager GUIManager
        {
            // Returns the current GUI manager, which may differ from the one passed to the cached
            // container when it was built.
            get { return guiManager_; }
            // As with Manager, a new value does not reach an existing container, which received
            // guiManager_ at build time.
            set { guiManager_ = value; }
        } 

		/// <summary>
		/// Код журнала
		/// </summary>
		public string DocumentType
		{
			// Returns documentType_, which starts as the empty string; this class does not assign
			// it anywhere else.
			get { return documentType_; }
		}

        /// <summary>
        /// Лэйаутное имя контрола вызвавшего журнал
        /// </summary>
        public string CallerID
        {
            get { return callerID_; }
            set 
            {
                // The value is stored before the check below. The check reads
                // JournalParametersContainer, so if the container does not exist yet it is built
                // now with the new callerID_, its CodeName already ends with "_" + callerID_, and
                // the block is skipped. Example: the container was built with callerID_ ""
                // (CodeName ending in "_") and CallerID is then set to "grid1". "_grid1" does not
                // match, so the block renames everything to "..._grid1". Setting the same value
                // again skips the block.
                callerID_ = value;
                // Если файл не совпадает (он был уже установлен, чтобы могла сработать логика ниже
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {
                    // The code name gets the same suffix as the layout helper names below, so the
                    // code name and the settings file names stay in step.
                    JournalParametersContainer.CodeName = "journal_viewD_Feature_FFail_GENERATED_" + callerID_;

                    // Инициализируем менеджер с именем вызвавшего контрола
                    // Т.к. GetJournalParametersContainerByJournalType отработает ДО того, как установим CallerID,
                    // то он уже заберет изначальный layoutHelper по дефолту
                    layoutHelper_ = null;
                    // Both helpers are rebuilt from the new name under the session's layout path.
                    // The Journal helper supplies the settings file and the extra-properties file;
                    // the JournalFilterData helper supplies the filter data file.
                    layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewD_Feature_FFail_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewD_Feature_FFail_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    // Only the code name and these three file names change. Columns, the source,
                    // the view mapping and the filter form from the first build are kept as they
                    // are.
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
        }

        /// <summary>
        /// Параметры журнала
        /// </summary>
        public IFDJournalParametersContainer JournalParametersContainer
        {
            get 
            {
                // The container is built once and cached, so later reads return the same instance.
                // CallerID is the only code here that changes it afterwards.
                if (journalParametersContainer_ != null) return journalParametersContainer_;

                // The layout names use callerID_ as it stands at this moment, "" unless CallerID
                // was set earlier. manager_ must be set before this first read because its
                // SessionInfo is dereferenced.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewD_Feature_FFail_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewD_Feature_FFail_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                // Header texts are looked up in the resources of JournalUserControl, not in
                // JournalResourceManager below.
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));

                string state = string.Empty;

state = "Feature";

                // The business-side manager comes from manager_, and its own parameters container
                // is wrapped below. This is the only place BLLJournalManager is assigned, so
                // JournalUserControl gets null from it until this getter has run at least once.
                BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewD_Feature_FFail_GENERATED.JournalManager(manager_);

                // The wrapper gets guiManager_, so guiManager_ too must be set before the first
                // read.
                journalParametersContainer_ = new FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);
                // Every Allow flag from here to the refresh flag is false, so the journal offers
                // no add, open, edit, delete, action, filter, report, search, settings, drop or
                // refresh operation.
                journalParametersContainer_.AllowAdd = false;
                journalParametersContainer_.AllowOpen = false;
                journalParametersContainer_.AllowEdit = false;
                journalParametersContainer_.AllowDelete = false;
                journalParametersContainer_.AllowAction = false;
                journalParametersContainer_.AllowFilter = false; ;
                journalParametersContainer_.AllowReport = false;
                journalParametersContainer_.AllowSearch = false ;
                journalParametersContainer_.AllowSettings = false;
                journalParametersContainer_.AllowDrop = false;
                journalParametersContainer_.AllowRefresh = false;

                // With callerID_ "" the code name ends in "_". That trailing "_" is what lets the
                // CallerID setter's EndsWith check recognise the default.
                journalParametersContainer_.CodeName = "journal_viewD_Feature_FFail_GENERATED_" + callerID_;
                // Display title of the journal, a fixed literal rather than a resource lookup.
                journalParametersContainer_.JournalName = "Feature:  'Fail'";
                // These three file names must agree with the helpers built above. CallerID later
                // replaces them together with the helpers.
                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

                string journalColumnName = string.Empty;

                // Each column follows the same pattern. The key
                // "journal_viewD_Feature_FFail_GENERATED_<column>.HeaderText" is read from the
                // resources, and an empty or whitespace result falls back to an English text. Any
                // exception from the lookup is swallowed, leaving journalColumnName with its
                // previous value.
                try 
                {
                   journalColumnName = resources.GetString("journal_viewD_Feature_FFail_GENERATED_FeatureName.HeaderText");
                                          if (string.IsNullOrWhiteSpace(journalColumnName)) { journalColumnName = "Feature name"; }
                         } 
                catch {}

             // The first argument is the column key. Each key added here has an AddViewColumn call
             // with the same key further down, so a renamed column must be changed in both places.
             journalParametersContainer_.AddJournalColumn("FeatureName", "Feature name", ColumnSortType.AsString, true, false, string.Empty);
																				 
                try 
                {
                   journalColumnName = resources.GetString("journal_viewD_Feature_FFail_GENERATED_ProductID.HeaderText");
                                          if (string.IsNullOrWhiteSpace(journalColumnName)) { journalColumnName = "Product"; }
                         } 
                catch {}

             journalParametersContainer_.AddJournalColumn("ProductID", "Product", ColumnSortType.AsString, true, false, string.Empty);
																				 
                try 
                {
                   journalColumnName = resources.GetString("journal_viewD_Feature_FFail_GENERATED_IsPublic.HeaderText");
                                          if (string.IsNullOrWhiteSpace(journalColumnName)) { journalColumnName = "Is Public"; }
                         } 
                catch {}

             journalParametersContainer_.AddJournalColumn("IsPublic", "Is Public", ColumnSortType.AsString, true, false, string.Empty);
																				 
                try 
                {
                   journalColumnName = resources.GetString("journal_viewD_Feature_FFail_GENERATED_UserRef.HeaderText");
                                          if (string.IsNullOrWhiteSpace(journalColumnName)) { journalColumnName = "Feature Owner"; }
                         } 
                catch {}

             journalParametersContainer_.AddJournalColumn("UserRef", "Feature Owner", ColumnSortType.AsString, true, false, string.Empty);
																				 
                try 
                {
                   journalColumnName = resources.GetString("journal_viewD_Feature_FFail_GENERATED_CreatedBy.HeaderText");
                                          if (string.IsNullOrWhiteSpace(journalColumnName)) { journalColumnName = "Created By"; }
                         } 
                catch {}

             journalParametersContainer_.AddJournalColumn("CreatedBy", "Created By", ColumnSortType.AsString, true, false, string.Empty);
																				 
                try 
                {
                   journalColumnName = resources.GetString("journal_viewD_Feature_FFail_GENERATED_CreatedDT.HeaderText");
                                          if (string.IsNullOrWhiteSpace(journalColumnName)) { journalColumnName = "Created"; }
                         } 
                catch {}

             // CreatedDT and EditedDT are the only columns sorted as dates; every other column
             // except Estimation sorts as a string.
             journalParametersContainer_.AddJournalColumn("CreatedDT", "Created", ColumnSortType.AsDate, true, false, string.Empty);
																				 
                try 
                {
                   journalColumnName = resources.GetString("journal_viewD_Feature_FFail_GENERATED_EditedByRef.HeaderText");
                                          if (string.IsNullOrWhiteSpace(journalColumnName)) { journalColumnName = "Edited by"; }
                         } 
                catch {}

             journalParametersContainer_.AddJournalColumn("EditedByRef", "Edited by", ColumnSortType.AsString, true, false, string.Empty);
																				 
                try 
                {
                   journalColumnName = resources.GetString("journal_viewD_Feature_FFail_GENERATED_EditedDT.HeaderText");
                                          if (string.IsNullOrWhiteSpace(journalColumnName)) { journalColumnName = "Edited time"; }
                         } 
                catch {}

             journalParametersContainer_.AddJournalColumn("EditedDT", "Edited time", ColumnSortType.AsDate, true, false, string.Empty);
																				 
                try 
                {
                   journalColumnName = resources.GetString("journal_viewD_Feature_FFail_GENERATED_ColorID.HeaderText");
                                          if (string.IsNullOrWhiteSpace(journalColumnName)) { journalColumnName = "Color ID"; }
                         } 
                catch {}

             journalParametersContainer_.AddJournalColumn("ColorID", "Color ID", ColumnSortType.AsString, true, false, string.Empty);
																				 
                try 
                {
                   journalColumnName = resources.GetString("journal_viewD_Feature_FFail_GENERATED_PriorityRef.HeaderText");
                                          if (string.IsNullOrWhiteSpace(journalColumnName)) { journalColumnName = "Priority"; }
                         } 
                catch {}

             journalParametersContainer_.AddJournalColumn("PriorityRef", "Priority", ColumnSortType.AsString, true, false, string.Empty);
																				 
                try 
                {
                   journalColumnName = resources.GetString("journal_viewD_Feature_FFail_GENERATED_Estimation.HeaderText");
                                          if (string.IsNullOrWhiteSpace(journalColumnName)) { journalColumnName = "Estimation (Hours)"; }
                         } 
                catch {}

             // Estimation is the only column registered with ColumnSortType.None.
             journalParametersContainer_.AddJournalColumn("Estimation", "Estimation (Hours)", ColumnSortType.None, true, false, string.Empty);
																				 
                try 
                {
                   journalColumnName = resources.GetString("journal_viewD_Feature_FFail_GENERATED_AssignetToRef.HeaderText");
                                          if (string.IsNullOrWhiteSpace(journalColumnName)) { journalColumnName = "Assigned To"; }
                         } 
                catch {}

             // The key "AssignetToRef" is used exactly as written here, in the resource key and in
             // the view mapping, and the three must match.
             journalParametersContainer_.AddJournalColumn("AssignetToRef", "Assigned To", ColumnSortType.AsString, true, false, string.Empty);
																				 
                try 
                {
                   journalColumnName = resources.GetString("journal_viewD_Feature_FFail_GENERATED_SurveySent.HeaderText");
                                          if (string.IsNullOrWhiteSpace(journalColumnName)) { journalColumnName = "SurveySent"; }
                         } 
                catch {}

             journalParametersContainer_.AddJournalColumn("SurveySent", "SurveySent", ColumnSortType.AsString, true, false, string.Empty);
																				 
                try 
                {
                   journalColumnName = resources.GetString("journal_viewD_Feature_FFail_GENERATED_UXValidated.HeaderText");
                                          if (string.IsNullOrWhiteSpace(journalColumnName)) { journalColumnName = "UX Validated"; }
                         } 
                catch {}

             journalParametersContainer_.AddJournalColumn("UXValidated", "UX Validated", ColumnSortType.AsString, true, false, string.Empty);
																				 
                try 
                {
                   journalColumnName = resources.GetString("journal_viewD_Feature_FFail_GENERATED_UIReady.HeaderText");
                                          if (string.IsNullOrWhiteSpace(journalColumnName)) { journalColumnName = "UI Ready"; }
                         } 
                catch {}

             journalParametersContainer_.AddJournalColumn("UIReady", "UI Ready", ColumnSortType.AsString, true, false, string.Empty);
																				 
                try 
                {
                   journalColumnName = resources.GetString("journal_viewD_Feature_FFail_GENERATED_ReleaseNotes.HeaderText");
                                          if (string.IsNullOrWhiteSpace(journalColumnName)) { journalColumnName = "Release Notes"; }
                         } 
                catch {}

             journalParametersContainer_.AddJournalColumn("ReleaseNotes", "Release Notes", ColumnSortType.AsString, true, false, string.Empty);
																				 
                try 
                {
                   journalColumnName = resources.GetString("journal_viewD_Feature_FFail_GENERATED_BlogPost.HeaderText");
                                          if (string.IsNullOrWhiteSpace(journalColumnName)) { journalColumnName = "Blog Post"; }
                         } 
                catch {}

             journalParametersContainer_.AddJournalColumn("BlogPost", "Blog Post", ColumnSortType.AsString, true, false, string.Empty);
																				 
                try 
                {
                   journalColumnName = resources.GetString("journal_viewD_Feature_FFail_GENERATED_DocumentationUpdated.HeaderText");
                                          if (string.IsNullOrWhiteSpace(journalColumnName)) { journalColumnName = "Documentation Updated"; }
                         } 
                catch {}

             journalParametersContainer_.AddJournalColumn("DocumentationUpdated", "Documentation Updated", ColumnSortType.AsString, true, false, string.Empty);
																				 
                try 
                {
                   journalColumnName = resources.GetString("journal_viewD_Feature_FFail_GENERATED_SalesTeamTraining.HeaderText");
                                          if (string.IsNullOrWhiteSpace(journalColumnName)) { journalColumnName = "Sales Team Training"; }
                         } 
                catch {}

             journalParametersContainer_.AddJournalColumn("SalesTeamTraining", "Sales Team Training", ColumnSortType.AsString, true, false, string.Empty);
																				 
                try 
                {
                   journalColumnName = resources.GetString("journal_viewD_Feature_FFail_GENERATED_WebinarScheduled.HeaderText");
                                          if (string.IsNullOrWhiteSpace(journalColumnName)) { journalColumnName = "Webinar Scheduled"; }
                         } 
                catch {}

             journalParametersContainer_.AddJournalColumn("WebinarScheduled", "Webinar Scheduled", ColumnSortType.AsString, true, false, string.Empty);
																				 
                try 
                {
                   journalColumnName = resources.GetString("journal_viewD_Feature_FFail_GENERATED_SocialMediaUpdateReady.HeaderText");
                                          if (string.IsNullOrWhiteSpace(journalColumnName)) { journalColumnName = "Social Media Update Ready"; }
                         } 
                catch {}

             journalParametersContainer_.AddJournalColumn("SocialMediaUpdateReady", "Social Media Update Ready", ColumnSortType.AsString, true, false, string.Empty);
																				 
                IFDFilter stateFilter = null;
				// Starting from a null filter, CreateSimpleFilter builds a single condition:
				// Document_StatusID equal to the fixed Guid. That condition limits the
				// "viewD_Feature" source to one document status. The assignment inside the call
				// leaves stateFilter holding the created filter.
				journalParametersContainer_.AddSource("viewD_Feature", stateFilter = FilterHelper.CreateSimpleFilter(stateFilter, "Document_StatusID", FDFilter_operand.equal, new Guid("1ecb1ed0-cf14-42a5-9e84-f65ca4cba0df")));

			// Each line maps a journal column key to a source name and a column in that source.
			// There are 21 mappings, one for each AddJournalColumn call above, all on
			// "viewD_Feature".
			journalParametersContainer_.AddViewColumn("FeatureName", "viewD_Feature", "FeatureName");
			journalParametersContainer_.AddViewColumn("ProductID", "viewD_Feature", "ProductID");
			journalParametersContainer_.AddViewColumn("IsPublic", "viewD_Feature", "IsPublic");
			journalParametersContainer_.AddViewColumn("UserRef", "viewD_Feature", "UserRef");
			journalParametersContainer_.AddViewColumn("CreatedBy", "viewD_Feature", "CreatedBy");
			journalParametersContainer_.AddViewColumn("CreatedDT", "viewD_Feature", "CreatedDT");
			journalParametersContainer_.AddViewColumn("EditedByRef", "viewD_Feature", "EditedByRef");
			journalParametersContainer_.AddViewColumn("EditedDT", "viewD_Feature", "EditedDT");
			journalParametersContainer_.AddViewColumn("ColorID", "viewD_Feature", "ColorID");
			journalParametersContainer_.AddViewColumn("PriorityRef", "viewD_Feature", "PriorityRef");
			journalParametersContainer_.AddViewColumn("Estimation", "viewD_Feature", "Estimation");
			journalParametersContainer_.AddViewColumn("AssignetToRef", "viewD_Feature", "AssignetToRef");
			journalParametersContainer_.AddViewColumn("SurveySent", "viewD_Feature", "SurveySent");
			journalParametersContainer_.AddViewColumn("UXValidated", "viewD_Feature", "UXValidated");
			journalParametersContainer_.AddViewColumn("UIReady", "viewD_Feature", "UIReady");
			journalParametersContainer_.AddViewColumn("ReleaseNotes", "viewD_Feature", "ReleaseNotes");
			journalParametersContainer_.AddViewColumn("BlogPost", "viewD_Feature", "BlogPost");
			journalParametersContainer_.AddViewColumn("DocumentationUpdated", "viewD_Feature", "DocumentationUpdated");
			journalParametersContainer_.AddViewColumn("SalesTeamTraining", "viewD_Feature", "SalesTeamTraining");
			journalParametersContainer_.AddViewColumn("WebinarScheduled", "viewD_Feature", "WebinarScheduled");
			journalParametersContainer_.AddViewColumn("SocialMediaUpdateReady", "viewD_Feature", "SocialMediaUpdateReady");

				// The filter form is built last, so its Init receives the container with all
				// columns, the source and the view mapping already added. It is then stored on the
				// container as FilterForm.
				JournalFilter journalFilter = new JournalFilter();
				journalFilter.Init(journalParametersContainer_);
				journalParametersContainer_.FilterForm = journalFilter;

                // The same instance is returned by every later read.
                return journalParametersContainer_;
            }
        }
        #endregion Свойства

		#region Protected

		// Параметры журнала
		/// <summary>
		/// Параметры журнала
		/// </summary>
		protected IFDJournalParametersContainer journalParametersContainer_ = null;

		#endregion Protected

		#region Private

        /// <summary>
        /// Менэджер базы данных
        /// </summary>
        protected IDocumentManager manager_ = null;

        /// <summary>
        /// Менеджер GUI
        /// </summary>
        protected IGUIManager guiManager_ = null;

		/// <summary>
		/// На всякий случай
		/// Код журнала
		/// </summary>
		protected string documentType_ = string.Empty;

        /// <summary>
        /// На всякий случай
        /// Лэйаутное имя контрола вызвавшего журнал
        /// </summary>
        protected string callerID_ = string.Empty;

		/// <summary>
		/// На всякий случай
		/// Менеджер имен шаблонов
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// На всякий случай
        /// Менеджер имен шаблонов
        /// </summary>
        protected LayoutHelper layoutHelper_FilterData_ = null;


		// Objects
		#region Protected

		/// <summary>
		/// Бизнес объект журнала
		/// </summary>
		protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;

		#endregion Protected

		#endregion Private

        #region Публичные методы

		/// <summary>
		/// Инициализация
		/// </summary>
		/// <param name="manager">Менеджер БД</param>
		/// <param name="guiManager">Менеджер GUI</param>
		public bool Init(IDocumentManager manager, IGUIManager guiManager)
		{
			// A null argument returns false and keeps the existing managers. A successful call
			// swaps the managers but, like the setters, does not rebuild a cached container.
			if (manager == null || guiManager == null) return false;

			manager_ = manager;
			guiManager_ = guiManager;

			return true;
		}

		/// <summary>
		/// Показать журнал
		/// </summary>
		public void JournalFormShow()
		{
			// With either manager missing the call returns without showing anything or reporting
			// why.
			if (manager_ == null || guiManager_ == null) return;

			// Each read of JournalForm creates a new form, so this shows a fresh instance every
			// time.
			Form journalForm = JournalForm;

			// ShowDialog is modal and blocks until the user closes the journal.
			journalForm.ShowDialog();
		}

		/// <summary>
		/// Форма журнала
		/// </summary>
		public Form JournalForm
		{
			get 
			{
				// Null here means a manager is missing; callers of this getter must check for it.
				if (manager_ == null || guiManager_ == null) return null;

				JournalForm journalForm = new JournalForm();
				// The form receives this manager and so can read JournalParametersContainer
				// itself.
				journalForm.Init(this);

                return journalForm;
			}
		}

		/// <summary>
		/// UserControl журнала
		/// </summary>
		public UserControl JournalUserControl
		{
			get 
			{
				// Returns null when either manager is missing, like the other getters.
				if (manager_ == null || guiManager_ == null) return null;

                JournalUserControl journalUserControl = new JournalUserControl();
                // The control receives BLLJournalManager directly. That field stays null until
                // JournalParametersContainer has been read, either directly, through CallerID, or
                // through the filter getters.
                journalUserControl.Init(this, BLLJournalManager);

                return journalUserControl;
			}
		}

		/// <summary>
		/// Показать форму фильтра
		/// </summary>
		public DialogResult JournalFilterFormShow()
		{
			// Abort is returned without showing anything when a manager is missing.
			if (manager_ == null || guiManager_ == null) return DialogResult.Abort;

			Form journalFilterForm = JournalFilterForm;

			// The modal dialog's result is returned unchanged to the caller.
			return journalFilterForm.ShowDialog();
		}

		/// <summary>
		/// Форма фильтра журнала
		/// </summary>
		public Form JournalFilterForm
		{
			get 
			{
				if (manager_ == null || guiManager_ == null) return null;

				JournalFilterForm journalFilterForm = new JournalFilterForm();
				// Reading JournalParametersContainer here builds the container on first use, so
				// this getter also assigns BLLJournalManager.
				journalFilterForm.Init(JournalParametersContainer);

                return journalFilterForm;
			}
		}

		/// <summary>
		/// UserControl журнала
		/// </summary>
		public UserControl JournalFilterUserControl
		{
			get 
			{
				if (manager_ == null || guiManager_ == null) return null;

				JournalFilterUserControl journalFilterUserControl = new JournalFilterUserControl();
				// As with the filter form, passing the container triggers its lazy build if it
				// does not exist yet.
				journalFilterUserControl.Init(JournalParametersContainer);

                return journalFilterUserControl;
			}
		}

		/// <summary>
		/// Менеджер ресурсов
		/// </summary>
		public System.Resources.ResourceManager JournalResourceManager
		{
			// Uses this assembly's own resources, which are separate from the JournalUserControl
			// resources used for column headers.
			get { return BELLERIA.GUI.Win.Journal.journal_viewD_Feature_FFail_GENERATED.Properties.Resources.ResourceManager; }
		}
        #endregion Публичные методы

    };

	/// <summary>
	/// Для сериализации фильтра
	/// </summary>
	[XmlInclude(typeof(FilterDataFieldContainer))]
	[XmlInclude(typeof(FilterDataContainer))]
	[XmlInclude(typeof(FilterDataContainerList))]
	public class FilterDataContainerList
	{
		// One serializer is kept for the process: each new one with a root attribute builds an
		// assembly that is never unloaded.
		private static XmlSerializer serializer_ = null;
		#region Свойства

		/// <summary>
		/// Список фильтров
		/// </summary>
		public List<FilterDataContainer> FilterList
		{
			get
			{
				// The list is created on demand, so callers and DeleteByKey never see null here.
				// Even after the setter stores null, the next read replaces it with an empty list.
				if (filterList_ == null) filterList_ = new List<FilterDataContainer>();
				return filterList_;
			}
			// Accepts null, and the getter covers that case.
			set { filterList_ = value; }
		} // FilterList

		/// <summary>
		/// Флаг того, включен ли фильтр
		/// </summary>
        public bool IsFilterActive
        {
            get { return isFilterActive_; }
            // A plain flag stored alongside the list and written out with it by GetSettings.
            set { isFilterActive_ = value; }
        }
		#endregion Свойства

		/// <summary>
		/// Конструктор
		/// </summary>
		public FilterDataContainerList()
		{
		}

		#region Статические функции

		/// <summary>
		/// Элемент из строки
		/// </summary>
		/// <param name="settings">.</param>
		/// <returns>FilterDataContainerList</returns>
		public static FilterDataContainerList LoadSettings(string settings)
		{
			try
			{
				// A root attribute is built on every call, but only the first call in the process
				// to LoadSettings or GetSettings uses it to create serializer_. Both methods set
				// the same "CustomRoot" name, so it does not matter which runs first.
				XmlRootAttribute xRoot = new XmlRootAttribute();
				xRoot.ElementName = "CustomRoot";
				XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));
				// A null settings string makes StringReader throw. That exception, like malformed
				// XML, ends in the catch block below.
				StringReader reader = new StringReader(settings);
				// Any failure returns null rather than throwing, so callers must check the result
				// before using it.
				return (FilterDataContainerList)serializer.Deserialize(reader);
			}
			catch (Exception)
			{
				// Ошибку не выбрасываем. Просто возвращаем null
				return null;
			}
		}
		#endregion Статические функции

		/// <summary>
		/// Получить настройки для сериализации
		/// </summary>
		/// <returns>Строка</returns>
		public string GetSettings()
		{
			try
			{
				// As in LoadSettings, the root name here must stay "CustomRoot", or strings
				// written by one method will not load through the other.
				XmlRootAttribute xRoot = new XmlRootAttribute();
				xRoot.ElementName = "CustomRoot";
				XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));
				StringWriter writer = new StringWriter();
				// Serializes this object, including FilterList and IsFilterActive, as XML text.
				serializer.Serialize(writer, this);

				return writer.ToString();
			}
			catch (Exception e)
			{
				// The error is written only to debug output. Callers get an empty string and
				// cannot tell it apart from an explicit empty result.
				System.Diagnostics.Debug.WriteLine(e.Message);
				// Ошибку не выбрасываем. Просто возвращаем пустую строку
				return string.Empty;
			}
		}

		/// <summary>
		/// Удалить из списка фильтров фильтр с указанным ключем
		/// </summary>
		/// <param name="Key2Delete">Ключ</param>
		/// <returns>Удалил ли</returns>
		public bool DeleteByKey(string Key2Delete)
		{
			bool returnValue = false;
			// Keys are compared with ==, an ordinal, case-sensitive match. Only the first matching
			// entry is removed.
			foreach (FilterDataContainer fd in FilterList)
			{
				if (fd.Key == Key2Delete)
				{
					// The break right after Remove is required. Continuing the foreach over a list
					// that has just been modified would throw InvalidOperationException on the
					// next step.
					FilterList.Remove(fd);
					returnValue = true;
					break;
				}
			}

			// Returns false when no entry matches the key, including when the list is empty.
			return returnValue;
		}// DeleteByKey

		#region Protected

		/// <summary>
		/// Список фильтров
		/// </summary>
		protected List<FilterDataContainer> filterList_ = null;

		/// <summary>
		/// Флаг того, включен ли фильтр
		/// </summary>
		private bool isFilterActive_ = false;

		#endregion Protected
	} // FilterDataContainerList

	/// <summary>
	/// Для сериализации фильтра
	/// </summary>
	[XmlInclude(typeof(FilterDataFieldContainer))]
	[XmlInclude(typeof(FilterDataContainer))]
	public class FilterDataContainer
	{
		#region Свойства

		/// <summary>
		/// Ключ
		/// </summary>
		public string Key
		{
			get { return key_; }
			set { key_ = value; }
		} // Key

		/// <summary>
		/// Отображаемое имя
		/// </summary>
		public string Name
		{
			get { return name_; }
			set { name_ = value; }
		}

		/// <summary>
		/// Только чтение
		/// </summary>
		public bool ReadOnly
		{
			get { return readOnly_; }
			set { readOnly_ = value; }
		}

		/// <summary>
		/// Флаг включенности фильтра
		/// </summary>
		public bool FilterActivated
		{
			get { return filterActivated_; }
			set { filterActivated_ = value; }
		} // FilterActivated

		/// <summary>
		/// Список полей для фильтра
		/// </summary>
		public List<FilterDataFieldContainer> FilterFieldsList
		{
			// Unlike FilterList, this getter does not create the list, so it can return null.
			// AddOrReplaceField and Copy create it when needed.
			get { return filterFieldsList_; }
			set { filterFieldsList_ = value; }
		}

		#endregion Свойства

		#region Публичные функции

		/// <summary>
		/// Добавить или заменить
		/// </summary>
		/// <param name="Name">Имя</param>
		/// <param name="Checked">Checked</param>
		/// <param name="XMLData">XMLData</param>
		public void AddOrReplaceField(string Name, bool Checked, string XMLData)
		{
			// The new field is prepared up front but only added when no existing field has this
			// name.
			FilterDataFieldContainer fcParams = new FilterDataFieldContainer();
			fcParams.Checked = Checked;
			fcParams.FieldName = Name;
			fcParams.XMLValue = XMLData;

			if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer>();

			bool isReplaced = false;
			// The loop has no break, so every entry with a matching FieldName is updated,
			// duplicates included. Those entries keep their EnvironmentVariable.
			foreach (FilterDataFieldContainer fd in filterFieldsList_)
			{
				if (fd.FieldName == Name)
				{
					fd.Checked = Checked;
					fd.XMLValue = XMLData;
					isReplaced = true;
				}
			}
			// A new field is appended with EnvironmentVariable None, the default set by its
			// constructor.
			if (!isReplaced)
			{
				filterFieldsList_.Add(fcParams);
			}
		}

		/// <summary>
		/// Копировать
		/// </summary>
		/// <returns>Копия</returns>
		public FilterDataContainer Copy()
		{
			FilterDataContainer fdReturnValue = new FilterDataContainer();
			// The copy gets a new Guid key, so DeleteByKey on the copy's key never removes the
			// original.
			fdReturnValue.key_ = Guid.NewGuid().ToString();
			fdReturnValue.readOnly_ = readOnly_;
			// The name gains a "1" suffix, e.g. "Main" becomes "Main1". Copying "Main1" gives
			// "Main11".
			fdReturnValue.name_ = name_ + "1";
			// The copy always starts inactive, whatever the source's flag; ReadOnly is carried
			// over as it is.
			fdReturnValue.filterActivated_ = false;

			fdReturnValue.filterFieldsList_ = new List<FilterDataFieldContainer>();
			// This also changes the source: a null field list becomes an empty one.
			if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer>();
			foreach (FilterDataFieldContainer fd in filterFieldsList_)
			{
				// Each field is copied into a new object, so later edits to the copy's fields do
				// not affect the source.
				FilterDataFieldContainer tmpFilterObject = new FilterDataFieldContainer();
				tmpFilterObject.XMLValue = fd.XMLValue;
				tmpFilterObject.FieldName = fd.FieldName;
				tmpFilterObject.EnvironmentVariable = fd.EnvironmentVariable;
				tmpFilterObject.Checked = fd.Checked;

				fdReturnValue.filterFieldsList_.Add(tmpFilterObject);
			}

			return fdReturnValue;
		}

		#endregion Публичные функции

		#region Private

		/// <summary>
		/// Ключ
		/// </summary>
		private string key_ = string.Empty;

		/// <summary>
		/// Отображаемое имя
		/// </summary>
		private string name_ = string.Empty;

		/// <summary>
		/// Только чтение
		/// </summary>
		private bool readOnly_ = false;

		/// <summary>
		/// Флаг включенности фильтра
		/// </summary>
		private bool filterActivated_ = false;

		#endregion Private

		#region Protected

		/// <summary>
		/// Список полей для фильтра
		/// </summary>
		protected List<FilterDataFieldContainer> filterFieldsList_ = null;

		#endregion Protected
	} // FilterDataContainer

	/// <summary>
	/// Класс для сериализации, поле для фильтра
	/// </summary>
	public class FilterDataFieldContainer
	{
		#region Свойства

		/// <summary>
		/// FieldName
		/// </summary>
		public string FieldName
		{
			get { return fieldName_; }
			set { fieldName_ = value; }
		} // FieldName

		/// <summary>
		/// Флаг checked
		/// </summary>
		public bool Checked
		{
			get { return checked_; }
			set { checked_ = value; }
		} // Checked

		/// <summary>
		/// Сохраненное значение в XMLDoc
		/// </summary>
		public string XMLValue
		{
			get { return xmlValue_; }
			set { xmlValue_ = value; }
		} // XMLValue

		/// <summary>
		/// Environment variable
		/// </summary>
		public BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType EnvironmentVariable
		{
			get { return environmentVariable_; }
			set { environmentVariable_ = value; }
		} // EnvironmentVariable
		#endregion Свойства

		#region Локальные переменные
			
		private string fieldName_;

		private bool checked_; // Что бы не было склейки с Boolean всегда указываем Checked_

		private string xmlValue_;

		private BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType environmentVariable_;

		#endregion Локальные переменные
		
		/// <summary>
		/// Конструктор
		/// </summary>
		public FilterDataFieldContainer()
		{
			// XmlSerializer uses this parameterless constructor, so a field whose XML lacks an
			// element keeps these defaults: empty strings, false and EnvironmentVariableType.None.
			this.fieldName_ = string.Empty;
			this.checked_ = false;
			this.xmlValue_ = string.Empty;
			this.environmentVariable_ = BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType.None;
		}

	} // FilterDataFieldContainer
}
