/*
 * Builds and hands out the user interface for an NPS journal over the viewD_NPS source, with four
 * columns and every permission flag switched off. The JournalParametersContainer getter builds the
 * whole configuration on first read and caches it: layout helpers, the BLL journal manager,
 * permissions, columns, source mapping and filter dialog. The form and control properties build a
 * new UI object on every read. The managers come from the constructor or Init. Each UI member
 * returns null, or Abort, while either manager is missing, and the first build reads
 * manager_.SessionInfo. Setting CallerID moves the code name and layout file paths to a name of
 * their own for that caller.
 */
namespace BELLERIA.GUI.Win.Journal.journal_viewD_NPS__GENERATED
{	
	using System;
	using BELLERIA.BLL.Common;
	using System.Windows.Forms;
	using System.ComponentModel;
	using BELLERIA.GUI.Win;
	using BELLERIA.GUI.Common.Types;
	using BELLERIA.GUI.Win.Common;
	using BELLERIA.BLL;
	using BELLERIA.BLL.Journal.journal_viewD_NPS__GENERATED;

	/// <summary>
	/// JournalManager
	/// </summary>
	public class JournalManager: BELLERIA.GUI.Win.IGUIJournalManager
	{
		#region Properties

		/// <summary>
        /// Access to bl manager
		/// </summary>
		public BELLERIA.BLL.IDocumentManager Manager
		{
			get{return manager_;}
			set{manager_ = value;}
		}

		/// <summary>
		/// Access to GUI manager
		/// </summary>
		public BELLERIA.GUI.Win.IGUIManager GUIManager
		{
			get{return guiManager_;}
			set{guiManager_ = value;}
		}

		/// <summary>
		/// Document type
		/// </summary>
		public string DocumentType
		{
			get{return documentType_;}
		}

