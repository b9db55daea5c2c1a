/*
 * GUI-side manager for a SoftTask journal in the "Создана" scenario, built over a BLL journal
 * manager and shown as a form, user control or filter form. At its centre is the lazily built
 * JournalParametersContainer. On first access it creates layout helpers for settings files named
 * after the caller ID and builds the BLL journal manager. It then turns off every permission and
 * registers ten columns, one data source filtered on a fixed status GUID, a column-to-view mapping
 * and a filter panel. Setting CallerID renames the journal code and re-points the settings files.
 * The display getters return null, or Abort, until both managers are set.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common.Types;
using static BELLERIA.BLL.Common.EnvironmentHelper;
using BELLERIA.Constants;

// BLL
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Journal.journal_viewSoftTaskMain_Sozdana_GENERATED;

///======================================================
/// 
/// ФОРМА ЖУРНАЛА: SoftTask
/// СЦЕНАРИЙ: Создана
/// ТИП ЖУРНАЛА: viewSoftTaskMain (MAIN)
/// 
///======================================================


namespace BELLERIA.GUI.Win.Journal.journal_viewSoftTaskMain_Sozdana_GENERATED
{
	/// <summary>
	/// Управляющий класс журнала.
	/// Запускает журнал в виде формы
	/// </summary>
	public class JournalManager : BELLERIA.GUI.Win.IGUIJournalManager
	{
		/// ================================================================================
		/// <summary>
		/// Ссылка на менеджер компонент вида FDDocFace
		/// </summary>
		public BELLERIA.BLL.IDocumentManager Manager
		{
			get
			{
				return manager_;
			}
			set
			{
                // Replacing the manager does not rebuild an already built parameters container or
                // BLL journal manager; they keep using the manager captured when the container was
                // built.
                manager_ = value;
			}
		}

		/// ================================================================================
		/// <summary>
		/// Менеджер компонентов построения GUI
		/// </summary>
		public BELLERIA.GUI.Win.IGUIManager GUIManager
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

		/// ================================================================================
		/// <summary>
		/// Тип документа для работы журнала
		/// </summary>
		public string DocumentType
		{
			get
			{
				return documentType_;
			}
		}

		/// ================================================================================
		/// <summary>
		/// ID вызывающего компонента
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
				// Reading JournalParametersContainer here builds the container on first use with
				// the ID just stored. Its CodeName then already ends with "_" plus that ID, so the
				// block is skipped. A later change of ID enters the block: after "A", setting "B"
				// renames the code to "..._B". The test is a suffix match, so after an ID of
				// "X_A", setting "A" is treated as unchanged. Building the container needs
				// manager_ to be non-null.
				if( !( ( JournalParametersContainer as IFDBLLJournalParametersContainer ).CodeName.EndsWith( "_" + callerID_ ) ) )
                {
					( JournalParametersContainer as IFDBLLJournalParametersContainer ).CodeName = "journal_viewSoftTaskMain_Sozdana_GENERATED_" + callerID_;
					// Both layout helpers are recreated under the new name, and the three settings
					// file paths in the container are re-pointed to them, so layout and filter
					// data are stored per caller.
					layoutHelper_ = null;
					layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper( LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSoftTaskMain_Sozdana_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts );
					layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper( LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSoftTaskMain_Sozdana_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts );
					(journalParametersContainer_ as IFDBLLJournalParametersContainer).SettingsFile = layoutHelper_.FileName;
					(journalParametersContainer_ as IFDBLLJournalParametersContainer).SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
					(journalParametersContainer_ as IFDBLLJournalParametersContainer).SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
				}
			}
		}

		/// ================================================================================
		/// <summary>
		/// Хранилище параметров для отображения журнала в контексте CallerID
		/// </summary>
		public BELLERIA.GUI.Win.IFDJournalParametersContainer JournalParametersContainer
		{
			get
			{
                // Built once per manager instance; every later read returns the same object, and
                // CallerID is the only place shown that re-points its file names.
                if( journalParametersContainer_ != null ) return journalParametersContainer_;

				// Uses callerID_ as it stands now. If CallerID has not been set yet, the name ends
				// in a bare underscore: "journal_viewSoftTaskMain_Sozdana_GENERATED_".
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper( LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSoftTaskMain_Sozdana_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts );
				layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper( LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSoftTaskMain_Sozdana_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts );
				
				// Resources of JournalUserControl, read below by column header keys.
				ComponentResourceManager resources = new ComponentResourceManager(typeof(JournalUserControl));
				
				string headerText = string.Empty;
                string ns = string.Empty;
                ns = "SoftTask";

				#region Инициализация 

				// The BLL journal manager is created only here, so BLLJournalManager stays null
				// until this getter first runs.
				BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewSoftTaskMain_Sozdana_GENERATED.JournalManager( manager_ );

                journalParametersContainer_ = null;
                // The GUI container wraps the BLL manager's parameters container together with the
                // GUI manager. All eleven permission flags that follow are set to false, and the
                // code name and the three settings file paths come from the layout helpers built
                // above.
                journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainerEx( BLLJournalManager.JournalParametersContainer, guiManager_ );
                // допустимые действия
                ( journalParametersContainer_ as IFDJournalPermissions ).AllowAdd       = false;
                ( journalParametersContainer_ as IFDJournalPermissions ).AllowOpen      = false;
                ( journalParametersContainer_ as IFDJournalPermissions ).AllowEdit      = false;
                ( journalParametersContainer_ as IFDJournalPermissions ).AllowDelete    = false;
                ( journalParametersContainer_ as IFDJournalPermissions ).AllowAction    = false;
                ( journalParametersContainer_ as IFDJournalPermissions ).AllowFilter    = false;
                ( journalParametersContainer_ as IFDJournalPermissions ).AllowReport    = false;
                ( journalParametersContainer_ as IFDJournalPermissions ).AllowSearch    = false;
                ( journalParametersContainer_ as IFDJournalPermissions ).AllowSettings  = false;
                ( journalParametersContainer_ as IFDJournalPermissions ).AllowDrop      = false;
                ( journalParametersContainer_ as IFDJournalPermissions ).AllowRefresh   = false;
                // файлы описания
                ( journalParametersContainer_ as IFDBLLJournalParametersContainer ).CodeName   = "journal_viewSoftTaskMain_Sozdana_GENERATED_" + callerID_;
                ( journalParametersContainer_ as IFDBLLJournalParametersContainer ).JournalName = "SoftTask:  'Создана'";
				( journalParametersContainer_ as IFDBLLJournalParametersContainer ).SettingsFile        = layoutHelper_.FileName;
				( journalParametersContainer_ as IFDBLLJournalParametersContainer ).SettingsFilterFile  = layoutHelper_.FileNameExtraProperties;
				( journalParametersContainer_ as IFDBLLJournalParametersContainer ).SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                
                #endregion

				#region  Инициализация столбцов
				
                // Оценка, в баллах
				try
				{
					// GetString returns null for a missing key, so the blank check supplies a
					// default caption. Any exception from the lookup is ignored, and the column is
					// still registered.
					headerText = resources.GetString( "journal_viewSoftTaskMain_Sozdana_GENERATED_Weight.HeaderText" );
					if( string.IsNullOrWhiteSpace( headerText ) )
					{
						// Weight and Sequence sort as numbers, DateOfCreation and DateOfEnd as
						// dates, and the other columns use ColumnSortType.None.
						headerText = "Оценка, в баллах";
					}
				}
				catch {}
				( journalParametersContainer_ as IFDBLLJournalParametersContainer ).AddJournalColumn( "Weight", "Оценка, в баллах", ColumnSortType.AsNumeric, true, false, string.Empty );		
				
                // Срочно
				try
				{
					headerText = resources.GetString( "journal_viewSoftTaskMain_Sozdana_GENERATED_IsQuick.HeaderText" );
					if( string.IsNullOrWhiteSpace( headerText ) )
					{
						headerText = "Срочно";
					}
				}
				catch {}
				( journalParametersContainer_ as IFDBLLJournalParametersContainer ).AddJournalColumn( "IsQuick", "Срочно", ColumnSortType.None, true, false, string.Empty );		
				
                // Кратко
				try
				{
					headerText = resources.GetString( "journal_viewSoftTaskMain_Sozdana_GENERATED_Name.HeaderText" );
					if( string.IsNullOrWhiteSpace( headerText ) )
					{
						headerText = "Кратко";
					}
				}
				catch {}
				( journalParametersContainer_ as IFDBLLJournalParametersContainer ).AddJournalColumn( "Name", "Кратко", ColumnSortType.None, true, false, string.Empty );		
				
                // Дата
				try
				{
					headerText = resources.GetString( "journal_viewSoftTaskMain_Sozdana_GENERATED_DateOfCreation.HeaderText" );
					if( string.IsNullOrWhiteSpace( headerText ) )
					{
						headerText = "Дата";
					}
				}
				catch {}
				( journalParametersContainer_ as IFDBLLJournalParametersContainer ).AddJournalColumn( "DateOfCreation", "Дата", ColumnSortType.AsDate, true, false, string.Empty );		
				
                // Исполнитель
				try
				{
					headerText = resources.GetString( "journal_viewSoftTaskMain_Sozdana_GENERATED_Performer.HeaderText" );
					if( string.IsNullOrWhiteSpace( headerText ) )
					{
						headerText = "Исполнитель";
					}
				}
				catch {}
				( journalParametersContainer_ as IFDBLLJournalParametersContainer ).AddJournalColumn( "Performer", "Исполнитель", ColumnSortType.None, true, false, string.Empty );		
				
                // Важно
				try
				{
					headerText = resources.GetString( "journal_viewSoftTaskMain_Sozdana_GENERATED_IsImportant.HeaderText" );
					if( string.IsNullOrWhiteSpace( headerText ) )
					{
						headerText = "Важно";
					}
				}
				catch {}
				( journalParametersContainer_ as IFDBLLJournalParametersContainer ).AddJournalColumn( "IsImportant", "Важно", ColumnSortType.None, true, false, string.Empty );		
				
                // Нужно выполнить к сроку
				try
				{
					headerText = resources.GetString( "journal_viewSoftTaskMain_Sozdana_GENERATED_DateOfEnd.HeaderText" );
					if( string.IsNullOrWhiteSpace( headerText ) )
					{
						headerText = "Нужно выполнить к сроку";
					}
				}
				catch {}
				( journalParametersContainer_ as IFDBLLJournalParametersContainer ).AddJournalColumn( "DateOfEnd", "Нужно выполнить к сроку", ColumnSortType.AsDate, true, false, string.Empty );		
				
                // Ответственный
				try
				{
					headerText = resources.GetString( "journal_viewSoftTaskMain_Sozdana_GENERATED_Responsible.HeaderText" );
					if( string.IsNullOrWhiteSpace( headerText ) )
					{
						headerText = "Ответственный";
					}
				}
				catch {}
				( journalParametersContainer_ as IFDBLLJournalParametersContainer ).AddJournalColumn( "Responsible", "Ответственный", ColumnSortType.None, true, false, string.Empty );		
				
                // N
				try
				{
					headerText = resources.GetString( "journal_viewSoftTaskMain_Sozdana_GENERATED_Sequence.HeaderText" );
					if( string.IsNullOrWhiteSpace( headerText ) )
					{
						headerText = "N";
					}
				}
				catch {}
				( journalParametersContainer_ as IFDBLLJournalParametersContainer ).AddJournalColumn( "Sequence", "N", ColumnSortType.AsNumeric, true, false, string.Empty );		
				
                // Инициатор
				try
				{
					headerText = resources.GetString( "journal_viewSoftTaskMain_Sozdana_GENERATED_Creator.HeaderText" );
					if( string.IsNullOrWhiteSpace( headerText ) )
					{
						headerText = "Инициатор";
					}
				}
				catch {}
				( journalParametersContainer_ as IFDBLLJournalParametersContainer ).AddJournalColumn( "Creator", "Инициатор", ColumnSortType.None, true, false, string.Empty );		
				
                #endregion
                
                #region  Инициализация источников данных			
				
				// The filter starts null and receives the result of CreateSimpleFilter through the
				// inline assignment, which is passed straight to AddSource. It keeps only rows
				// whose Document_StatusID equals the fixed GUID. The ten AddViewColumn calls that
				// follow map each journal column to the field of the same name in this source.
				IFDFilter dataSource_viewSoftTaskMain_filter = null;
				( journalParametersContainer_ as IFDBLLJournalParametersContainer ).AddSource( "viewSoftTaskMain", dataSource_viewSoftTaskMain_filter = FilterHelper.CreateSimpleFilter( dataSource_viewSoftTaskMain_filter, "Document_StatusID", FDFilter_operand.equal, new System.Guid( "debe95ec-b827-4bb8-81f6-1b0a45415608" ) ) );
				
                #endregion
                
                #region  Инициализация отображения данных
				
				( journalParametersContainer_ as IFDBLLJournalParametersContainer ).AddViewColumn( "Weight" , "viewSoftTaskMain", "Weight" );
				( journalParametersContainer_ as IFDBLLJournalParametersContainer ).AddViewColumn( "IsQuick" , "viewSoftTaskMain", "IsQuick" );
				( journalParametersContainer_ as IFDBLLJournalParametersContainer ).AddViewColumn( "Name" , "viewSoftTaskMain", "Name" );
				( journalParametersContainer_ as IFDBLLJournalParametersContainer ).AddViewColumn( "DateOfCreation" , "viewSoftTaskMain", "DateOfCreation" );
				( journalParametersContainer_ as IFDBLLJournalParametersContainer ).AddViewColumn( "Performer" , "viewSoftTaskMain", "Performer" );
				( journalParametersContainer_ as IFDBLLJournalParametersContainer ).AddViewColumn( "IsImportant" , "viewSoftTaskMain", "IsImportant" );
				( journalParametersContainer_ as IFDBLLJournalParametersContainer ).AddViewColumn( "DateOfEnd" , "viewSoftTaskMain", "DateOfEnd" );
				( journalParametersContainer_ as IFDBLLJournalParametersContainer ).AddViewColumn( "Responsible" , "viewSoftTaskMain", "Responsible" );
				( journalParametersContainer_ as IFDBLLJournalParametersContainer ).AddViewColumn( "Sequence" , "viewSoftTaskMain", "Sequence" );
				( journalParametersContainer_ as IFDBLLJournalParametersContainer ).AddViewColumn( "Creator" , "viewSoftTaskMain", "Creator" );
				
				#endregion

                #region  Инициализация панели фильтра

                // The filter panel is initialised while the container is still being filled.
                // journalParametersContainer_ is already assigned at this point, so any read of
                // JournalParametersContainer from inside Init returns this object early instead of
                // building it again.
                JournalFilter iform = new JournalFilter();
                iform.Init( journalParametersContainer_ );
                journalParametersContainer_.FilterForm = iform;

                #endregion

				return journalParametersContainer_;
			}
		}
		/// ================================================================================
		/// 
		/// Закрытые и защищённые переменные класса
		/// 
		/// ================================================================================
        /// <summary>
		/// Хранилище параметров для отображения журнала в контексте CallerID
		/// </summary>
		protected BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;
		/// <summary>
		/// Ссылка на менеджер документа
		/// </summary>
		protected BELLERIA.BLL.IDocumentManager manager_ = null;
		/// <summary>
		/// Менеджер компонентов построения GUI
		/// </summary>
		protected BELLERIA.GUI.Win.IGUIManager guiManager_ = null;
		/// <summary>
		/// Тип документа журнала
		/// </summary>
		protected string documentType_ = string.Empty;
		// id формы, вызвавшей этот журнал
		protected string callerID_ = string.Empty;
		// класс работы с именами файлов настроек
		protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null; // для настроек журнала
		/// <summary>
		/// Points at the file that stores the user's saved filter sets, the one whose path goes to
		/// SettingsFilterDataFile.
		/// </summary>
		protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null; // для набора юзерских фильтров журнала
		// ссылка на конкретный менеджер журнала BLL
		protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;
		
		/// <summary>
		/// Stores both references without checking for null, unlike Init; the display getters below
		/// check them on each call.
		/// </summary>
		public JournalManager(
                                BELLERIA.BLL.IDocumentManager manager,
                                BELLERIA.GUI.Win.IGUIManager guiManager
                                )
		{
			manager_ = manager;
			guiManager_ = guiManager;
		}

		public bool Init( 
                                BELLERIA.BLL.IDocumentManager manager,
                                BELLERIA.GUI.Win.IGUIManager guiManager
                        )
		{
			// When either argument is null, the previous references are kept and false is
			// returned.
			if( manager == null || guiManager == null ) return false;
			manager_ = manager;
			guiManager_ = guiManager;
			return true;
		}

		public void JournalFormShow()
		{
			// Returns silently with nothing shown when either manager is missing.
			if( manager_ == null || guiManager_ == null ) return;
			Form f = JournalForm;
			// ShowDialog blocks until the modal form closes.
			f.ShowDialog();
		}

		public Form JournalForm
		{
			get
			{
				if( manager_ == null || guiManager_ == null ) return null;
				// Each read builds and initialises a new form; the caller owns it.
				JournalForm f = new JournalForm();
				f.Init( this );
				return f;
			}
		}

        public System.Windows.Forms.UserControl JournalUserControl
        {
            get
            {
				// Each read creates a new control.
				if( manager_ == null || guiManager_ == null ) return null;
				UserControl UC = new JournalUserControl();
				((JournalUserControl)UC).Init( this, BLLJournalManager );
				return UC;
            }
        }

		public System.Windows.Forms.DialogResult JournalFilterFormShow()
		{
			// Abort stands for missing managers here. When the dialog is shown, the result is
			// whatever the form sets on closing.
			if( manager_ == null || guiManager_ == null ) return DialogResult.Abort;
			Form f = JournalFilterForm;
			return f.ShowDialog();
		}

		public Form JournalFilterForm
		{
			get
			{
				if( manager_ == null || guiManager_ == null ) return null;
				JournalFilterForm f = new JournalFilterForm();
				// Passing JournalParametersContainer builds the whole container here if nothing
				// has built it yet.
				f.Init( JournalParametersContainer );
				return f;
			}
		}

        public UserControl JournalFilterUserControl
        {
			get
			{
				if( manager_ == null || guiManager_ == null ) return null;
				JournalFilterUserControl uc = new JournalFilterUserControl();
				// As with the filter form, this read builds the parameters container on first use.
				uc.Init( JournalParametersContainer );
				return uc;
			}
        }

        public System.Resources.ResourceManager JournalResourceManager
        {
            get {
                // Returns the project's generated Properties.Resources manager, not the
                // ComponentResourceManager used for column headers.
                return BELLERIA.GUI.Win.Journal.journal_viewSoftTaskMain_Sozdana_GENERATED.Properties.Resources.ResourceManager;
            }
        }
	}
}
