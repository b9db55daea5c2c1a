/*
 * Sets up a read-only journal over the viewFD_DEV_BUGLISTBugs source. It lazily builds one
 * parameters container that describes fourteen columns, their sort types and their source fields,
 * and it hands that container or itself to the forms and user controls it creates. The two
 * managers come from the constructor or from Init, and each form or control member first checks
 * that both are set. JournalParametersContainer is built on first read and cached, so later reads
 * return the same object. Setting CallerID rebinds the container's code name and settings file
 * paths to the new caller, which gives each caller its own layout files.
 */
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common.Types;

namespace BELLERIA.GUI.Win.Journal.journal_viewFD_DEV_BUGLISTBugs_Fixed_GENERATED
{
  /// <summary>
  /// All state lives in the protected fields further down, so a subclass can reach it directly.
  /// </summary>
  public class JournalManager : 
    IGUIJournalManager
  {
    #region Properties

    public IDocumentManager Manager
    {
      get {return manager_;          }
      set {manager_ = value;         }
    }

    public IGUIManager GUIManager
    {
      get {return guiManager_;                    }
      set {guiManager_ = value;                   }
    }

    public string DocumentType
    {
      get {return documentType_;}
    }

    public string CallerID
    {
      get {return callerID_;   }
      set 
      {
        // callerID_ is stored before the check below because reading JournalParametersContainer
        // may build the container, and that build uses callerID_. A container built at this point
        // already ends with the new id, so the block is skipped.
        callerID_ = value;

        // Only a container built earlier for another caller gets its paths rebuilt. For example,
        // with CodeName ending "_A", setting CallerID to "B" fails EndsWith("_B"), so CodeName
        // becomes the prefix plus "_B" and both layout helpers are recreated. This path reads
        // manager_.SessionInfo, so manager_ must be set before CallerID.
        if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
        {
          JournalParametersContainer.CodeName = 
            "journal_viewFD_DEV_BUGLISTBugs_Fixed_GENERATED_" + callerID_;

          layoutHelper_ = null;
          layoutHelper_ = new LayoutHelper(
            LayoutHelper.LayoutTypeEnum.Journal,             
            "journal_viewFD_DEV_BUGLISTBugs_Fixed_GENERATED_" + callerID_,
            string.Empty, string.Empty,
            manager_.SessionInfo.PathLayouts);

          layoutHelper_FilterData_ = new LayoutHelper(
            LayoutHelper.LayoutTypeEnum.JournalFilterData,             
            "journal_viewFD_DEV_BUGLISTBugs_Fixed_GENERATED_" + callerID_,
            string.Empty, string.Empty,
            manager_.SessionInfo.PathLayouts);

          // The three settings paths are taken from the new helpers. The journal helper supplies
          // the settings file and the extra-properties file, and the filter-data helper supplies
          // the filter data file, so all three follow the new caller.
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
        // The cached container is returned from here on. No code in this class sets it back to
        // null, so the column setup below runs at most once per JournalManager unless a subclass
        // clears the field.
        if (journalParametersContainer_ != null)
          return journalParametersContainer_;

        // The two helpers share one code name but differ in layout type. Both read
        // manager_.SessionInfo.PathLayouts, so manager_ must be non-null on the first read of this
        // property.
        layoutHelper_ = new LayoutHelper(
          LayoutHelper.LayoutTypeEnum.Journal,             
          "journal_viewFD_DEV_BUGLISTBugs_Fixed_GENERATED_" + callerID_,
          string.Empty, string.Empty,
          manager_.SessionInfo.PathLayouts);

        layoutHelper_FilterData_ = new LayoutHelper(
          LayoutHelper.LayoutTypeEnum.JournalFilterData,             
          "journal_viewFD_DEV_BUGLISTBugs_Fixed_GENERATED_" + callerID_,
          string.Empty, string.Empty,
          manager_.SessionInfo.PathLayouts);

        // Header texts are looked up in the resources of
        // BELLERIA.GUI.Win.Journal.JournalUserControl, not in the Properties.Resources returned by
        // JournalResourceManager.
        ComponentResourceManager resources = 
          new ComponentResourceManager(typeof(BELLERIA.GUI.Win.Journal.JournalUserControl));

        string entryName = string.Empty;
        {
          entryName = @"FD_DEV_BUG_LIST";
        }
        // The fixed entry name FD_DEV_BUG_LIST is passed to the container constructor together
        // with both managers.
        journalParametersContainer_ = new FDJournalParametersContainer(manager_, guiManager_, entryName);

        // All eleven Allow flags are set to false here, one for each operation the container
        // exposes.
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
        
        // CodeName uses the same prefix and callerID_ suffix as the layout helpers. The CallerID
        // setter relies on that suffix to decide whether to rebuild.
        journalParametersContainer_.CodeName = "journal_viewFD_DEV_BUGLISTBugs_Fixed_GENERATED_" + callerID_;
        // JournalName is a fixed caption and does not vary with callerID_.
        journalParametersContainer_.JournalName = "Описание ошибки/замечания:  'Разрешён'";
        journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
        journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
        journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
        // columnName receives each looked-up header in turn and is reused for all fourteen lookups
        // below.
        string columnName = string.Empty;
        
        // When the resource entry is missing or blank, columnName falls back to the literal
        // header. The empty catch keeps a resource failure from stopping the build.
        try 
        {
          columnName = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_Fixed_GENERATED_BugNumber.HeaderText");
          if (string.IsNullOrWhiteSpace(columnName))
            columnName = @"Номер";
        }
        catch {}

                                                                        
        // Arguments are field name, header, sort type, visible, read only and stored function. All
        // fourteen columns are visible, have read only set to false and have no stored function.
        // BugNumber sorts numerically, so 10 comes after 9 rather than after 1.
        journalParametersContainer_.AddJournalColumn(
          @"BugNumber",                   //Field Name
          @"Номер",                   //Column Name
          ColumnSortType.AsNumeric,                   //Sort Type
          true,                                  //Visible
          false,                                  //Read only
                                                //Stored function
        string.Empty);
          

        try 
        {
          columnName = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_Fixed_GENERATED_BugCorrector.HeaderText");
          if (string.IsNullOrWhiteSpace(columnName))
            columnName = @"Исправляющий";
        }
        catch {}

                                                                        
        // BugCorrector sorts as plain text.
        journalParametersContainer_.AddJournalColumn(
          @"BugCorrector",                   //Field Name
          @"Исправляющий",                   //Column Name
          ColumnSortType.AsString,                   //Sort Type
          true,                                  //Visible
          false,                                  //Read only
                                                //Stored function
        string.Empty);
          

        try 
        {
          columnName = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_Fixed_GENERATED_BugDateOpen.HeaderText");
          if (string.IsNullOrWhiteSpace(columnName))
            columnName = @"Дата создания";
        }
        catch {}

                                                                        
        // BugDateOpen sorts as a date, as do BugFixDate and BugDateDetection. Every column other
        // than these three and BugNumber sorts as a string.
        journalParametersContainer_.AddJournalColumn(
          @"BugDateOpen",                   //Field Name
          @"Дата создания",                   //Column Name
          ColumnSortType.AsDate,                   //Sort Type
          true,                                  //Visible
          false,                                  //Read only
                                                //Stored function
        string.Empty);
          

        try 
        {
          columnName = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_Fixed_GENERATED_Component.HeaderText");
          if (string.IsNullOrWhiteSpace(columnName))
            columnName = @"Компонент";
        }
        catch {}

                                                                        
        journalParametersContainer_.AddJournalColumn(
          @"Component",                   //Field Name
          @"Компонент",                   //Column Name
          ColumnSortType.AsString,                   //Sort Type
          true,                                  //Visible
          false,                                  //Read only
                                                //Stored function
        string.Empty);
          

        try 
        {
          columnName = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_Fixed_GENERATED_ApplicationCorrectVersion.HeaderText");
          if (string.IsNullOrWhiteSpace(columnName))
            columnName = @"Версия исправленного  приложения";
        }
        catch {}

                                                                        
        // The version columns sort as strings, so "10.0" orders before "9.0".
        journalParametersContainer_.AddJournalColumn(
          @"ApplicationCorrectVersion",                   //Field Name
          @"Версия исправленного  приложения",                   //Column Name
          ColumnSortType.AsString,                   //Sort Type
          true,                                  //Visible
          false,                                  //Read only
                                                //Stored function
        string.Empty);
          

        try 
        {
          columnName = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_Fixed_GENERATED_BugResolution.HeaderText");
          if (string.IsNullOrWhiteSpace(columnName))
            columnName = @"Резолюция";
        }
        catch {}

                                                                        
        journalParametersContainer_.AddJournalColumn(
          @"BugResolution",                   //Field Name
          @"Резолюция",                   //Column Name
          ColumnSortType.AsString,                   //Sort Type
          true,                                  //Visible
          false,                                  //Read only
                                                //Stored function
        string.Empty);
          

        try 
        {
          columnName = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_Fixed_GENERATED_ImportanceRef.HeaderText");
          if (string.IsNullOrWhiteSpace(columnName))
            columnName = @"Важность";
        }
        catch {}

                                                                        
        // ImportanceRef sorts as text too, so rows order by the text in that column.
        journalParametersContainer_.AddJournalColumn(
          @"ImportanceRef",                   //Field Name
          @"Важность",                   //Column Name
          ColumnSortType.AsString,                   //Sort Type
          true,                                  //Visible
          false,                                  //Read only
                                                //Stored function
        string.Empty);
          

        try 
        {
          columnName = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_Fixed_GENERATED_ApplicationErrorVersion.HeaderText");
          if (string.IsNullOrWhiteSpace(columnName))
            columnName = @"Версия приложения";
        }
        catch {}

                                                                        
        journalParametersContainer_.AddJournalColumn(
          @"ApplicationErrorVersion",                   //Field Name
          @"Версия приложения",                   //Column Name
          ColumnSortType.AsString,                   //Sort Type
          true,                                  //Visible
          false,                                  //Read only
                                                //Stored function
        string.Empty);
          

        try 
        {
          columnName = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_Fixed_GENERATED_BugReporterUser.HeaderText");
          if (string.IsNullOrWhiteSpace(columnName))
            columnName = @"Сообщил";
        }
        catch {}

                                                                        
        journalParametersContainer_.AddJournalColumn(
          @"BugReporterUser",                   //Field Name
          @"Сообщил",                   //Column Name
          ColumnSortType.AsString,                   //Sort Type
          true,                                  //Visible
          false,                                  //Read only
                                                //Stored function
        string.Empty);
          

        try 
        {
          columnName = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_Fixed_GENERATED_BugFixDate.HeaderText");
          if (string.IsNullOrWhiteSpace(columnName))
            columnName = @"Дата исправления";
        }
        catch {}

                                                                        
        // BugFixDate is the second of the three date-sorted columns.
        journalParametersContainer_.AddJournalColumn(
          @"BugFixDate",                   //Field Name
          @"Дата исправления",                   //Column Name
          ColumnSortType.AsDate,                   //Sort Type
          true,                                  //Visible
          false,                                  //Read only
                                                //Stored function
        string.Empty);
          

        try 
        {
          columnName = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_Fixed_GENERATED_BugDateDetection.HeaderText");
          if (string.IsNullOrWhiteSpace(columnName))
            columnName = @"Дата обнаружения";
        }
        catch {}

                                                                        
        // BugDateDetection is the last date-sorted column.
        journalParametersContainer_.AddJournalColumn(
          @"BugDateDetection",                   //Field Name
          @"Дата обнаружения",                   //Column Name
          ColumnSortType.AsDate,                   //Sort Type
          true,                                  //Visible
          false,                                  //Read only
                                                //Stored function
        string.Empty);
          

        try 
        {
          columnName = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_Fixed_GENERATED_Notes.HeaderText");
          if (string.IsNullOrWhiteSpace(columnName))
            columnName = @"Примечания (последовательность действий)";
        }
        catch {}

                                                                        
        journalParametersContainer_.AddJournalColumn(
          @"Notes",                   //Field Name
          @"Примечания (последовательность действий)",                   //Column Name
          ColumnSortType.AsString,                   //Sort Type
          true,                                  //Visible
          false,                                  //Read only
                                                //Stored function
        string.Empty);
          

        try 
        {
          columnName = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_Fixed_GENERATED_ApplicationRef.HeaderText");
          if (string.IsNullOrWhiteSpace(columnName))
            columnName = @"Приложение";
        }
        catch {}

                                                                        
        journalParametersContainer_.AddJournalColumn(
          @"ApplicationRef",                   //Field Name
          @"Приложение",                   //Column Name
          ColumnSortType.AsString,                   //Sort Type
          true,                                  //Visible
          false,                                  //Read only
                                                //Stored function
        string.Empty);
          

        try 
        {
          columnName = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_Fixed_GENERATED_Subject.HeaderText");
          if (string.IsNullOrWhiteSpace(columnName))
            columnName = @"Название";
        }
        catch {}

                                                                        
        // Subject is the last journal column. The AddViewColumn calls below follow the same
        // fourteen-name order.
        journalParametersContainer_.AddJournalColumn(
          @"Subject",                   //Field Name
          @"Название",                   //Column Name
          ColumnSortType.AsString,                   //Sort Type
          true,                                  //Visible
          false,                                  //Read only
                                                //Stored function
        string.Empty);
          

        

        // No filter is attached to the source; the null is passed as the filter argument.
        IFDFilter viewFD_DEV_BUGLISTBugsFilter = null;

        // Every AddViewColumn call below names this same source as its alias.
        journalParametersContainer_.AddSource(
          @"viewFD_DEV_BUGLISTBugs",                   //Source
          viewFD_DEV_BUGLISTBugsFilter                    //Filter
        );

        
        
        // Each view column maps a journal column to the field of the same name in
        // viewFD_DEV_BUGLISTBugs. Renaming a field means changing its AddJournalColumn and
        // AddViewColumn entries together to keep them paired.
        journalParametersContainer_.AddViewColumn(
          @"BugNumber",            //Column
          @"viewFD_DEV_BUGLISTBugs",                   //Alias 
          @"BugNumber"             //Source field name
        );
      
        
        journalParametersContainer_.AddViewColumn(
          @"BugCorrector",            //Column
          @"viewFD_DEV_BUGLISTBugs",                   //Alias 
          @"BugCorrector"             //Source field name
        );
      
        
        journalParametersContainer_.AddViewColumn(
          @"BugDateOpen",            //Column
          @"viewFD_DEV_BUGLISTBugs",                   //Alias 
          @"BugDateOpen"             //Source field name
        );
      
        
        journalParametersContainer_.AddViewColumn(
          @"Component",            //Column
          @"viewFD_DEV_BUGLISTBugs",                   //Alias 
          @"Component"             //Source field name
        );
      
        
        journalParametersContainer_.AddViewColumn(
          @"ApplicationCorrectVersion",            //Column
          @"viewFD_DEV_BUGLISTBugs",                   //Alias 
          @"ApplicationCorrectVersion"             //Source field name
        );
      
        
        journalParametersContainer_.AddViewColumn(
          @"BugResolution",            //Column
          @"viewFD_DEV_BUGLISTBugs",                   //Alias 
          @"BugResolution"             //Source field name
        );
      
        
        journalParametersContainer_.AddViewColumn(
          @"ImportanceRef",            //Column
          @"viewFD_DEV_BUGLISTBugs",                   //Alias 
          @"ImportanceRef"             //Source field name
        );
      
        
        journalParametersContainer_.AddViewColumn(
          @"ApplicationErrorVersion",            //Column
          @"viewFD_DEV_BUGLISTBugs",                   //Alias 
          @"ApplicationErrorVersion"             //Source field name
        );
      
        
        journalParametersContainer_.AddViewColumn(
          @"BugReporterUser",            //Column
          @"viewFD_DEV_BUGLISTBugs",                   //Alias 
          @"BugReporterUser"             //Source field name
        );
      
        
        // BugFixDate, like every column here, uses the identical name on the journal side and the
        // source side.
        journalParametersContainer_.AddViewColumn(
          @"BugFixDate",            //Column
          @"viewFD_DEV_BUGLISTBugs",                   //Alias 
          @"BugFixDate"             //Source field name
        );
      
        
        journalParametersContainer_.AddViewColumn(
          @"BugDateDetection",            //Column
          @"viewFD_DEV_BUGLISTBugs",                   //Alias 
          @"BugDateDetection"             //Source field name
        );
      
        
        journalParametersContainer_.AddViewColumn(
          @"Notes",            //Column
          @"viewFD_DEV_BUGLISTBugs",                   //Alias 
          @"Notes"             //Source field name
        );
      
        
        journalParametersContainer_.AddViewColumn(
          @"ApplicationRef",            //Column
          @"viewFD_DEV_BUGLISTBugs",                   //Alias 
          @"ApplicationRef"             //Source field name
        );
      
        
        // Subject completes the fourteen view columns, one for each journal column added above.
        journalParametersContainer_.AddViewColumn(
          @"Subject",            //Column
          @"viewFD_DEV_BUGLISTBugs",                   //Alias 
          @"Subject"             //Source field name
        );
      
        
        
        
        // The filter is created after all columns and the source are registered, so Init receives
        // the finished container. The filter is then stored as that container's FilterForm.
        JournalFilter filter = new JournalFilter();
        filter.Init(journalParametersContainer_);
        journalParametersContainer_.FilterForm = filter;

        return journalParametersContainer_;
      }
    } // JournalParametersContainer

    #endregion Properties

    #region Fields

    /// <summary>
    /// Built once by the JournalParametersContainer getter; the CallerID setter only updates its
    /// code name and paths.
    /// </summary>
    protected IFDJournalParametersContainer journalParametersContainer_ = null;
    protected IDocumentManager manager_ = null;
    protected IGUIManager guiManager_ = null;
    /// <summary>
    /// Within this class it only ever holds its initial empty string.
    /// </summary>
    protected string documentType_ = string.Empty;
    /// <summary>
    /// Suffix for the code name and the layout file names. It is empty by default, which gives a
    /// code name ending in "_".
    /// </summary>
    protected string callerID_ = string.Empty;
    /// <summary>
    /// Created by the container's first build and recreated whenever CallerID moves to a new
    /// caller.
    /// </summary>
    protected LayoutHelper layoutHelper_ = null;
    protected LayoutHelper layoutHelper_FilterData_ = null;

    #endregion Fields

    #region Constructors

    public JournalManager(
      BLL.IDocumentManager manager, 
      IGUIManager guiManager)
    {
      // Both managers are stored without checks. If either is null, each form and control member
      // returns null and JournalFormShow does nothing.
      manager_ = manager;
      guiManager_ = guiManager;
    }

    public bool Init(IDocumentManager manager, 
      IGUIManager guiManager)
    {
      // If either argument is null, Init returns false and keeps the previous managers.
      if (manager == null || guiManager == null)
        return false;

      manager_ = manager;
      guiManager_ = guiManager;
      
      return true;
    }

    #endregion Constructors

    #region Methods

    public void JournalFormShow()
    {
      if (manager_ == null || guiManager_ == null)
        return;

      // Each call builds a new form through JournalForm and shows it modally.
      Form frm = JournalForm;
      frm.ShowDialog();
    }

    public Form JournalForm
    {
      get
      {
        if (manager_ == null || guiManager_ == null)
          return null;

        // A new form is created on every read and initialised with this manager rather than with
        // the container.
        JournalForm journalForm = new JournalForm();
        journalForm.Init(this);
        return journalForm;
      }
    }

    public UserControl JournalUserControl
    {
      get
      {
        if (manager_ == null || guiManager_ == null)
          return null;

        JournalUserControl journalUserControl = new JournalUserControl();
        journalUserControl.Init(this);
        return journalUserControl;
      }
    }

    public DialogResult JournalFilterFormShow()
    {
      // Abort is returned when the managers are missing, and no form is created.
      if (manager_ == null || guiManager_ == null)
        return DialogResult.Abort;

      Form frm = JournalFilterForm;
      // The ShowDialog result is passed back, so the caller learns how the filter dialog was
      // closed.
      return frm.ShowDialog();
    }

    public Form JournalFilterForm
    {
      get
      {
        if (manager_ == null || guiManager_ == null)
          return null;
        JournalFilterForm journalFilterForm = new JournalFilterForm();
        // Reading JournalParametersContainer here triggers the container's first build if it has
        // not happened yet.
        journalFilterForm.Init(JournalParametersContainer);
        return journalFilterForm;
      }
    }

    public UserControl JournalFilterUserControl
    {
      get
      {
        if (manager_ == null || guiManager_ == null)
          return null;
        JournalFilterUserControl journalFilterUserControl = new JournalFilterUserControl();
        // As with the filter form, every read creates a new control bound to the same cached
        // container.
        journalFilterUserControl.Init(JournalParametersContainer);
        return journalFilterUserControl;
      }
    }

    public System.Resources.ResourceManager JournalResourceManager
    {
      get
      {
        // Returns this assembly's generated resource manager, which is separate from the
        // ComponentResourceManager used for the column headers.
        return Properties.Resources.ResourceManager;
      }
    }
    #endregion Methods

  }

}