		/// <summary>
		/// Caller ID
		/// </summary>
		public string CallerID
		{
			get{return callerID_;}
			set
            {
                // callerID_ is stored before JournalParametersContainer is read below, so a
                // container built by that read already uses the new ID. That read needs manager_
                // to be set.
                callerID_ = value;

            // если змінили кодефнеме - перерезолвим layout помошники
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {
					JournalParametersContainer.CodeName = "journal_viewD_NPS__GENERATED" + '_' + callerID_;
                    layoutHelper_ = null;
                    layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewD_NPS__GENERATED" + '_' + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewD_NPS__GENERATED" + '_' + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                    // Both layout helpers are recreated for the new name, and the three settings
                    // paths are copied from them so they follow the per-caller name.
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
		}

		/// <summary>
		/// Description
		/// </summary>
		public IFDJournalParametersContainer JournalParametersContainer
        {
            get
            {
                // Built once and cached. Later reads, including the one in the CallerID setter,
                // return the same object, and only CallerID changes its name and file paths
                // afterwards.
                if (journalParametersContainer_ != null) return journalParametersContainer_;

                // LayoutHelpers
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewD_NPS__GENERATED" + '_' + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);        
                layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewD_NPS__GENERATED" + '_' + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (JournalUserControl));                

                //Journal	 name
                string journalName = string.Empty;

                journalName = "NPS";

                // инициализируем начальное состояние
                BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewD_NPS__GENERATED.JournalManager(manager_);

				// BLLJournalManager is assigned only here.
				journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);
                
                // разрешения доступа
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

                // Same "journal_viewD_NPS__GENERATED_" + callerID_ form that the CallerID setter
                // tests and rebuilds.
                journalParametersContainer_.CodeName = "journal_viewD_NPS__GENERATED" + '_' + callerID_;
                journalParametersContainer_.JournalName = "NPS";
                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

                // GridView list
                string sFC = string.Empty;
                
                try
                {
                    sFC = resources.GetString("journal_viewD_NPS__GENERATED_NPSDate.HeaderText");
                    if (string.IsNullOrWhiteSpace(sFC))
                    {
                        sFC = "NPSDate";
                    }
                }
                catch (Exception)
                {
                }
                
                // Columns are registered by key with their captions. Only NPSDate has a sort type
                // (AsDate); the other three use None.
                journalParametersContainer_.AddJournalColumn("NPSDate", "NPSDate", BELLERIA.BLL.ColumnSortType.AsDate, true, false, string.Empty);
                
                try
                {
                    sFC = resources.GetString("journal_viewD_NPS__GENERATED_NPSValue.HeaderText");
                    if (string.IsNullOrWhiteSpace(sFC))
                    {
                        sFC = "NPS Value";
                    }
                }
                catch (Exception)
                {
                }
                
                journalParametersContainer_.AddJournalColumn("NPSValue", "NPS Value", BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
                
                try
                {
                    sFC = resources.GetString("journal_viewD_NPS__GENERATED_FeedbackRef.HeaderText");
                    if (string.IsNullOrWhiteSpace(sFC))
                    {
                        sFC = "Feedback";
                    }
                }
                catch (Exception)
                {
                }
                
                journalParametersContainer_.AddJournalColumn("FeedbackRef", "Feedback", BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
                
                try
                {
                    sFC = resources.GetString("journal_viewD_NPS__GENERATED_ContactRef.HeaderText");
                    if (string.IsNullOrWhiteSpace(sFC))
                    {
                        sFC = "Contact";
                    }
                }
                catch (Exception)
                {
                }
                
                journalParametersContainer_.AddJournalColumn("ContactRef", "Contact", BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
                
                // Добавляем источники
                IFDFilter filterView;
                
                /* Journal Source Full name */
                filterView = null;
                // The only source is viewD_NPS, added with no filter object. The AddViewColumn
                // calls after it map each column key to the field of the same name in that source.
                journalParametersContainer_.AddSource("viewD_NPS", filterView);

                // Подстваляем реальные поля отображаемых колонок
				journalParametersContainer_.AddViewColumn("NPSDate", "viewD_NPS", "NPSDate");
				journalParametersContainer_.AddViewColumn("NPSValue", "viewD_NPS", "NPSValue");
				journalParametersContainer_.AddViewColumn("FeedbackRef", "viewD_NPS", "FeedbackRef");
				journalParametersContainer_.AddViewColumn("ContactRef", "viewD_NPS", "ContactRef");
                 
                // Добавление контролов filter
                JournalFilter filterDialog = new JournalFilter();
                // The filter dialog gets the finished container and is attached as its FilterForm
                // before the container is returned, so the first read yields a complete
                // configuration.
                filterDialog.Init(journalParametersContainer_);
                journalParametersContainer_.FilterForm = filterDialog;
                
                return journalParametersContainer_;
            }
		}
		
		#endregion Properties

		#region Own properties

		/// <summary>
		/// Журнал
		/// </summary>
		protected IFDJournalParametersContainer journalParametersContainer_ = null;

		/// <summary>
		/// Manager
		/// </summary>
		protected IDocumentManager manager_ = null;

		/// <summary>
		/// GUI manager
		/// </summary>
		protected IGUIManager guiManager_=null;

		/// <summary>
		/// Document type
		/// </summary>
		protected string documentType_=string.Empty;

		/// <summary>
		/// подписка используем отдельный layout
		/// </summary>
		protected string callerID_ = string.Empty;

        /// <summary>
        /// Supplies the journal layout file name and its extra-properties file name. It is created
        /// in the JournalParametersContainer getter and replaced in the CallerID setter.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// Supplies the filter-data layout file name. It is created and replaced at the same points
        /// as layoutHelper_.
        /// </summary>
        protected LayoutHelper layoutHelper_FilterData_ = null;

		/// <summary>
		/// Менеджер Journal
		/// </summary>
		protected IBLLJournalManager BLLJournalManager = null;
		
		#endregion Own properties

		#region constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public JournalManager(IDocumentManager manager, IGUIManager guiManager)
		{
			// The constructor accepts null managers. The UI members then return null or
			// DialogResult.Abort until Init supplies both.
			manager_ = manager;
			guiManager_ = guiManager;
		}
		
		/// <summary>
		/// Init
		/// </summary>
        public bool Init(IDocumentManager manager, IGUIManager guiManager)
        {
            // A null in either argument returns false and leaves the current managers unchanged.
            if ((manager == null) || (guiManager == null)) return false;

            manager_ = manager;
            guiManager_ = guiManager;

            return true;
        }

        #endregion constructors

        #region IFDManager Members

        #region IFDJournalManager Members

        /// <summary>
        /// Формы журнала
        /// </summary>
        public void JournalFormShow()
        {
            // Returns without showing anything when either manager is missing. Otherwise a new
            // JournalForm is built and shown modally.
            if ((manager_ == null) || (guiManager_ == null)) return;

            Form frm = JournalForm;
            frm.ShowDialog();
        }

        /// <summary>
        /// Description
        /// </summary>
        public Form JournalForm
        {
            get
            {
                if ((manager_ == null) || (guiManager_ == null)) return null;

                // Each read creates a new form initialized with this manager; no form is cached.
                Journal.JournalForm frm = new Journal.JournalForm();
                frm.Init(this);
                
                return frm;
            }
        }

        /// <summary>
        /// Description
        /// </summary>
        public UserControl JournalUserControl
        {
			get
            {
				if ((manager_ == null) || (guiManager_ == null)) return null;

                JournalUserControl usr = new JournalUserControl();
                // This member does not read JournalParametersContainer, so the BLL manager passed
                // here is null unless that property was read earlier.
                usr.Init(this, BLLJournalManager); 
                
                return usr;
            }
        }
		
        /// <summary>
        /// Показывает форму фильтра журнала.
        /// Возвращает DialogResult
        /// </summary>
        public DialogResult JournalFilterFormShow()
        {
            // DialogResult.Abort is returned without showing a dialog when either manager is
            // missing. Otherwise the result comes from the modal filter form.
            if ((manager_ == null) || (guiManager_ == null)) return DialogResult.Abort;

            Form frm = JournalFilterForm;
            return frm.ShowDialog();
        }

        /// <summary>
        /// Форма фильтра журнала
        /// </summary>
        public Form JournalFilterForm
        {
            get
            {
                if ((manager_ == null) || (guiManager_ == null)) return null;

                // A new form on each read. Every filter form and control is initialized with the
                // same cached container.
                JournalFilterForm frm = new JournalFilterForm();
                //JournalParametersContainer Здесь ибо ленивая инициализация
				frm.Init(JournalParametersContainer);
                
                return frm;
            }
        }

        /// <summary>
        /// Контрол фильтра журнала
        /// </summary>
        public UserControl JournalFilterUserControl
        {
            get
            {
                if ((manager_ == null) || (guiManager_ == null)) return null;

                // Works like JournalFilterForm but returns a control, and it receives the same
                // cached container.
                JournalFilterUserControl frm = new JournalFilterUserControl();
                //JournalParametersContainer Здесь ибо ленивая инициализация
                frm.Init(JournalParametersContainer);

                return frm;
            }
        }

        /// <summary>
        /// JournalResourceManager
        /// </summary>
        public System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                // Returns the resource manager generated for this assembly's resources, not the
                // ComponentResourceManager for JournalUserControl used while building the columns.
                return BELLERIA.GUI.Win.Journal.journal_viewD_NPS__GENERATED.Properties.Resources.ResourceManager;
            }
        }

        #endregion IFDJournalManager Members

        #endregion IFDManager Members
	}
}
