/*
 * Builds the settings for a read-only journal of owners, caches them, and passes them to the forms
 * and controls that display or filter the journal. The JournalParametersContainer getter does the
 * setup the first time it is read. It creates the layout helpers and the BLL journal manager, then
 * fills the container with columns, one filtered data source and a filter form. The CallerID
 * setter renames the container and its settings files so that each caller gets its own layout.
 * Most members need manager_ and guiManager_ to be set; without them they return null or Abort.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Text;
using System.ComponentModel;

using BELLERIA.Constants;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Common.Types;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Journal.journal_viewPOwner_POBanned_GENERATED;

namespace BELLERIA.GUI.Win.Journal.journal_viewPOwner_POBanned_GENERATED
{
	public class JournalManager : IGUIJournalManager
	{
		/// <summary>
		/// Only stores the managers; no container or layout helper is created until
		/// JournalParametersContainer is first read.
		/// </summary>
		public JournalManager(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
		{
			manager_ = manager;
			guiManager_ = guiManager;
		}

        #region IJournalManager Members

        /// <summary>
        /// Stays null until the JournalParametersContainer getter builds it; every later read
        /// returns this same instance.
        /// </summary>
        protected IFDJournalParametersContainer journalParametersContainer_ = null;
		protected IDocumentManager manager_ = null;
		protected IGUIManager guiManager_ = null;
		protected string documentType_ = string.Empty;
		protected string callerID_ = string.Empty;

		protected LayoutHelper layoutHelper_ = null;
		protected LayoutHelper layoutHelper_FilterData_ = null;

		/// <summary>
		/// Assigned only inside the JournalParametersContainer getter, so it is null until that
		/// getter has run.
		/// </summary>
		protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;

		public IDocumentManager Manager
		{
			set
			{
				manager_ = value;
			}
			get
			{
				return manager_;
			}
		}

		public BELLERIA.GUI.Win.IGUIManager GUIManager
		{
			set
			{
				guiManager_ = value;
			}
			get
			{
				return guiManager_;
			}
		}

		public string DocumentType
		{
			get
			{
				return documentType_;
			}
		}

		/// <summary>
		/// Задать CallerID -> разделяет дочерние журналы, = "" - обычный журнал
		/// </summary>
		public string CallerID
		{
			set
			{
				callerID_ = value;
				// Reading JournalParametersContainer here builds it on first use with the
				// callerID_ just stored, so its CodeName already carries the suffix and the setter
				// returns at once. Example: a container built with callerID_ "" has CodeName
				// ending in "_"; setting "X" fails EndsWith("_X") and triggers the rebuild below,
				// while setting "" again matches and changes nothing.
				if (JournalParametersContainer.CodeName.EndsWith("_" + callerID_)) return;
				JournalParametersContainer.CodeName = "journal_viewPOwner_POBanned_GENERATED_" + callerID_;
				layoutHelper_ = null;
				// Both helpers are recreated under the caller-specific name, so each caller's
				// layout and filter-data files are kept apart from the plain journal's files.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewPOwner_POBanned_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
				layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewPOwner_POBanned_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
				// Copies the new file names into the already-built container, because it still
				// holds the paths from its first build.
				journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
				journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
				journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
			}
			get
			{
				return callerID_;
			}
		}

		public IFDJournalParametersContainer JournalParametersContainer
		{
			get
			{
				// Built once per manager instance; later changes to callerID_ reach the container
				// only through the CallerID setter.
				if (journalParametersContainer_ != null) return journalParametersContainer_;

				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewPOwner_POBanned_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
				layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewPOwner_POBanned_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

				ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(JournalUserControl));
				string resourcePrefix = string.Empty;



				//инициализация BLL журнала
				resourcePrefix = "POwner";

				BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewPOwner_POBanned_GENERATED.JournalManager(manager_);
				//ПОДГОТОВКА КОНТЕЙНЕРА ПАРАМЕТРОВ ЖУРНАЛА
				journalParametersContainer_ = new FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_); //СТАРТОВЫЕ ПАРАМЕТРЫ ЖУРНАЛА
				// Every Allow flag is off, so the journal only displays rows: no add, open, edit,
				// delete, action, filter, report, search, settings, drop or refresh.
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
				// The CallerID setter later checks this suffix to decide whether a rebuild is
				// needed.
				journalParametersContainer_.CodeName = "journal_viewPOwner_POBanned_GENERATED_" + callerID_;
                journalParametersContainer_.JournalName = "ProDUCKt Owner:  'Banned'";
				journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
				journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
				journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

				//КОЛОНКИ ЖУРНАЛА
				string header = string.Empty;

				try
				{
					header = resourceManager.GetString("journal_viewPOwner_POBanned_GENERATED_Name.HeaderText");
					if (string.IsNullOrWhiteSpace(header))
					{
						header = "Owner Name";
					}
				}
				catch 
                { 
                }

				// The first argument is the column key; AddViewColumn below uses the same key to
				// bind the column to a view field.
				journalParametersContainer_.AddJournalColumn("Name", "Owner Name", ColumnSortType.AsString, true, false, string.Empty);

				try
				{
					header = resourceManager.GetString("journal_viewPOwner_POBanned_GENERATED_OwnerTypeRef.HeaderText");
					if (string.IsNullOrWhiteSpace(header))
					{
						header = "Owner Type";
					}
				}
				catch 
                { 
                }

				journalParametersContainer_.AddJournalColumn("OwnerTypeRef", "Owner Type", ColumnSortType.AsString, true, false, string.Empty);

				try
				{
					header = resourceManager.GetString("journal_viewPOwner_POBanned_GENERATED_OwnerPriorityRef.HeaderText");
					if (string.IsNullOrWhiteSpace(header))
					{
						header = "Priority";
					}
				}
				catch 
                { 
                }

				journalParametersContainer_.AddJournalColumn("OwnerPriorityRef", "Priority", ColumnSortType.AsString, true, false, string.Empty);
                
                //ИСТОЧНИКИ ДАННЫХ (ОТОБРАЖЕНИЯ) ЖУРНАЛА
                IFDFilter filter = null;
                // The filter starts as null and the result of CreateSimpleFilter is assigned back,
                // so the source "viewPOwner" returns only rows whose Document_StatusID equals this
                // Guid.
                journalParametersContainer_.AddSource("viewPOwner", filter = FilterHelper.CreateSimpleFilter(filter,
                "Document_StatusID",
                FDFilter_operand.equal, new System.Guid("dda228c0-797a-44dd-a779-c2196bb87ea9")));
                //ИСТОЧНИК КОЛОНОК ЖУРНАЛА
                journalParametersContainer_.AddViewColumn("Name", "viewPOwner", "Name");
                // Maps each journal column key to the field of the same name in viewPOwner.
                journalParametersContainer_.AddViewColumn("OwnerTypeRef", "viewPOwner", "OwnerTypeRef");
                journalParametersContainer_.AddViewColumn("OwnerPriorityRef", "viewPOwner", "OwnerPriorityRef");
                
                // The filter form is initialised from the finished container and attached to it
                // before the container is returned.
                JournalFilter journalFilter = new JournalFilter();
                journalFilter.Init(journalParametersContainer_);
                journalParametersContainer_.FilterForm = journalFilter;
				return journalParametersContainer_;
			}
		}

		public bool Init(IDocumentManager manager, IGUIManager guiManager)
		{
			// Returns false and leaves the current managers unchanged if either argument is null.
			if (manager == null)
				return false;
			if (guiManager == null)
                return false;

			manager_ = manager;
			guiManager_ = guiManager;

			return true;
		}

        #region Старые методы журнала
        public void JournalFormShow()
        {
            if (manager_ == null) return;
            if (guiManager_ == null) return;
            // Each read of JournalForm creates a new form, so each call shows a fresh modal
            // dialog.
            Form journalForm = JournalForm;
            journalForm.ShowDialog();
        }

		public Form JournalForm
		{
			get
			{
				if (manager_ == null) return null;
				if (guiManager_ == null) return null;

				// A new form is created on every read; the caller owns it and must dispose of it.
				JournalForm journalForm = new JournalForm();
				journalForm.Init(this);

				return journalForm;
			}
		}

		public UserControl JournalUserControl
		{
			get
			{
				if (manager_ == null) return null;
				if (guiManager_ == null) return null;

				JournalUserControl journalUserControl = new JournalUserControl();
                // BLLJournalManager is passed as it stands, which is null unless
                // JournalParametersContainer was read earlier.
                journalUserControl.Init(this, BLLJournalManager);

				return journalUserControl;
			}
		}

		public DialogResult JournalFilterFormShow()
		{
			// Abort signals that the managers are missing; no form is created in that case.
			if (manager_ == null) return DialogResult.Abort;
			if (guiManager_ == null) return DialogResult.Abort;
			Form journalFilterForm = JournalFilterForm;
			return journalFilterForm.ShowDialog();
		}

		public Form JournalFilterForm
		{
			get
			{
				if (manager_ == null) return null;
				if (guiManager_ == null) return null;

				JournalFilterForm journalFilterForm = new JournalFilterForm();
				// Passing JournalParametersContainer builds the container on first use, so this
				// form can be the first thing to trigger that setup.
				journalFilterForm.Init(JournalParametersContainer);

				return journalFilterForm;
			}
		}

		public UserControl JournalFilterUserControl
		{
			get
			{
				if (manager_ == null) return null;
				if (guiManager_ == null) return null;

				JournalFilterUserControl journalFilterUserControl = new JournalFilterUserControl();
				journalFilterUserControl.Init(JournalParametersContainer);

				return journalFilterUserControl;
			}
		}
        #endregion

		public ResourceManager JournalResourceManager
		{
			get
			{
				// Returns the resource set of this journal's own project, not the
				// ComponentResourceManager used for column headers.
				return BELLERIA.GUI.Win.Journal.journal_viewPOwner_POBanned_GENERATED.Properties.Resources.ResourceManager;
			}
		}

        #endregion
    }
}
