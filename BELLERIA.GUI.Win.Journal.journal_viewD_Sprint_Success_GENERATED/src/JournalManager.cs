/*
 * Builds and hands out the Sprint success journal for one caller. The JournalParametersContainer
 * getter, on its first read, creates a BLL journal manager and a parameters container with six
 * columns, one filtered source and layout file paths; later reads return that same container.
 * CallerID is part of the code name and the layout file names, so changing it later re-points
 * those paths. The form and user-control properties each build a new control and Init it with this
 * manager or the container, and they return null while either manager is unset.
 */
using System;
using System.Data;
using System.Windows.Forms;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common.Types;
using BELLERIA.Constants;
using static BELLERIA.Common.IconManager;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Journal;
using static BELLERIA.BLL.Common.EnvironmentHelper;
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Fields;
using static BELLERIA.GUI.Win.Common.CommonButtons;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data.SqlClient;

using WeifenLuo = System.Windows;    // for namespace WeifenLuo.WinFormsUI.Docking
using BELLERIA.GUI.Win.Journal.journal_viewD_Sprint_Success_GENERATED.Properties;
using BELLERIA.BLL.Fields;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Sprint_Success_GENERATED
{
	public class JournalManager: IGUIJournalManager
	{
		/// <summary>
		/// Created on first read of JournalParametersContainer and kept for the life of this
		/// object.
		/// </summary>
		protected IFDJournalParametersContainer journalParametersContainer_ = null;

		public IDocumentManager Manager { get { return manager_; } set { manager_ = value; } } 
		protected IDocumentManager manager_ = null;

		public IGUIManager GUIManager { get { return guiManager_; } set { guiManager_ = value; } }
		protected IGUIManager guiManager_ = null;
		protected string documentType_ = string.Empty;
		public string DocumentType { get { return documentType_; } }

		protected string callerID_ = string.Empty;
		public string CallerID { get { return callerID_; } 
			set 
			{ 
				callerID_ = value; 

				// If the container does not exist yet, the getter builds it with the new caller ID
				// already in the code name, so the rebuild below runs only when the ID differs
				// from the one the container carries. Example: with caller "A" the code name ends
				// in "_A". Setting "A" again does nothing; setting "B" renames it and replaces
				// both layout helpers.
				if(!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
				{
					JournalParametersContainer.CodeName = "journal_viewD_Sprint_Success_GENERATED_" + callerID_;

					layoutHelper_ = null;
					// Needs manager_ and its SessionInfo. The layout file names come from the new
					// code name and the session's layout folder.
					layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewD_Sprint_Success_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

					layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewD_Sprint_Success_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

					// Copies the new helpers' file names into the container, so settings and
					// filter data go to the new caller's files.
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
				// Returning here makes every later read share one container, so the setup below
				// runs once per JournalManager.
				if(journalParametersContainer_ != null) return journalParametersContainer_;

				// Reinit layoutHelper_
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewD_Sprint_Success_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
				layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewD_Sprint_Success_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

				// Resource manager.
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));

				string columnName = string.Empty;
				#region Classifier name string.

				// Assigning classifier name string.
				columnName = "Sprint";
				#endregion
				
				// The GUI container wraps the BLL manager's own parameters container. The BLL
				// manager is also kept in a field for JournalUserControl.
				BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewD_Sprint_Success_GENERATED.JournalManager(manager_);
				journalParametersContainer_ = new FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);
				// Every Allow flag is set false, so this journal starts with add, open, edit,
				// delete, filter, report, search, settings, drop and refresh turned off.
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

				// The code name is the journal name plus "_" and the caller ID, the same pattern
				// the CallerID setter checks with EndsWith.
				journalParametersContainer_.CodeName = "journal_viewD_Sprint_Success_GENERATED_" + callerID_;
				journalParametersContainer_.JournalName = "Sprint:  'Success'";
				journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
				journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
				journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
				

				// Localize header text for journal columns.
				// If there is no key - column will have standart header.
				string columnHeaderText = string.Empty;


				#region Journal columns

				// Localization.
				try
				{
					// Looks up the header in JournalUserControl's resources and falls back to the
					// English text when the key is missing or blank. Any exception from the lookup
					// is swallowed, so the journal still builds.
					columnHeaderText = resources.GetString("journal_viewD_Sprint_Success_GENERATED_SprintName.HeaderText");
					if (string.IsNullOrWhiteSpace(columnHeaderText))
					{
						columnHeaderText = "Sprint Name";
					}
				}
				catch
				{
				}
				// Adding column.
				journalParametersContainer_.AddJournalColumn("SprintName", "Sprint Name", ColumnSortType.AsString, true, false, string.Empty);

				// Localization.
				try
				{
					columnHeaderText = resources.GetString("journal_viewD_Sprint_Success_GENERATED_DeadlineDT.HeaderText");
					if (string.IsNullOrWhiteSpace(columnHeaderText))
					{
						columnHeaderText = "Deadline";
					}
				}
				catch
				{
				}
				// Adding column.
				journalParametersContainer_.AddJournalColumn("DeadlineDT", "Deadline", ColumnSortType.AsDate, true, false, string.Empty);

				// Localization.
				try
				{
					columnHeaderText = resources.GetString("journal_viewD_Sprint_Success_GENERATED_ThemeRef.HeaderText");
					if (string.IsNullOrWhiteSpace(columnHeaderText))
					{
						columnHeaderText = "Theme";
					}
				}
				catch
				{
				}
				// Adding column.
				journalParametersContainer_.AddJournalColumn("ThemeRef", "Theme", ColumnSortType.AsString, true, false, string.Empty);

				// Localization.
				try
				{
					columnHeaderText = resources.GetString("journal_viewD_Sprint_Success_GENERATED_StartDT.HeaderText");
					if (string.IsNullOrWhiteSpace(columnHeaderText))
					{
						columnHeaderText = "Start Date";
					}
				}
				catch
				{
				}
				// Adding column.
				journalParametersContainer_.AddJournalColumn("StartDT", "Start Date", ColumnSortType.AsDate, true, false, string.Empty);

				// Localization.
				try
				{
					columnHeaderText = resources.GetString("journal_viewD_Sprint_Success_GENERATED_EndDT.HeaderText");
					if (string.IsNullOrWhiteSpace(columnHeaderText))
					{
						columnHeaderText = "End Date";
					}
				}
				catch
				{
				}
				// Adding column.
				journalParametersContainer_.AddJournalColumn("EndDT", "End Date", ColumnSortType.AsDate, true, false, string.Empty);

				// Localization.
				try
				{
					columnHeaderText = resources.GetString("journal_viewD_Sprint_Success_GENERATED_OwnerRef.HeaderText");
					if (string.IsNullOrWhiteSpace(columnHeaderText))
					{
						columnHeaderText = "Owner";
					}
				}
				catch
				{
				}
				// Adding column.
				journalParametersContainer_.AddJournalColumn("OwnerRef", "Owner", ColumnSortType.AsString, true, false, string.Empty);


				#endregion

				#region Journal sources and columns
				// Adding sources.
				
				// Addign filter
				IFDFilter filter3 = null;
				// Registers viewD_Sprint as the only source, with a simple filter that keeps rows
				// whose Document_StatusID equals the given GUID. The filter is both stored in
				// filter3 and passed to AddSource.
				journalParametersContainer_.AddSource("viewD_Sprint"
					,(filter3 = FilterHelper.CreateSimpleFilter(filter3
					,"Document_StatusID"
					,FDFilter_operand.equal
					,new Guid("9e211528-b820-48c2-846a-391e0406508d")))
					); 
				

				// Adding view columns.
				journalParametersContainer_.AddViewColumn("SprintName", "viewD_Sprint", "SprintName");
				// Each view column links a journal column key added above to the viewD_Sprint
				// column of the same name.
				journalParametersContainer_.AddViewColumn("DeadlineDT", "viewD_Sprint", "DeadlineDT");
				journalParametersContainer_.AddViewColumn("ThemeRef", "viewD_Sprint", "ThemeRef");
				journalParametersContainer_.AddViewColumn("StartDT", "viewD_Sprint", "StartDT");
				journalParametersContainer_.AddViewColumn("EndDT", "viewD_Sprint", "EndDT");
				journalParametersContainer_.AddViewColumn("OwnerRef", "viewD_Sprint", "OwnerRef");

				#endregion

				// The filter form is built last, after all columns and the source exist, and it
				// gets the finished container.
				JournalFilter filter = new JournalFilter();
				filter.Init(journalParametersContainer_);
				journalParametersContainer_.FilterForm = filter;
				return journalParametersContainer_;
			} 
		} 

		protected LayoutHelper layoutHelper_ = null;
		protected LayoutHelper layoutHelper_FilterData_ = null;

		#region BLLJournalManager

		protected IBLLJournalManager BLLJournalManager = null;

		#endregion

		public JournalManager(IDocumentManager manager, IGUIManager guiManager)
		{
			// Stores both managers without checks. The getters below return null or Abort while
			// either one is null.
			manager_ = manager;
			guiManager_ = guiManager;
		}

		public bool Init(IDocumentManager manager, IGUIManager guiManager)
		{
			// Rejects a null manager and leaves the current ones unchanged. Returns true only when
			// both managers were assigned.
			if(manager == null || guiManager == null) return false;
			manager_ = manager;
			guiManager_ = guiManager;
			return true;
		}

		public void JournalFormShow()
		{
			if(manager_ == null || guiManager_ == null) return;
			// Each call gets a new form from JournalForm and blocks until it closes. The call
			// returns quietly when either manager is unset.
			Form f = JournalForm;
			f.ShowDialog();
		}

		public Form JournalForm 
		{ 
			get 
			{ 
				if(manager_ == null || guiManager_ == null) return null;
				// Each read builds a new form, so callers own and dispose what they get.
				JournalForm fd = new JournalForm();
				fd.Init(this); 
				return fd;
			}
		}

		public UserControl JournalUserControl 
		{ 
			get 
			{ 
				if(manager_ == null || guiManager_ == null) return null;
				JournalUserControl fd = new JournalUserControl();
				// BLLJournalManager is assigned only inside the JournalParametersContainer getter,
				// so read that property first for the control to receive the BLL manager.
				fd.Init(this, BLLJournalManager); 
				return fd;
			}
		}

		public DialogResult JournalFilterFormShow()
		{
			// Abort here means a manager is missing, not a choice the user made in the dialog.
			if(manager_ == null || guiManager_ == null) return DialogResult.Abort;
			Form f = JournalFilterForm;
			return f.ShowDialog();
		}
		
		public Form JournalFilterForm 
		{ 
			get 
			{ 
				if(manager_ == null || guiManager_ == null) return null;
				JournalFilterForm f = new JournalFilterForm();
				// Reading JournalParametersContainer here builds the container on first use, so
				// the filter form always gets a set-up container.
				f.Init(JournalParametersContainer);
				return f;
			}
		}

		public UserControl JournalFilterUserControl 
		{ 
			get 
			{ 
				if(manager_ == null || guiManager_ == null) return null;

				// Create journal filter user control.
				JournalFilterUserControl jFilterUserControl_ = new JournalFilterUserControl();
				// Same as for the filter form: reading JournalParametersContainer builds the
				// container if it is not yet built.
				jFilterUserControl_.Init(JournalParametersContainer);

				return jFilterUserControl_;
			}
		}
		
		#region Journal resources

		public System.Resources.ResourceManager JournalResourceManager
		{
			get
			{
				// Returns this assembly's generated Resources manager, which is separate from the
				// JournalUserControl resources used for column headers.
				return BELLERIA.GUI.Win.Journal.journal_viewD_Sprint_Success_GENERATED.Properties.Resources.ResourceManager;
			}
		}

		#endregion

	}
}
