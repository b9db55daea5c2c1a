/*
 * Serves as the GUI entry point for the "Contact" journal over the view viewD_Contact. It keeps
 * the document and GUI managers and builds the journal's parameters container on the first read of
 * JournalParametersContainer, then caches it. That container holds the permissions, the three
 * columns, the source with its view columns and the filter form. Forms and user controls are
 * created fresh on each property read. The CallerID setter folds the caller into the code name and
 * the layout file names, so each caller keeps its own layout and filter files.
 */
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Journal;
using BELLERIA.GUI.Common.Types;
using BELLERIA.BLL.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Journal.journal_viewD_Contact__GENERATED;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using ourMessageBox = System.Windows.Forms.MessageBox;
using BELLERIA.Resources;
using BELLERIA.Constants;
using static BELLERIA.Common.IconManager;
using BELLERIA.GUI.Common;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Contact__GENERATED
{
  #region Generated

  //
  // Do not change the contents of this part of the method, because this code
  // will be overwritten if you recreate the file.
  //
  public partial class JournalManager : IGUIJournalManager
  {

    /// <summary>
    /// Document manager pointer
    /// </summary>
    public IDocumentManager Manager
    {
      get
      {
        return manager_;
      }
      set
      {
        // Setting a new manager after the container exists does not rebuild the layout helpers, so
        // their paths stay those taken from the earlier manager's SessionInfo.
        manager_ = value;
      }
    }

    /// <summary>
    /// GUI manager pointer
    /// </summary>
    public IGUIManager GUIManager
    {
      get
      {
        return guiManager_;
      }
      set
      {
        guiManager_ = value;
      }
    }

    /// <summary>
    /// Document type of this journal
    /// </summary>
    public string DocumentType
    {
      get
      {
        return documentType_;
      }
    }

    /// <summary>
    /// Define caller identifier for persistence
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
        // Reading JournalParametersContainer here builds the container if needed, and callerID_ is
        // already set by then. A freshly built container therefore already ends with the new
        // suffix, and this block is skipped. For example, with callerID "Main" the code name is
        // "journal_viewD_Contact__GENERATED_Main", and setting "Main" again changes nothing.
        if (!((IFDBLLJournalParametersContainer)JournalParametersContainer).CodeName.EndsWith(("_"+callerID_).ToString()))
        {
          // We only want to init it once. At least the journal will update its
          // position as indicated. From now on, it's up to the user.
          ((IFDBLLJournalParametersContainer)JournalParametersContainer).CodeName = "journal_viewD_Contact__GENERATED" + "_" + callerID_;
          layoutHelper_ = null;
          // Both helpers are rebuilt from the suffixed name so that the settings files written
          // below point at this caller's layout and filter data.
          layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewD_Contact__GENERATED"+"_"+callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);

          layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewD_Contact__GENERATED"+"_"+callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);

          ((IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFile = layoutHelper_.FileName;
          ((IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
          ((IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
        }
      }
    }

    #endregion

    /// <summary>
    /// This journal's parameters container
    /// </summary>
    public IFDJournalParametersContainer JournalParametersContainer
    {
      // Lazily builds the container once; manager_ must already be set, because
      // SessionInfo.PathLayouts is read without a null check.
      get
      {
        // Return the journal if inited

        if (journalParametersContainer_ != null)
          return journalParametersContainer_;

        // Initialize the layout helper. It will ensure we have a 
        // non-null file name for layout

        layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewD_Contact__GENERATED"+"_"+callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);

        // A second helper of type JournalFilterData supplies the separate file for saved filter
        // data.
        layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewD_Contact__GENERATED"+"_"+callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);

		// Resource manager for column headers
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));

        #region Generated

        //
        // Do not change the contents of the part of the method, because this code
        // will be overwritten if you recreate the file.
        //
        string str = String.Empty;

        str = "Contact";

        // BLLJournalManager

        BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewD_Contact__GENERATED.JournalManager(manager_);

        // journalParametersContainer_

        journalParametersContainer_ = new FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);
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
        ((IFDBLLJournalParametersContainer)journalParametersContainer_).CodeName = "journal_viewD_Contact__GENERATED" + "_"+callerID_;
        ((IFDBLLJournalParametersContainer)journalParametersContainer_).JournalName = "Contact";
        ((IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFile = layoutHelper_.FileName;
        ((IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
        ((IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

        String columnDisplayName = String.Empty;

        // Email

        columnDisplayName = "Contact email";
        // The default header is set first; if GetString throws, the assignment never happens and
        // the default stays. If it returns null or blank, the check below restores the default. A
        // resource value replaces it only when it is non-blank.
        try { 
          columnDisplayName = resources.GetString("journal_viewD_Contact__GENERATED_Email.HeaderText");
          if(String.IsNullOrWhiteSpace(columnDisplayName))
            columnDisplayName = "Contact email";
        }
        catch{}

        ((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("Email", columnDisplayName, ColumnSortType.None, true, false, "");
        // AccountRef

        columnDisplayName = "Account";
        // Same fallback pattern, with "Account" as the default header.
        try { 
          columnDisplayName = resources.GetString("journal_viewD_Contact__GENERATED_AccountRef.HeaderText");
          if(String.IsNullOrWhiteSpace(columnDisplayName))
            columnDisplayName = "Account";
        }
        catch{}

        ((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("AccountRef", columnDisplayName, ColumnSortType.None, true, false, "");
        // CRM_ID

        columnDisplayName = "Integration CRM Contact ID";
        // Same fallback pattern, with "Integration CRM Contact ID" as the default header.
        try { 
          columnDisplayName = resources.GetString("journal_viewD_Contact__GENERATED_CRM_ID.HeaderText");
          if(String.IsNullOrWhiteSpace(columnDisplayName))
            columnDisplayName = "Integration CRM Contact ID";
        }
        catch{}

        ((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("CRM_ID", columnDisplayName, ColumnSortType.None, true, false, "");
        
		// Sources and view columns

  			IFDFilter preSelectFilter = null;
        ((IFDBLLJournalParametersContainer)journalParametersContainer_).AddSource("viewD_Contact", preSelectFilter);
        ((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Email", "viewD_Contact", "Email");
  			((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("AccountRef", "viewD_Contact", "AccountRef");
  			((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("CRM_ID", "viewD_Contact", "CRM_ID");

        // The filter is initialized with the fully populated container, after all columns and the
        // source are added, and then attached as its FilterForm.
        JournalFilter filter = new JournalFilter();
        filter.Init(journalParametersContainer_);
        journalParametersContainer_.FilterForm = filter;

        // The container is now cached in journalParametersContainer_, so later reads return at the
        // null check above.
        return journalParametersContainer_;
        #endregion
      }
    }

    //
    // Data storage
    //

    protected IFDJournalParametersContainer journalParametersContainer_ = null;
    protected IDocumentManager manager_ = null;
    protected IGUIManager guiManager_ = null;
    protected String documentType_ = string.Empty;
    /// <summary>
    /// With the default empty callerID_, the code name becomes "journal_viewD_Contact__GENERATED_"
    /// with a trailing underscore.
    /// </summary>
    protected String callerID_ = string.Empty;
    protected LayoutHelper layoutHelper_ = null;
    protected LayoutHelper layoutHelper_FilterData_ = null;
    protected IBLLJournalManager BLLJournalManager = null;


    /// <summary>
    /// Constructor
    /// </summary>
    public JournalManager(IDocumentManager manager, IGUIManager guiManager)
    {
      // The constructor accepts null managers; every form and control accessor then returns null
      // or does nothing until Init supplies both.
      manager_ = manager;
      guiManager_ = guiManager;
    }


    /// <summary>
    /// Initializes the manager with given manager and gui managers
    /// </summary>
    /// <param name="manager"></param>
    /// <returns></returns>
    public bool Init(IDocumentManager manager, IGUIManager guiManager)
    {
      // On a null argument it returns false and leaves the previously stored managers unchanged.
      if (manager == null || guiManager == null)
        return false;
      manager_ = manager;
      guiManager_ = guiManager;
      return true;
    }

    /// <summary>
    /// Shows journal Form
    /// </summary>
    public void JournalFormShow()
    {
      // Returns silently when a manager is missing, so no dialog appears and the caller gets no
      // signal.
      if (manager_ == null || guiManager_ == null)
        return;

      // The JournalForm getter builds a new form on every read, so this shows a new instance each
      // time.
      Form form = this.JournalForm;
      form.ShowDialog();
    }

    /// <summary>
    /// Returns journal form
    /// </summary>
    public Form JournalForm
    {
      get
      {
        if (manager_ == null || guiManager_ == null)
          return null;
        // A new form is built and initialized with this manager on every read; callers that need
        // one instance must keep the returned reference.
        JournalForm form = new JournalForm();
        form.Init(this);
        return form;
      }
    }

    /// <summary>
    /// Returns journal User Control
    /// </summary>
    public UserControl JournalUserControl
    {
      get
      {
        if (manager_ == null || guiManager_ == null)
          return null;
        // The control receives BLLJournalManager directly, which is set only once
        // JournalParametersContainer has been read.
        JournalUserControl control = new JournalUserControl();
        control.Init(this, BLLJournalManager);
        return control;
      }
    }


    /// <summary>
    /// Shows journal Filter Form
    /// </summary>
    public DialogResult JournalFilterFormShow()
    {
      // Abort is returned as the result for missing managers, so callers can tell it apart from OK
      // or Cancel.
      if (manager_ == null || guiManager_ == null)
        return DialogResult.Abort;

      Form form = this.JournalFilterForm;
      return form.ShowDialog();
    }

    /// <summary>
    /// Returns journal Filter form
    /// </summary>
    public Form JournalFilterForm
    {
      get
      {
        if (manager_ == null || guiManager_ == null)
          return null;
        JournalFilterForm form = new JournalFilterForm();
        // Going through the property rather than the field makes sure the container is built
        // before the form uses it.
        form.Init(JournalParametersContainer);
        return form;
      }
    }


    /// <summary>
    /// Returns journal Filter user control
    /// </summary>
    public UserControl JournalFilterUserControl
    {
      get
      {
        if (manager_ == null || guiManager_ == null)
          return null;
        JournalFilterUserControl control = new JournalFilterUserControl();
        // As with the filter form, the property read builds the container on first use.
        control.Init(JournalParametersContainer);
        return control;
      }
    }


    /// <summary>
    /// Returns journal resources manager
    /// </summary>
    public ResourceManager JournalResourceManager
    {
      get
      {
        // Returns the resource manager of this assembly's generated Properties.Resources.
        return BELLERIA.GUI.Win.Journal.journal_viewD_Contact__GENERATED.Properties.Resources.ResourceManager;
      }
    }
  }
}
