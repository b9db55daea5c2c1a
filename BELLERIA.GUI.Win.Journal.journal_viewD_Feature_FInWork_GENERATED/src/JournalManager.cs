namespace BELLERIA.GUI.Win.Journal.journal_viewD_Feature_FInWork_GENERATED
{

	//using directives
	using System;
	using System.Resources;

	//other using directives
	using BELLERIA.GUI.Win;

	//	classes
	/// <summary>Класс, предоставляющий интерфейс доступа к созданному журналу.</summary>
	public class JournalManager : IGUIJournalManager
	{

		#region Properties

		/// <summary>Менеджер документов журнала.</summary>
		public BLL.IDocumentManager Manager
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

		public string DocumentType
		{
			get
			{
				return documentType_;
			}
		}

		public string CallerID
		{
			get
			{
				return callerID_;
			}
			set
			{
				callerID_ = value;

				// The code name and layout files get rebuilt only when the caller ID suffix is
				// missing, so setting the same ID again does nothing.
				if (!((BLL.IFDBLLJournalParametersContainer)JournalParametersContainer).CodeName.EndsWith("_" + callerID_))
				{
					((BLL.IFDBLLJournalParametersContainer)JournalParametersContainer).CodeName = "journal_viewD_Feature_FInWork_GENERATED_" + callerID_;

					// !!! Некрасиво но работает
					layoutHelper_ = null;
					// The layout helpers are tied to the caller ID, so they are recreated here and
					// the settings file names are pointed at the new files.
					layoutHelper_ = new BLL.Common.LayoutHelper(BLL.Common.LayoutHelper.LayoutTypeEnum.Journal
														   , "journal_viewD_Feature_FInWork_GENERATED_" + callerID_, string.Empty, string.Empty,
														   manager_.SessionInfo.PathLayouts);
					layoutHelper_FilterData_ = new BLL.Common.LayoutHelper(BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData,
														   "journal_viewD_Feature_FInWork_GENERATED_" + callerID_, string.Empty, string.Empty,
														   manager_.SessionInfo.PathLayouts);
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFile = layoutHelper_.FileName;
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
				}
			}
		}

		/// <summary>Класс, отвечающий за хранение настроек журнала.</summary>
		public GUI.Win.IFDJournalParametersContainer JournalParametersContainer
		{
			// Built once on first access and cached; manager_ must already be set, since its
			// SessionInfo supplies the layout path.
			get
			{
				if (journalParametersContainer_ != null) return journalParametersContainer_;
				//или сгенерить
				else
				{
					// These helpers use the callerID_ current at this moment; a later CallerID
					// change rebuilds them in the setter.
					layoutHelper_ = new BLL.Common.LayoutHelper(BLL.Common.LayoutHelper.LayoutTypeEnum.Journal
														   , "journal_viewD_Feature_FInWork_GENERATED_" + callerID_, string.Empty, string.Empty,
														   manager_.SessionInfo.PathLayouts);
					layoutHelper_FilterData_ = new BLL.Common.LayoutHelper(BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData,
														   "journal_viewD_Feature_FInWork_GENERATED_" + callerID_, string.Empty, string.Empty,
														   manager_.SessionInfo.PathLayouts);
					// Header texts are looked up in the user control's resources under "<code
					// name>_<field>.HeaderText".
					System.ComponentModel.ComponentResourceManager resManager = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));
					string resString = string.Empty;

					// The BLL journal manager is created here and kept, because JournalUserControl
					// passes it on; reading that property before this one gives it null.
					BLLJournalManager = new BLL.Journal.journal_viewD_Feature_FInWork_GENERATED.JournalManager(manager_);
					journalParametersContainer_ = new GUI.Common.Types.FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);

					((BLL.IFDJournalPermissions)journalParametersContainer_).AllowAdd = false;
					((BLL.IFDJournalPermissions)journalParametersContainer_).AllowOpen = false;
					((BLL.IFDJournalPermissions)journalParametersContainer_).AllowEdit = false;
					((BLL.IFDJournalPermissions)journalParametersContainer_).AllowDelete = false;
					((BLL.IFDJournalPermissions)journalParametersContainer_).AllowAction = false;
					((BLL.IFDJournalPermissions)journalParametersContainer_).AllowFilter = false;
					((BLL.IFDJournalPermissions)journalParametersContainer_).AllowReport = false;
					((BLL.IFDJournalPermissions)journalParametersContainer_).AllowSearch = false;
					((BLL.IFDJournalPermissions)journalParametersContainer_).AllowSettings = false;
					((BLL.IFDJournalPermissions)journalParametersContainer_).AllowDrop = false;
					((BLL.IFDJournalPermissions)journalParametersContainer_).AllowRefresh = false;
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).CodeName = "journal_viewD_Feature_FInWork_GENERATED_" + callerID_;
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).JournalName = "Feature:  'InWork'";
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFile = layoutHelper_.FileName;
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

					/* { Параметры для поля FeatureName */
					resString = string.Empty;
					// Any error reading a resource is swallowed, so a missing resource never stops
					// the journal from being built.
					try
					{
						resString = resManager.GetString("journal_viewD_Feature_FInWork_GENERATED_FeatureName.HeaderText");
						// A blank or missing resource value falls back to the fixed English
						// header.
						if( string.IsNullOrWhiteSpace( resString ) ) { resString = "Feature name"; } // На еслучай если ф-ция GetString вернула null или string.Empty то дефолтный заголовок колонки
					}
					catch { }
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("FeatureName", "Feature name", BLL.ColumnSortType.AsString, true, false, string.Empty);
					/* } Параметры для поля FeatureName */

					/* { Параметры для поля ProductID */
					resString = string.Empty;
					try
					{
						resString = resManager.GetString("journal_viewD_Feature_FInWork_GENERATED_ProductID.HeaderText");
						if( string.IsNullOrWhiteSpace( resString ) ) { resString = "Product"; } // На еслучай если ф-ция GetString вернула null или string.Empty то дефолтный заголовок колонки
					}
					catch { }
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("ProductID", "Product", BLL.ColumnSortType.AsString, true, false, string.Empty);
					/* } Параметры для поля ProductID */

					/* { Параметры для поля IsPublic */
					resString = string.Empty;
					try
					{
						resString = resManager.GetString("journal_viewD_Feature_FInWork_GENERATED_IsPublic.HeaderText");
						if( string.IsNullOrWhiteSpace( resString ) ) { resString = "Is Public"; } // На еслучай если ф-ция GetString вернула null или string.Empty то дефолтный заголовок колонки
					}
					catch { }
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("IsPublic", "Is Public", BLL.ColumnSortType.AsString, true, false, string.Empty);
					/* } Параметры для поля IsPublic */

					/* { Параметры для поля UserRef */
					resString = string.Empty;
					try
					{
						resString = resManager.GetString("journal_viewD_Feature_FInWork_GENERATED_UserRef.HeaderText");
						if( string.IsNullOrWhiteSpace( resString ) ) { resString = "Feature Owner"; } // На еслучай если ф-ция GetString вернула null или string.Empty то дефолтный заголовок колонки
					}
					catch { }
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("UserRef", "Feature Owner", BLL.ColumnSortType.AsString, true, false, string.Empty);
					/* } Параметры для поля UserRef */

					/* { Параметры для поля CreatedBy */
					resString = string.Empty;
					try
					{
						resString = resManager.GetString("journal_viewD_Feature_FInWork_GENERATED_CreatedBy.HeaderText");
						if( string.IsNullOrWhiteSpace( resString ) ) { resString = "Created By"; } // На еслучай если ф-ция GetString вернула null или string.Empty то дефолтный заголовок колонки
					}
					catch { }
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("CreatedBy", "Created By", BLL.ColumnSortType.AsString, true, false, string.Empty);
					/* } Параметры для поля CreatedBy */

					/* { Параметры для поля CreatedDT */
					resString = string.Empty;
					try
					{
						resString = resManager.GetString("journal_viewD_Feature_FInWork_GENERATED_CreatedDT.HeaderText");
						if( string.IsNullOrWhiteSpace( resString ) ) { resString = "Created"; } // На еслучай если ф-ция GetString вернула null или string.Empty то дефолтный заголовок колонки
					}
					catch { }
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("CreatedDT", "Created", BLL.ColumnSortType.AsDate, true, false, string.Empty);
					/* } Параметры для поля CreatedDT */

					/* { Параметры для поля EditedByRef */
					resString = string.Empty;
					try
					{
						resString = resManager.GetString("journal_viewD_Feature_FInWork_GENERATED_EditedByRef.HeaderText");
						if( string.IsNullOrWhiteSpace( resString ) ) { resString = "Edited by"; } // На еслучай если ф-ция GetString вернула null или string.Empty то дефолтный заголовок колонки
					}
					catch { }
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("EditedByRef", "Edited by", BLL.ColumnSortType.AsString, true, false, string.Empty);
					/* } Параметры для поля EditedByRef */

					/* { Параметры для поля EditedDT */
					resString = string.Empty;
					try
					{
						resString = resManager.GetString("journal_viewD_Feature_FInWork_GENERATED_EditedDT.HeaderText");
						if( string.IsNullOrWhiteSpace( resString ) ) { resString = "Edited time"; } // На еслучай если ф-ция GetString вернула null или string.Empty то дефолтный заголовок колонки
					}
					catch { }
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("EditedDT", "Edited time", BLL.ColumnSortType.AsDate, true, false, string.Empty);
					/* } Параметры для поля EditedDT */

					/* { Параметры для поля ColorID */
					resString = string.Empty;
					try
					{
						resString = resManager.GetString("journal_viewD_Feature_FInWork_GENERATED_ColorID.HeaderText");
						if( string.IsNullOrWhiteSpace( resString ) ) { resString = "Color ID"; } // На еслучай если ф-ция GetString вернула null или string.Empty то дефолтный заголовок колонки
					}
					catch { }
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("ColorID", "Color ID", BLL.ColumnSortType.AsString, true, false, string.Empty);
					/* } Параметры для поля ColorID */

					/* { Параметры для поля PriorityRef */
					resString = string.Empty;
					try
					{
						resString = resManager.GetString("journal_viewD_Feature_FInWork_GENERATED_PriorityRef.HeaderText");
						if( string.IsNullOrWhiteSpace( resString ) ) { resString = "Priority"; } // На еслучай если ф-ция GetString вернула null или string.Empty то дефолтный заголовок колонки
					}
					catch { }
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("PriorityRef", "Priority", BLL.ColumnSortType.AsString, true, false, string.Empty);
					/* } Параметры для поля PriorityRef */

					/* { Параметры для поля Estimation */
					resString = string.Empty;
					try
					{
						resString = resManager.GetString("journal_viewD_Feature_FInWork_GENERATED_Estimation.HeaderText");
						if( string.IsNullOrWhiteSpace( resString ) ) { resString = "Estimation (Hours)"; } // На еслучай если ф-ция GetString вернула null или string.Empty то дефолтный заголовок колонки
					}
					catch { }
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("Estimation", "Estimation (Hours)", BLL.ColumnSortType.AsNumeric, true, false, string.Empty);
					/* } Параметры для поля Estimation */

					/* { Параметры для поля AssignetToRef */
					resString = string.Empty;
					try
					{
						resString = resManager.GetString("journal_viewD_Feature_FInWork_GENERATED_AssignetToRef.HeaderText");
						if( string.IsNullOrWhiteSpace( resString ) ) { resString = "Assigned To"; } // На еслучай если ф-ция GetString вернула null или string.Empty то дефолтный заголовок колонки
					}
					catch { }
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("AssignetToRef", "Assigned To", BLL.ColumnSortType.AsString, true, false, string.Empty);
					/* } Параметры для поля AssignetToRef */

					/* { Параметры для поля SurveySent */
					resString = string.Empty;
					try
					{
						resString = resManager.GetString("journal_viewD_Feature_FInWork_GENERATED_SurveySent.HeaderText");
						if( string.IsNullOrWhiteSpace( resString ) ) { resString = "SurveySent"; } // На еслучай если ф-ция GetString вернула null или string.Empty то дефолтный заголовок колонки
					}
					catch { }
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("SurveySent", "SurveySent", BLL.ColumnSortType.AsString, true, false, string.Empty);
					/* } Параметры для поля SurveySent */

					/* { Параметры для поля UXValidated */
					resString = string.Empty;
					try
					{
						resString = resManager.GetString("journal_viewD_Feature_FInWork_GENERATED_UXValidated.HeaderText");
						if( string.IsNullOrWhiteSpace( resString ) ) { resString = "UX Validated"; } // На еслучай если ф-ция GetString вернула null или string.Empty то дефолтный заголовок колонки
					}
					catch { }
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("UXValidated", "UX Validated", BLL.ColumnSortType.AsString, true, false, string.Empty);
					/* } Параметры для поля UXValidated */

					/* { Параметры для поля UIReady */
					resString = string.Empty;
					try
					{
						resString = resManager.GetString("journal_viewD_Feature_FInWork_GENERATED_UIReady.HeaderText");
						if( string.IsNullOrWhiteSpace( resString ) ) { resString = "UI Ready"; } // На еслучай если ф-ция GetString вернула null или string.Empty то дефолтный заголовок колонки
					}
					catch { }
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("UIReady", "UI Ready", BLL.ColumnSortType.AsString, true, false, string.Empty);
					/* } Параметры для поля UIReady */

					/* { Параметры для поля ReleaseNotes */
					resString = string.Empty;
					try
					{
						resString = resManager.GetString("journal_viewD_Feature_FInWork_GENERATED_ReleaseNotes.HeaderText");
						if( string.IsNullOrWhiteSpace( resString ) ) { resString = "Release Notes"; } // На еслучай если ф-ция GetString вернула null или string.Empty то дефолтный заголовок колонки
					}
					catch { }
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("ReleaseNotes", "Release Notes", BLL.ColumnSortType.AsString, true, false, string.Empty);
					/* } Параметры для поля ReleaseNotes */

					/* { Параметры для поля BlogPost */
					resString = string.Empty;
					try
					{
						resString = resManager.GetString("journal_viewD_Feature_FInWork_GENERATED_BlogPost.HeaderText");
						if( string.IsNullOrWhiteSpace( resString ) ) { resString = "Blog Post"; } // На еслучай если ф-ция GetString вернула null или string.Empty то дефолтный заголовок колонки
					}
					catch { }
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("BlogPost", "Blog Post", BLL.ColumnSortType.AsString, true, false, string.Empty);
					/* } Параметры для поля BlogPost */

					/* { Параметры для поля DocumentationUpdated */
					resString = string.Empty;
					try
					{
						resString = resManager.GetString("journal_viewD_Feature_FInWork_GENERATED_DocumentationUpdated.HeaderText");
						if( string.IsNullOrWhiteSpace( resString ) ) { resString = "Documentation Updated"; } // На еслучай если ф-ция GetString вернула null или string.Empty то дефолтный заголовок колонки
					}
					catch { }
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("DocumentationUpdated", "Documentation Updated", BLL.ColumnSortType.AsString, true, false, string.Empty);
					/* } Параметры для поля DocumentationUpdated */

					/* { Параметры для поля SalesTeamTraining */
					resString = string.Empty;
					try
					{
						resString = resManager.GetString("journal_viewD_Feature_FInWork_GENERATED_SalesTeamTraining.HeaderText");
						if( string.IsNullOrWhiteSpace( resString ) ) { resString = "Sales Team Training"; } // На еслучай если ф-ция GetString вернула null или string.Empty то дефолтный заголовок колонки
					}
					catch { }
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("SalesTeamTraining", "Sales Team Training", BLL.ColumnSortType.AsString, true, false, string.Empty);
					/* } Параметры для поля SalesTeamTraining */

					/* { Параметры для поля WebinarScheduled */
					resString = string.Empty;
					try
					{
						resString = resManager.GetString("journal_viewD_Feature_FInWork_GENERATED_WebinarScheduled.HeaderText");
						if( string.IsNullOrWhiteSpace( resString ) ) { resString = "Webinar Scheduled"; } // На еслучай если ф-ция GetString вернула null или string.Empty то дефолтный заголовок колонки
					}
					catch { }
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("WebinarScheduled", "Webinar Scheduled", BLL.ColumnSortType.AsString, true, false, string.Empty);
					/* } Параметры для поля WebinarScheduled */

					/* { Параметры для поля SocialMediaUpdateReady */
					resString = string.Empty;
					try
					{
						resString = resManager.GetString("journal_viewD_Feature_FInWork_GENERATED_SocialMediaUpdateReady.HeaderText");
						if( string.IsNullOrWhiteSpace( resString ) ) { resString = "Social Media Update Ready"; } // На еслучай если ф-ция GetString вернула null или string.Empty то дефолтный заголовок колонки
					}
					catch { }
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("SocialMediaUpdateReady", "Social Media Update Ready", BLL.ColumnSortType.AsString, true, false, string.Empty);
					/* } Параметры для поля SocialMediaUpdateReady */


					/* View sources */
					BELLERIA.IFDFilter sourceFilter = null;
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddSource("viewD_Feature", sourceFilter = BLL.Common.FilterHelper.CreateSimpleFilter( sourceFilter, "Document_StatusID", BLL.FDFilter_operand.equal, new Guid( "3c150eb8-d838-4528-b075-f2e23fdf20c4" )));
					/* View sources */

					/* View columns */
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("FeatureName", "viewD_Feature", "FeatureName");
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("ProductID", "viewD_Feature", "ProductID");
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("IsPublic", "viewD_Feature", "IsPublic");
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("UserRef", "viewD_Feature", "UserRef");
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("CreatedBy", "viewD_Feature", "CreatedBy");
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("CreatedDT", "viewD_Feature", "CreatedDT");
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("EditedByRef", "viewD_Feature", "EditedByRef");
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("EditedDT", "viewD_Feature", "EditedDT");
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("ColorID", "viewD_Feature", "ColorID");
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("PriorityRef", "viewD_Feature", "PriorityRef");
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Estimation", "viewD_Feature", "Estimation");
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("AssignetToRef", "viewD_Feature", "AssignetToRef");
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("SurveySent", "viewD_Feature", "SurveySent");
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("UXValidated", "viewD_Feature", "UXValidated");
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("UIReady", "viewD_Feature", "UIReady");
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("ReleaseNotes", "viewD_Feature", "ReleaseNotes");
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("BlogPost", "viewD_Feature", "BlogPost");
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("DocumentationUpdated", "viewD_Feature", "DocumentationUpdated");
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("SalesTeamTraining", "viewD_Feature", "SalesTeamTraining");
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("WebinarScheduled", "viewD_Feature", "WebinarScheduled");
					((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("SocialMediaUpdateReady", "viewD_Feature", "SocialMediaUpdateReady");

					/* View columns */

					JournalFilter fr = new JournalFilter();
					// The filter form is set up only after every column and source exists, so it
					// has the full list to work with.
					fr.Init(journalParametersContainer_ );
					journalParametersContainer_.FilterForm = fr;
					return journalParametersContainer_;
				}
			}
		}
		#endregion

		#region Protected members
		/// <summary>Класс, отвечающий за хранение настроек журнала.</summary>
		protected GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;
		protected BLL.IDocumentManager manager_ = null;
		protected GUI.Win.IGUIManager guiManager_ = null;
		protected string documentType_ = string.Empty;
		protected string callerID_ = string.Empty;
		protected BLL.Common.LayoutHelper layoutHelper_ = null;
		protected BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;
		///
		/// храним менеджер отдельно, чтобы не кастить при каждом обращении
		///
		protected BLL.IBLLJournalManager BLLJournalManager = null;
		#endregion

		#region Public Methods
		/// <summary>Конструктор класса.</summary>
		public JournalManager( BLL.IDocumentManager manager, IGUIManager guiManager )
		{
			manager_ = manager;
			guiManager_ = guiManager;
		}

		/// <summary>Инициализация.</summary>
		public bool Init( BLL.IDocumentManager manager, IGUIManager guiManager )
		{
			// A null argument leaves the earlier manager values in place and returns false.
			if( manager == null || guiManager == null ) return false;
			manager_ = manager;
			guiManager_ = guiManager;
			return true;
		}

		/// <summary>Создание гуёвой формы журнала и отображение её полностью (ShowDialog).</summary>
		public void JournalFormShow()
		{
			// Does nothing when either manager is missing.
			if( manager_ == null || guiManager_ == null ) return;
			// Every read of JournalForm creates a new form instance.
			System.Windows.Forms.Form frm = JournalForm;
			frm.ShowDialog();
		}

		/// <summary>Cоздание гуёвой формы журнала.</summary>
		public System.Windows.Forms.Form JournalForm
		{
			get
			{
				if( manager_ == null || guiManager_ == null ) return null;
				Journal.JournalForm frm = new Journal.JournalForm();
				frm.Init( this );
				return frm;
			}
		}


		/// <summary>Cоздание гуёвой контрола для журнала.</summary>
		public System.Windows.Forms.UserControl JournalUserControl
		{
			get
			{
				if( manager_ == null || guiManager_ == null ) return null;
				JournalUserControl jrnlUC = new JournalUserControl();

				// Passes BLLJournalManager as it is now, which is null unless
				// JournalParametersContainer has been read before.
				jrnlUC.Init( this, BLLJournalManager );

				return jrnlUC;
			}
		}

		/// <summary>Создание и отображение гуёвой формы фильтра журнала.</summary>
		public System.Windows.Forms.DialogResult JournalFilterFormShow()
		{
			// Abort is returned instead of showing a form when the managers are missing.
			if( manager_ == null || guiManager_ == null ) return System.Windows.Forms.DialogResult.Abort;
			System.Windows.Forms.Form frm = JournalFilterForm;
			return	frm.ShowDialog();
		}

		/// <summary>Создание гуёвой формы фильтра журнала.</summary>
		public System.Windows.Forms.Form JournalFilterForm
		{
			get
			{
				if( manager_ == null || guiManager_ == null ) return null;
				JournalFilterForm frm = new JournalFilterForm();
				// Reading JournalParametersContainer here builds it on first use.
				frm.Init( JournalParametersContainer );
				return frm;
			}
		}
		public System.Windows.Forms.UserControl JournalFilterUserControl
		{
			get
			{
				if( manager_ == null || guiManager_ == null ) return null;
				JournalFilterUserControl frm = new JournalFilterUserControl();
				frm.Init( JournalParametersContainer );
				return frm;
			}
		}

		/// <summary>Ресурс сборка.</summary>
		public System.Resources.ResourceManager JournalResourceManager
		{
			get
			{
				return Properties.Resources.ResourceManager;
			}
		}
		#endregion
	}
}
