/*
 * Builds and holds the settings of a journal that lists rows of the view "viewVALNEMEX_GOODS"
 * whose Document_StatusID equals one fixed Guid, and creates the forms and controls that show it.
 * On first access, the JournalParametersContainer getter builds the column list, the source
 * filter, the view-column mapping and the filter form, then caches the result in
 * journalParametersContainer_. The CallerID setter reuses that cached container but renames it and
 * rebuilds the layout helpers, so each caller reads and writes its own layout and filter-data
 * files. Each form and control property returns a new instance on every read. Unless both managers
 * are set, these properties return null, and the filter dialog returns Abort.
 */
using System;
using System.Windows.Forms;
using System.Data;

using System.ComponentModel;
using System.Xml.Serialization;
using System.Text;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;

using Document = BELLERIA.BLL.Document;
using DataTable = System.Data.DataTable;

using EnvironmentVariableType = BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType;




namespace BELLERIA.GUI.Win.Journal.journal_viewVALNEMEX_GOODS_OnWarranty_GENERATED
{
	/// <summary>
	/// JournalManager - менеджер журнала
	/// </summary>
	public class JournalManager : IGUIJournalManager
	{
		public BLL.IDocumentManager Manager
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

		/// <summary>
		/// The caller id makes the layout and filter files separate per caller. For example, "Main"
		/// gives the code name "journal_viewVALNEMEX_GOODS_OnWarranty_GENERATED_Main".
		/// </summary>
		public string CallerID
		{
			get { return callerID_; }
			set
			{
				callerID_ = value;
				// Reading JournalParametersContainer here builds the container first if needed,
				// and that reads manager_.SessionInfo, so manager_ must be set before CallerID.
				// The EndsWith test skips the rebuild when the name already carries this id. For
				// example, once "Main" is set, setting "Main" again changes nothing, while setting
				// "Report" renames the code name to end in "_Report" and points SettingsFile,
				// SettingsFilterFile and SettingsFilterDataFile at the new helpers' paths.
				if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
				{
					JournalParametersContainer.CodeName = "journal_viewVALNEMEX_GOODS_OnWarranty_GENERATED" + "_" + callerID_;
					layoutHelper_ = null;
					// The journal helper and the filter-data helper get the same code name and
					// differ only in layout type.
					layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewVALNEMEX_GOODS_OnWarranty_GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
					layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewVALNEMEX_GOODS_OnWarranty_GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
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
				// Built once; later reads return the cached object, so changes made by the
				// CallerID setter apply to the same shared instance.
				if (journalParametersContainer_ != null) return journalParametersContainer_;

				// Until CallerID is set, callerID_ is empty, so the code name and the names passed
				// to the helpers end in a bare "_".
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewVALNEMEX_GOODS_OnWarranty_GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
				layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewVALNEMEX_GOODS_OnWarranty_GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

				// Column headers below are looked up in the resources of JournalUserControl.
				ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));

				string documentTypeName = "VALNEMEX_GOODS";
				journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainer(manager_, guiManager_, documentTypeName);

				// Each of the eleven Allow flags below is set to false, including filter, search,
				// refresh and settings.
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
				journalParametersContainer_.CodeName = "journal_viewVALNEMEX_GOODS_OnWarranty_GENERATED" + "_" + callerID_;
				journalParametersContainer_.JournalName = "Покупка:  'На Гарантии'";
				journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
				journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
				journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
				string headerText = string.Empty;
				// Each lookup reads the key built from the code name prefix, the column id and
				// ".HeaderText". When the value is blank, it falls back to the literal header. Any
				// exception from the lookup, for example when resources cannot be found, is
				// swallowed, so building the columns goes on.
				try
				{
					headerText = resources.GetString("journal_viewVALNEMEX_GOODS_OnWarranty_GENERATED" + "_TheTypeRef.HeaderText");

					if (string.IsNullOrWhiteSpace(headerText)) { headerText = "Тип"; }
				}
				catch { }
				// The first argument is the column id, reused in AddViewColumn below; the third
				// picks how values sort: as string, as date for DTByedAt and WarrantyEnd, as
				// numeric for Sequence.
				journalParametersContainer_.AddJournalColumn("TheTypeRef", "Тип", ColumnSortType.AsString, true, false, string.Empty);
				try
				{
					headerText = resources.GetString("journal_viewVALNEMEX_GOODS_OnWarranty_GENERATED" + "_DTByedAt.HeaderText");

					if (string.IsNullOrWhiteSpace(headerText)) { headerText = "Дата и время покупки"; }
				}
				catch { }
				journalParametersContainer_.AddJournalColumn("DTByedAt", "Дата и время покупки", ColumnSortType.AsDate, true, false, string.Empty);
				try
				{
					headerText = resources.GetString("journal_viewVALNEMEX_GOODS_OnWarranty_GENERATED" + "_ShopInfoEx.HeaderText");

					if (string.IsNullOrWhiteSpace(headerText)) { headerText = "Магазин - дополнительно"; }
				}
				catch { }
				journalParametersContainer_.AddJournalColumn("ShopInfoEx", "Магазин - дополнительно", ColumnSortType.AsString, true, false, string.Empty);
				try
				{
					headerText = resources.GetString("journal_viewVALNEMEX_GOODS_OnWarranty_GENERATED" + "_Sequence.HeaderText");

					if (string.IsNullOrWhiteSpace(headerText)) { headerText = "№"; }
				}
				catch { }
				journalParametersContainer_.AddJournalColumn("Sequence", "№", ColumnSortType.AsNumeric, true, false, string.Empty);
				try
				{
					headerText = resources.GetString("journal_viewVALNEMEX_GOODS_OnWarranty_GENERATED" + "_Name.HeaderText");

					if (string.IsNullOrWhiteSpace(headerText)) { headerText = "Название"; }
				}
				catch { }
				journalParametersContainer_.AddJournalColumn("Name", "Название", ColumnSortType.AsString, true, false, string.Empty);
				try
				{
					headerText = resources.GetString("journal_viewVALNEMEX_GOODS_OnWarranty_GENERATED" + "_WarrantyEnd.HeaderText");

					if (string.IsNullOrWhiteSpace(headerText)) { headerText = "Оконачание гарантии"; }
				}
				catch { }
				journalParametersContainer_.AddJournalColumn("WarrantyEnd", "Оконачание гарантии", ColumnSortType.AsDate, true, false, string.Empty);
				try
				{
					headerText = resources.GetString("journal_viewVALNEMEX_GOODS_OnWarranty_GENERATED" + "_TheShopRef.HeaderText");

					if (string.IsNullOrWhiteSpace(headerText)) { headerText = "Магазин"; }
				}
				catch { }
				journalParametersContainer_.AddJournalColumn("TheShopRef", "Магазин", ColumnSortType.AsString, true, false, string.Empty);

				// The filter starts as null, and CreateSimpleFilter returns one with a single
				// condition: Document_StatusID equal to the Guid. The result is stored in the
				// local variable and passed to AddSource, so the view's rows are limited to that
				// status.
				IFDFilter source_viewVALNEMEX_GOODS_filter = null;
				journalParametersContainer_.AddSource("viewVALNEMEX_GOODS", source_viewVALNEMEX_GOODS_filter = FilterHelper.CreateSimpleFilter(source_viewVALNEMEX_GOODS_filter, "Document_StatusID", FDFilter_operand.equal, new Guid("073f3646-cc1b-49d2-85a1-99e93286c88a")));

				// Each journal column id is bound to the column of the same name in the source
				// added above.
				journalParametersContainer_.AddViewColumn("TheTypeRef", "viewVALNEMEX_GOODS", "TheTypeRef");
				journalParametersContainer_.AddViewColumn("DTByedAt", "viewVALNEMEX_GOODS", "DTByedAt");
				journalParametersContainer_.AddViewColumn("ShopInfoEx", "viewVALNEMEX_GOODS", "ShopInfoEx");
				journalParametersContainer_.AddViewColumn("Sequence", "viewVALNEMEX_GOODS", "Sequence");
				journalParametersContainer_.AddViewColumn("Name", "viewVALNEMEX_GOODS", "Name");
				journalParametersContainer_.AddViewColumn("WarrantyEnd", "viewVALNEMEX_GOODS", "WarrantyEnd");
				journalParametersContainer_.AddViewColumn("TheShopRef", "viewVALNEMEX_GOODS", "TheShopRef");
				// JournalFilter is given the container after the columns and source are in place,
				// then stored as its FilterForm. The explicit cast to IGUIFilter2 throws
				// InvalidCastException if JournalFilter does not implement it.
				JournalFilter journalFilterIn = new JournalFilter();
				journalFilterIn.Init(journalParametersContainer_);

				journalParametersContainer_.FilterForm = (BELLERIA.GUI.Win.IGUIFilter2)journalFilterIn;

				return journalParametersContainer_;
			}
		}
		/// <summary>
		/// Created lazily by the JournalParametersContainer getter and renamed in place by the
		/// CallerID setter.
		/// </summary>
		protected BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;
		protected BELLERIA.BLL.IDocumentManager manager_ = null;
		protected BELLERIA.GUI.Win.IGUIManager guiManager_ = null;
		protected string documentType_ = string.Empty;
		/// <summary>
		/// Empty by default; it becomes the suffix after "_" in the code name and the layout helper
		/// names.
		/// </summary>
		protected string callerID_ = string.Empty;

