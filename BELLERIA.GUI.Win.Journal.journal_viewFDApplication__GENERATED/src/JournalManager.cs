/*
 * Builds the GUI side of the journal over the "viewFDApplication" source and hands out its forms
 * and user controls. The JournalParametersContainer getter builds one parameters container on
 * first access and reuses it afterwards. It fills in permissions, code name, layout file
 * references, two columns and a filter form. Each form and control property creates a new instance
 * on every access and initializes it with this manager or with that container. manager_ and
 * guiManager_ must be set, through the constructor or Init, before the container is first read,
 * because its getter reads manager_.SessionInfo.PathLayouts.
 */
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Journal.journal_viewFDApplication__GENERATED;
using BELLERIA.GUI.Common.Types;
using BELLERIA.GUI.Win.Common;
using System;
using System.Text;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Journal.journal_viewFDApplication__GENERATED
{
	/// <summary>
	/// The first access to JournalParametersContainer also sets BLLJournalManager, which
	/// JournalUserControl passes on.
	/// </summary>
	public class JournalManager : IGUIJournalManager
	{
		protected IFDJournalParametersContainer journalParametersContainer_ = null;

    // Document manager
    protected BELLERIA.BLL.IDocumentManager manager_ = null;
		public BELLERIA.BLL.IDocumentManager Manager
		{
			get
			{
				return manager_;
			}
			set
			{
				manager_ = value;
			}
		}


		// Gui manager
		protected BELLERIA.GUI.Win.IGUIManager guiManager_ = null;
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

    // Document type
    protected string documentType_ = string.Empty;
    public string DocumentType
    {
			get
			{
				return documentType_;
			}
    }

    // Начальный id контрола
    protected string callerID_ = string.Empty;
    public string CallerID
    {
      get
      {
				return callerID_;
      }
			set
			{
        callerID_ = value;

        // Reading JournalParametersContainer builds the container if it is missing, using the
        // callerID_ just assigned. A first set of "X" therefore yields CodeName
        // "journal_viewFDApplication__GENERATED_X", and this check skips the rebuild. Changing "A"
        // to "B" on an existing container fails the check and rebuilds the references.
        if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
        {
          JournalParametersContainer.CodeName = "journal_viewFDApplication__GENERATED_" + callerID_;

          //CodeName не соответствует ссылке на layout - нужно переформировать ссылку на layout
          layoutHelper_ = null;
          // Both helpers are recreated from the new code name so that the three settings file
          // paths assigned below stay consistent with CodeName.
          layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewFDApplication__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
          layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewFDApplication__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

          //Обновить ссылку на layout в контейнере журнала
          ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFile = layoutHelper_.FileName;
          ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
          ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
        }
      }
    }

    // Ссылки на файлы
    protected LayoutHelper layoutHelper_ = null;// для данных фильтра - *.layout
    protected LayoutHelper layoutHelper_FilterData_ = null; // для настроек фильтра - *.layout_filter 
    protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;
    public IFDJournalParametersContainer JournalParametersContainer
    {
      get
      {
        // The container is built once; later changes to callerID_ reach it only through the
        // CallerID setter.
        if (journalParametersContainer_ != null)
          return journalParametersContainer_;

		layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewFDApplication__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
		layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewFDApplication__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
		
		System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));

		// This business-layer manager supplies the base container that the GUI container wraps,
		// and the same instance is later given to JournalUserControl.
		BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewFDApplication__GENERATED.JournalManager(manager_);
		journalParametersContainer_ = new FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);
		
		//---------------Назначение разрешений на вызов стандартных функций журнала	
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
		
		//------------------------------------------------------------------------------------
		
		((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).CodeName = "journal_viewFDApplication__GENERATED_" + callerID_;
		((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).JournalName = "Приложение";
		((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFile = layoutHelper_.FileName;
		((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
		((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

		// Each header is looked up in the JournalUserControl resources by key, and the Russian
		// text is used when the lookup returns null, blank text or throws.
		string columnName = string.Empty;
		        
		try
		{
			columnName = resourceManager.GetString("journal_viewFDApplication__GENERATED_Name.HeaderText");
			if (string.IsNullOrWhiteSpace(columnName))
				columnName = "Наименование";
		}
		catch
		{
			columnName = "Наименование";
		}

		((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("Name", columnName, BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);

		try
		{
			columnName = resourceManager.GetString("journal_viewFDApplication__GENERATED_ApplicationCaption.HeaderText");
			if (string.IsNullOrWhiteSpace(columnName))
				columnName = "Заголовок";
		}
		catch
		{
			columnName = "Заголовок";
		}

		((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("ApplicationCaption", columnName, BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);

		// The source is registered with a null filter form; the journal filter form is attached to
		// the container separately below.
		IFDFilter filterForm = null;
		
    		((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddSource("viewFDApplication", filterForm);

    		((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Name", "viewFDApplication", "Name");
    		((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("ApplicationCaption", "viewFDApplication", "ApplicationCaption");

		//Кастомизация формы фильтра журнала	

		JournalFilter jFilterForm = new JournalFilter();
		// Init receives the container while it is still being built, after its columns and source
		// are set and before FilterForm is assigned.
		jFilterForm.Init(journalParametersContainer_);
		journalParametersContainer_.FilterForm = jFilterForm;
    return journalParametersContainer_;
      }
    }

		#region Constructors

		/// <summary>
		/// Arguments are stored without checks; if either is null, the form and control properties
		/// return null and JournalFilterFormShow returns Abort.
		/// </summary>
		public JournalManager(IDocumentManager manager, IGUIManager guiManager)
		{
      manager_ = manager;
			guiManager_ = guiManager;
		}

		#endregion // Constructors

    #region Standart methods

    /// <summary>
    /// Инициализация менеджеров журнала
    /// </summary>
    /// <param name="manager">Менеджер</param>
    /// <param name="guiManager">Менеджер UI</param>
    /// <returns>true - если все успешно</returns>
    public bool Init(IDocumentManager manager, IGUIManager guiManager)
    {
      // On a null argument the previously stored managers are kept unchanged.
      if (manager == null || guiManager == null)
        return false;
      
      manager_ = manager;
      
		guiManager_ = guiManager;

      return true;
    }

		/// <summary>
		/// Показать форму журнала
		/// </summary>
		public void JournalFormShow()
		{
      if (manager_ == null || guiManager_ == null)
        return;

      // A new form is created for each call and shown modally, so this call blocks until the
      // journal form closes.
      Form journalForm = JournalForm;
      journalForm.ShowDialog();
		}

    /// <summary>
    /// Получить выбрать форму журнала
    /// </summary>
    public Form JournalForm
		{
			get
      {
        // The form's Init receives this manager, so the form can reach the container and the other
        // managers through it.
        if (manager_ == null || guiManager_ == null)
          return null;

        JournalForm journalForm = new JournalForm();
				journalForm.Init(this);
        return journalForm;
			}
		}

    public System.Windows.Forms.UserControl JournalUserControl
    {
      get
      {
        // BLLJournalManager is assigned only in the JournalParametersContainer getter, so it is
        // null here until that getter has run once.
        if (manager_ == null || guiManager_ == null)
          return null;

        JournalUserControl journalUC = new JournalUserControl();
        journalUC.Init(this, BLLJournalManager);
        return journalUC;
      }
		}

		/// <summary>
		/// Показать форму фильтра журнала, получить значение
		/// </summary>
		/// <returns>Результат диалога формы фильтра</returns>
		public DialogResult JournalFilterFormShow()
		{
      // Abort stands for "not initialized", which callers can tell apart from the results of a
      // dialog that was actually shown.
      if (manager_ == null || guiManager_ == null)
        return DialogResult.Abort;

      Form journalFilterForm = JournalFilterForm;
      return journalFilterForm.ShowDialog();
		}

    /// <summary>
    /// Получить форму фильтра журнала
    /// </summary>
    public Form JournalFilterForm
    {
      get
      {
        if (manager_ == null || guiManager_ == null)
          return null;

        // Init reads JournalParametersContainer, which creates the container on its first use.
        JournalFilterForm journalFilterForm = new JournalFilterForm();
        journalFilterForm.Init(JournalParametersContainer);
        return journalFilterForm;
      }
    }


    /// <summary>
    /// Получить UserControl фильтра журнала
    /// </summary>
    public UserControl JournalFilterUserControl
    {
      get
      {
        if (manager_ == null || guiManager_ == null)
          return null;

        // The user control is given the same shared container as the filter form, so both work on
        // the same journal settings.
        JournalFilterUserControl journalFilterUserControl = new JournalFilterUserControl();
        journalFilterUserControl.Init(JournalParametersContainer);
        return journalFilterUserControl;
      }
    }

    /// <summary>
    /// Получить доступ к ресурсам управляющим на локализацией заголовков и описания журнала
    /// </summary>
    public System.Resources.ResourceManager JournalResourceManager
    {
      // The lookup goes to the resource manager of the Properties.Resources class in this
      // namespace, not to the JournalUserControl resources used for the column headers.
      get { return BELLERIA.GUI.Win.Journal.journal_viewFDApplication__GENERATED.Properties.Resources.ResourceManager; }
    }

    #endregion // Standart methods

  }
}
