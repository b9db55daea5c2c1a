/*
 * Builds and hands out the window parts of a journal over the view viewFD_DEV_BUGLISTBugs: a modal
 * form, an embeddable user control, a filter form and a filter user control. All of them share one
 * lazily built parameters container. That container holds fourteen columns, the data source, the
 * column-to-view mappings, the settings file names and a filter dialog. The document manager and
 * GUI manager come from the constructor or Init. While either is null, every UI getter returns
 * null and the show methods do nothing or return Abort. Setting CallerID to a new value renames
 * the container and re-points its settings files at per-caller layout files.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL;
using BELLERIA.GUI.Common.Types;
using static BELLERIA.Common.IconManager;
using BELLERIA.BLL.Common;


namespace BELLERIA.GUI.Win.Journal.journal_viewFD_DEV_BUGLISTBugs__GENERATED
{
  /// <summary>
  /// One instance owns one parameters container, while each form or control it hands out is a new
  /// object.
  /// </summary>
  public class JournalManager : IGUIJournalManager
  {

    #region Публичные свойства
    //-------------------------------------------------------------------------------------------
    public BELLERIA.BLL.IDocumentManager Manager
    {
      get
      {
        return this.manager_;
      }
      // Does not touch a parameters container that is already built; that container was created
      // with the manager in place at the time.
      set
      {
        this.manager_ = value;
      }
    }
    //-------------------------------------------------------------------------------------------
    //-------------------------------------------------------------------------------------------
    public IGUIManager GUIManager
    {
      get
      {
        return this.guiManager_;
      }
      set
      {
        this.guiManager_ = value;
      }
    }
    //-------------------------------------------------------------------------------------------
    //-------------------------------------------------------------------------------------------
    public string DocumentType
    {
      // Read-only here; it keeps its initial empty string unless a derived class assigns the
      // protected field.
      get
      {
        return this.documentType_;
      }
    }
    //-------------------------------------------------------------------------------------------
    //-------------------------------------------------------------------------------------------
    public string CallerID
    {
      get
      {
        return this.callerID_;
      }
      set
      {
        // The new ID is stored before the container is read. If the container does not exist yet,
        // it is built with this ID, and the check below then finds the suffix already in place.
        this.callerID_ = value;
        // Example: with callerID_ "42", the container is changed only when CodeName does not end
        // in "_42", so setting the same ID twice changes nothing. Reading the container here needs
        // manager_ to be set, because building it and the layout helpers uses
        // manager_.SessionInfo.
        if (!this.JournalParametersContainer.CodeName.EndsWith("_" + this.callerID_))
        {
          this.JournalParametersContainer.CodeName = "journal_viewFD_DEV_BUGLISTBugs__GENERATED_" + this.callerID_;
          layoutHelper_ = null;
          // Both layout helpers are recreated under the new code name, and the three settings file
          // paths are taken from them. The columns, source and filter dialog already in the
          // container are kept.
          layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewFD_DEV_BUGLISTBugs__GENERATED_" + this.callerID_, string.Empty, string.Empty, this.manager_.SessionInfo.PathLayouts);
          layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewFD_DEV_BUGLISTBugs__GENERATED_" + this.callerID_, string.Empty, string.Empty, this.manager_.SessionInfo.PathLayouts);
          // SettingsFilterFile comes from the journal layout's extra-properties file, while
          // SettingsFilterDataFile comes from the separate filter-data layout helper.
          this.journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
          this.journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
          this.journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
        }
        
      }
    }
    //-------------------------------------------------------------------------------------------
    //-------------------------------------------------------------------------------------------
    public IFDJournalParametersContainer JournalParametersContainer
    {
      get
      {
        // Built once per JournalManager; every later read, including those from the filter forms
        // and the CallerID setter, gets the same object.
        if (this.journalParametersContainer_ != null)
          return this.journalParametersContainer_;

        // Needs manager_ to be non-null, because the layout path comes from
        // manager_.SessionInfo.PathLayouts. The code name joins a fixed prefix and callerID_, so
        // an empty callerID_ gives a name that ends in an underscore.
        layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewFD_DEV_BUGLISTBugs__GENERATED_" + callerID_, string.Empty, string.Empty, this.manager_.SessionInfo.PathLayouts);
        layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewFD_DEV_BUGLISTBugs__GENERATED_" + callerID_, string.Empty, string.Empty, this.manager_.SessionInfo.PathLayouts);
        // Header texts are looked up in the resources of JournalUserControl, under keys made of
        // the prefix, the column name and ".HeaderText".
        System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));
        string sectionId = string.Empty;

        // The section ID passed to the container is fixed and does not depend on callerID_.
        sectionId = "FD_DEV_BUG_LIST";
        journalParametersContainer_ = new FDJournalParametersContainer(manager_, this.guiManager_, sectionId );
        // Every Allow flag is set to false: add, open, edit, delete, action, filter, report,
        // search, settings, drop and refresh.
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

        // Uses the same code name pattern that the CallerID setter checks, so a later CallerID
        // with the same ID leaves this container as it is.
        journalParametersContainer_.CodeName = "journal_viewFD_DEV_BUGLISTBugs__GENERATED_" + callerID_;
        // The journal's display name is set from a literal, not read from resources.
        journalParametersContainer_.JournalName = @"Описание ошибки/замечания";

        journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
        journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
        journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

        string asptxt = string.Empty;
        
        // Each lookup sits in its own try with an empty catch, so a missing resource or resource
        // error skips only that lookup and building carries on; a blank result falls back to the
        // built-in text.
        try
        {
            // Only the key differs between the lookup blocks below; the column name inside each
            // key matches the first argument of the AddJournalColumn call that follows it.
            asptxt = res.GetString("journal_viewFD_DEV_BUGLISTBugs__GENERATED_BugDateDetection.HeaderText");
            if (string.IsNullOrWhiteSpace(asptxt))
            {
              asptxt = @"Дата обнаружения";
            }
        }
        catch { }
         
        // Columns are registered by view field name and header text. The sort types are Asc for
        // the four date columns, Desc for BugNumber, and AsString for the text and reference
        // columns.
        journalParametersContainer_.AddJournalColumn("BugDateDetection", @"Дата обнаружения", ColumnSortType.Asc, true, false, string.Empty);
        
        try
        {
            asptxt = res.GetString("journal_viewFD_DEV_BUGLISTBugs__GENERATED_ApplicationCorrectVersion.HeaderText");
            if (string.IsNullOrWhiteSpace(asptxt))
            {
              asptxt = @"Версия исправленного  приложения";
            }
        }
        catch { }
         
        journalParametersContainer_.AddJournalColumn("ApplicationCorrectVersion", @"Версия исправленного  приложения", ColumnSortType.AsString, true, false, string.Empty);
        
        try
        {
            asptxt = res.GetString("journal_viewFD_DEV_BUGLISTBugs__GENERATED_BugDateOpen.HeaderText");
            if (string.IsNullOrWhiteSpace(asptxt))
            {
              asptxt = @"Дата создания";
            }
        }
        catch { }
         
        journalParametersContainer_.AddJournalColumn("BugDateOpen", @"Дата создания", ColumnSortType.Asc, true, false, string.Empty);
        
        try
        {
            asptxt = res.GetString("journal_viewFD_DEV_BUGLISTBugs__GENERATED_ApplicationErrorVersion.HeaderText");
            if (string.IsNullOrWhiteSpace(asptxt))
            {
              asptxt = @"Версия приложения";
            }
        }
        catch { }
         
        journalParametersContainer_.AddJournalColumn("ApplicationErrorVersion", @"Версия приложения", ColumnSortType.AsString, true, false, string.Empty);
        
        try
        {
            asptxt = res.GetString("journal_viewFD_DEV_BUGLISTBugs__GENERATED_BugCorrector.HeaderText");
            if (string.IsNullOrWhiteSpace(asptxt))
            {
              asptxt = @"Исправляющий";
            }
        }
        catch { }
         
        journalParametersContainer_.AddJournalColumn("BugCorrector", @"Исправляющий", ColumnSortType.AsString, true, false, string.Empty);
        
        try
        {
            asptxt = res.GetString("journal_viewFD_DEV_BUGLISTBugs__GENERATED_BugReporterUser.HeaderText");
            if (string.IsNullOrWhiteSpace(asptxt))
            {
              asptxt = @"Сообщил";
            }
        }
        catch { }
         
        journalParametersContainer_.AddJournalColumn("BugReporterUser", @"Сообщил", ColumnSortType.AsString, true, false, string.Empty);
        
        try
        {
            asptxt = res.GetString("journal_viewFD_DEV_BUGLISTBugs__GENERATED_Component.HeaderText");
            if (string.IsNullOrWhiteSpace(asptxt))
            {
              asptxt = @"Компонент";
            }
        }
        catch { }
         
        journalParametersContainer_.AddJournalColumn("Component", @"Компонент", ColumnSortType.AsString, true, false, string.Empty);
        
        try
        {
            asptxt = res.GetString("journal_viewFD_DEV_BUGLISTBugs__GENERATED_BugNumber.HeaderText");
            if (string.IsNullOrWhiteSpace(asptxt))
            {
              asptxt = @"Номер";
            }
        }
        catch { }
         
        // BugNumber is the only column registered with Desc.
        journalParametersContainer_.AddJournalColumn("BugNumber", @"Номер", ColumnSortType.Desc, true, false, string.Empty);
        
        try
        {
            asptxt = res.GetString("journal_viewFD_DEV_BUGLISTBugs__GENERATED_BugFixDate.HeaderText");
            if (string.IsNullOrWhiteSpace(asptxt))
            {
              asptxt = @"Дата исправления";
            }
        }
        catch { }
         
        journalParametersContainer_.AddJournalColumn("BugFixDate", @"Дата исправления", ColumnSortType.Asc, true, false, string.Empty);
        
        try
        {
            asptxt = res.GetString("journal_viewFD_DEV_BUGLISTBugs__GENERATED_ImportanceRef.HeaderText");
            if (string.IsNullOrWhiteSpace(asptxt))
            {
              asptxt = @"Важность";
            }
        }
        catch { }
         
        journalParametersContainer_.AddJournalColumn("ImportanceRef", @"Важность", ColumnSortType.AsString, true, false, string.Empty);
        
        try
        {
            asptxt = res.GetString("journal_viewFD_DEV_BUGLISTBugs__GENERATED_BugResolution.HeaderText");
            if (string.IsNullOrWhiteSpace(asptxt))
            {
              asptxt = @"Резолюция";
            }
        }
        catch { }
         
        journalParametersContainer_.AddJournalColumn("BugResolution", @"Резолюция", ColumnSortType.AsString, true, false, string.Empty);
        
        try
        {
            asptxt = res.GetString("journal_viewFD_DEV_BUGLISTBugs__GENERATED_Notes.HeaderText");
            if (string.IsNullOrWhiteSpace(asptxt))
            {
              asptxt = @"Примечания (последовательность действий)";
            }
        }
        catch { }
         
        journalParametersContainer_.AddJournalColumn("Notes", @"Примечания (последовательность действий)", ColumnSortType.AsString, true, false, string.Empty);
        
        try
        {
            asptxt = res.GetString("journal_viewFD_DEV_BUGLISTBugs__GENERATED_ApplicationRef.HeaderText");
            if (string.IsNullOrWhiteSpace(asptxt))
            {
              asptxt = @"Приложение";
            }
        }
        catch { }
         
        journalParametersContainer_.AddJournalColumn("ApplicationRef", @"Приложение", ColumnSortType.AsString, true, false, string.Empty);
        
        try
        {
            asptxt = res.GetString("journal_viewFD_DEV_BUGLISTBugs__GENERATED_Subject.HeaderText");
            if (string.IsNullOrWhiteSpace(asptxt))
            {
              asptxt = @"Название";
            }
        }
        catch { }
         
        // Subject is the last of the fourteen columns; the container receives them in the order of
        // these calls.
        journalParametersContainer_.AddJournalColumn("Subject", @"Название", ColumnSortType.AsString, true, false, string.Empty);

        // No filter object is attached to the source, so null is passed to AddSource.
        BELLERIA.IFDFilter journalFilter = null;
        
        
        // The journal's only data source; every AddViewColumn below refers to it by this same
        // name.
        journalParametersContainer_.AddSource("viewFD_DEV_BUGLISTBugs", journalFilter);
        
        // These fourteen mappings match the fourteen AddJournalColumn calls one to one, pairing
        // each journal column with the view field of the same name, so adding a column means
        // adding both calls.
        journalParametersContainer_.AddViewColumn("BugDateDetection", "viewFD_DEV_BUGLISTBugs", "BugDateDetection");
        
        journalParametersContainer_.AddViewColumn("ApplicationCorrectVersion", "viewFD_DEV_BUGLISTBugs", "ApplicationCorrectVersion");
        
        journalParametersContainer_.AddViewColumn("BugDateOpen", "viewFD_DEV_BUGLISTBugs", "BugDateOpen");
        
        journalParametersContainer_.AddViewColumn("ApplicationErrorVersion", "viewFD_DEV_BUGLISTBugs", "ApplicationErrorVersion");
        
        journalParametersContainer_.AddViewColumn("BugCorrector", "viewFD_DEV_BUGLISTBugs", "BugCorrector");
        
        journalParametersContainer_.AddViewColumn("BugReporterUser", "viewFD_DEV_BUGLISTBugs", "BugReporterUser");
        
        journalParametersContainer_.AddViewColumn("Component", "viewFD_DEV_BUGLISTBugs", "Component");
        
        journalParametersContainer_.AddViewColumn("BugNumber", "viewFD_DEV_BUGLISTBugs", "BugNumber");
        
        journalParametersContainer_.AddViewColumn("BugFixDate", "viewFD_DEV_BUGLISTBugs", "BugFixDate");
        
        journalParametersContainer_.AddViewColumn("ImportanceRef", "viewFD_DEV_BUGLISTBugs", "ImportanceRef");
        
        journalParametersContainer_.AddViewColumn("BugResolution", "viewFD_DEV_BUGLISTBugs", "BugResolution");
        
        journalParametersContainer_.AddViewColumn("Notes", "viewFD_DEV_BUGLISTBugs", "Notes");
        
        journalParametersContainer_.AddViewColumn("ApplicationRef", "viewFD_DEV_BUGLISTBugs", "ApplicationRef");
        
        journalParametersContainer_.AddViewColumn("Subject", "viewFD_DEV_BUGLISTBugs", "Subject");
        


        // Init receives the container only after the columns, source and mappings have all been
        // added, so the dialog is given the complete set.
        JournalFilter filterDialog = new JournalFilter();
        filterDialog.Init(journalParametersContainer_);

        journalParametersContainer_.FilterForm = filterDialog;

        return journalParametersContainer_;
      }
    }

    //-------------------------------------------------------------------------------------------

    #endregion Публичные свойства

    #region Защищенные члены класса
    //-------------------------------------------------------------------------------------------
    protected IFDJournalParametersContainer journalParametersContainer_ = null;
    /// <summary>
    /// Required by every UI getter and show method, and by building the container through
    /// SessionInfo.PathLayouts.
    /// </summary>
    protected IDocumentManager              manager_ = null;
    protected IGUIManager                   guiManager_ = null;
    protected string                        documentType_ = string.Empty;
    /// <summary>
    /// Empty by default; it forms the suffix of the code name and of the layout file names.
    /// </summary>
    protected string                        callerID_ = string.Empty;
    /// <summary>
    /// Journal layout helper, the source of SettingsFile and SettingsFilterFile; it is recreated
    /// when the container is built and when a new caller ID changes the code name.
    /// </summary>
    protected LayoutHelper layoutHelper_ = null;
    /// <summary>
    /// Filter-data layout helper, the source of SettingsFilterDataFile.
    /// </summary>
    protected LayoutHelper layoutHelper_FilterData_ = null;

    //-------------------------------------------------------------------------------------------
    #endregion Защищенные члены класса

    #region Открытые методы класса
    //-------------------------------------------------------------------------------------------
    //-------------------------------------------------------------------------------------------
    public JournalManager(BELLERIA.BLL.IDocumentManager manager, IGUIManager guiManager)
    {
      // Stores the arguments as given, null included; Init can replace them later.
      this.manager_ = manager;
      this.guiManager_ = guiManager;
    }
    //-------------------------------------------------------------------------------------------
    //-------------------------------------------------------------------------------------------
    public bool Init(BELLERIA.BLL.IDocumentManager manager, IGUIManager guiManager)
    {
      // Rejects a null argument before assigning either field, so a failed call leaves both
      // previous values unchanged.
      if (manager == null || guiManager == null)
        return false;

      this.manager_ = manager;
      this.guiManager_ = guiManager;

      return true;
    }
    //-------------------------------------------------------------------------------------------
    //-------------------------------------------------------------------------------------------
    public void JournalFormShow()
    {
      // Does nothing until both managers are set; otherwise it shows a newly built journal form
      // modally and ignores its result.
      if (this.manager_ == null || this.guiManager_ == null)
        return;

      Form journalForm = this.JournalForm;

      journalForm.ShowDialog();
    }
    //-------------------------------------------------------------------------------------------
    //-------------------------------------------------------------------------------------------
    public Form JournalForm
    {
      get
      {
        if (this.manager_ == null || this.guiManager_ == null)
          return null;

        // A new form is built on each read and initialised with this manager itself, not with the
        // container.
        JournalForm journalForm = new JournalForm();

        journalForm.Init(this);

        return journalForm;
      }
    }
    //-------------------------------------------------------------------------------------------
    //-------------------------------------------------------------------------------------------
    public UserControl JournalUserControl
    {
      get
      {
        if (this.manager_ == null || this.guiManager_ == null)
          return null;

        // Like JournalForm, each read gives a new control initialised with this manager.
        JournalUserControl journalUserControl = new JournalUserControl();

        journalUserControl.Init(this);

        return journalUserControl;
      }
    }
    //-------------------------------------------------------------------------------------------
    //-------------------------------------------------------------------------------------------
    public DialogResult JournalFilterFormShow()
    {
      // Abort tells the caller the dialog was not shown because a manager is missing.
      if (this.manager_ == null || this.guiManager_ == null)
        return DialogResult.Abort;

      Form journalFilterForm = this.JournalFilterForm;

      return journalFilterForm.ShowDialog();
    }
    //-------------------------------------------------------------------------------------------
    //-------------------------------------------------------------------------------------------
    public Form JournalFilterForm
    {
      get
      {
        if (this.manager_ == null || this.guiManager_ == null)
          return null;

        JournalFilterForm journalFilterForm = new JournalFilterForm();

        // Reading JournalParametersContainer here builds it on first use, so the filter form and
        // filter control share one container with the journal.
        journalFilterForm.Init(this.JournalParametersContainer);

        return journalFilterForm;
      }
    }
    //-------------------------------------------------------------------------------------------
    //-------------------------------------------------------------------------------------------
    public UserControl JournalFilterUserControl
    {
      get
      {
        if (this.manager_ == null || this.guiManager_ == null)
          return null;

        JournalFilterUserControl journalFilterUserControl = new JournalFilterUserControl();

        journalFilterUserControl.Init(this.JournalParametersContainer);

        return journalFilterUserControl;
      }
    }
    //-------------------------------------------------------------------------------------------
    //-------------------------------------------------------------------------------------------
    public ResourceManager JournalResourceManager
    {
      get
      {
        // The project-wide resource set, separate from the per-control resources read for column
        // headers.
        return BELLERIA.GUI.Win.Journal.journal_viewFD_DEV_BUGLISTBugs__GENERATED.Properties.Resources.ResourceManager;
      }
    }
    //-------------------------------------------------------------------------------------------

    #endregion Открытые методы класса
  }

}
