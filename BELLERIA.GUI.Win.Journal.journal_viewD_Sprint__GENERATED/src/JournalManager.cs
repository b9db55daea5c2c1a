/*
 * Builds the GUI side of the Sprint journal and hands out its forms and controls. The
 * JournalParametersContainer getter builds, on first access, a parameters container describing six
 * columns, the "viewD_Sprint" source, settings file paths and the filter form, then caches it.
 * Setting CallerID renames that container and points its settings paths at new layout files when
 * the caller changes. The forms and controls are new objects on each access and are null while
 * either manager is missing. The document manager must be set before the container is first built
 * or CallerID is set, since both read its SessionInfo.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Xml.Serialization;

using FDGUIInterfaces = BELLERIA.GUI.Win;
using FDCommonTypes = BELLERIA.GUI.Common.Types;
using FDCommonLayoutHelper = BELLERIA.BLL.Common.LayoutHelper;



namespace BELLERIA.GUI.Win.Journal.journal_viewD_Sprint__GENERATED
{
  public class JournalManager: FDGUIInterfaces.IGUIJournalManager
  {
      #region Protected members
      /// <summary>
      /// Null until the JournalParametersContainer getter builds it; afterwards the same instance
      /// is returned on every read.
      /// </summary>
      protected BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;

      protected BELLERIA.BLL.IDocumentManager manager_ = null;
      protected BELLERIA.GUI.Win.IGUIManager guiManager_ = null;

      protected string documentType_ = String.Empty;

      /// <summary>
      /// Used as the suffix of the code name and layout names; while empty they end in
      /// "journal_viewD_Sprint__GENERATED_".
      /// </summary>
      protected string callerID_ = String.Empty;

      /// <summary>
      /// Gives the journal settings file and the extra-properties file that serves as the filter
      /// settings file.
      /// </summary>
      protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
      /// <summary>
      /// A second helper of the JournalFilterData layout type, giving the filter data file.
      /// </summary>
      protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;

      /// <summary>
      /// Only created inside the JournalParametersContainer getter, so it is null until that getter
      /// has run.
      /// </summary>
      protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;
      #endregion

      #region IGUIJournalManager members
      public BELLERIA.BLL.IDocumentManager Manager
      {
          get { return manager_; }
          set { manager_ = value; }
      }//public BELLERIA.BLL.IDocumentManager Manager

      public BELLERIA.GUI.Win.IGUIManager GUIManager
      {
          get { return guiManager_; }
          set { guiManager_ = value; }
      }//public BELLERIA.GUI.Win.IGUIManager GUIManager

      public string DocumentType
      {
          get { return documentType_; }
      }//public string DocumentType

      public string CallerID
      {
          get { return callerID_; }
          set {
              callerID_ = value;
              // Reading JournalParametersContainer builds the container if needed, already using
              // the new callerID_. For example, setting "A" before first use builds
              // "journal_viewD_Sprint__GENERATED_A" and skips the branch; setting "B" later on a
              // container named "..._A" renames it and renews the settings paths.
              if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
              {
                  JournalParametersContainer.CodeName = "journal_viewD_Sprint__GENERATED" + "_" + callerID_;
                  layoutHelper_ = null;
                  layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewD_Sprint__GENERATED" + "_" + callerID_,
                        String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
                  layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewD_Sprint__GENERATED" + "_" + callerID_,
                        String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
                  // Only the file paths follow the new caller; the columns, source and filter form
                  // built earlier are kept.
                  journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                  journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                  journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
              }
          }
      }

      /// <summary>
      /// Refreshes journal parameter container (must be set before showing journal controll).
      /// </summary>
      /// <returns>Journal parameter container</returns>
      public BELLERIA.GUI.Win.IFDJournalParametersContainer JournalParametersContainer
      {
          get{
              // Later reads return the cached container even if the managers were changed by Init
              // afterwards.
              if (journalParametersContainer_ != null) return journalParametersContainer_;

              // Both layout helpers are named with the caller ID current at the first read.
              layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewD_Sprint__GENERATED" + "_" + callerID_, 
                    String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);

              layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewD_Sprint__GENERATED" + "_" + callerID_,
                    String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);

              // Column captions are looked up in the resources of the JournalUserControl type.
              System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));

              string journalName = String.Empty;

                    
              journalName =  "Sprint";

              // The BLL journal manager provides the base container that the GUI container wraps
              // below.
              BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewD_Sprint__GENERATED.JournalManager(this.manager_);
              
              journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainerEx(this.BLLJournalManager.JournalParametersContainer, this.guiManager_);

              // Every action flag is switched off here.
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

              journalParametersContainer_.CodeName = "journal_viewD_Sprint__GENERATED" + "_" + callerID_;
              journalParametersContainer_.JournalName = "Sprint";
              journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
              journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
              journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

              string headerText = String.Empty;
              // A missing resource or failed lookup is caught and ignored, and a blank result
              // falls back to the English caption.
              try
              {
                      headerText = resources.GetString("journal_viewD_Sprint__GENERATED_SprintName.HeaderText");
                      if (String.IsNullOrWhiteSpace(headerText))
                      {
                            headerText = "Sprint Name";
                      }
              }
              catch
              {
              }
              // Sprint name sorts as text; the three date columns below sort with AsDate.
              journalParametersContainer_.AddJournalColumn("SprintName", "Sprint Name", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);
                    

              try
              {
                      headerText = resources.GetString("journal_viewD_Sprint__GENERATED_DeadlineDT.HeaderText");
                      if (String.IsNullOrWhiteSpace(headerText))
                      {
                            headerText = "Deadline";
                      }
              }
              catch
              {
              }
              journalParametersContainer_.AddJournalColumn("DeadlineDT", "Deadline", BELLERIA.BLL.ColumnSortType.AsDate, true, false, String.Empty);
                    

              try
              {
                      headerText = resources.GetString("journal_viewD_Sprint__GENERATED_ThemeRef.HeaderText");
                      if (String.IsNullOrWhiteSpace(headerText))
                      {
                            headerText = "Theme";
                      }
              }
              catch
              {
              }
              journalParametersContainer_.AddJournalColumn("ThemeRef", "Theme", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);
                    

              try
              {
                      headerText = resources.GetString("journal_viewD_Sprint__GENERATED_StartDT.HeaderText");
                      if (String.IsNullOrWhiteSpace(headerText))
                      {
                            headerText = "Start Date";
                      }
              }
              catch
              {
              }
              journalParametersContainer_.AddJournalColumn("StartDT", "Start Date", BELLERIA.BLL.ColumnSortType.AsDate, true, false, String.Empty);
                    

              try
              {
                      headerText = resources.GetString("journal_viewD_Sprint__GENERATED_EndDT.HeaderText");
                      if (String.IsNullOrWhiteSpace(headerText))
                      {
                            headerText = "End Date";
                      }
              }
              catch
              {
              }
              journalParametersContainer_.AddJournalColumn("EndDT", "End Date", BELLERIA.BLL.ColumnSortType.AsDate, true, false, String.Empty);
                    

              try
              {
                      headerText = resources.GetString("journal_viewD_Sprint__GENERATED_OwnerRef.HeaderText");
                      if (String.IsNullOrWhiteSpace(headerText))
                      {
                            headerText = "Owner";
                      }
              }
              catch
              {
              }
              journalParametersContainer_.AddJournalColumn("OwnerRef", "Owner", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);
                    
                    
              // The source is added with a null filter.
              BELLERIA.IFDFilter filterJournalSources = null;

              journalParametersContainer_.AddSource("viewD_Sprint", filterJournalSources);
                    

              	// Each journal column maps to the same-named column of the "viewD_Sprint" view, so
              	// these names must match the AddJournalColumn names above.
              	journalParametersContainer_.AddViewColumn("SprintName", "viewD_Sprint", "SprintName");
                
              	journalParametersContainer_.AddViewColumn("DeadlineDT", "viewD_Sprint", "DeadlineDT");
                
              	journalParametersContainer_.AddViewColumn("ThemeRef", "viewD_Sprint", "ThemeRef");
                
              	journalParametersContainer_.AddViewColumn("StartDT", "viewD_Sprint", "StartDT");
                
              	journalParametersContainer_.AddViewColumn("EndDT", "viewD_Sprint", "EndDT");
                
              	journalParametersContainer_.AddViewColumn("OwnerRef", "viewD_Sprint", "OwnerRef");
                    
              

              // The filter form is set up only after columns and source are added, so it sees the
              // full container.
              JournalFilter jFilter = new JournalFilter();
              jFilter.Init(journalParametersContainer_);
              journalParametersContainer_.FilterForm = jFilter;


              return journalParametersContainer_;
          }
      }

      /// <summary>
      /// Creating journal parameter container (must be called, before creating journal controll).
      /// </summary>
      /// <param name="manager">Reference to the document manager.</param>
      /// <param name="guiManager">Reference to the gui manager.</param>
      public JournalManager(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
      {
          // No container is built here; that waits for the first read of
          // JournalParametersContainer.
          manager_ = manager;
          guiManager_ = guiManager;
      }//public JournalManager(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)

      public bool Init(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
      {
          // If either argument is null, false is returned and both existing managers are kept. A
          // container built earlier is not rebuilt for the new managers.
          if ((manager == null) || (guiManager == null)) return false;
          manager_ = manager;
          guiManager_ = guiManager;

          return true;
      }//public bool Init(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)

      /// <summary>
      /// Shows journal form.
      /// </summary>
      public void JournalFormShow()
      {
          // Returns without showing anything when either manager is missing.
          if ((manager_ == null) || (guiManager_ == null)) return;

          // Each call builds a new form and shows it modally.
          Form frm = JournalForm;
          frm.ShowDialog();
      }//public void JournalFormShow()

      public System.Windows.Forms.Form JournalForm
      {
          get{
          if ((manager_ == null) || (guiManager_ == null)) return null;
              JournalForm jForm = new JournalForm();
              // The form gets this manager rather than the container.
              jForm.Init(this);

              return jForm;
          }
      }

      public System.Windows.Forms.UserControl JournalUserControl
      {
          get
          {
              if ((manager_ == null) || (guiManager_ == null)) return null;

              JournalUserControl jUserControl = new JournalUserControl();

              // Passes BLLJournalManager, which stays null unless JournalParametersContainer has
              // been read before this.
              jUserControl.Init(this, this.BLLJournalManager);

              return jUserControl;
          }
      }


      /// <summary>
      /// Shows journal filter form.
      /// </summary>
      public System.Windows.Forms.DialogResult JournalFilterFormShow()
      {
          // Abort is the result when either manager is missing, as no dialog is shown.
          if ((manager_ == null) || (guiManager_ == null)) return System.Windows.Forms.DialogResult.Abort;

          Form frm = JournalFilterForm;

          return frm.ShowDialog();
      }//public System.Windows.Forms.DialogResult JournalFilterFormShow()


      public System.Windows.Forms.Form JournalFilterForm
      {
          get{
          if ((manager_ == null) || (guiManager_ == null)) return null;
              JournalFilterForm jForm = new JournalFilterForm();
              // Reading JournalParametersContainer here builds the container on first use, so the
              // filter form can be the first thing a caller opens.
              jForm.Init(JournalParametersContainer);

              return jForm;
          }
      }

      public System.Windows.Forms.UserControl JournalFilterUserControl
      {
          get
          {
              if ((manager_ == null) || (guiManager_ == null)) return null;

              JournalFilterUserControl jUserControl = new JournalFilterUserControl();
              // Shares the same cached container as the filter form.
              jUserControl.Init(JournalParametersContainer);

              return jUserControl;
          }
      }


      public System.Resources.ResourceManager JournalResourceManager
      {
          // Comes from this project's own resources, not the JournalUserControl resources used for
          // column captions.
          get { return Properties.Resources.ResourceManager; }
      }


      #endregion
  }//public class JournalManager: FDGUIInterfaces.IGUIJournalManager

}//namespace BELLERIA.GUI.Win.Journal.journal_viewD_Sprint__GENERATED
