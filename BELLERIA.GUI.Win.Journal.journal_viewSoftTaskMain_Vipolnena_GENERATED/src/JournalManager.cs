/*
 * Builds and caches the setup for a read-only journal and hands out forms and controls that
 * display it. The first read of JournalParametersContainer does all the work: it creates two
 * layout helpers and a business-logic journal manager, wraps that manager's container, turns off
 * every permission, and adds ten columns. It also adds one source, filtered by a status
 * identifier, that maps those columns to view columns, and attaches a filter form. The CallerID
 * setter renames that cached container and rebuilds the layout helpers, so each caller gets its
 * own settings files. manager_ must be set before the first build, because the build reads
 * manager_.SessionInfo.PathLayouts.
 */
using System;
using System.Text;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.GUI.Win;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Journal.journal_viewSoftTaskMain_Vipolnena_GENERATED
{
	/// <summary>
	/// Менеджер журнала
	/// </summary>
	public class JournalManager : IGUIJournalManager
	{
		#region ===== Реализация интерфейса IGUIJournalManager =================================

		/// <summary>
		/// Replacing the manager does not rebuild a container that is already cached, so its
		/// settings file paths still come from the manager that was set when it was built.
		/// </summary>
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

		/// <summary>
		/// The setter stores the new identifier before reading JournalParametersContainer. If
		/// nothing is cached yet, the build uses the new suffix, so the name check that follows
		/// passes and nothing is rebuilt.
		/// </summary>
		public string CallerID 
		{
			get { return callerID_; }
			set
			{
				callerID_ = value;
				// Example: the container was built while callerID_ was empty, so CodeName ends in
				// "_". Setting "42" fails the EndsWith("_42") check, so CodeName becomes the base
				// name plus "_42", and the helpers and the three settings file paths are rebuilt
				// for that name.
				if (!((BELLERIA.BLL.IFDBLLJournalParametersContainer)JournalParametersContainer).CodeName.EndsWith("_" + callerID_))
				{
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)JournalParametersContainer).CodeName = "journal_viewSoftTaskMain_Vipolnena_GENERATED_" + callerID_;
					layoutHelper_ = null;
					// Both helpers are keyed by the suffixed name, so callers with different
					// identifiers keep separate layout and filter-data files. The container's
					// three file properties are then pointed at the new helpers.
					layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSoftTaskMain_Vipolnena_GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
					layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSoftTaskMain_Vipolnena_GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFile = layoutHelper_.FileName;
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
				}
			}
		}

		public BELLERIA.GUI.Win.IFDJournalParametersContainer JournalParametersContainer 		
		{
			get	
			{
				// The container is built once and reused on later reads. A later change to
				// CallerID renames it and repoints its files but does not add its columns or
				// source again.
				if (journalParametersContainer_ != null) return journalParametersContainer_;
				// The helpers take callerID_ as it stands at this moment. If it is still empty,
				// the name ends with a bare underscore.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSoftTaskMain_Vipolnena_GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
				layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSoftTaskMain_Vipolnena_GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
				// Localized header texts are looked up in the resources of the JournalUserControl
				// type.
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));
				string strCaption = string.Empty;
				strCaption = "SoftTask";
				// The business-logic journal manager is created only here. Until this getter has
				// run once, BLLJournalManager stays null.
				BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewSoftTaskMain_Vipolnena_GENERATED.JournalManager(manager_);				
				// The wrapper is built around the business-logic container together with
				// guiManager_. All the Allow flags that follow are set to false, so the journal
				// cannot add, open, edit, delete, filter, report, search or refresh.
				journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);
				((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowAdd = false;
				((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowOpen = false;
				((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowEdit = false;
				((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowDelete = false;
				((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowAction = false;
				((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowFilter = false;
				((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowReport = false;
				((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowSearch	= false;
				((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowSettings = false;
				((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowDrop = false;
				((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowRefresh = false;
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).CodeName = "journal_viewSoftTaskMain_Vipolnena_GENERATED" + "_" + callerID_;
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).JournalName = "SoftTask:  'Выполнена'";
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFile = layoutHelper_.FileName;
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
				{
					// Each column block looks up a resource header text and falls back to the
					// literal when the lookup returns null or whitespace. Any exception from the
					// lookup is swallowed, so a missing resource entry does not stop the build.
					string strHeaderText = string.Empty;
					try
					{
						strHeaderText = resources.GetString("journal_viewSoftTaskMain_Vipolnena_GENERATED_Responsible.HeaderText");
						if (string.IsNullOrWhiteSpace(strHeaderText)) { strHeaderText = "Ответственный"; }
					}
					catch
					{
					}
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("Responsible", "Ответственный", BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
				}
				{
					// The DateOfCreation column is registered with a descending sort, while most
					// other columns here use ColumnSortType.None.
					string strHeaderText = string.Empty;
					try
					{
						strHeaderText = resources.GetString("journal_viewSoftTaskMain_Vipolnena_GENERATED_DateOfCreation.HeaderText");
						if (string.IsNullOrWhiteSpace(strHeaderText)) { strHeaderText = "Дата"; }
					}
					catch
					{
					}
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("DateOfCreation", "Дата", BELLERIA.BLL.ColumnSortType.Desc, true, false, string.Empty);
				}
				{
					string strHeaderText = string.Empty;
					try
					{
						strHeaderText = resources.GetString("journal_viewSoftTaskMain_Vipolnena_GENERATED_IsImportant.HeaderText");
						if (string.IsNullOrWhiteSpace(strHeaderText)) { strHeaderText = "Важно"; }
					}
					catch
					{
					}
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("IsImportant", "Важно", BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
				}
				{
					string strHeaderText = string.Empty;
					try
					{
						strHeaderText = resources.GetString("journal_viewSoftTaskMain_Vipolnena_GENERATED_Name.HeaderText");
						if (string.IsNullOrWhiteSpace(strHeaderText)) { strHeaderText = "Кратко"; }
					}
					catch
					{
					}
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("Name", "Кратко", BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
				}
				{
					string strHeaderText = string.Empty;
					try
					{
						strHeaderText = resources.GetString("journal_viewSoftTaskMain_Vipolnena_GENERATED_Performer.HeaderText");
						if (string.IsNullOrWhiteSpace(strHeaderText)) { strHeaderText = "Исполнитель"; }
					}
					catch
					{
					}
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("Performer", "Исполнитель", BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
				}
				{
					// The Sequence column is registered with an ascending sort.
					string strHeaderText = string.Empty;
					try
					{
						strHeaderText = resources.GetString("journal_viewSoftTaskMain_Vipolnena_GENERATED_Sequence.HeaderText");
						if (string.IsNullOrWhiteSpace(strHeaderText)) { strHeaderText = "N"; }
					}
					catch
					{
					}
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("Sequence", "N", BELLERIA.BLL.ColumnSortType.Asc, true, false, string.Empty);
				}
				{
					// The Weight column is also registered with an ascending sort.
					string strHeaderText = string.Empty;
					try
					{
						strHeaderText = resources.GetString("journal_viewSoftTaskMain_Vipolnena_GENERATED_Weight.HeaderText");
						if (string.IsNullOrWhiteSpace(strHeaderText)) { strHeaderText = "Оценка, в баллах"; }
					}
					catch
					{
					}
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("Weight", "Оценка, в баллах", BELLERIA.BLL.ColumnSortType.Asc, true, false, string.Empty);
				}
				{
					string strHeaderText = string.Empty;
					try
					{
						strHeaderText = resources.GetString("journal_viewSoftTaskMain_Vipolnena_GENERATED_IsQuick.HeaderText");
						if (string.IsNullOrWhiteSpace(strHeaderText)) { strHeaderText = "Срочно"; }
					}
					catch
					{
					}
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("IsQuick", "Срочно", BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
				}
				{
					string strHeaderText = string.Empty;
					try
					{
						strHeaderText = resources.GetString("journal_viewSoftTaskMain_Vipolnena_GENERATED_Creator.HeaderText");
						if (string.IsNullOrWhiteSpace(strHeaderText)) { strHeaderText = "Инициатор"; }
					}
					catch
					{
					}
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("Creator", "Инициатор", BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
				}
				{
					// DateOfEnd is the second column with a descending sort, after DateOfCreation.
					string strHeaderText = string.Empty;
					try
					{
						strHeaderText = resources.GetString("journal_viewSoftTaskMain_Vipolnena_GENERATED_DateOfEnd.HeaderText");
						if (string.IsNullOrWhiteSpace(strHeaderText)) { strHeaderText = "Нужно выполнить к сроку"; }
					}
					catch
					{
					}
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("DateOfEnd", "Нужно выполнить к сроку", BELLERIA.BLL.ColumnSortType.Desc, true, false, string.Empty);
				}

				// CreateSimpleFilter receives this null filter as its starting point and a
				// condition that Document_StatusID equals a fixed Guid. Its result is stored in
				// the local and passed as the filter of the viewSoftTaskMain source. Each of the
				// ten journal columns is then mapped to the view column with the same name.
				IFDFilter FilterJrnPrmCnt_viewSoftTaskMain_Vipolnena = null;
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddSource("viewSoftTaskMain", FilterJrnPrmCnt_viewSoftTaskMain_Vipolnena = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter(FilterJrnPrmCnt_viewSoftTaskMain_Vipolnena, @"Document_StatusID", FDFilter_operand.equal, new Guid(@"18ffb12b-9ee7-4cbf-8d61-85c6ff9daf50")));
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Responsible", "viewSoftTaskMain", "Responsible");
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("DateOfCreation", "viewSoftTaskMain", "DateOfCreation");
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("IsImportant", "viewSoftTaskMain", "IsImportant");
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Name", "viewSoftTaskMain", "Name");
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Performer", "viewSoftTaskMain", "Performer");
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Sequence", "viewSoftTaskMain", "Sequence");
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Weight", "viewSoftTaskMain", "Weight");
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("IsQuick", "viewSoftTaskMain", "IsQuick");
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Creator", "viewSoftTaskMain", "Creator");
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("DateOfEnd", "viewSoftTaskMain", "DateOfEnd");
				
				// The filter form is initialized with the container and then stored on it. It is
				// created once per container, as part of the cached build.
				JournalFilter FilterForm = new JournalFilter();
				FilterForm.Init((IFDJournalParametersContainer)journalParametersContainer_);
				journalParametersContainer_.FilterForm = FilterForm;
				return journalParametersContainer_;
			}
		}

		#endregion
		
		/// <summary>
		/// Контейнер с параметрами журнала
		/// </summary>
		protected IFDJournalParametersContainer journalParametersContainer_ = null;

		/// <summary>
		/// Менеджер документов
		/// </summary>
		protected IDocumentManager manager_ = null;

		/// <summary>
		/// Гуй менеджер
		/// </summary>
		protected IGUIManager guiManager_ = null;

		/// <summary>
		/// Имя типа документов для журнала
		/// </summary>
		protected string documentType_ = string.Empty;

		/// <summary>
		/// Идентификатор документа, из карточки которого вызывается журнал
		/// </summary>
		protected string callerID_ = string.Empty;

		/// <summary>
		/// layoutHelper_ supplies SettingsFile and SettingsFilterFile through FileName and
		/// FileNameExtraProperties. layoutHelper_FilterData_ supplies SettingsFilterDataFile
		/// through its FileName.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		protected LayoutHelper layoutHelper_FilterData_ = null;

		/// <summary>
		/// Менеджер журнала бизнес-логики
		/// </summary>
		protected IBLLJournalManager BLLJournalManager = null;

		#region ===== Методы и функции =========================================================

		/// <summary>
		/// Конструктор
		/// </summary>
		public JournalManager(IDocumentManager manager, IGUIManager guiManager)
		{
			// Unlike Init, the constructor stores its arguments without a null check. A null here
			// makes every form and control getter return null.
			manager_ = manager;
			guiManager_ = guiManager;
		}

		/// <summary>
		/// Инициализация
		/// </summary>
		/// <param name="manager">Менеджер документом</param>
		/// <param name="guiManager">Менеджер гуя</param>
		/// <returns>Результат выполнения операции</returns>
		public bool Init(IDocumentManager manager, IGUIManager guiManager)
		{
			// When either argument is null, Init returns false and keeps the managers it already
			// had.
			if (manager == null || guiManager == null) return false;
			manager_ = manager;
			guiManager_ = guiManager;
			return true;
		}

		/// <summary>
		/// Отображение формы журнала
		/// </summary>
		public void JournalFormShow()
		{
			// Without both managers set, nothing is shown and no error is raised.
			if (manager_ == null || guiManager_ == null) return;
			Form frm = this.JournalForm;
			// ShowDialog blocks until the journal form closes.
			frm.ShowDialog();
		}

		/// <summary>
		/// Возвращает экземпляр формы журнала
		/// </summary>
		public Form JournalForm
		{
			get
			{
				// Each read creates and initializes a new form, so callers should keep the
				// instance they get rather than read the property again.
				if (manager_ == null || guiManager_ == null) return null;
				JournalForm frm = new JournalForm();
				frm.Init(this);
				return frm;
			}
		}

		/// <summary>
		/// Возвращает экземпляр UserControl журнала
		/// </summary>
		public UserControl JournalUserControl
		{
			get
			{
				if (manager_ == null || guiManager_ == null) return null;
				JournalUserControl uc = new JournalUserControl();
				// BLLJournalManager is passed as it stands. It is still null if
				// JournalParametersContainer has not been read before this point.
				uc.Init(this, BLLJournalManager);
				return uc;
			}
		}

		/// <summary>
		/// Отображение формы фильтра в параметрах журнала
		/// </summary>
		public DialogResult JournalFilterFormShow()
		{
			// DialogResult.Abort is the value that tells the caller the managers were not set.
			if (manager_ == null || guiManager_ == null) return DialogResult.Abort;
			Form frm = this.JournalFilterForm;
			return frm.ShowDialog();
		}

		/// <summary>
		/// Возвращает экзкмепляр формы фильтра в параметрах журнала
		/// </summary>
		public Form JournalFilterForm
		{
			get
			{
				if (manager_ == null || guiManager_ == null) return null;
				JournalFilterForm frm = new JournalFilterForm();
				// Passing JournalParametersContainer here builds the cached container on first
				// use, so the filter form always receives the fully configured instance.
				frm.Init(JournalParametersContainer);
				return frm;
			}
		}

		/// <summary>
		/// Возвращает экземпляр UserControl фильтра в параметрах журнала
		/// </summary>
		public System.Windows.Forms.UserControl JournalFilterUserControl
		{
			get
			{
				if (manager_ == null || guiManager_ == null) return null;
				JournalFilterUserControl uc = new JournalFilterUserControl();
				// The user-control variant shares that cached container with the filter form, so
				// both see the same filter state.
				uc.Init(JournalParametersContainer);
				return uc;
			}
		}

		/// <summary>
		/// Менеджер ресурсов
		/// </summary>
		public System.Resources.ResourceManager JournalResourceManager
		{
			get
			{
				// Resources come from this project's own Properties.Resources, not from the
				// JournalUserControl resources that supply the column headers.
				return journal_viewSoftTaskMain_Vipolnena_GENERATED.Properties.Resources.ResourceManager;
			}
		}


		#endregion


	
	}
}