		/// <summary>
		/// Общий лейаут
		/// </summary>
		protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Лейаут устанавливаемых фильтров
		/// </summary>
		protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;

		#region Public - Constructors

		/// <summary>
		/// Конструктор менеджера журнала.
		/// </summary>
		/// <param name="manager">Бизнес-менеджер документа.</param>
		/// <param name="guiManager">GUI-менеджер документа.</param>
		public JournalManager(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
		{
			manager_ = manager;
			guiManager_ = guiManager;
		}

		/// <summary>
		/// Инициализация менеджера журнала.
		/// </summary>
		/// <param name="manager">Бизнес-менеджер документа.</param>
		/// <param name="guiManager">GUI-менеджер документа.</param>
		public bool Init(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
		{
			// Returns false and keeps the current managers if either argument is null; the
			// constructor, by contrast, stores whatever it is given.
			if (manager == null || guiManager == null) return false;

			manager_ = manager;
			guiManager_ = guiManager;
			return true;
		}

		#endregion

		#region Public - Methods

		/// <summary>
		/// Метод отображения формы.
		/// </summary>
		public void JournalFormShow()
		{
			// Without both managers, nothing is shown and no error is raised. ShowDialog blocks
			// until the form closes.
			if (manager_ == null || guiManager_ == null) return;

			Form journalForm = JournalForm;
			journalForm.ShowDialog();
		}

		/// <summary>
		/// Создание формы.
		/// </summary>
		public Form JournalForm
		{
			get
			{
				if (manager_ == null || guiManager_ == null) return null;

				// A new form is made on every read and is given this manager, while the filter
				// form and control below get only the parameters container.
				JournalForm journalForm = new JournalForm();
				journalForm.Init(this);
				return journalForm;
			}
		}

		/// <summary>
		/// Создание UserControl.
		/// </summary>
		public UserControl JournalUserControl
		{
			get
			{
				if (manager_ == null || guiManager_ == null) return null;

				JournalUserControl journalUserControl = new JournalUserControl();
				journalUserControl.Init(this);
				return journalUserControl;
			}
		}


		/// <summary>
		/// Метод отображения формы фильтра.
		/// </summary>
		public DialogResult JournalFilterFormShow()
		{
			// Abort is returned without showing anything when a manager is missing. Otherwise the
			// result is whatever the modal dialog ends with.
			if (manager_ == null || guiManager_ == null) return DialogResult.Abort;

			Form journalFilterForm = JournalFilterForm;
			return journalFilterForm.ShowDialog();
		}

		/// <summary>
		/// Создание формы фильтра.
		/// </summary>
		public Form JournalFilterForm
		{
			get
			{
				if (manager_ == null || guiManager_ == null) return null;

				JournalFilterForm journalFilterForm = new JournalFilterForm();
				// Reading JournalParametersContainer here builds it on first use, so a filter form
				// can be requested before any journal form exists.
				journalFilterForm.Init(JournalParametersContainer);
				return journalFilterForm;
			}
		}

		/// <summary>
		/// Создание UserControl фильтра.
		/// </summary>
		public UserControl JournalFilterUserControl
		{
			get
			{
				if (manager_ == null || guiManager_ == null) return null;

				JournalFilterUserControl journalFilterUserControl = new JournalFilterUserControl();
				journalFilterUserControl.Init(JournalParametersContainer);
				return journalFilterUserControl;
			}
		}

		/// <summary>
		/// Получить ResourceManager сборки.
		/// </summary>
		public System.Resources.ResourceManager JournalResourceManager
		{
			// Returns this assembly's general resources, not the JournalUserControl resources used
			// for column headers.
			get { return Properties.Resources.ResourceManager; }
		}

		#endregion
	}
}
