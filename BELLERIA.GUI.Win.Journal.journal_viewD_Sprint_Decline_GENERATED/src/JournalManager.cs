#if !GEN_PROJECT
#pragma warning	disable 1591
#endif

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Sprint_Decline_GENERATED
{
	#region JournalManager
	public class JournalManager : BELLERIA.GUI.Win.IGUIJournalManager
	{
		public BELLERIA.BLL.IDocumentManager Manager
		{
			get { return manager_; }
			set { manager_ = value; }
		}
		public BELLERIA.GUI.Win.IGUIManager GUIManager
		{
			get { return guiManager_; }
			set { guiManager_ = value; }
		}
		public string DocumentType
		{
			get { return documentType_; }
		}
		public string CallerID
		{
		  get { return callerID_; }
		  set 
				{ 
			callerID_ = value;
							
              			  if (!((BELLERIA.BLL.IFDBLLJournalParametersContainer)JournalParametersContainer).CodeName.EndsWith("_" + callerID_))
              				  {
                                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)JournalParametersContainer).CodeName = "journal_viewD_Sprint_Decline_GENERATED_" + callerID_;
                                   layoutHelper_ = null;
          		                  layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(
                	                                                 BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal,
															"journal_viewD_Sprint_Decline_GENERATED_" + callerID_, 
															string.Empty,
															 string.Empty, manager_.SessionInfo.PathLayouts);

                                    layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(
                           BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData,
														"journal_viewD_Sprint_Decline_GENERATED_" + callerID_, 
														 string.Empty,
														 string.Empty, manager_.SessionInfo.PathLayouts);

                                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFile = layoutHelper_.FileName;
                                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile= layoutHelper_FilterData_.FileName;
              				  }
				}
		}

		public BELLERIA.GUI.Win.IFDJournalParametersContainer JournalParametersContainer
		{
			get
			{
				if (journalParametersContainer_ != null)
				{
					return journalParametersContainer_;
				}

				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewD_Sprint_Decline_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

									layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewD_Sprint_Decline_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
				
				System.ComponentModel.ComponentResourceManager rm = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));
				string pname = string.Empty;
				 
										        pname = "Sprint";
				BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewD_Sprint_Decline_GENERATED.JournalManager(manager_);


                                  journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer,guiManager_);

                                    ((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowAdd = false;
				((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowOpen = false;
				((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowEdit = false;
				((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowDelete = false;
				((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowAction = false;
				((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowFilter = false;
				((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowReport = false;
				((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowSearch = false;
				((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowSettings = false;
				((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowDrop = false;
				((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowRefresh = false;

				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).CodeName = "journal_viewD_Sprint_Decline_GENERATED_" + callerID_;
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).JournalName = "Sprint:  'Decline'";
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFile =layoutHelper_.FileName;
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile= layoutHelper_FilterData_.FileName;

				string caption = string.Empty;
				
												try
				{
					caption = rm.GetString("journal_viewD_Sprint_Decline_GENERATED_SprintName.HeaderText");
					if (string.IsNullOrWhiteSpace(caption))
					{
						caption = "Sprint Name";
					}
				}
				catch 
				{
				}
				
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("SprintName", "Sprint Name", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);
				
												try
				{
					caption = rm.GetString("journal_viewD_Sprint_Decline_GENERATED_DeadlineDT.HeaderText");
					if (string.IsNullOrWhiteSpace(caption))
					{
						caption = "Deadline";
					}
				}
				catch 
				{
				}
				
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("DeadlineDT", "Deadline", BELLERIA.BLL.ColumnSortType.AsDate, true, false, string.Empty);
				
												try
				{
					caption = rm.GetString("journal_viewD_Sprint_Decline_GENERATED_ThemeRef.HeaderText");
					if (string.IsNullOrWhiteSpace(caption))
					{
						caption = "Theme";
					}
				}
				catch 
				{
				}
				
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("ThemeRef", "Theme", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);
				
												try
				{
					caption = rm.GetString("journal_viewD_Sprint_Decline_GENERATED_StartDT.HeaderText");
					if (string.IsNullOrWhiteSpace(caption))
					{
						caption = "Start Date";
					}
				}
				catch 
				{
				}
				
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("StartDT", "Start Date", BELLERIA.BLL.ColumnSortType.AsDate, true, false, string.Empty);
				
												try
				{
					caption = rm.GetString("journal_viewD_Sprint_Decline_GENERATED_EndDT.HeaderText");
					if (string.IsNullOrWhiteSpace(caption))
					{
						caption = "End Date";
					}
				}
				catch 
				{
				}
				
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("EndDT", "End Date", BELLERIA.BLL.ColumnSortType.AsDate, true, false, string.Empty);
				
												try
				{
					caption = rm.GetString("journal_viewD_Sprint_Decline_GENERATED_OwnerRef.HeaderText");
					if (string.IsNullOrWhiteSpace(caption))
					{
						caption = "Owner";
					}
				}
				catch 
				{
				}
				
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("OwnerRef", "Owner", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);
				
												BELLERIA.IFDFilter filter = null;
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddSource("viewD_Sprint", filter = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter(filter, "Document_StatusID", BELLERIA.BLL.FDFilter_operand.equal, new System.Guid("b31311fc-0786-42c5-8c32-6da2f18d6c20")));
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("SprintName", "viewD_Sprint", "SprintName");
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("DeadlineDT", "viewD_Sprint", "DeadlineDT");
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("ThemeRef", "viewD_Sprint", "ThemeRef");
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("StartDT", "viewD_Sprint", "StartDT");
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("EndDT", "viewD_Sprint", "EndDT");
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("OwnerRef", "viewD_Sprint", "OwnerRef");

				JournalFilter filter2 = new JournalFilter();
				filter2.Init(journalParametersContainer_);
				
				journalParametersContainer_.FilterForm = filter2;

				return journalParametersContainer_;
			}
		}

		protected BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;
		protected BELLERIA.BLL.IDocumentManager manager_ = null;
		protected BELLERIA.GUI.Win.IGUIManager guiManager_ = null;
		protected string documentType_ = string.Empty;
		protected string callerID_ = string.Empty;
		protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
		protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;


		public JournalManager(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
		{
			manager_ = manager;
			guiManager_ = guiManager;
		}

		public bool Init(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
		{
			if (manager == null || guiManager == null)
			{
				return false;
			}

			manager_ = manager;
			guiManager_ = guiManager;

			return true;
		}

		public void JournalFormShow()
		{
			if (manager_ == null || guiManager_ == null)
			{
				return;
			}

			System.Windows.Forms.Form form = this.JournalForm;

			form.ShowDialog();
		}

		public System.Windows.Forms.Form JournalForm
		{
			get
			{
				if (manager_ == null || guiManager_ == null)
				{
					return null;
				}

				JournalForm frm = new JournalForm();
				frm.Init(this);

				return frm;
			}
		}

		protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;


		public System.Windows.Forms.UserControl JournalUserControl
		{
			get
			{
				if (manager_ == null || guiManager_ == null)
				{
					return null;
				}

				JournalUserControl uc = new JournalUserControl();
				uc.Init(this, BLLJournalManager);

				return uc;
			}
		}

		public System.Windows.Forms.DialogResult JournalFilterFormShow()
		{
			if (manager_ == null || guiManager_ == null)
			{
				return System.Windows.Forms.DialogResult.Abort;
			}

			System.Windows.Forms.Form form = this.JournalFilterForm;

			return form.ShowDialog();
		}

		public System.Windows.Forms.Form JournalFilterForm
		{
			get
			{
				if (manager_ == null || guiManager_ == null)
				{
					return null;
				}

				JournalFilterForm frm = new JournalFilterForm();
				frm.Init(JournalParametersContainer);

				return frm;
			}
		}

		public System.Windows.Forms.UserControl JournalFilterUserControl
		{
			get
			{
				if (manager_ == null || guiManager_ == null)
				{
					return null;
				}

				JournalFilterUserControl uc = new JournalFilterUserControl();
				uc.Init(JournalParametersContainer);

				return uc;
			}
		}

		public global::System.Resources.ResourceManager JournalResourceManager
		{
			get
			{
				return BELLERIA.GUI.Win.Journal.journal_viewD_Sprint_Decline_GENERATED.Properties.Resources.ResourceManager;
			}
		}

	}
	#endregion
}
