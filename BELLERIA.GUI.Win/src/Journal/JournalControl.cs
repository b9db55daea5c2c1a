/*
 * Hosts a journal of business documents in a WinForms control, shown either as a grid docked
 * inside a DockPanel or as an agenda view, with a toolbar for new, open, view, delete, report,
 * export, search, filter and settings. Init copies permissions and settings from a parameters
 * container, builds the dock layout and starts the first load. RefreshJournal takes data from an
 * IBLLJournalManager when one was given, or else queries each source view through the document
 * manager with combined filters, merges the tables, binds the grid, localizes the columns and
 * restores the previous selection. Row actions raise a cancellable Before event, then either hand
 * the work to subscribers through a Do event or do it here and raise an After event. A timer with
 * a BackgroundWorker polls IsNeedRefresh to drive auto-refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MessageBox = System.Windows.Forms.MessageBox;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common.FDGrid;
using System.IO;
using System.Resources;
using BELLERIA.GUI.GUIEvents;
using System.Diagnostics;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.Common;
using static BELLERIA.Common.IconManager;
using WeifenLuo.WinFormsUI.Docking;
using System.ComponentModel.Design;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Journal
{

    /// <summary>
    /// Two data paths run side by side. When useIBLLJournalManager is true, data and filters live
    /// in BLLJournalManager. Otherwise the control queries manager_ itself, and new_style picks
    /// journalParameters_.Sources over the older datasources_list. Most members branch on these two
    /// flags, so a change to loading or filtering usually has to be made in every branch.
    /// </summary>
    public class JournalControl : LocalizableControlBase, IJournal, IControlLocalizable, BELLERIA.BLL.IFDJournalPermissions, IControlLocalizator
    {
        /// <summary>
        /// Becomes the ID of the date-range filter that getAgendaFilter builds for the agenda view.
        /// </summary>
        protected const string AGENDA_FILTER_NAME = "AGENDA_JOURNAL_FILTER";

		#region FloatingFilter

		/// <summary>
		/// Builds the docking layout: a theme, one document tab holding panel4grid, and the FDGrid
		/// setup. Init calls it once, before InitFilterForm, because the floating filter form is
		/// shown in the same dockPanelMain and needs a document tab to dock against.
		/// </summary>
		protected void InitDockContent()
		{
			// With no GUI manager, or no default theme from it, VS2013BlueTheme is used. Otherwise
			// the object returned must be a ThemeBase, or the cast below throws.
			if (GUIManager?.GetDefaultTheme() == null)
			{
				dockPanelMain.Theme = new VS2013BlueTheme();
			}
			else
			{
				dockPanelMain.Theme = (ThemeBase) GUIManager.GetDefaultTheme();
			}

			// panel4grid is wrapped in a dock content shown in the Document state. HideOnClose and
			// the hidden close button keep the grid tab from being removed, so the right-docked
			// filter is the only other content the user can move.
			DockContentForm dc_grid = new DockContentForm();
			dc_grid.Controls.Add(panel4grid);
			dc_grid.HideOnClose = true;
			dc_grid.CloseButtonVisible = false;
			dc_grid.Text = "";
			// Show must run before the panel is undocked below, so the dock content already has a
			// client area for the resize handler to copy.
			dc_grid.Show(dockPanelMain, DockState.Document);

			this.dockPanelMain.Dock = DockStyle.Fill;

			// panel4grid is set to Dock None just below, so the grid size follows the dock content
			// only through Dc_grid_NonStdResizeEvent. That handler copies the client size onto the
			// panel and the grid.
			dc_grid.Resize += new EventHandler(Dc_grid_Resize);
			dc_grid.NonStdResizeEvent += new EventHandler(Dc_grid_NonStdResizeEvent);
			// Pinned at 0,0 with no docking, so its size is set by hand from the dock content's
			// client rectangle and not by the layout engine.
			panel4grid.Dock = DockStyle.None;
			panel4grid.Top = 0;
			panel4grid.Left = 0;

			// The grid is read-only with programmatic edit mode and has no user add or delete of
			// rows. Column reordering and the group area are allowed. AutoLoadSettings is on with
			// an empty SettingsFile; the real path is assigned from the SettingsFile property only
			// on the first RefreshJournal.
			dataGridViewJournalEx.FDGrid.AllowDrop = true;
			dataGridViewJournalEx.FDGrid.AllowUserToAddRows = false;
			dataGridViewJournalEx.FDGrid.AllowUserToDeleteRows = false;
			dataGridViewJournalEx.FDGrid.AllowUserToOrderColumns = true;
			dataGridViewJournalEx.FDGrid.AllowUserToResizeRows = false;
			dataGridViewJournalEx.FDGrid.AutoLoadSettings = true;
			dataGridViewJournalEx.FDGrid.CollapseByDefault = false;
			dataGridViewJournalEx.FDGrid.ColumnHeadersHeightSizeMode =
				DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			// The context menu gives Open, View and Delete on the row under the selection. Each
			// item calls the same Action_ method as its toolbar button.
			dataGridViewJournalEx.FDGrid.ContextMenuStrip = this.contextMenuStripJournal;
			dataGridViewJournalEx.FDGrid.EditMode = DataGridViewEditMode.EditProgrammatically;
			dataGridViewJournalEx.FDGrid.GroupRowBackColor = System.Drawing.SystemColors.ControlText;
			dataGridViewJournalEx.FDGrid.GroupRowFirstGradient = System.Drawing.SystemColors.Control;
			dataGridViewJournalEx.FDGrid.GroupRowSecondGradient = System.Drawing.SystemColors.ControlText;
			dataGridViewJournalEx.FDGrid.InterfaceResource = null;
			dataGridViewJournalEx.FDGrid.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			dataGridViewJournalEx.FDGrid.UseLinearGradient = true;
			// Double click calls Action_View or Action_Open, depending on readOnly_. A selection
			// change raises the public SelectionChanged event with the IDs of the current row.
			dataGridViewJournalEx.FDGrid.CellDoubleClick +=
				new DataGridViewCellEventHandler(this.dataGridViewJournal_CellDoubleClick_1);
			dataGridViewJournalEx.FDGrid.SelectionChanged += new System.EventHandler(this.dataGridViewJournal_SelectionChanged);
			dataGridViewJournalEx.FDGrid.NoPaint = false;
			dataGridViewJournalEx.FDGrid.ReadOnly = true;
			dataGridViewJournalEx.FDGrid.RowHeadersVisible = false;
			dataGridViewJournalEx.FDGrid.SettingsFile = "";
			dataGridViewJournalEx.FDGrid.ShowGroupArea = true;
			// The FDGridEx wrapper is also undocked and placed inside panel4grid, so panel4grid is
			// the only thing resized with the tab.
			dataGridViewJournalEx.Dock = DockStyle.None;
			panel4grid.Controls.Add(dataGridViewJournalEx);
			dataGridViewJournalEx.SizeChanged += new EventHandler(DataGridViewJournalEx_SizeChanged);
			panel4grid.SizeChanged += new EventHandler(DockPanelMain_SizeChanged);
			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, true));
			dataGridViewJournalEx.Top = 0;
			dataGridViewJournalEx.Left = 0;
			// The three SizeChanged and VisibleChanged handlers wired here have empty bodies.
			dockPanelMain.VisibleChanged += DockPanelMain_VisibleChanged;
		}

		#endregion

		#region property

        /// <summary>
        /// Sources registered through AddSource, keyed by view name. The new_style false branch of
        /// RefreshJournal and localizeGridColumns read them. A view name added twice keeps its
        /// first entry.
        /// </summary>
        private Dictionary<string, Source_info> datasources_list = new Dictionary<string, Source_info>();
        /// <summary>
        /// For each view name, a map from source column name to FDColumn_info (target name,
        /// caption, visibility). AddColumn fills it; renameColumns and localizeGridColumns apply
        /// it.
        /// </summary>
        private Dictionary<string, Dictionary<string, FDColumn_info>> fields_map = new Dictionary<string, Dictionary<string, FDColumn_info>>();
        private bool loaded = false;
        /// <summary>
        /// True when a non-empty user filter is applied through applyFilter, or when AddSource was
        /// given a filter. While false, each source's own Filter is left out of the query and only
        /// its MandatoryFilter applies. It also drives the checked state of the Set filter button.
        /// </summary>
        private bool filter_enabled = false;
        /// <summary>
        /// Set by InitFilterForm when the filter form is a DockContent. Action_SetFilter then
        /// slides the docked form out instead of opening a modal dialog.
        /// </summary>
        protected bool using_floating_filter = false;
        private DateTime last_known_change_date_ = DateTime.MinValue;

        /// <summary>
        /// Init sets this to true, which selects the journalParameters_.Sources branch of
        /// RefreshJournal over the datasources_list branch.
        /// </summary>
        private bool new_style = false;

        /// <summary>
        /// Culture name that localizeJournalColumns last ran for. It lets that method skip work
        /// when nothing changed. RefreshJournal resets it to empty after every rebind, because the
        /// grid then holds freshly generated columns without captions.
        /// </summary>
        private string last_column_language = string.Empty;

        /// <summary>
        /// Name of the Boolean check-box column that RefreshJournal adds to the bound table when
        /// checkBoxSelectColumn is on. SelectedRowsCollection reads the same column.
        /// </summary>
        private string selectedColumnName = "SelectColumnNameByDefault";
        private bool checkBoxSelectColumn = false;

        /// <summary>
        /// Initial value written into every row when the check-box column is first added: true
        /// ticks all rows, false leaves them DBNull.
        /// </summary>
        private bool checkBoxSelectColumnSelected = true;

        /// <summary>
        /// Set when Set filter pulls the floating filter out of auto-hide. The form's Close or
        /// Cancel handler then returns it to DockRightAutoHide and clears the flag, so a filter
        /// that was already pinned open stays open.
        /// </summary>
        private bool force_hide_filter = false;

        #endregion

        #region Fields
        /// <summary>
        /// Графический интерфейс
        /// </summary>
        protected IGUIManager guiManager_ = null;
        /// <summary>
        /// Бизнес-логика
        /// </summary>
        protected BELLERIA.BLL.IDocumentManager manager_ = null;
        /// <summary>
        /// Признак инициализации контрола
        /// </summary>
        protected bool initialized_ = false;
        /// <summary>
        /// Признак приложения, видимость только для чтения
        /// </summary>
        protected bool readOnly_ = false;
        /// <summary>
        /// Starts as grid. The JournalViewType setter calls checkType, which swaps the visible
        /// control.
        /// </summary>
        private JournalViewType journalViewType_ = JournalViewType.grid;
        protected IFDJournalParametersContainer journalParameters_ = null;

        /// <summary>
        /// Guards agendaJournalControl.LoadSettings so that it runs once, whether from Init
        /// (already in agenda mode) or from checkType (on the first switch to agenda).
        /// </summary>
        protected bool agenda_settings_loaded_ = false;

		#region Менеджер данных журнала
        /// <summary>
        /// Set only by the Init overload that gets a non-null IBLLJournalManager. When true,
        /// CurrentFilter and MandatoryFilter read and write the manager, and RefreshJournal and
        /// IsNeedRefresh delegate to it.
        /// </summary>
        protected bool useIBLLJournalManager = false;
        protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;
		#endregion

		#region Доступность действий

		/// <summary>
		/// The flag and the four wa_ fields below keep a snapshot of search, filter, report and
		/// action permissions, taken the first time AlignButtons runs in agenda mode. They are
		/// restored when the view returns to grid, because agenda mode forces those four to false.
		/// </summary>
		private bool was_allows_changes_agenda_ = false;
        private bool wa_allowSearch_ = false;
        private bool wa_allowFilter_ = false;
        private bool wa_allowExport_ = false;
        private bool wa_allowAction_ = false;
        /// <summary>
        /// Признак наличия внешнего обработчика для действия открытия
        /// </summary>
        protected bool openExternalHandler_ = false;
        /// <summary>
        /// Признак наличия внешнего обработчика для действия отчет
        /// </summary>
        protected bool reportExternalHandler_ = false;
        /// <summary>
        /// Признак наличия внешнего обработчика для действия просмотр
        /// </summary>
        protected bool viewExternalHandler_ = false;
        /// <summary>
        /// Признак наличия внешнего обработчика для экспорта в Excel
        /// </summary>
        protected bool exportExcelExternalHandler_ = false;
        /// <summary>
        /// Признак наличия внешнего обработчика для действия создания
        /// </summary>
        protected bool newExternalHandler_ = false;
        /// <summary>
        /// Признак наличия внешнего обработчика для действия "Выполнить" над записью
        /// </summary>
        protected bool actionExternalHandler_ = false;
        /// <summary>
        /// Признак допустимости работы журнала
        /// </summary>
        protected bool allowJournal_ = false;
        /// <summary>
        /// Признак допустимости вызова "Выполнить" над записью журнала
        /// </summary>
        protected bool allowAction_ = false;
        /// <summary>
        /// Признак допустимости удаления записи журнала
        /// </summary>
        protected bool allowDelete_ = false;
        /// <summary>
        /// Признак допустимости вызова "Отчет" над записью журнала
        /// </summary>
        protected bool allowReport_ = false;


        /// <summary>
        /// Признак допустимости автоматически открыть созданный отчет для просмотра
        /// </summary>
        protected bool showExported_ = false;

        /// <summary>
        /// Признак доступности фильтрации
        /// </summary>
        protected bool allowFilter_ = false;

        /// <summary>
        /// Признак допустимости создания записи журнала
        /// </summary>
        protected bool allowAdd_ = false;

        /// <summary>
        /// Признак допустимости изменения записи журнала
        /// </summary>
        protected bool allowEdit_ = true;

        /// <summary>
        /// Признак допустимости открытия записи журнала
        /// </summary>
        protected bool allowOpen_ = true;

        /// <summary>
        /// Признак доступности обновления журнала
        /// </summary>
        protected bool allowRefresh_ = true;

        /// <summary>
        /// Признак доступности кнопки "Search"
        /// </summary>
        protected bool allowSearch_ = false;

        /// <summary>
        /// Признак доступности кнопки "Settings"
        /// </summary>
        protected bool allowSettings_ = false;

        /// <summary>
        /// Признак наличия внешнего обработчика для действия удаления
        /// </summary>
        protected bool deleteExternalHandler_ = false;

        /// <summary>
        /// Показывать описание документа
        /// </summary>
        protected bool showDocumentSummary = false;

        /// <summary>
        /// Показывать описание строки
        /// </summary>
        protected bool showRowSummary = false;

        /// <summary>
        /// Показывать имя документа
        /// </summary>
        protected bool showDocumentName = true;
#endregion

        /// <summary>
        /// Открывать документ на редактирование в виде диалогового окна
        /// </summary>
        protected bool openDocumentDialogStyle_ = false;

        /// <summary>
        /// Тип документа по умолчанию для новой записи журнала
        /// </summary>
        protected string defaultDocumentType_ = string.Empty;

		/// <summary>
		/// Search state kept between Next and Back clicks. Action_Search_Next and
		/// Action_Search_Prev reset the indexes when the pattern or column text changes.
		/// </summary>
		private string last_search = string.Empty;
        private string last_search_column = string.Empty;
        private int last_search_rowindex = -1;
        private int last_search_columnindex = -1;

        /// <summary>
        /// Name used both in the default settings-file path and as the prefix of column-caption
        /// resource keys in localizeJournalColumns.
        /// </summary>
        protected string codename_ = string.Empty;
        protected string journalname_ = string.Empty;
        protected string settingsFilterFile_ = string.Empty;
        /// <summary>
        /// Empty until the SettingsFile getter builds a path and caches it here. An explicit setter
        /// value skips that step.
        /// </summary>
        protected string settingsFile_ = string.Empty;

        /// <summary>
        /// Non-null while a background IsNeedRefresh check is running. timerJournal_Tick returns
        /// early while it is set, so checks never overlap.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bw_ = null;
        /// <summary>
        /// Written by bw__DoWork on the worker thread and read in bw__RunWorkerCompleted to decide
        /// whether to refresh.
        /// </summary>
        private bool bw_refresh_need_ = false;
        /// <summary>
        /// Always true as shown, so timer ticks take the BackgroundWorker path and not the inline
        /// IsNeedRefresh call.
        /// </summary>
        private bool bw_work = true;
        private IGUIFilter2 filter_form = null;
        /// <summary>
        /// Backing store for CurrentFilter when no IBLLJournalManager is used.
        /// </summary>
        private BELLERIA.IFDFilter current_filter_ = null;
        /// <summary>
        /// Backing store for MandatoryFilter when no IBLLJournalManager is used. Copies of it are
        /// added to every source query.
        /// </summary>
        private IFDFilter mandatonary_filter_ = null;

        /// <summary>
        /// Resource lookup for column captions. localizeJournalColumns uses CodeName-prefixed keys
        /// and localizeGridColumns uses view-name-prefixed keys.
        /// </summary>
        private System.Resources.ResourceManager dataGridViewResourceManager_ = null;

        /// <summary>
        /// Date-range filter for the agenda view, rebuilt by getAgendaFilter before each new-style
        /// refresh in agenda mode. It is copied into every source query and never passed in
        /// directly.
        /// </summary>
        protected BELLERIA.IFDFilter agenda_filter = null;

		/// <summary>
		/// False until the end of the first RefreshJournal. Before that, each refresh assigns the
		/// grid SettingsFile so saved layout loads once. Later refreshes keep whatever layout the
		/// user changed.
		/// </summary>
		protected bool was_first_load_ = false;
		/// <summary>
		/// Re-entry guard used only in the IBLLJournalManager branch of RefreshJournal.
		/// </summary>
		protected bool in_journal_refresh = false;
		#endregion

        /// <summary>
        /// Builds the child controls, then aliases dataGridViewJournal to the FDGrid inside the
        /// FDGridEx wrapper. Every later member works on that inner grid, so the alias must be set
        /// before InitDockContent or any refresh.
        /// </summary>
        public JournalControl()
        {
            InitializeComponent();
            dataGridViewJournal = dataGridViewJournalEx.FDGrid;
        }

        /// <summary>
        /// Copies the dock content's client size onto panel4grid and then onto the grid, because
        /// neither is docked. Any exception, such as a sender that is not a Control, is swallowed
        /// so a resize never fails.
        /// </summary>
        private void Dc_grid_NonStdResizeEvent(object sender, EventArgs e)
        {
            try
            {
                panel4grid.Size = (sender as Control).ClientRectangle.Size;
                dataGridViewJournalEx.Size = panel4grid.Size;
                panel4grid.Refresh();
                dataGridViewJournalEx.Refresh();
            }
            catch
            {
            }
        }

        private void DockPanelMain_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void DockPanelMain_SizeChanged(object sender, EventArgs e)
        {
        }

        private void DataGridViewJournalEx_SizeChanged(object sender, EventArgs e)
        {
        }

        private void Dc_grid_Resize(object sender, EventArgs e)
        {
            if (dataGridViewJournalEx.Size.Height < (sender as Control).Size.Height - 10)
            {
                MessageBox.Show("Size: " + dataGridViewJournalEx.Size.Height.ToString());
            }
        }

        /// <summary>
        /// Hidden from designer serialization and the property grid. It is set only through Init
        /// from the parameters container.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IGUIManager GUIManager
        {
            get
            {
                return guiManager_;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public BELLERIA.BLL.IDocumentManager Manager
        {
            get
            {
                return manager_;
            }
        }

        /// <summary>
        /// Becomes true near the end of Init. RefreshJournal returns false, and Report, Action,
        /// Export and SelectionChanged do nothing, until then.
        /// </summary>
        public bool Initialized
        {
            get
            {
                return initialized_;
            }
        }

        /// <summary>
        /// Init sets this to the negation of AllowOpen. Double-click then views the document
        /// read-only instead of opening it.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return readOnly_;
            }
        }

        /// <summary>
        /// Setting the view type swaps the visible control at once through checkType, but no data
        /// is reloaded. Callers such as toolStripButtonSwitchView_Click call RefreshJournal
        /// afterwards.
        /// </summary>
        public JournalViewType JournalViewType
        {
            get
            {
                return journalViewType_;
            }
            set
            {
                journalViewType_ = value;
                checkType();
            }
        }

        public IFDJournalParametersContainer JournalParameters
        {
            get
            {
                return journalParameters_;
            }
        }

        /// <summary>
        /// A non-null manager switches the whole control onto the IBLLJournalManager path. In that
        /// case Init skips its own first load (see the check on useIBLLJournalManager), so the
        /// caller must call RefreshJournal.
        /// </summary>
        public void Init(IFDJournalParametersContainer journalParameters, BELLERIA.BLL.IBLLJournalManager bllJournalManager)
        {
            if (bllJournalManager != null) useIBLLJournalManager = true;
            BLLJournalManager = bllJournalManager;
            Init(journalParameters);
        }

        /// <summary>
        /// Order matters: fields are copied first, then the dock layout and button visibility are
        /// built, and initialized_ is set before agenda setup, filter-form setup and the first
        /// refresh. RefreshJournal and applyFilter do nothing while initialized_ is false.
        /// </summary>
        public void Init(IFDJournalParametersContainer journalParameters)
        {
            initialized_ = false;
            // Default document type for Action_New. The old-style refresh may also fill it from
            // the first row when it is empty.
            defaultDocumentType_ = journalParameters.DocumentTypeName;
            new_style = true;
            readOnly_ = !journalParameters.AllowOpen;
            manager_ = journalParameters.DocumentManager;
            guiManager_ = journalParameters.GUIManager;
            journalParameters_ = journalParameters;
            // Action is never enabled from the parameters container; the Action button stays
            // hidden after Init.
            allowAction_ = false;
            allowDelete_ = journalParameters.AllowDelete;
            allowReport_ = journalParameters.AllowReport;
            allowFilter_ = journalParameters.AllowFilter;
            allowAdd_ = journalParameters.AllowAdd;
            allowOpen_ = journalParameters.AllowOpen;
            allowRefresh_ = journalParameters.AllowRefresh;
            allowSearch_ = journalParameters.AllowSearch;
            allowSettings_ = journalParameters.AllowSettings;
            codename_ = journalParameters.CodeName;
            journalname_ = journalParameters.JournalName;
            // Replaces any FilterForm set before Init with the one from the parameters.
            filter_form = journalParameters.FilterForm;
            settingsFile_ = journalParameters.SettingsFile;
            settingsFilterFile_ = journalParameters.SettingsFilterFile;
            InitDockContent();
            if (guiManager_ != null && guiManager_.WorkPlace != null)
            {
                // Gives the grid the workplace's icon set when a workplace exists.
                dataGridViewJournal.AllIconList = guiManager_.WorkPlace.ActiveIcons;
            }
            AlignButtons();
            initialized_ = true;
            // SettingsFile builds its path from codename_ and manager_, so this line must follow
            // their assignment above.
            agendaJournalControl.SettingsFile = SettingsFile;
            // In agenda mode, settings load here once and the agenda is bound to this journal. In
            // grid mode, checkType does the same on the first switch to agenda.
            if (this.JournalViewType == JournalViewType.agenda && !agenda_settings_loaded_)
            {
                agenda_settings_loaded_ = true;
                agendaJournalControl.LoadSettings();
                agendaJournalControl.Init(this);
            }
            // Icons are applied after the filter form is set up. setIcons changes only toolbar
            // button images, using keys found in the workplace's ActiveIcons.
            InitFilterForm();
            setIcons(guiManager_);
            // Without a BLL manager the first load happens now. A floating filter form that
            // already holds a filter is applied through applyFilter, which also refreshes.
            // Otherwise a plain refresh runs.
            if (!useIBLLJournalManager)
            {
                if (filter_form != null && filter_form.DirectFilterForm != null && filter_form.DirectFilterForm.Filter != null)
                {
                    applyFilter(filter_form.DirectFilterForm.Filter);
                }
                else
                {
                    RefreshJournal();
                }
            }
            // Subscribers get OnInitialize only after the first load has been attempted.
            Rise_OnInitialize(this, new EventArgs());
        }

		#region Methods

		#region Методы фильтрации

		/// <summary>
		/// Only a filter form whose DirectFilterForm is a DockContent becomes a floating panel,
		/// auto-hidden on the right of dockPanelMain. Any other filter form is later shown as a
		/// modal dialog by Action_SetFilter.
		/// </summary>
		protected void InitFilterForm()
		{
			if (filter_form != null)
			{
				if (filter_form.DirectFilterForm != null && filter_form.DirectFilterForm is DockContent)
				{
					using_floating_filter = true;
					// The current filter is handed to the form before its Init, so the panel opens
					// already showing the active conditions.
					filter_form.DirectFilterForm.Filter = CurrentFilter;
					filter_form.DirectFilterForm.Init(JournalParameters);
					(filter_form.DirectFilterForm as DockContent).CloseButtonVisible = false;
					(filter_form.DirectFilterForm as Form).ShowIcon = true;
					(filter_form.DirectFilterForm.DirectFilterForm as DockContent).Text = BELLERIA.Resources.FD.GUI.Win.Journal.Resource
						.FILTER_WINDOW_CAPTION;
					(filter_form.DirectFilterForm as Form).Icon = BELLERIA.Resources.FD.GUI.Win.Journal.Resource.FILTER_WINDOW_ICON_ico;
					// A workplace icon under the key filtericon replaces the built-in filter
					// window icon.
					if (guiManager_ != null && guiManager_.WorkPlace != null && guiManager_.WorkPlace.ActiveIcons != null)
					{
						if (guiManager_.WorkPlace.ActiveIcons.ContainsKey("filtericon"))
						{
							(filter_form.DirectFilterForm as Form).Icon = guiManager_.WorkPlace.ActiveIcons["filtericon"];
						}
					}
					(filter_form.DirectFilterForm as DockContent).Show(dockPanelMain, DockState.DockRightAutoHide);
					// Cancel on the floating panel clears the filter; Close applies the filter now
					// held in the form.
					filter_form.DirectFilterForm.OnCancel += On_Floating_filter_Clear;
					filter_form.DirectFilterForm.OnClose += On_Floating_filter_Set;
				}
			}
		}

		/// <summary>
		/// Applies the floating panel's filter, which sets filter_enabled and refreshes. If Set
		/// filter had pulled the panel out of auto-hide, it goes back there.
		/// </summary>
		private void On_Floating_filter_Set(object sender, EventArgs e)
		{
			if (filter_form != null && filter_form.DirectFilterForm != null)
			{
				applyFilter(filter_form.DirectFilterForm.Filter);
				if (force_hide_filter)
				{
					force_hide_filter = false;
					(filter_form.DirectFilterForm as DockContent).DockState = DockState.DockRightAutoHide;
				}
			}
		}

		/// <summary>
		/// Clears the filter on both the inner form and its wrapper, so the next Action_SetFilter
		/// does not show stale conditions. Action_ClearFilter then disposes the old filter and
		/// refreshes.
		/// </summary>
		private void On_Floating_filter_Clear(object sender, EventArgs e)
		{
			filter_form.DirectFilterForm.Filter = null;
			filter_form.Filter = null;
			Action_ClearFilter();
			if (force_hide_filter)
			{
				force_hide_filter = false;
				(filter_form.DirectFilterForm as DockContent).DockState = DockState.DockRightAutoHide;
			}
		}

		#endregion

		#region Вспомогательные методы

		/// <summary>
		/// Shows the column list, pattern box and Back and Next buttons only while the Search
		/// toggle button is checked. The separator is shown only when filtering is allowed.
		/// Exceptions are swallowed.
		/// </summary>
		private void AlignSearchButtons()
        {
            try
            {
                if (toolStripButtonSearch.Checked == true)
                {
                    toolStripComboBoxColumns.Visible = true;
                    toolStripTextBoxSearch.Visible = true;
                    if (this.allowFilter_) toolStripSeparatorSearchFilter.Visible = true;
                    toolStripButtonSearchBack.Visible = true;
                    toolStripButtonSearchNext.Visible = true;
                }
                else
                {
                    toolStripComboBoxColumns.Visible = false;
                    toolStripTextBoxSearch.Visible = false;
                    toolStripSeparatorSearchFilter.Visible = false;
                    toolStripButtonSearchBack.Visible = false;
                    toolStripButtonSearchNext.Visible = false;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Выравнивание видимости кнопок в панели инструментов контрола
        /// </summary>
        private void AlignButtons()
        {
            // Maps the allow flags onto toolbar visibility. Init and every RefreshJournal call it,
            // so permission properties changed after Init take effect on the next refresh.
            this.dataGridViewJournal.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            
            // Example: allowSearch_ true, then switch to agenda. The first call stores
            // wa_allowSearch_ = true and sets allowSearch_ false. Back in grid, allowSearch_ is
            // restored to true. Later agenda passes keep the first snapshot.
            if (journalViewType_ == JournalViewType.agenda)
            {
                if (!was_allows_changes_agenda_)
                {
                    was_allows_changes_agenda_ = true;
                    wa_allowSearch_ = this.allowSearch_;
                    wa_allowFilter_ = this.allowFilter_;
                    wa_allowExport_ = this.allowReport_;
                    wa_allowAction_ = this.allowAction_;
                }
                this.allowSearch_ = false;
                this.allowFilter_ = false;
                this.allowReport_ = false;
                this.allowAction_ = false;
            }
            else
            {
                if (was_allows_changes_agenda_)
                {
                    this.allowSearch_ = wa_allowSearch_;
                    this.allowFilter_ = wa_allowFilter_;
                    this.allowReport_ = wa_allowExport_;
                    this.allowAction_ = wa_allowAction_;
                }
            }


            // Delete, New and Open buttons follow their flags directly. The separators below are
            // hidden when every button in their group is hidden.
            this.toolStripButtonAction.Visible = this.allowAction_;
            this.toolStripButtonDelete.Visible = this.allowDelete_;
            this.toolStripButtonExportExcel.Visible = this.allowReport_;
            if (!this.allowFilter_)
            {
                this.toolStripButtonSetFilter.Visible = false;
                this.toolStripButtonClearFilter.Visible = false;
            }
            else
            {
                this.toolStripButtonSetFilter.Visible = true;
                this.toolStripButtonClearFilter.Visible = true;
            }
            this.toolStripButtonNew.Visible = this.allowAdd_;
            this.toolStripButtonOpen.Visible = this.allowOpen_;
            if (!this.allowRefresh_)
            {
                this.toolStripButtonRefresh.Visible = false;
                this.toolStripSeparatorRefreshReport.Visible = false;
            }
            else
            {
                this.toolStripButtonRefresh.Visible = true;
                this.toolStripSeparatorRefreshReport.Visible = true;
            }
            this.toolStripButtonReport.Visible = this.allowReport_;
            if (!this.allowSearch_)
            {
                toolStripButtonSearch.Visible = false;
                this.toolStripComboBoxColumns.Visible = false;
                this.toolStripTextBoxSearch.Visible = false;
                this.toolStripSeparatorSearchFilter.Visible = false;
                this.toolStripButtonSearchBack.Visible = false;
                this.toolStripButtonSearchNext.Visible = false;
            }
            else
            {
                toolStripButtonSearch.Visible = true;
                AlignSearchButtons();
            }
            this.toolStripButtonSettings.Visible = this.allowSettings_;

            // allowEdit_ defaults to true, so this separator stays visible unless AllowEdit is
            // also set to false.
            if (!this.allowAdd_ && !this.allowOpen_ && !this.allowEdit_ && !this.allowDelete_)
            {
                this.toolStripSeparatorDeleteRefresh.Visible = false;
            }
            else
                this.toolStripSeparatorDeleteRefresh.Visible = true;
            if (!this.allowReport_ && !this.allowAction_)
            {
                this.toolStripSeparatorActionSearch.Visible = false;
            }
            else
                this.toolStripSeparatorActionSearch.Visible = true;
            if (!this.allowSearch_ && !this.allowFilter_)
            {
                this.toolStripSeparatorFilterExcel.Visible = false;
            }
            else
                this.toolStripSeparatorFilterExcel.Visible = true;
            if (!this.allowReport_)
            {
                this.toolStripSeparatorExcelSettings.Visible = false;
            }
            // When all ten flags are false, the whole toolbar is hidden and disabled.
            if (!this.allowAction_ && !this.allowDelete_ && !this.allowReport_ && !this.allowFilter_
                && !this.allowAdd_ && !this.allowOpen_ && !this.allowEdit_ && !this.allowRefresh_
                && !this.allowSearch_ && !this.allowSettings_)
            {
                this.toolStripJournal.Visible = false;
                this.toolStripJournal.Enabled = false;
            }
            else
            {
                this.toolStripJournal.Visible = true;
                this.toolStripJournal.Enabled = true;
            }
        }

        #endregion

        #region Реализация интерфейса IJournal

        #region События

        /// <summary>
        /// Each action has up to three events. OnBefore... carries a Cancel flag checked right
        /// after it is raised. Do... replaces the built-in work when the matching ExternalHandler
        /// flag is set. OnAfter... reports completed built-in work.
        /// </summary>
        public event JournalRowEventHandler DoActionJournalRow;
        public event JournalRowEventHandler DoDeleteJournalRow;
        public event JournalRowEventHandler DoExportExcelJournalRow;
        public event JournalRowEventHandler DoNewJournalRow;
        public event JournalRowEventHandler DoOpenJournalRow;

        public event JournalRowEventHandler DoReportJournalRow;
        public event JournalRowEventHandler DoViewJournalRow;
        public event JournalRowEventHandler OnAfterActionJournalRow;
        public event JournalRowEventHandler OnAfterDeleteJournalRow;
        public event JournalRowEventHandler OnAfterExportExcelJournalRow;
        public event JournalRowEventHandler OnAfterNewJournalRow;
        public event DocumentCancelEventHandler OnAfterNewBeforeShowJournalRow;

        public event JournalRowEventHandler OnAfterOpenJournalRow;

        public event JournalRowEventHandler OnAfterReportJournalRow;
        public event JournalRowEventHandler OnAfterViewJournalRow;
        public event JournalRowCancelEventHandler OnBeforeActionJournalRow;
        public event JournalRowCancelEventHandler OnBeforeDeleteJournalRow;
        public event JournalRowCancelEventHandler OnBeforeExportExcelJournalRow;

        public event JournalRowCancelEventHandler OnBeforeNewJournalRow;

        public event JournalRowCancelEventHandler OnBeforeOpenJournalRow;

        public event JournalRowCancelEventHandler OnBeforeReportJournalRow;
        public event JournalRowCancelEventHandler OnBeforeViewJournalRow;

        /// <summary>
        /// Raised from the grid's SelectionChanged once Init has finished, with the IDs and names
        /// of the first selected row.
        /// </summary>
        public event JournalRowEventHandler SelectionChanged;

        public event EventHandler OnClose;

        public event EventHandler OnInitialize;

        /// <summary>
        /// Raised around every RefreshJournal call that passes the initialized_ check, including
        /// ones whose data load failed.
        /// </summary>
        public event EventHandler OnBeforeRefreshJournal;
        public event EventHandler OnAfterRefreshJournal;

        #endregion

        #region Публичный вызвов событий

        /// <summary>
        /// Each Rise_ method invokes its event only when it has subscribers. Being public, they let
        /// other code fire the journal's events as if the control had raised them.
        /// </summary>
        public void Rise_DoActionJournalRow(IJournal sender, JournalRowEventArgument e)
        {
            DoActionJournalRow?.Invoke(sender, e);
        }

        public void Rise_DoDeleteJournalRow(IJournal sender, JournalRowEventArgument e)
        {
            DoDeleteJournalRow?.Invoke(sender, e);
        }

        public void Rise_DoExportExcelJournalRow(IJournal sender, JournalRowEventArgument e)
        {
            DoExportExcelJournalRow?.Invoke(sender, e);
        }

        public void Rise_DoNewJournalRow(IJournal sender, JournalRowEventArgument e)
        {
            DoNewJournalRow?.Invoke(sender, e);
        }

        public void Rise_DoOpenJournalRow(IJournal sender, JournalRowEventArgument e)
        {
            DoOpenJournalRow?.Invoke(sender, e);

        }

        public void Rise_DoReportJournalRow(IJournal sender, JournalRowEventArgument e)
        {
            DoReportJournalRow?.Invoke(sender, e);
        }

        public void Rise_DoViewJournalRow(IJournal sender, JournalRowEventArgument e)
        {
            DoViewJournalRow?.Invoke(sender, e);
        }

        public void Rise_OnAfterActionJournalRow(IJournal sender, JournalRowEventArgument e)
        {
            OnAfterActionJournalRow?.Invoke(sender, e);
        }

        public void Rise_OnAfterDeleteJournalRow(IJournal sender, JournalRowEventArgument e)
        {
            OnAfterDeleteJournalRow?.Invoke(sender, e);
        }

        public void Rise_OnAfterExportExcelJournalRow(IJournal sender, JournalRowEventArgument e)
        {
            OnAfterExportExcelJournalRow?.Invoke(sender, e);
        }

        public void Rise_OnAfterNewJournalRow(IJournal sender, JournalRowEventArgument e)
        {
            OnAfterNewJournalRow?.Invoke(sender, e);
        }

        public void Rise_OnAfterNewBeforeShowJournalRow(IJournal sender, DocumentCancelEventArgument e)
        {
            OnAfterNewBeforeShowJournalRow?.Invoke(sender, e);
        }

        public void Rise_OnAfterOpenJournalRow(IJournal sender, JournalRowEventArgument e)
        {
            OnAfterOpenJournalRow?.Invoke(sender, e);
        }

        public void Rise_OnAfterReportJournalRow(IJournal sender, JournalRowEventArgument e)
        {
            OnAfterReportJournalRow?.Invoke(sender, e);
        }

        public void Rise_OnAfterViewJournalRow(IJournal sender, JournalRowEventArgument e)
        {
            OnAfterViewJournalRow?.Invoke(sender, e);
        }

        /// <summary>
        /// Subscribers may set Cancel on the argument; the calling Action_ method reads it after
        /// this returns.
        /// </summary>
        public void Rise_OnBeforeActionJournalRow(IJournal sender, JournalRowCancelEventArgument e)
        {
            OnBeforeActionJournalRow?.Invoke(sender, e);
        }

        public void Rise_OnBeforeDeleteJournalRow(IJournal sender, JournalRowCancelEventArgument e)
        {
            OnBeforeDeleteJournalRow?.Invoke(sender, e);
        }

        public void Rise_OnBeforeExportExcelJournalRow(IJournal sender, JournalRowCancelEventArgument e)
        {
            OnBeforeExportExcelJournalRow?.Invoke(sender, e);
        }

        public void Rise_OnBeforeNewJournalRow(IJournal sender, JournalRowCancelEventArgument e)
        {
            OnBeforeNewJournalRow?.Invoke(sender, e);
        }

        public void Rise_OnBeforeOpenJournalRow(IJournal sender, JournalRowCancelEventArgument e)
        {
            OnBeforeOpenJournalRow?.Invoke(sender, e);
        }

        public void Rise_OnBeforeReportJournalRow(IJournal sender, JournalRowCancelEventArgument e)
        {
            OnBeforeReportJournalRow?.Invoke(sender, e);
        }

        public void Rise_OnBeforeViewJournalRow(IJournal sender, JournalRowCancelEventArgument e)
        {
            OnBeforeViewJournalRow?.Invoke(sender, e);
        }

        public void Rise_SelectionChanged(IJournal sender, JournalRowEventArgument e)
        {
            SelectionChanged?.Invoke(sender, e);
        }

        public void Rise_OnClose(IJournal sender, EventArgs e)
        {
            OnClose?.Invoke(sender, e);
        }

        public void Rise_OnInitialize(IJournal sender, EventArgs e)
        {
            OnInitialize?.Invoke(sender, e);
        }

        public void Rise_OnBeforeRefreshJournal(IJournal sender, EventArgs e)
        {
            OnBeforeRefreshJournal?.Invoke(sender, e);
        }

        public void Rise_OnAfterRefreshJournal(IJournal sender, EventArgs e)
        {
            OnAfterRefreshJournal?.Invoke(sender, e);
        }

        #endregion

        #region Доступ к Externa*Handler_ полям

        /// <summary>
        /// Признак наличия внешнего обработчика для действия открытия
        /// </summary>
        public bool OpenExternalHandler
        {
            get
            {
                return openExternalHandler_;
            }
            set
            {
                openExternalHandler_ = value;
            }
        }

        /// <summary>
        /// Признак наличия внешнего обработчика для действия отчет
        /// </summary>
        public bool ReportExternalHandler
        {
            get
            {
                return reportExternalHandler_;
            }
            set
            {
                reportExternalHandler_ = value;
            }
        }

        /// <summary>
        /// Признак наличия внешнего обработчика для действия просмотр
        /// </summary>
        public bool ViewExternalHandler
        {
            get
            {
                return viewExternalHandler_;
            }
            set
            {
                viewExternalHandler_ = value;
            }
        }

        /// <summary>
        /// Признак наличия внешнего обработчика для экспорта в Excel
        /// </summary>
        public bool ExportExcelExternalHandler
        {
            get
            {
                return exportExcelExternalHandler_;
            }
            set
            {
                exportExcelExternalHandler_ = value;
            }
        }

        /// <summary>
        /// Признак наличия внешнего обработчика для действия создания
        /// </summary>
        public bool NewExternalHandler
        {
            get
            {
                return newExternalHandler_;
            }
            set
            {
                newExternalHandler_ = value;
            }
        }

        /// <summary>
        /// Признак наличия внешнего обработчика для действия "Выполнить" над записью
        /// </summary>
        public bool ActionExternalHandler
        {
            get
            {
                return actionExternalHandler_;
            }
            set
            {
                actionExternalHandler_ = value;
            }
        }

        /// <summary>
        /// Признак допустимости работы журнала
        /// </summary>
        public bool AllowJournal
        {
            get
            {
                return allowJournal_;
            }
            set
            {
                allowJournal_ = value;
            }
        }

        /// <summary>
        /// Признак допустимости вызова "Выполнить" над записью журнала
        /// </summary>
        public bool AllowAction
        {
            get
            {
                return allowAction_;
            }
            set
            {
                this.allowAction_ = false;
                this.wa_allowAction_ = false;
            }
        }

        /// <summary>
        /// Признак допустимости удаления записи журнала
        /// </summary>
        public bool AllowDelete
        {
            get
            {
                return allowDelete_;
            }
            set
            {
                // Like the other permission setters, this does not touch the toolbar. The button
                // changes on the next AlignButtons call, which every RefreshJournal makes.
                allowDelete_ = value;
            }
        }

        /// <summary>
        /// Признак допустимости вызова "Отчет" над записью журнала
        /// </summary>
        public bool AllowReport
        {
            get
            {
                return allowReport_;
            }
            set
            {
                allowReport_ = value;
                // Also updates the agenda snapshot, so leaving agenda mode restores this value and
                // not the one captured on entry.
                wa_allowExport_ = value;
            }
        }


        /// <summary>
        /// Признак допустимости автоматически открыть созданный отчет для просмотра
        /// </summary>
        public bool ShowExported
        {
            get
            {
                return showExported_;
            }
            set
            {
                showExported_ = value;
            }
        }



        public bool AllowFilter
        {
            get
            {
                return allowFilter_;
            }
            set
            {
                allowFilter_ = value;
                // Also updates the agenda snapshot, so leaving agenda mode restores this value.
                wa_allowFilter_ = value;
            }
        }

        /// <summary>
        /// Признак допустимости создания записи журнала
        /// </summary>
        public bool AllowAdd
        {
            get
            {
                return allowAdd_;
            }
            set
            {
                allowAdd_ = value;
            }
        }

        /// <summary>
        /// Признак допустимости изменения записи журнала
        /// </summary>
        public bool AllowEdit
        {
            get
            {
                return allowEdit_;
            }
            set
            {
                allowEdit_ = value;
            }
        }

        /// <summary>
        /// Признак допустимости открытия записи журнала
        /// </summary>
        public bool AllowOpen
        {
            get
            {
                return allowOpen_;
            }
            set
            {
                allowOpen_ = value;
            }
        }

        /// <summary>
        /// Признак доступности обновления журнала
        /// </summary>
        public bool AllowRefresh
        {
            get
            {
                return allowRefresh_;
            }
            set
            {
                allowRefresh_ = value;
            }
        }

        /// <summary>
        /// Признак доступности кнопки "Search"
        /// </summary>
        public bool AllowSearch
        {
            get
            {
                return allowSearch_;
            }
            set
            {
                allowSearch_ = value;
                // Also updates the agenda snapshot, so leaving agenda mode restores this value.
                wa_allowSearch_ = value;
            }
        }

        /// <summary>
        /// Признак доступности кнопки "Settings"
        /// </summary>
        public bool AllowSettings
        {
            get
            {
                return allowSettings_;
            }
            set
            {
                allowSettings_ = value;
            }
        }

        /// <summary>
        /// Признак наличия внешнего обработчика для действия удаления
        /// </summary>
        public bool DeleteExternalHandler
        {
            get
            {
                return deleteExternalHandler_;
            }
            set
            {
                deleteExternalHandler_ = value;
            }
        }

        /// <summary>
        /// Показывать описание документа
        /// </summary>
        public bool ShowDocumentSummary
        {
            get
            {
                return showDocumentSummary;
            }
            set
            {
                showDocumentSummary = value;
            }
        }

        /// <summary>
        /// Показывать описание строки
        /// </summary>
        public bool ShowRowSummary
        {
            get
            {
                return showRowSummary;
            }
            set
            {
                showRowSummary = value;
            }
        }

        /// <summary>
        /// Показывать имя документа
        /// </summary>
        public bool ShowDocumentName
        {
            get
            {
                return showDocumentName;
            }
            set
            {
                showDocumentName = value;
            }
        }


        /// <summary>
        /// Открывать документ на редактирование в виде диалогового окна
        /// </summary>
        public bool OpenDocumentDialogStyle
        {
            get
            {
                return openDocumentDialogStyle_;
            }
            set
            {
                openDocumentDialogStyle_ = value;
            }
        }

        /// <summary>
        /// Тип документа по умолчанию для новой записи журнала
        /// </summary>
        public string DefaultDocumentType
        {
            get
            {
                return defaultDocumentType_;
            }
            set
            {
                defaultDocumentType_ = value;
            }
        }

        /// <summary>
        /// Интервал обновления контрола
        /// </summary>
        public int RefreshInterval
        {
            // Timer interval in milliseconds, 30000 by default. Each tick may start a background
            // staleness check.
            get
            {
                return timerJournal.Interval;
            }
            set
            {
                timerJournal.Interval = value;
            }
        }

        /// <summary>
        /// Признак автоматического обновления контрола
        /// </summary>
        public bool EnableAutoRefresh
        {
            // Turns auto-refresh on or off. RefreshJournal disables the timer while it works and
            // restores the value it found on entry.
            get
            {
                return timerJournal.Enabled;
            }
            set
            {
                timerJournal.Enabled = value;
            }
        }
        #endregion
        #endregion
        #region Обработчики событий

        /// <summary>
        /// Needs a selected row. Read-only journals view the document; others open it for editing.
        /// </summary>
        private void dataGridViewJournal_CellDoubleClick_1(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow selected_row = null;
            if (dataGridViewJournal.SelectedCells.Count > 0)
            {
                selected_row = dataGridViewJournal.SelectedCells[0].OwningRow;
            }
            else if (dataGridViewJournal.SelectedRows.Count > 0)
            {
                selected_row = dataGridViewJournal.SelectedRows[0];
            }
            if (selected_row != null)
            {
                if (readOnly_) Action_View();
                else Action_Open();
            }
        }

        /// <summary>
        /// Collects the distinct rows owning the selected cells, in the order their cells are
        /// enumerated. Example: three cells over rows 2 and 5 give two rows. Returns null, not an
        /// empty list, when nothing is selected.
        /// </summary>
        private List<DataGridViewRow> GetSelectedRows()
        {
            List<DataGridViewRow> retvalue = new List<DataGridViewRow>();

            if (dataGridViewJournal.SelectedCells.Count > 0)
            {
                    foreach (DataGridViewCell dgvc in dataGridViewJournal.SelectedCells)
                    {
                        DataGridViewRow selected_row = dgvc.OwningRow;
                        if (!retvalue.Contains(selected_row))
                        {
                            retvalue.Add(selected_row);
                        }
                    }
            }
            if (retvalue.Count == 0) return null;
            return retvalue;
        }


        /// <summary>
        /// Prefers the owning row of the first selected cell, then the first selected row. Returns
        /// null when neither exists. The Safe getters accept that null.
        /// </summary>
        private DataGridViewRow GetSelectedRow()
        {
            DataGridViewRow selected_row = null;
            if (dataGridViewJournal.SelectedCells.Count > 0)
            {
                selected_row = dataGridViewJournal.SelectedCells[0].OwningRow;
            }
            else if (dataGridViewJournal.SelectedRows.Count > 0)
            {
                selected_row = dataGridViewJournal.SelectedRows[0];
            }
            return selected_row;
        }

        /// <summary>
        /// Creates a document of the default type. Without a manager, GUI manager or default type
        /// it shows an error. Built-in flow: DocumentNew, a write-permission check, the cancellable
        /// after-new-before-show event, then the typed form. Each failure after creation deletes
        /// the new document.
        /// </summary>
        private void Action_New()
        {
            string title = string.Empty;
            if (this.Parent != null)
            {
                title = this.Parent.Text;
            }
            if (string.IsNullOrWhiteSpace(defaultDocumentType_))
            {
                FDMessageBox.ShowError(title, "Select row", "ERROR_JOURNAL_ERROR",
                BELLERIA.Resources.FD.GUI.Win.Journal.Resource.ResourceManager);
                return;
            }
            if (manager_ == null || guiManager_ == null)
            {
                FDMessageBox.ShowError(title, "Select row", "ERROR_JOURNAL_ERROR",
                    BELLERIA.Resources.FD.GUI.Win.Journal.Resource.ResourceManager);
                return;
            }

            // Both IDs are empty here because no document exists yet; subscribers can only see the
            // type name.
            JournalRowCancelEventArgument e = new JournalRowCancelEventArgument(JournalRowCancelEventArgument.EventType.Document, Guid.Empty, Guid.Empty, string.Empty, defaultDocumentType_, string.Empty, string.Empty);
            Rise_OnBeforeNewJournalRow(this, e);
            if (e.Cancel) return;

            if (newExternalHandler_)
            {
                // External handlers get a freshly generated document ID to use for the new record.
                JournalRowEventArgument e2 = new JournalRowEventArgument(JournalRowEventArgument.EventType.Document, Guid.Empty, Guid.NewGuid(), string.Empty, defaultDocumentType_, string.Empty, string.Empty);
                Rise_DoNewJournalRow(this, e2);
            }
            else
            {
                if (string.IsNullOrWhiteSpace(defaultDocumentType_))
                {
                    return;
                }
                BELLERIA.BLL.Document.IDocument doc = manager_.DocumentNew(Guid.NewGuid(), defaultDocumentType_, defaultDocumentType_);
                if (doc == null)
                {
                    FDMessageBox.ShowError(title, "Journal get document error", "ERROR_JOURNAL_DOCUMENT_GET",
                        BELLERIA.Resources.FD.GUI.Win.Journal.Resource.ResourceManager);
                    return;
                }

                if (GUIManager.WorkPlace != null)
                {
                    // A document the user may not write is deleted again before the error is
                    // shown, so no empty record stays behind.
                    if (!GUIManager.WorkPlace.GetDocumentAllows(doc).AllowWrite)
                    {
                        manager_.DocumentDelete(doc);
                        FDMessageBox.ShowError(title, BELLERIA.Resources.FD.GUI.Win.Journal.Resource.ERROR_INSUFFICIENT_PERMISSION
                            , "ERROR_INSUFFICIENT_PERMISSION",
                            BELLERIA.Resources.FD.GUI.Win.Journal.Resource.ResourceManager);
                        return;
                    }
                }

                DocumentCancelEventArgument e2 = new DocumentCancelEventArgument(doc, false);
                Rise_OnAfterNewBeforeShowJournalRow(this, e2);
                // A subscriber may veto showing the form; the new document is then deleted.
                if (e2.Cancel)
                {
                    manager_.DocumentDelete(doc);
                    doc = null;
                }
                else
                {
                    IDocumentForm doc_form = GUIManager.DocumentTypedForm(doc, false);

                    if (doc_form == null)
                    {
                        manager_.DocumentDelete(doc);
                        FDMessageBox.ShowError(title, "Journal get document form error", "ERROR_JOURNAL_DOCUMENT_GUI_GET",
                        BELLERIA.Resources.FD.GUI.Win.Journal.Resource.ResourceManager);
                        return;
                    }
                    else
                    {
                        // Dialog style blocks until the form closes, then raises after-new and
                        // refreshes. Modeless style does the same later in
                        // Action_New_doc_form_OnClose.
                        if (openDocumentDialogStyle_)
                        {
                            doc_form.ShowDialog();
                            JournalRowEventArgument ea = new JournalRowEventArgument(JournalRowEventArgument.EventType.Document,
                                Guid.Empty, doc.DocumentID,
                       String.Empty, defaultDocumentType_, string.Empty,
                       doc.Summary);
                            Rise_OnAfterNewJournalRow(this, ea);
                            this.RefreshJournal();
                        }
                        else
                        {
                            doc_form.OnClose += Action_New_doc_form_OnClose;
                            doc_form.GetWindowsForm().WindowState = FormWindowState.Maximized;
                            doc_form.Show();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs when a modeless new-document form closes. It raises after-new with the document's
        /// ID and summary and refreshes. Refresh exceptions are swallowed so closing never fails.
        /// </summary>
        protected void Action_New_doc_form_OnClose(object sender, DocumentArgs e)
        {
            if (e.Document == null) if (e.Document == null) return;
            JournalRowEventArgument ea = new JournalRowEventArgument(JournalRowEventArgument.EventType.Document,
                 Guid.Empty, e.Document.DocumentID,
                String.Empty, defaultDocumentType_, string.Empty,
                e.Document.Summary);
            Rise_OnAfterNewJournalRow(this, ea);
            try
            {
                this.RefreshJournal();
            }
            catch { }
        }

        /// <summary>
        /// Opens the selected row's document. A splash screen appears at the cursor and is closed
        /// in the finally block on every exit path. Each missing or unparsable DocumentID or
        /// Document_TypeName ends with an error box. A missing read permission ends silently.
        /// </summary>
        private void Action_Open()
        {
            try
            {
                SplashForm.ShowSplashScreen(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);
                DataGridViewRow journal_row = GetSelectedRow();
                string title = string.Empty;
                if (this.Parent != null)
                {
                    title = this.Parent.Text;
                }
                if (journal_row == null)
                {
                    FDMessageBox.ShowError(title, "Select row", "ERROR_RECORD_NOT_SET",
                    BELLERIA.Resources.FD.GUI.Win.Journal.Resource.ResourceManager);
                    return;
                }
                if (journal_row.Cells["DocumentID"].Value == null)
                {
                    FDMessageBox.ShowError(title, "Journal row error", "ERROR_JOURNAL_ERROR",
                    BELLERIA.Resources.FD.GUI.Win.Journal.Resource.ResourceManager);
                    return;
                }
                if (string.IsNullOrWhiteSpace(journal_row.Cells["DocumentID"].Value.ToString()))
                {
                    FDMessageBox.ShowError(title, "Journal row error", "ERROR_JOURNAL_ERROR",
                    BELLERIA.Resources.FD.GUI.Win.Journal.Resource.ResourceManager);
                    return;
                }
                Guid doc_id;
                if (!Guid.TryParse(journal_row.Cells["DocumentID"].Value.ToString(), out doc_id))
                {
                    FDMessageBox.ShowError(title, "Journal row error", "ERROR_JOURNAL_ERROR",
                    BELLERIA.Resources.FD.GUI.Win.Journal.Resource.ResourceManager);
                    return;
                }
                if (string.IsNullOrWhiteSpace(journal_row.Cells["Document_TypeName"].Value.ToString()))
                {
                    FDMessageBox.ShowError(title, "Journal row error", "ERROR_JOURNAL_ERROR",
                    BELLERIA.Resources.FD.GUI.Win.Journal.Resource.ResourceManager);
                    return;
                }
                string doc_typename = journal_row.Cells["Document_TypeName"].Value.ToString();
                if (guiManager_.WorkPlace != null)
                {
                    // A row without a readable Document_StatusID gives Guid.Empty, and permissions
                    // are then checked for that status.
                    Guid doc_statusid = this.SafeGetCellGuid(journal_row, "Document_StatusID");
                    BELLERIA.BLL.Document.IDocumentAllows allow = guiManager_.WorkPlace.GetDocumentAllows(doc_typename, doc_statusid);
                    if (!allow.AllowRead) return;
                }

                JournalRowCancelEventArgument e = new JournalRowCancelEventArgument(JournalRowCancelEventArgument.EventType.Document, Guid.Empty, doc_id, string.Empty, doc_typename, string.Empty, string.Empty);
                Rise_OnBeforeOpenJournalRow(this, e);
                if (e.Cancel)
                {
                    return;
                }
                if (openExternalHandler_)
                {
                    Guid doc_status_id = this.SafeGetCellGuid(journal_row, "Document_StatusID");
                    JournalRowEventArgument e2 = new JournalRowEventArgument(JournalRowEventArgument.EventType.Document, Guid.Empty,
                        doc_id, string.Empty, doc_typename, string.Empty, string.Empty, doc_status_id.ToString());
                    // The splash is closed before the external handler runs, so any window it
                    // opens is not covered.
                    SplashForm.CloseSplashScreen();
                    Rise_DoOpenJournalRow(this, e2);
                    this.RefreshJournal();
                }
                else
                {
                    // True only when the journal is read-only, editing is off and opening is on.
                    // Example: with AllowOpen set to true after Init, ReadOnly still true and
                    // AllowEdit false, the document loads read-only.
                    bool readonly_ = this.ReadOnly && !this.allowEdit_ && this.allowOpen_;
                    BELLERIA.BLL.Document.IDocument doc = Manager.DocumentById(doc_typename, doc_id, readonly_);

                    if (doc == null)
                    {
                        FDMessageBox.ShowError(title, "Journal get document error", "ERROR_JOURNAL_DOCUMENT_GET",
                        BELLERIA.Resources.FD.GUI.Win.Journal.Resource.ResourceManager);
                        return;
                    }

                    IDocumentForm doc_form = GUIManager.DocumentTypedForm(doc, readonly_);

                    if (doc_form == null)
                    {
                        FDMessageBox.ShowError(title, "Journal get document form error", "ERROR_JOURNAL_DOCUMENT_GUI_GET",
                        BELLERIA.Resources.FD.GUI.Win.Journal.Resource.ResourceManager);
                        return;
                    }

                    (doc_form as IControlLocalizator).OnLanguageChanged += doc_form_OnLanguageChanged;

                    // Dialog style maximizes the form, blocks until it closes, raises after-open
                    // and refreshes. Modeless style wires the form's close and the document's
                    // delete to later refreshes.
                    if (openDocumentDialogStyle_)
                    {
                        SplashForm.CloseSplashScreen();
                        doc_form.GetWindowsForm().WindowState = FormWindowState.Maximized;
                        doc_form.ShowDialog();
                        JournalRowEventArgument ea = new JournalRowEventArgument(JournalRowEventArgument.EventType.Document,
                            Guid.Empty, doc.DocumentID,
                   String.Empty, doc_typename, string.Empty,
                   doc.Summary);
                        Rise_OnAfterOpenJournalRow(this, ea);

                        this.RefreshJournal();
                    }
                    else
                    {
                        doc_form.OnClose += Action_Open_doc_form_OnClose;
                        doc_form.GetWindowsForm().WindowState = FormWindowState.Maximized;
                        // Deleting the document from its form refreshes the journal even while the
                        // form is still open.
                        doc.OnDelete += document_OnDelete;
                        doc_form.Show();
                    }
                }
            }
            finally
            {
                SplashForm.CloseSplashScreen();
            }
        }

        /// <summary>
        /// Lets the journal follow a document opened elsewhere. Deleting it refreshes at once;
        /// closing it refreshes only if IsNeedRefresh says so. Both handlers unhook themselves
        /// after the first of these events.
        /// </summary>
        public void ControlDocument(IDocumentControl external_opened_document)
        {
            if (external_opened_document != null)
            {
                external_opened_document.OnClose += External_opened_document_OnClose;
                external_opened_document.OnDelete += External_opened_document_OnDelete;
            }
        }

        private void External_opened_document_OnDelete(object sender, DocumentArgs e)
        {
            this.RefreshJournal();
            (sender as IDocumentControl).OnDelete -= External_opened_document_OnDelete;
            (sender as IDocumentControl).OnClose -= External_opened_document_OnClose;
        }

        private void External_opened_document_OnClose(object sender, DocumentArgs e)
        {
            if (this.IsNeedRefresh())
            this.RefreshJournal();
            (sender as IDocumentControl).OnDelete -= External_opened_document_OnDelete;
            (sender as IDocumentControl).OnClose -= External_opened_document_OnClose;
        }

        private void document_OnDelete(object sender, DocumentInfoArgs e)
        {
            this.RefreshJournal();
        }

        /// <summary>
        /// A language switch inside an opened document form relocalizes this control and is passed
        /// on to this control's own OnLanguageChanged subscribers.
        /// </summary>
        private void doc_form_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            ((IControlLocalizable)this).Localize(e.LocalizeParameters);
            this.Rise_OnLanguageChanged(this, e);
        }

        /// <summary>
        /// Runs when a modeless opened form closes. It raises after-open with the default document
        /// type, not the row's type, then refreshes. Refresh exceptions are swallowed.
        /// </summary>
        protected void Action_Open_doc_form_OnClose(object sender, DocumentArgs e)
        {
            if (sender is IDocumentForm)
            {
                IDocumentForm s = (IDocumentForm)sender;
                if (s.Document == null) return;
                JournalRowEventArgument ea = new JournalRowEventArgument(JournalRowEventArgument.EventType.Document,
                     Guid.Empty, s.Document.DocumentID,
                    String.Empty, defaultDocumentType_, string.Empty,
                    s.Document.Summary);
                Rise_OnAfterOpenJournalRow(this, ea);
                try
                {
                    this.RefreshJournal();
                }
                catch { }
            }
        }

        /// <summary>
        /// Deletes the selected record or records. Agenda mode handles the agenda's single selected
        /// row. Grid mode loops over every selected row, and a row that fails validation, lacks
        /// delete permission or is cancelled ends the whole loop with return. Rows deleted before
        /// it stay deleted, and the final refresh is then skipped.
        /// </summary>
        private void Action_Delete()
        {
            Guid DocumentID = Guid.Empty;
            string DocumentTypeName = string.Empty;
            Guid RowID = Guid.Empty;
            string RowTypeName = string.Empty;
            string RowBrief = string.Empty;
            string DocumentBrief = string.Empty;
            Guid DocumentStatusID = Guid.Empty;
            if (this.journalViewType_ == JournalViewType.agenda)
            {
                BELLERIA.BLL.Document.IRowInfo row_info = this.agendaJournalControl.SelectedRow;
                if (row_info == null) return;
                DocumentID = row_info.DocumentID;
                DocumentTypeName = row_info.DocumentTypeName;
                RowID = row_info.ID;
                RowTypeName = row_info.TypeName;
                RowBrief = row_info.Brief;
                DocumentBrief = row_info.DocumentBrief;
                if (guiManager_.WorkPlace != null)
                {
                    // In agenda mode DocumentStatusID is still Guid.Empty here, so the delete
                    // permission is looked up for that status.
                    BELLERIA.BLL.Document.IDocumentAllows allow = guiManager_.WorkPlace.GetDocumentAllows(DocumentTypeName, DocumentStatusID);
                    if (!allow.AllowDelete) return;
                }

                JournalRowCancelEventArgument e = new JournalRowCancelEventArgument(JournalRowCancelEventArgument.EventType.Document, RowID, DocumentID,
                    RowTypeName, DocumentTypeName, RowBrief, DocumentBrief);
                Rise_OnBeforeDeleteJournalRow(this, e);
                if (e.Cancel) return;
                if (deleteExternalHandler_)
                {
                    JournalRowEventArgument e2 = new JournalRowEventArgument(JournalRowEventArgument.EventType.Document, RowID,
                         DocumentID,
                         RowTypeName, DocumentTypeName, RowBrief,
                         DocumentBrief);
                    Rise_DoDeleteJournalRow(this, e2);
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(DocumentTypeName))
                        return;
                    if (manager_.DocumentDelete(DocumentTypeName, DocumentID))
                    {
                        JournalRowEventArgument e2 = new JournalRowEventArgument(JournalRowEventArgument.EventType.Document,
                            RowID, DocumentID,
                            RowTypeName, DocumentTypeName, RowBrief,
                            DocumentBrief);
                        Rise_OnAfterDeleteJournalRow(this, e2);
                        this.RefreshJournal();
                    }
                }
            }
            else
            {
                // Checks for a selection first, because GetSelectedRows returns null when nothing
                // is selected.
                DataGridViewRow journal_row = GetSelectedRow();
                if (journal_row == null) return;
                List<DataGridViewRow> rows_list = GetSelectedRows();
                foreach (DataGridViewRow r in rows_list)
                {
                    if (r.Cells["DocumentID"].Value == null)
                        return;
                    if (string.IsNullOrWhiteSpace(r.Cells["DocumentID"].Value.ToString()))
                        return;
                    if (!Guid.TryParse(r.Cells["DocumentID"].Value.ToString(),
                        out DocumentID)) return;

                    if (string.IsNullOrWhiteSpace(r.Cells["Document_TypeName"].Value.ToString()))
                        return;
                    DocumentTypeName = r.Cells["Document_TypeName"].Value.ToString();

                    RowID = SafeGetCellGuid(r, "ID");

                    RowTypeName = this.SafeGetCellString(r, "Row_TypeName");
                    RowBrief = this.SafeGetCellString(r, "Description");
                    // Rows without a Description fall back to Document_Name as their brief.
                    if (string.IsNullOrWhiteSpace(RowBrief))
                    {
                        RowBrief = this.SafeGetCellString(r, "Document_Name");
                    }
                    DocumentBrief = this.SafeGetCellString(r, "Document_Description");
                    DocumentStatusID = this.SafeGetCellGuid(r, "Document_StatusID");
                    if (guiManager_.WorkPlace != null)
                    {
                        BELLERIA.BLL.Document.IDocumentAllows allow = guiManager_.WorkPlace.GetDocumentAllows(DocumentTypeName, DocumentStatusID);
                        if (!allow.AllowDelete) return;
                    }


                    JournalRowCancelEventArgument e = new JournalRowCancelEventArgument(JournalRowCancelEventArgument.EventType.Document, RowID, DocumentID,
                 RowTypeName, DocumentTypeName, RowBrief, DocumentBrief);
                    Rise_OnBeforeDeleteJournalRow(this, e);
                    if (e.Cancel) return;
                    if (deleteExternalHandler_)
                    {
                        JournalRowEventArgument e2 = new JournalRowEventArgument(JournalRowEventArgument.EventType.Document,
                            RowID, DocumentID,
                        RowTypeName, DocumentTypeName, RowBrief,
                        DocumentBrief);
                        Rise_DoDeleteJournalRow(this, e2);
                    }
                    else
                    {
                        if (string.IsNullOrWhiteSpace(DocumentTypeName))
                            return;
                        // Only a delete the manager reports as successful raises after-delete. One
                        // refresh follows the whole loop.
                        if (manager_.DocumentDelete(DocumentTypeName, DocumentID))
                        {
                            JournalRowEventArgument e2 = new JournalRowEventArgument(JournalRowEventArgument.EventType.Document, RowID,
                                DocumentID,
                                RowTypeName, DocumentTypeName, RowBrief,
                                DocumentBrief);
                            Rise_OnAfterDeleteJournalRow(this, e2);
                        }
                    }
                }
                this.RefreshJournal();
            }
        }

        private void Action_Refresh()
        {
            this.RefreshJournal();
        }

        /// <summary>
        /// Builds a report from the grid's current contents, using the workplace icons when
        /// available. With no selected row, the Safe getters fill the event arguments with empty
        /// IDs and strings.
        /// </summary>
        private void Action_Report()
        {
            if (!initialized_) return;
            DataGridViewRow current_row = GetSelectedRow();


            Guid RowID = this.SafeGetCellGuid(current_row, "ID");
            Guid DocumentID = SafeGetCellGuid(current_row, "DocumentID");
            string RowTypeName = SafeGetCellString(current_row, "Row_TypeName");
            string DocumentTypeName = SafeGetCellString(current_row, "Document_TypeName");
            string RowBrief = SafeGetCellString(current_row, "Description"); ;
            string DocumentBrief = SafeGetCellString(current_row, "Document_Description"); ;

            JournalRowCancelEventArgument e = new JournalRowCancelEventArgument(JournalRowCancelEventArgument.EventType.Row, RowID, DocumentID,
                RowTypeName, DocumentTypeName, RowBrief, DocumentBrief);
            Rise_OnBeforeReportJournalRow(this, e);
            if (e.Cancel) return;
            if (reportExternalHandler_)
            {
                JournalRowEventArgument e2 = new JournalRowEventArgument(JournalRowEventArgument.EventType.Row, RowID, DocumentID,
                    RowTypeName, DocumentTypeName, RowBrief,
                    DocumentBrief);
                Rise_DoReportJournalRow(this, e2);
            }
            else
            {
                Dictionary<string, System.Drawing.Icon> icons_dict = null;
                if (guiManager_ != null && guiManager_.WorkPlace != null)
                {
                    icons_dict = guiManager_.WorkPlace.ActiveIcons;
                }
                BELLERIA.GUI.Win.Common.DRVBuilder.DRVBuilder builder =
                    new BELLERIA.GUI.Win.Common.DRVBuilder.DRVBuilder(this.dataGridViewJournal, true, icons_dict);
                builder.ShowReport(false);
                JournalRowEventArgument e2 = new JournalRowEventArgument(JournalRowEventArgument.EventType.Row, RowID, DocumentID,
                    RowTypeName, DocumentTypeName, RowBrief,
                    DocumentBrief);
                Rise_OnAfterReportJournalRow(this, e2);
            }
        }

        /// <summary>
        /// Has no built-in work. After read permission and the cancellable before-action event, it
        /// only raises DoOpenJournalRow, and only when actionExternalHandler_ is set.
        /// </summary>
        private void Action_Action()
        {
            if (!initialized_) return;
            DataGridViewRow current_row = GetSelectedRow();

            Guid RowID = this.SafeGetCellGuid(current_row, "ID");
            Guid DocumentID = SafeGetCellGuid(current_row, "DocumentID");
            string RowTypeName = SafeGetCellString(current_row, "Row_TypeName");
            string DocumentTypeName = SafeGetCellString(current_row, "Document_TypeName");
            string RowBrief = SafeGetCellString(current_row, "Description"); ;
            string DocumentBrief = SafeGetCellString(current_row, "Document_Description"); ;

            if (guiManager_.WorkPlace != null)
            {
                Guid doc_statusid = this.SafeGetCellGuid(current_row, "Document_StatusID");
                BELLERIA.BLL.Document.IDocumentAllows allow = guiManager_.WorkPlace.GetDocumentAllows(DocumentTypeName, doc_statusid);
                if (!allow.AllowRead) return;
            }

            JournalRowCancelEventArgument e = new JournalRowCancelEventArgument(JournalRowCancelEventArgument.EventType.Row, RowID, DocumentID,
                RowTypeName, DocumentTypeName, RowBrief, DocumentBrief);
            Rise_OnBeforeActionJournalRow(this, e);
            if (e.Cancel) return;
            if (actionExternalHandler_)
            {
                JournalRowEventArgument e2 = new JournalRowEventArgument(JournalRowEventArgument.EventType.Row, RowID, DocumentID,
                    RowTypeName, DocumentTypeName, RowBrief,
                    DocumentBrief);
                Rise_DoOpenJournalRow(this, e2);
            }
        }


        /// <summary>
        /// Выполнят поиск в указанном столбце
        /// </summary>
        /// <param name="pattern">Шаблон поиска</param>
        /// <param name="column_text">Название столбца</param>
        /// <param name="forward">вперед - true, назад - false</param>
        /// <param name="select">Выбрать найденный - true, просто найти без выбора</param>
        /// <returns>номер найденой строки или -1 </returns>
        private int searchInColumn(string pattern, string column_text, bool forward, bool select)
        {
            // searchInColumn keeps its state between calls. last_search_columnindex is -1 until
            // the column is found by header text. last_search_rowindex -1 means no hit yet.
            int start_i = 0;

            // The column is found by header text and the index is cached until Next or Back resets
            // it. Example: header Name at index 3 is looked up once, and later clicks reuse 3.
            if (last_search_columnindex == -1)
            {
                foreach (DataGridViewColumn dgvc in dataGridViewJournal.Columns)
                {
                    if (dgvc.HeaderText == column_text)
                    {
                        last_search_columnindex = dgvc.Index;
                        break;
                    }
                }
            }

            // A header text matching no column ends the search with -1.
            if (last_search_columnindex == -1) return -1;
            if (forward)
            {
                // The search starts at the row after the last hit (row 0 when nothing was found
                // yet). Example: a hit at row 4 makes the next forward search start at row 5.
                start_i = last_search_rowindex + 1;
                for (int i = start_i; i < dataGridViewJournal.Rows.Count; i++)
                {
                    string val = dataGridViewJournal[last_search_columnindex, i].Value.ToString();
                    if (val.IndexOf(pattern, StringComparison.CurrentCultureIgnoreCase) < 0) continue;

                    if (select)
                    {
                        dataGridViewJournal.CurrentCell = null;
                        dataGridViewJournal[last_search_columnindex, i].Selected = true;
                        dataGridViewJournal.CurrentCell = dataGridViewJournal[last_search_columnindex, i];

                        last_search_rowindex = i;
                        return i;
                    }
                }
            }
            else
            {
                // Backward search starts one row above the last hit. With no earlier hit (-1),
                // start_i is -2, so the loop does not run and -1 is returned.
                if (last_search_rowindex == 0) return -1;
                start_i = last_search_rowindex - 1;
                for (int i = start_i; i >= 0; i--)
                {
                    string val = dataGridViewJournal[last_search_columnindex, i].Value.ToString();
                    if (val.IndexOf(pattern, StringComparison.CurrentCultureIgnoreCase) < 0) continue;

                    if (select)
                    {
                        dataGridViewJournal.CurrentCell = null;
                        dataGridViewJournal[last_search_columnindex, i].Selected = true;
                        dataGridViewJournal.CurrentCell = dataGridViewJournal[last_search_columnindex, i];

                        last_search_rowindex = i;
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Changing the pattern or column resets both indexes, so the next forward search starts at
        /// row 0. The column is then found again by the combo box text.
        /// </summary>
        private void Action_Search_Next(string pattern, string column_name)
        {
            if (pattern != last_search ||
                last_search_column != column_name)
            {
                last_search_rowindex = -1;
                last_search_columnindex = -1;
                last_search = pattern;
                last_search_column = column_name;
            }
            searchInColumn(pattern, this.toolStripComboBoxColumns.Text, true, true);
        }

        private void Action_Search_Prev(string pattern, string column_name)
        {
            if (pattern != last_search ||
                last_search_column != column_name)
            {
                last_search_rowindex = -1;
                last_search_columnindex = -1;
                last_search = pattern;
                last_search_column = column_name;
            }
            searchInColumn(pattern, this.toolStripComboBoxColumns.Text, false, true);
        }

        /// <summary>
        /// Floating filter: the panel is docked open on the right, and if it was auto-hidden it
        /// will return there once it closes. The toolbar toggle is put back to filter_enabled
        /// because CheckOnClick flipped it. Dialog filter: OK applies; any other result puts the
        /// toggle back to match filter_enabled.
        /// </summary>
        private void Action_SetFilter()
        {
            if (using_floating_filter)
            {
                DockState st = (filter_form.DirectFilterForm as DockContent).DockState;
                (filter_form.DirectFilterForm as DockContent).DockState = DockState.DockRight;
                toolStripButtonSetFilter.Checked = filter_enabled;
                if (st != DockState.DockRight)
                    force_hide_filter = true;
            }
            else
            {
                if (filter_form != null)
                {
                    filter_form.Filter = CurrentFilter;
                    if (filter_form.ShowFilterDialog() == DialogResult.OK)
                    {
                        applyFilter(filter_form.Filter);
                    }
                    else
                    {
                        if (!filter_enabled)
                            toolStripButtonSetFilter.Checked = false;
                        else
                            toolStripButtonSetFilter.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Through the CurrentFilter setter this also reaches BLLJournalManager when used.
        /// filter_enabled becomes true only for a non-null, non-empty filter. Example: an empty
        /// filter object leaves filtering off and the button unchecked. The journal then refreshes.
        /// </summary>
        private void applyFilter(BELLERIA.IFDFilter flt_in)
        {
            this.CurrentFilter = flt_in;
            if (CurrentFilter != null && !CurrentFilter.IsEmpty)
                filter_enabled = true;
            else filter_enabled = false;
            if (useIBLLJournalManager)
            {
				BLLJournalManager.CurrentFilter = flt_in;
			}
            toolStripButtonSetFilter.Checked = filter_enabled;
            RefreshJournal();
        }

        /// <summary>
        /// Disposes the old filter through IFDDisposable before dropping it, turns filtering off
        /// and refreshes. A CurrentFilter that does not implement IFDDisposable makes the cast
        /// yield null.
        /// </summary>
        private void Action_ClearFilter()
        {
            filter_enabled = false;
            if (CurrentFilter != null)
                (CurrentFilter as IFDDisposable).ForceDispose();
            CurrentFilter = null;
            toolStripButtonSetFilter.Checked = filter_enabled;
            this.RefreshJournal();
        }

        /// <summary>
        /// Export is delegated when reportExternalHandler_ is set, the same flag Action_Report
        /// uses. Otherwise the grid is rendered into a memory stream and written to the chosen
        /// file, replacing any existing one. The file is then opened with its associated program if
        /// showExported_ is set, and failures to start it are ignored.
        /// </summary>
        private void Action_ExportExcel()
        {
            if (!initialized_) return;
            DataGridViewRow current_row = GetSelectedRow();

            Guid RowID = this.SafeGetCellGuid(current_row, "ID");
            Guid DocumentID = SafeGetCellGuid(current_row, "DocumentID");
            string RowTypeName = SafeGetCellString(current_row, "Row_TypeName");
            string DocumentTypeName = SafeGetCellString(current_row, "Document_TypeName");
            string RowBrief = SafeGetCellString(current_row, "Description"); ;
            string DocumentBrief = SafeGetCellString(current_row, "Document_Description"); ;

            JournalRowCancelEventArgument e = new JournalRowCancelEventArgument(JournalRowCancelEventArgument.EventType.Row, RowID, DocumentID,
                RowTypeName, DocumentTypeName, RowBrief, DocumentBrief);
            Rise_OnBeforeExportExcelJournalRow(this, e);
            if (e.Cancel) return;
            if (reportExternalHandler_)
            {
                JournalRowEventArgument e2 = new JournalRowEventArgument(JournalRowEventArgument.EventType.Row, RowID, DocumentID,
                    RowTypeName, DocumentTypeName, RowBrief,
                    DocumentBrief);
                Rise_DoExportExcelJournalRow(this, e2);
            }
            else
            {
                if (saveFileDialogJournal.ShowDialog() != DialogResult.OK) return;
                string FileName = saveFileDialogJournal.FileName;
                BELLERIA.GUI.Win.Common.DRVBuilder.DRVBuilder builder =
                    new BELLERIA.GUI.Win.Common.DRVBuilder.DRVBuilder(this.dataGridViewJournal, true);
                System.IO.MemoryStream ms = builder.RenderReport(BELLERIA.GUI.Win.Common.DRVBuilder.DRVBuilder.RenderType.Excel);
                // A null render result ends the export before any file is created and without the
                // after-export event.
                if (ms == null) return;
                FileStream output = File.Create(FileName);
                ms.WriteTo(output);
                output.Close();
                ms.Close();
                if (showExported_)
                {
                    Process excel_process = new Process();
                    excel_process.StartInfo.FileName = FileName;
                    try
                    {
                        excel_process.Start();
                    }
                    catch
                    {
                    }
                }
                JournalRowEventArgument e2 = new JournalRowEventArgument(JournalRowEventArgument.EventType.Row, RowID, DocumentID,
                    RowTypeName, DocumentTypeName, RowBrief, DocumentBrief);
                Rise_OnAfterExportExcelJournalRow(this, e2);
            }
        }

        public string CodeName
        {
            get
            {
                return codename_;
            }
            set
            {
                codename_ = value;
            }
        }


        public string JournalName
        {
            get
            {
                return journalname_;
            }
            set
            {
                journalname_ = value;
            }
        }

        public string SettingsFilterFile
        {
            get
            {
                return settingsFilterFile_;
            }
            set
            {
                settingsFilterFile_ = value;
            }
        }

        /// <summary>
        /// Builds the path on first read and caches it, but only when codename_ is set; otherwise
        /// it stays empty. Order tried: a SETTINGS_FILE format in this control's resources ({0}
        /// code name, {1} language code), then the shared SettingsFile resource format, then
        /// codename_language.xml. The result is joined to PathLayouts with one separator.
        /// </summary>
        public string SettingsFile
        {
            get
            {
                if (string.IsNullOrWhiteSpace(settingsFile_))
                {
                    if (!string.IsNullOrWhiteSpace(codename_))
                    {
                        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalControl));
                        string FileNameString = resources.GetString("SETTINGS_FILE");
                        if (FileNameString == null)
                        {
                            string layot_format = BELLERIA.Resources.FD.GUI.Win.Journal.Resource.SettingsFile;
                            if (!string.IsNullOrWhiteSpace(layot_format))
                            {
                                layot_format = BELLERIA.BLL.Common.ResourceHelper.PrepareResourceString(layot_format, manager_);
                                FileNameString = string.Format(layot_format, codename_);
                                FileNameString = manager_.SessionInfo.PathLayouts + System.IO.Path.DirectorySeparatorChar + FileNameString.Trim();
                            }
                            else
                            {
                                // Example: code name orders, language code en and PathLayouts
                                // layouts give layouts followed by the separator and
                                // orders_en.xml.
                                FileNameString = this.codename_;
                                FileNameString += "_" + this.manager_.LanguageSystemCode;
                                if (!manager_.SessionInfo.PathLayouts.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                                    FileNameString = manager_.SessionInfo.PathLayouts + System.IO.Path.DirectorySeparatorChar + FileNameString.Trim();
                                else
                                    FileNameString = manager_.SessionInfo.PathLayouts + FileNameString.Trim();
                                FileNameString += ".xml";
                            }
                        }
                        else
                        {
                            if (manager_.SessionInfo.PathLayouts.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                                FileNameString = manager_.SessionInfo.PathLayouts + string.Format(FileNameString, codename_.Trim(), this.manager_.LanguageSystemCode);
                            else
                                FileNameString = manager_.SessionInfo.PathLayouts + System.IO.Path.DirectorySeparatorChar + string.Format(FileNameString, codename_.Trim(), this.manager_.LanguageSystemCode);
                        }
                        settingsFile_ = FileNameString;
                    }
                }
                return settingsFile_;
            }
            set
            {
                settingsFile_ = value;
            }
        }

        public AgendaSettings AgendaSettings
        {
            get
            {
                return this.agendaJournalControl.AgendaSettings;
            }
            set
            {
                this.agendaJournalControl.AgendaSettings = value;
            }
        }

        /// <summary>
        /// Grid mode assigns the settings path before opening the grid's settings dialog. Agenda
        /// mode refreshes after OK or Retry, and only Retry also saves the agenda settings.
        /// </summary>
        private void Action_Settings()
        {
            if (this.JournalViewType == JournalViewType.grid)
            {
                dataGridViewJournal.SettingsFile = SettingsFile;
                dataGridViewJournal.ShowSettings();
            }
            else if (this.JournalViewType == JournalViewType.agenda)
            {
                // A missing settings object is created first so the dialog always has one to edit.
                if (this.AgendaSettings == null) this.AgendaSettings = new AgendaSettings();
                this.agendaJournalControl.AgendaSettings = this.AgendaSettings;
                System.Windows.Forms.DialogResult dr = this.agendaJournalControl.ShowSettings();
                if (dr == System.Windows.Forms.DialogResult.OK || dr == System.Windows.Forms.DialogResult.Retry)
                    RefreshJournal();
                if (dr == System.Windows.Forms.DialogResult.Retry)
                    this.agendaJournalControl.SaveSettings();
            }
        }

        /// <summary>
        /// Read-only counterpart of Action_Open. It makes the same row checks but returns silently
        /// on each failure, loads the document and shows it in a read-only form.
        /// </summary>
        private void Action_View()
        {
            DataGridViewRow journal_row = GetSelectedRow();
            if (journal_row == null) return;
            if (journal_row.Cells["DocumentID"].Value == null) return;
            if (string.IsNullOrWhiteSpace(journal_row.Cells["DocumentID"].Value.ToString())) return;
            Guid doc_id = Guid.Empty;
            if (!Guid.TryParse(journal_row.Cells["DocumentID"].Value.ToString(), out doc_id)) return;
            if (string.IsNullOrWhiteSpace(journal_row.Cells["Document_TypeName"].Value.ToString())) return;
            string doc_typename = journal_row.Cells["Document_TypeName"].Value.ToString();
            if (guiManager_.WorkPlace != null)
            {
                Guid doc_statusid = this.SafeGetCellGuid(journal_row, "Document_StatusID");
                BELLERIA.BLL.Document.IDocumentAllows allow = guiManager_.WorkPlace.GetDocumentAllows(doc_typename, doc_statusid);
                if (!allow.AllowRead) return;
            }

            JournalRowCancelEventArgument e = new JournalRowCancelEventArgument(JournalRowCancelEventArgument.EventType.Document, Guid.Empty, doc_id, string.Empty, doc_typename, string.Empty, string.Empty);
            Rise_OnBeforeViewJournalRow(this, e);
            if (e.Cancel)
            {
                return;
            }
            if (viewExternalHandler_)
            {
                JournalRowEventArgument e2 = new JournalRowEventArgument(JournalRowEventArgument.EventType.Document, Guid.Empty, doc_id, string.Empty, doc_typename, string.Empty, string.Empty);
                Rise_DoViewJournalRow(this, e2);
            }
            else
            {
                if (string.IsNullOrWhiteSpace(doc_typename)) return;
                BELLERIA.BLL.Document.IDocument doc = Manager.DocumentById(doc_typename, doc_id);

                if (doc == null) return;

                IDocumentForm doc_form = GUIManager.DocumentTypedForm(doc, true);

                // Dialog style raises after-view once the form closes. Modeless style raises it
                // from Action_View_doc_form_OnClose. Neither path refreshes, since viewing cannot
                // change data.
                if (openDocumentDialogStyle_)
                {
                    doc_form.ShowDialog();
                    JournalRowEventArgument ea = new JournalRowEventArgument(JournalRowEventArgument.EventType.Document, Guid.Empty,
                        doc.DocumentID,
                        String.Empty, doc_typename, string.Empty,
                        doc.Summary);
                    Rise_OnAfterViewJournalRow(this, ea);
                }
                else
                {
                    doc_form.OnClose += Action_View_doc_form_OnClose;
                    doc_form.Show();
                }
            }
        }
        /// <summary>
        /// Takes the document from the closing form, or from the event argument when the form no
        /// longer holds one, and raises after-view with the default document type.
        /// </summary>
        protected void Action_View_doc_form_OnClose(object sender, DocumentArgs e)
        {
            if (sender is IDocumentForm)
            {
                IDocumentForm s = (IDocumentForm)sender;
                BELLERIA.BLL.Document.IDocument doc = s.Document;
                if (doc == null)
                {
                    doc = e.Document;
                }
                JournalRowEventArgument ea = new JournalRowEventArgument(JournalRowEventArgument.EventType.Document, Guid.Empty,
                    doc.DocumentID,
                    String.Empty, defaultDocumentType_, string.Empty,
                    doc.Summary);
                Rise_OnAfterViewJournalRow(this, ea);
            }
        }

        #region Toolstrip & menu

        private void toolStripButtonNew_Click(object sender, EventArgs e)
        {
            Action_New();
        }

        private void toolStripButtonOpen_Click(object sender, EventArgs e)
        {
            Action_Open();
        }

        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            Action_Delete();
        }

        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            Action_Refresh();
        }

        private void toolStripButtonReport_Click(object sender, EventArgs e)
        {
            Action_Report();
        }
        private void toolStripButtonAction_Click(object sender, EventArgs e)
        {
            Action_Action();
        }

        private void toolStripButtonSearch_Click(object sender, EventArgs e)
        {
            AlignSearchButtons();
        }

        private void toolStripButtonSetFilter_Click(object sender, EventArgs e)
        {
            Action_SetFilter();
        }

        private void toolStripButtonClearFilter_Click(object sender, EventArgs e)
        {
            // Unchecks the toggle first so the button matches the cleared state even before the
            // refresh completes.
            this.toolStripButtonSetFilter.Checked = false;
            Action_ClearFilter();
        }

        /// <summary>
        /// Reports the Set filter toggle, which applyFilter and the filter handlers keep equal to
        /// filter_enabled.
        /// </summary>
        public bool FilterActionActivated
        {
            get
            {
                return this.toolStripButtonSetFilter.Checked;
            }
        }

        private void toolStripButtonExportExcel_Click(object sender, EventArgs e)
        {
            Action_ExportExcel();
        }

        private void toolStripButtonSettings_Click(object sender, EventArgs e)
        {
            Action_Settings();
        }

        #endregion

        #region Context menu

        private void openToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Action_Open();
        }

        private void viewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Action_View();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Action_Delete();
        }

        #endregion
        /// <summary>
        /// Returns empty for a null row or a column missing from the grid. A DBNull cell yields
        /// DBNull's string form.
        /// </summary>
        private string SafeGetCellString(DataGridViewRow dg_row, string columnName)
        {
            if (dg_row == null) return string.Empty;
            if (this.dataGridViewJournal.Columns.Contains(columnName))
            {
                return dg_row.Cells[columnName].Value.ToString();
            }
            else return string.Empty;
        }

        /// <summary>
        /// Returns a Guid cell value directly, parses any other value's string form, and otherwise
        /// gives Guid.Empty. Example: a cell holding not-a-guid gives Guid.Empty, as does a null
        /// row or an absent column.
        /// </summary>
        private Guid SafeGetCellGuid(DataGridViewRow dg_row, string columnName)
        {
            if (dg_row == null) return Guid.Empty;
            if (this.dataGridViewJournal.Columns.Contains(columnName))
            {
                if (dg_row.Cells[columnName].Value is Guid)
                    return (Guid)dg_row.Cells[columnName].Value;
                Guid guid_temp = Guid.Empty;
                if (Guid.TryParse(dg_row.Cells[columnName].Value.ToString(), out guid_temp))
                    return guid_temp;
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Skipped until Init finishes, so the selection changes made during the first bind do not
        /// reach subscribers.
        /// </summary>
        private void dataGridViewJournal_SelectionChanged(object sender, EventArgs e)
        {
            if (!initialized_) return;
            DataGridViewRow current_row = GetSelectedRow();
            JournalRowEventArgument e_ = new JournalRowEventArgument(JournalRowEventArgument.EventType.Row, SafeGetCellGuid(current_row, "ID"),
                SafeGetCellGuid(current_row, "DocumentID"),
                SafeGetCellString(current_row, "Row_TypeName"), SafeGetCellString(current_row, "Document_TypeName"),
                SafeGetCellString(current_row, "Description"),
                SafeGetCellString(current_row, "Document_Description"));
            Rise_SelectionChanged(this, e_);
        }
        #region Autorefresh

        /// <summary>
        /// On each tick after Init, a BackgroundWorker runs IsNeedRefresh off the UI thread. A tick
        /// that arrives while the last check is still running is dropped.
        /// </summary>
        private void timerJournal_Tick(object sender, EventArgs e)
        {
            if (initialized_)
            {
                if (bw_work)
                {
                    if (bw_ != null) return;
                    bw_ = new BackgroundWorker();
                    bw_.DoWork += bw__DoWork;
                    bw_.RunWorkerCompleted += bw__RunWorkerCompleted;
                    bw_.RunWorkerAsync();
                }
                else
                {
                    if (IsNeedRefresh())
                        RefreshJournal();
                }
            }
        }

        /// <summary>
        /// Raised on the UI thread, because RunWorkerAsync is called from the timer tick. Clearing
        /// bw_ first lets the next tick start a new check; the refresh itself then runs on the UI
        /// thread.
        /// </summary>
        private void bw__RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bw_ = null;
            if (bw_refresh_need_)
                RefreshJournal();
        }

        /// <summary>
        /// The only state written on the worker thread is the boolean result.
        /// </summary>
        private void bw__DoWork(object sender, DoWorkEventArgs e)
        {
            bw_refresh_need_ = IsNeedRefresh();
        }

		/// <summary>
		/// BLL path: true without a bound source, otherwise the manager decides. Direct path: each
		/// source is queried with the same filters RefreshJournal builds. The result is true as
		/// soon as a source's row count differs from the bound DataView or its newest
		/// Document_Changed is later than the source's MaxChanged.
		/// </summary>
		public bool IsNeedRefresh()
		{
            if (useIBLLJournalManager)
            {
                if (dataGridViewJournal.DataSource == null)
                {
                    return true;
                }
                return BLLJournalManager.IsNeedRefresh;
            }
            else
            {
				if (this.dataGridViewJournal.DataSource == null)
				{
					return true;
				}
				// Stays -1 when the grid is not bound to a DataView, and then the row-count
				// comparison is skipped.
				int last_count = -1;
				if (dataGridViewJournal.DataSource is DataView)
				{
					last_count = (dataGridViewJournal.DataSource as DataView).Count;
				}
				foreach (var v in journalParameters_.Sources)
				{
					IFDFilter copied_f = null;

					// The source's MandatoryFilter always joins. Its own Filter joins only while
					// filter_enabled. If the result is empty, no base filter is sent.
					if ((v.Value.Filter != null && !v.Value.Filter.IsEmpty) || (v.Value.MandatoryFilter != null && !v.Value.MandatoryFilter.IsEmpty))
					{
						copied_f = new FDFilter();

						if (v.Value.MandatoryFilter != null && !v.Value.MandatoryFilter.IsEmpty)
							copied_f.AddFilterGroup(v.Value.MandatoryFilter);

						if (this.filter_enabled)
							if (v.Value.Filter != null && !v.Value.Filter.IsEmpty)
								copied_f.AddFilterGroup(v.Value.Filter);

						if (copied_f.IsEmpty)
							copied_f = null;
					}

					// Shared filters are copied and renamed per view by checkFilter4View, so one
					// source's column mapping never changes the filter objects used for the
					// others.
					if (this.MandatoryFilter != null && !this.MandatoryFilter.IsEmpty)
					{
						IFDFilter copied_f2 = this.MandatoryFilter.Copy();
						checkFilter4View(v.Value.Name, copied_f2);
						if (copied_f == null) copied_f = copied_f2;
						else copied_f.AddFilterGroup(copied_f2);
					}

					if (this.JournalViewType == JournalViewType.agenda && this.agenda_filter != null)
					{
						IFDFilter copied_f2 = this.agenda_filter.Copy();
						checkFilter4View(v.Value.Name, copied_f2);
						if (copied_f == null) copied_f = copied_f2;
						else copied_f.AddFilterGroup(copied_f2);
					}

					if (this.CurrentFilter != null && !this.CurrentFilter.IsEmpty)
					{
						IFDFilter copied_f2 = this.CurrentFilter.Copy();
						checkFilter4View(v.Value.Name, copied_f2);
						if (copied_f == null) copied_f = copied_f2;
						else copied_f.AddFilterGroup(copied_f2);
					}

					System.Data.DataView dv_temp = manager_.GetView(v.Value.Name, copied_f);

					if (dv_temp != null)
					{
						// Example: grid shows 10 rows and a source now returns 11, so a refresh is
						// needed. With several merged sources, each source's count is compared
						// with the merged total.
						if (last_count != -1)
						{
							if (dv_temp.Count != last_count) return true;
						}
						DateTime max_changed_temp = getMaxChangedInView(dv_temp, "Document_Changed");

						if (max_changed_temp > v.Value.MaxChanged)
						{
							return true;
						}
					}
					else
					{
						// A source that returns no view while the grid still has rows also counts
						// as changed.
						if (dataGridViewJournal.Rows.Count > 0)
						{
							return true;
						}
					}
				}
				return false;
            }
        }

        /// <summary>
        /// Обновляет журнал при необходимости. Вызывается при выполнении действий
        /// </summary>
        /// <param name="CheckUpdate">false - принудительно, true - обновляет при необходимости</param>
        private void RefreshJournal(bool CheckUpdate)
        {
            if (!CheckUpdate)
            {
                RefreshJournal();
            }
            else
            if (IsNeedRefresh())
                RefreshJournal();
        }

        /// <summary>
        /// Newest value of fieldName across the view, or DateTime.MinValue for a null or empty
        /// view. The cells must hold DateTime values for the cast to succeed.
        /// </summary>
        private DateTime getMaxChangedInView(System.Data.DataView dv_temp, string fieldName)
        {
            if (dv_temp == null) return DateTime.MinValue;
            if (!(dv_temp.Count > 0)) return DateTime.MinValue;
            DateTime retvalue = DateTime.MinValue;
            foreach (DataRowView drv in dv_temp)
            {
                if (drv[fieldName] != null)
                {
                    if (retvalue < (DateTime)drv[fieldName])
                    {
                        retvalue = (DateTime)drv[fieldName];
                    }
                }
            }

            return retvalue;
        }

        #endregion

        #region Search methods
        private void toolStripTextBoxSearch_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButtonSearchNext_Click(object sender, EventArgs e)
        {
            Action_Search_Next(this.toolStripTextBoxSearch.Text, this.toolStripComboBoxColumns.Text);
        }

        private void toolStripButtonSearchBack_Click(object sender, EventArgs e)
        {
            Action_Search_Prev(this.toolStripTextBoxSearch.Text, this.toolStripComboBoxColumns.Text);
        }
        #endregion

        #region Filter methods

        /// <summary>
        /// Routed to BLLJournalManager when one is used, else kept locally. Copies are added to
        /// every source query in the direct path.
        /// </summary>
        public BELLERIA.IFDFilter MandatoryFilter
        {
			get
			{
                if (useIBLLJournalManager)
                    return BLLJournalManager.MandatoryFilter;
                else return mandatonary_filter_;
			}
			set
			{
				if (useIBLLJournalManager)
					BLLJournalManager.MandatoryFilter = value;
				else mandatonary_filter_ = value;
			}
		}

		/// <summary>
		/// Same routing as MandatoryFilter. Setting it alone does not reload; applyFilter and
		/// Action_ClearFilter also refresh.
		/// </summary>
		public BELLERIA.IFDFilter CurrentFilter
        {
            get
            {
                if (useIBLLJournalManager)
                    return BLLJournalManager.CurrentFilter;
                else return current_filter_;
            }
            set 
            {
				if (useIBLLJournalManager)
					BLLJournalManager.CurrentFilter = value;
				else current_filter_ = value;
			}
        }

        #endregion

        #region Views methods

        /// <summary>
        /// Assigning a form after Init does not run InitFilterForm, so it is used only as a modal
        /// dialog. Init replaces any value set before it.
        /// </summary>
        public IGUIFilter2 FilterForm
        {
            get
            {
                return filter_form;
            }
            set
            {
                filter_form = value;
            }
        }

        /// <summary>
        /// Creates the view's column map on first use and replaces an existing entry for the same
        /// column, so the last caption and visibility registered win.
        /// </summary>
        public void AddColumn(string view_name, string column_name, string column_caption, bool Visible)
        {
            Dictionary<string, FDColumn_info> columns = null;

            if (!fields_map.ContainsKey(view_name))
            {
                columns = new Dictionary<string, FDColumn_info>();
                fields_map.Add(view_name, columns);
            }
            else
            {
                columns = fields_map[view_name];
            }

            if (!columns.ContainsKey(column_name))
            {
                columns.Add(column_name, new FDColumn_info(column_name, column_caption, Visible));
            }
            else
            {
                columns[column_name] = new FDColumn_info(column_name, column_caption, Visible);
            }
        }

        public bool AddSource(string viewName)
        {
            return AddSource(viewName, null, null);
        }

        /// <summary>
        /// A view name already present is ignored, keeping its first filters. The return value is
        /// true in both cases. A non-null filter turns filtering on, so that source's Filter is
        /// part of the first load.
        /// </summary>
        public bool AddSource(string viewName, IFDFilter filter, IFDFilter mandatoryFilter)
        {
            if (!datasources_list.ContainsKey(viewName))
            {
                if (filter != null)
                    filter_enabled = true;

                datasources_list.Add(viewName, new Source_info(viewName, "", null, filter, mandatoryFilter));
            }
            return true;
        }

        public bool AddSource(string viewName, IFDFilter filter)
        {
            return AddSource(viewName, filter, null);
        }

        /// <summary>
        /// Applies fields_map names and captions to the view's table, then shows or hides the
        /// document-name and description columns through hideSystemColumns.
        /// </summary>
        private void renameColumns(DataView dview, string viewName)
        {
            if (fields_map != null)
            {
				if (fields_map.ContainsKey(viewName))
                {
                    Dictionary<string, FDColumn_info> columns_dict = fields_map[viewName];
                    foreach (DataColumn dc in dview.Table.Columns)
                    {
                        if (columns_dict.ContainsKey(dc.ColumnName))
                        {
                            dc.ColumnName = columns_dict[dc.ColumnName].Name;
                            dc.Caption = columns_dict[dc.ColumnName].Caption;
                        }
                    }
                }
            }
            hideSystemColumns();
        }

        #endregion

        #region Resources methods

        public System.Resources.ResourceManager dataGridViewResourceManager
        {
            get
            {
                return dataGridViewResourceManager_;
            }
            set
            {
                dataGridViewResourceManager_ = value;
            }
        }
		/// <summary>
		/// Returns null when the agenda has no start or end date field. Otherwise the old filter is
		/// cleared and rebuilt as start field ≥ CurrentStartDate and end field ≤ CurrentEndDate, so
		/// only records lying wholly inside the shown period match.
		/// </summary>
		protected BELLERIA.IFDFilter getAgendaFilter()
		{
			if (string.IsNullOrWhiteSpace(agendaJournalControl.AgendaSettings.StartDateField) ||
				string.IsNullOrWhiteSpace(agendaJournalControl.AgendaSettings.EndDateField))
				return null;
			if (agenda_filter != null)
			{
				agenda_filter.Clear();
				agenda_filter = null;
			}

			agenda_filter = FilterHelper.CreateSimpleFilter(agendaJournalControl.AgendaSettings.StartDateField,
				BELLERIA.BLL.FDFilter_operand.greater_or_equal, agendaJournalControl.CurrentStartDate);
			agenda_filter.AddFilter(agendaJournalControl.AgendaSettings.EndDateField,
				BELLERIA.BLL.FDFilter_operand.less_or_equal, agendaJournalControl.CurrentEndDate);
			agenda_filter.ID = AGENDA_FILTER_NAME;
			return agenda_filter;
		}
		#endregion

		/// <summary>
		/// Reloads data and rebinds the visible view. Returns false before Init and true otherwise,
		/// also when loading failed. The timer is paused during the reload and set back to the
		/// state it had on entry.
		/// </summary>
		public bool RefreshJournal()
        {
            if (!initialized_) return false;
            bool timer_enabled = this.timerJournal.Enabled;
            if (useIBLLJournalManager)
            {
				try
				{
					if (in_journal_refresh) return true;
					in_journal_refresh = true;

					this.timerJournal.Enabled = false;

					bool recorded = false;
					Guid last_doc_id_t = Guid.Empty;
					Guid last_row_id_t = Guid.Empty;

					AlignButtons();
					// The selection is remembered by its ID then DocumentID cells, the same order
					// searchRow takes them, so the same record is selected again after the rebind.
					DataGridViewRow journal_row = GetSelectedRow();
					if (journal_row != null)
					{
						recorded = true;
						last_doc_id_t = this.SafeGetCellGuid(journal_row, "ID");
						last_row_id_t = this.SafeGetCellGuid(journal_row, "DocumentID");
					}

					Rise_OnBeforeRefreshJournal(this, new EventArgs());

					// The BLL manager reloads its own data with its current and mandatory filters;
					// the control then takes its DataSource as is.
					BLLJournalManager.RefreshData(true);
					
					DataView dv_t = BLLJournalManager.DataSource;
					if (journalViewType_ == JournalViewType.agenda)
					{
						agendaJournalControl.DataSource = dv_t;
						agendaJournalControl.RefreshData();
					}
					if (journalViewType_ == JournalViewType.grid)
					{
						if (!was_first_load_)
						{
							dataGridViewJournal.SettingsFile = SettingsFile;
						}
                        // The check-box column is added to the underlying table only when missing.
                        // Rows keep their ticks across refreshes only while the manager hands back
                        // the same table.
                        if (this.checkBoxSelectColumn)
                        {
                            if (!dv_t.Table.Columns.Contains(this.SelectedColumnName))
                            {
                                DataColumn dc_t = dv_t.Table.Columns.Add(this.SelectedColumnName, typeof(System.Boolean));
                                dc_t.Caption = "";
                                if (this.checkBoxSelectColumnSelected)
                                {
                                    foreach (DataRowView drv in dv_t)
                                    {
                                        drv[SelectedColumnName] = true;
                                    }
                                }
                            }
                        }
                        dataGridViewJournal.DataSource = dv_t;
						last_column_language = string.Empty; // a new source brings new columns
						localizeJournalColumns();
						// The search column list is rebuilt from visible headers, because
						// Action_Search_Next matches columns by header text.
						toolStripComboBoxColumns.Items.Clear();
						foreach (DataGridViewColumn dgvc in dataGridViewJournal.Columns)
						{
							if (dgvc.Visible) toolStripComboBoxColumns.Items.Add(dgvc.HeaderText);
						}
						if (recorded)
						{
							DataGridViewRow r_t = searchRow(last_doc_id_t, last_row_id_t);
							// Clearing CurrentCell drops the grid's automatic first-row selection,
							// so only the remembered row ends up selected. Scrolling failures are
							// swallowed.
							dataGridViewJournal.CurrentCell = null;
							if (r_t != null)
							{
								try
								{
									r_t.Selected = true;
									dataGridViewJournal.FirstDisplayedScrollingRowIndex = r_t.Index;
									r_t.Visible = true;
								}
								catch
								{

								}
							}
						}
					}
				}
				catch (Exception exc)
				{
					// Errors are logged through the document manager, cast to IFDLogger, and do
					// not propagate.
					if (manager_ != null)
						(manager_ as IFDLogger).Error(FDLoggerMessage.CreateLoggerMessage(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName, System.Reflection.MethodBase.GetCurrentMethod().Name, exc.Message));
				}
				finally
				{
					in_journal_refresh = false;
				}
			}
			else
			{
				// The whole direct path sits in a try with an empty catch. A failed query or merge
				// leaves the grid as it was, while the after-refresh event still fires.
				try
                {
                    timerJournal.Enabled = false;

                    bool recorded = false;
                    Guid last_doc_id = Guid.Empty;
                    Guid last_row_id = Guid.Empty;

                    AlignButtons();
                    DataGridViewRow journal_row = GetSelectedRow();
                    if (journal_row != null)
                    {
                        recorded = true;
                        last_doc_id = this.SafeGetCellGuid(journal_row, "ID");
                        last_row_id = this.SafeGetCellGuid(journal_row, "DocumentID");
                    }

                    Rise_OnBeforeRefreshJournal(this, new EventArgs());

                    if (new_style)
                    {
						if (journalViewType_ == JournalViewType.agenda)
						{
							// Rebuilds the date-range filter from the agenda's current period
							// before the source loop copies it.
							getAgendaFilter();
						}
						foreach (var v in journalParameters_.Sources)
                        {
                            IFDFilter copied_f = null;

							if ((v.Value.Filter != null && !v.Value.Filter.IsEmpty) || (v.Value.MandatoryFilter != null && !v.Value.MandatoryFilter.IsEmpty))
							{
								copied_f = new FDFilter();

								if (v.Value.MandatoryFilter != null && !v.Value.MandatoryFilter.IsEmpty)
									copied_f.AddFilterGroup(v.Value.MandatoryFilter);

								if (this.filter_enabled)
									if (v.Value.Filter != null && !v.Value.Filter.IsEmpty)
										copied_f.AddFilterGroup(v.Value.Filter);

								if (copied_f.IsEmpty)
									copied_f = null;
							}

							if (this.MandatoryFilter != null && !this.MandatoryFilter.IsEmpty)
							{
								IFDFilter copied_f2 = this.MandatoryFilter.Copy();
								checkFilter4View(v.Value.Name, copied_f2);
								if (copied_f == null) copied_f = copied_f2;
								else copied_f.AddFilterGroup(copied_f2);
							}

							if (this.JournalViewType == JournalViewType.agenda && this.agenda_filter != null)
							{
								IFDFilter copied_f2 = this.agenda_filter.Copy();
								checkFilter4View(v.Value.Name, copied_f2);
								if (copied_f == null) copied_f = copied_f2;
								else copied_f.AddFilterGroup(copied_f2);
							}

							if (this.CurrentFilter != null && !this.CurrentFilter.IsEmpty)
							{
								IFDFilter copied_f2 = this.CurrentFilter.Copy();
								checkFilter4View(v.Value.Name, copied_f2);
								if (copied_f == null) copied_f = copied_f2;
								else copied_f.AddFilterGroup(copied_f2);
							}

							// The time is stamped before querying. IsNeedRefresh later treats any
							// Document_Changed after this moment as a change.
							v.Value.MaxChanged = DateTime.Now;
                            v.Value.DataSource = manager_.GetView(v.Value.Name, copied_f);
                            // Source columns are renamed to the journal's names before merging, so
                            // rows from different views land in shared columns.
                            renameSourceColumns(v.Value);
                        }

                        DataView dview_res = null;
                        // One source is bound directly. With several, the later tables are merged
                        // into the first source's table: rows with a matching primary key are
                        // combined, and the rest are appended.
                        if (journalParameters_.Sources.Count == 1)
                            dview_res = journalParameters_.Sources.First().Value.DataSource;
                        else
                        {
                            foreach (var v in journalParameters_.Sources)
                            {
                                if (dview_res == null)
                                {
                                    dview_res = v.Value.DataSource;
                                }
                                else
                                {
                                    dview_res.Table.Merge(v.Value.DataSource.Table);
                                }
                            }
                        }

						// The agenda gets the merged view and redraws itself; the grid steps below
						// run only in grid mode.
						if (journalViewType_ == JournalViewType.agenda)
						{
							agendaJournalControl.DataSource = dview_res;
							agendaJournalControl.RefreshData();
						}
						if (journalViewType_ == JournalViewType.grid)
						{
							if (!was_first_load_)
							{
								dataGridViewJournal.SettingsFile = SettingsFile;
							}
                            if (this.checkBoxSelectColumn)
                            {
                                if (!dview_res.Table.Columns.Contains(this.SelectedColumnName))
                                {
                                    DataColumn dc_t = dview_res.Table.Columns.Add(this.SelectedColumnName, typeof(System.Boolean));
                                    dc_t.Caption = "";
                                    if (this.checkBoxSelectColumnSelected)
                                    {
                                        foreach (DataRowView drv in dview_res)
                                        {
                                            drv[SelectedColumnName] = true;
                                        }
                                    }
                                }
                            }
                            dataGridViewJournal.DataSource = dview_res;
							last_column_language = string.Empty;
							localizeJournalColumns();
							toolStripComboBoxColumns.Items.Clear();
							foreach (DataGridViewColumn dgvc in dataGridViewJournal.Columns)
							{
								if (dgvc.Visible) toolStripComboBoxColumns.Items.Add(dgvc.HeaderText);
							}
							if (recorded)
							{
								DataGridViewRow r = searchRow(last_doc_id, last_row_id);
								dataGridViewJournal.CurrentCell = null;
								if (r != null)
								{
									try
									{
										r.Selected = true;
										dataGridViewJournal.FirstDisplayedScrollingRowIndex = r.Index;
										r.Visible = true;
									}
									catch
									{

									}
								}
							}
						}
					}
                    else
                    {

                        // Older path: each source uses only its own mandatory filter and, while
                        // filtering is on, its own filter. The control's MandatoryFilter,
                        // CurrentFilter and agenda filter are not applied here.
                        foreach (KeyValuePair<string, Source_info> v in datasources_list)
                        {
                            IFDFilter copied_f = null;
                            if ((v.Value.Filter != null && !v.Value.Filter.IsEmpty) || (v.Value.MandatoryFilter != null && !v.Value.MandatoryFilter.IsEmpty))
                            {
                                copied_f = new FDFilter();

                                if (v.Value.MandatoryFilter != null && !v.Value.MandatoryFilter.IsEmpty) copied_f.AddFilterGroup(v.Value.MandatoryFilter);

                                if (this.filter_enabled)
                                    if (v.Value.Filter != null && !v.Value.Filter.IsEmpty) copied_f.AddFilterGroup(v.Value.Filter);

                                if (copied_f.IsEmpty) copied_f = null;
                            }

                            v.Value.DataSource = manager_.GetView(v.Value.Name, copied_f);
                            renameColumns(v.Value.DataSource, v.Value.Name);
                        }

                        DataView dview_res = null;
                        foreach (KeyValuePair<string, Source_info> v in datasources_list)
                        {
                            if (dview_res == null)
                            {
                                dview_res = v.Value.DataSource;
                            }
                            else
                            {
                                dview_res.Table.Merge(v.Value.DataSource.Table);
                            }
                        }
                        if (!was_first_load_)
                        {
                            dataGridViewJournal.SettingsFile =  SettingsFile;
                        }
                        dataGridViewJournal.DataSource = dview_res;
                        dataGridViewJournal.Refresh();
                        // The status bar shows the number of grid rows through the resource format
                        // string.
                        toolStripStatusLabel_Cont.Text = string.Format(BELLERIA.Resources.FD.GUI.Win.JournalControl
                            .Resource.RECORD_COUNT_LABEL, dataGridViewJournal.Rows.Count.ToString());
                        // With no default type configured, the first row's Document_TypeName
                        // becomes the type that New creates.
                        if (dataGridViewJournal.RowCount > 0 && string.IsNullOrWhiteSpace(defaultDocumentType_)
                            && dataGridViewJournal.Columns.Contains("Document_TypeName"))
                        {
                            defaultDocumentType_ = dataGridViewJournal["Document_TypeName", 0].Value.ToString();
                        }
                        if (recorded)
                        {
                            // Same selection restore as the new-style path, but without the try,
                            // so a failure here lands in the outer empty catch.
                            DataGridViewRow r = searchRow(last_doc_id, last_row_id);
                            dataGridViewJournal.CurrentCell = null;
                            if (r != null)
                            {
                                r.Selected = true;
                                dataGridViewJournal.FirstDisplayedScrollingRowIndex = r.Index;
                                r.Visible = true;
                            }
                        }
                        toolStripComboBoxColumns.Items.Clear();
                        foreach (DataGridViewColumn dgvc in dataGridViewJournal.Columns)
                        {
                            if (dgvc.Visible) toolStripComboBoxColumns.Items.Add(dgvc.HeaderText);
                        }
                        // Column captions are reapplied from the resource manager after the new
                        // columns are generated.
                        localizeGridColumns();
                    }
                }
                catch
                {

                }
            }
			// Reached after either path, also after a caught exception. The settings path is no
			// longer reassigned after this point.
			was_first_load_ = true;
			Rise_OnAfterRefreshJournal(this, new EventArgs());
            timerJournal.Enabled = timer_enabled;
            return true;
        }

        /// <summary>
        /// Rewrites filter column names from journal names to the names used by one view, recursing
        /// into child groups. A trailing _ID is kept. Example: Customer_ID, with journal column
        /// Customer mapped to Client in this view, becomes Client_ID.
        /// </summary>
        private void checkFilter4View(string view_name, IFDFilterGroup copied)
        {
            if (journalParameters_ == null) return;
            foreach (IFDFilterItem fi in copied.Filters)
            {
                string name = fi.Left_value;
                bool id_reference = false;
                if (name.EndsWith("_ID"))
                {
                    id_reference = true;
                    name = name.Substring(0, name.Length - "_ID".Length);
                }
                if (journalParameters_.Columns.ContainsKey(name))
                {
                    if (journalParameters_.Columns[name].ViewColumns.ContainsKey(view_name))
                    {
                        if (journalParameters_.Columns[name].ViewColumns[view_name].Name != name)
                        {
                            fi.Left_value = journalParameters_.Columns[name].ViewColumns[view_name].Name;
                            if (id_reference)
                                fi.Left_value += "_ID";
                        }
                    }
                }
            }
            foreach (IFDFilterGroup fgc in copied.ChildGroups)
            {
                checkFilter4View(view_name, fgc);
            }
        }

        /// <summary>
        /// Hides system and _ID columns, gives known document columns their resource captions, and
        /// sets captions and visibility of configured journal columns. Nothing is done when the
        /// interface language equals the language of the last pass.
        /// </summary>
        private void localizeJournalColumns()
        {
            string lang_code = manager_.InterfaceCultureInfo.Name;
            if (last_column_language == lang_code) return;
            foreach (DataGridViewColumn dgvc in dataGridViewJournal.Columns)
            {
                switch (dgvc.Name)
                {
                    case "DocumentID":
                    case "Document_LockUserID":
                    case "Document_LockSessionID":
                    case "Document_OwnerDocumentType":
                    case "Document_OwnerDocumentID":
                    case "Document_OwnerPartName":
                    case "Document_OwnerRowID":
                    case "Document_StatusID":
                    case "RowID":
                    case "Row_TypeName":
                    case "Row_ParentRowID":
                    case "Row_ParentTreeRowID":
                    case "_ID":
                        dgvc.Visible = false;
                        break;
                    case "Document_Description":
                        dgvc.HeaderText = BELLERIA.Resources.FD.GUI.Win.Document.DocumentReferenceControl.Resource.DOCUMENT_DESCRIPTION_CAPTION;
                        break;
                    case "Document_Name":
                        dgvc.HeaderText = BELLERIA.Resources.FD.GUI.Win.Document.DocumentReferenceControl.Resource.Document_Name;
                        break;
                    case "Document_TypeName":
                        dgvc.HeaderText = BELLERIA.Resources.FD.GUI.Win.Document.DocumentReferenceControl.Resource.Document_TypeName;
                        break;
                    case "Document_LockUserName":
                        dgvc.HeaderText = BELLERIA.Resources.FD.GUI.Win.Document.DocumentReferenceControl.Resource.LockUserName;
                        break;
                    case "Document_Created":
                        dgvc.HeaderText = BELLERIA.Resources.FD.GUI.Win.Document.DocumentReferenceControl.Resource.Created;
                        break;
                    case "Document_Changed":
                        dgvc.HeaderText = BELLERIA.Resources.FD.GUI.Win.Document.DocumentReferenceControl.Resource.Changed;
                        break;
                    case "Document_StatusName":
                        dgvc.HeaderText = BELLERIA.Resources.FD.GUI.Win.Document.DocumentReferenceControl.Resource.StatusName;
                        break;
                    case "Document_Archived":
                        dgvc.HeaderText = BELLERIA.Resources.FD.GUI.Win.Document.DocumentReferenceControl.Resource.archived;
                        break;
                    case "Row_Description":
                        dgvc.HeaderText = BELLERIA.Resources.FD.GUI.Win.Document.RowReferenceControl.Resource._Brief_HeaderText;
                        break;
                    default:
                        if (dgvc.Name.EndsWith("_ID"))
                        {
                            dgvc.Visible = false;
                        }
                        else if (journalParameters_.Columns.ContainsKey(dgvc.Name))
                        {

                            // A caption is looked up again only when the column's stored language
                            // differs. A missing CodeName-prefixed resource key falls back to the
                            // column's DefaultCaption.
                            if (journalParameters_.Columns[dgvc.Name].Language != lang_code)
                            {
                                string col_caption_t = string.Empty;
                                if (!string.IsNullOrWhiteSpace(CodeName))
                                    col_caption_t = dataGridViewResourceManager.GetString
                                        (CodeName + "_" + dgvc.Name + ".HeaderText");
                                if (string.IsNullOrWhiteSpace(col_caption_t))
                                    journalParameters_.Columns[dgvc.Name].Caption
                                        = journalParameters_.Columns[dgvc.Name].DefaultCaption;
                                else
                                    journalParameters_.Columns[dgvc.Name].Caption = col_caption_t;
                            }
                            dgvc.HeaderText = journalParameters_.Columns[dgvc.Name].Caption;
                            // A column marked invisible in the parameters is hidden, but a visible
                            // one is not forced back on, so earlier hides stick.
                            if (!journalParameters_.Columns[dgvc.Name].Visible) dgvc.Visible = false;
                        }
                        break;
                }
            }
            last_column_language = manager_.InterfaceCultureInfo.Name;
        }

        /// <summary>
        /// For every journal column mapped in this source, the view's column is renamed to its
        /// RenamedName. Columns absent from the view's table are skipped, and a null source or
        /// DataSource does nothing.
        /// </summary>
        private void renameSourceColumns(BELLERIA.BLL.IFDJournalParameterSource journal_source)
        {
            if (journal_source == null) return;
            if (journal_source.DataSource == null) return;
            foreach (KeyValuePair<string, BELLERIA.BLL.IFDJournalParameterColumn> v in journalParameters_.Columns)
            {
                if (v.Value.ViewColumns.ContainsKey(journal_source.Name))
                {
                    if (journal_source.DataSource.Table.Columns.Contains(v.Value.ViewColumns[journal_source.Name].Name))
                    {
                        journal_source.DataSource.Table.Columns[v.Value.ViewColumns[journal_source.Name].Name].ColumnName
                            = v.Value.ViewColumns[journal_source.Name].RenamedName;
                    }
                }
            }
        }


        /// <summary>
        /// Linear scan for the first row whose ID and DocumentID both match. Returns null when the
        /// record vanished after the reload.
        /// </summary>
        private DataGridViewRow searchRow(Guid RowID, Guid DocumentID)
        {

            DataGridViewRow retvalue = null;
            foreach (DataGridViewRow dgvr in dataGridViewJournal.Rows)
            {
                if (SafeGetCellGuid(dgvr, "DocumentID") == DocumentID)
                    if (SafeGetCellGuid(dgvr, "ID") == RowID)
                    {
                        retvalue = dgvr; break;
                    }
            }
            return retvalue;
        }

        /// <summary>
        /// Runs only once the grid is bound. It applies the helper's column defaults, then shows or
        /// hides Document_Name, Document_Description and Description according to the three show
        /// flags.
        /// </summary>
        private void hideSystemColumns()
        {
            if (dataGridViewJournal.DataSource != null)
            {
				BELLERIA.GUI.Win.Common.Helpers.ColumnHelper.CheckGridColumns(dataGridViewJournal, this.Manager.Default_Language_System);
				if (!this.showDocumentName) this.HideColumn("Document_Name", dataGridViewJournal);
                else this.ShowColumn("Document_Name", dataGridViewJournal);
                if (!showDocumentSummary) this.HideColumn("Document_Description", dataGridViewJournal);
                else this.ShowColumn("Document_Description", dataGridViewJournal);
                if (!showRowSummary) this.HideColumn("Description", dataGridViewJournal);
                else this.ShowColumn("Description", dataGridViewJournal);
            }
        }

        private void HideColumn(string columnName, DataGridView grid)
        {
            if (grid.Columns.Count <= 0) return;
            if (grid.Columns.Contains(columnName))
            {
                grid.Columns[columnName].Visible = false;
            }
        }

        /// <summary>
        /// Makes the column visible; the helper's visibility result is computed but not applied.
        /// </summary>
        private void ShowColumn(string columnName, DataGridView grid)
        {
            bool v = true;
            if (grid.Columns.Count <= 0) return;
            if (grid.Columns.Contains(columnName))
            {
                BELLERIA.GUI.Win.Common.Helpers.ColumnHelper.SetDefraultGridColumnName(grid.Columns[columnName].Name, this.Manager.Default_Language_System, out v);
                grid.Columns[columnName].Visible = true;
            }
        }

        internal static bool DesignTimeMode { get; set; }

		/// <summary>
		/// Runs only when interface localization is requested. It localizes the inner grid and
		/// column captions, then applies resource strings to every strip item by key; several
		/// separators still use keys named toolStripSeparator1 to 5.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			if (localizeParameters.LocalizeInterface)
			{
				 FDComponentResourceManager resources = new FDComponentResourceManager(BELLERIA.Resources.FD.GUI.Win.Journal.Resource.ResourceManager);
				//Localize children:
				((IControlLocalizable)this.dataGridViewJournal).Localize(localizeParameters);
				localizeGridColumns();
				resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
				resources.ApplyResources(this.toolStripContainer1.BottomToolStripPanel, "toolStripContainer1.BottomToolStripPanel");
				resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
				resources.ApplyResources(this.toolStripContainer1.LeftToolStripPanel, "toolStripContainer1.LeftToolStripPanel");
				resources.ApplyResources(this.toolStripContainer1.RightToolStripPanel, "toolStripContainer1.RightToolStripPanel");
				resources.ApplyResources(this.toolStripContainer1.TopToolStripPanel, "toolStripContainer1.TopToolStripPanel");
				resources.ApplyResources(this.statusStripJournal, "statusStripJournal");
				resources.ApplyResources(this.toolStripStatusLabel_Cont, "toolStripStatusLabel_Cont");
				resources.ApplyResources(this.dataGridViewJournal, "dataGridViewJournal");
				resources.ApplyResources(this.contextMenuStripJournal, "contextMenuStripJournal");
				resources.ApplyResources(this.openToolStripMenuItem1, "openToolStripMenuItem1");
				resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
				resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
				resources.ApplyResources(this.toolStripJournal, "toolStripJournal");
				resources.ApplyResources(this.toolStripButtonNew, "toolStripButtonNew");
				resources.ApplyResources(this.toolStripButtonOpen, "toolStripButtonOpen");
				resources.ApplyResources(this.toolStripButtonDelete, "toolStripButtonDelete");
				resources.ApplyResources(this.toolStripSeparatorDeleteRefresh, "toolStripSeparator1");
				resources.ApplyResources(this.toolStripButtonRefresh, "toolStripButtonRefresh");
				resources.ApplyResources(this.toolStripSeparatorRefreshReport, "toolStripSeparator2");
				resources.ApplyResources(this.toolStripButtonReport, "toolStripButtonReport");
				resources.ApplyResources(this.toolStripButtonAction, "toolStripButtonAction");
				resources.ApplyResources(this.toolStripSeparatorActionSearch, "toolStripSeparator3");
				resources.ApplyResources(this.toolStripButtonSearch, "toolStripButtonSearch");
				resources.ApplyResources(this.toolStripComboBoxColumns, "toolStripComboBoxColumns");
				resources.ApplyResources(this.toolStripTextBoxSearch, "toolStripTextBoxSearch");
				resources.ApplyResources(this.toolStripButtonSearchNext, "toolStripButtonSearchNext");
				resources.ApplyResources(this.toolStripButtonSearchBack, "toolStripButtonSearchBack");
				resources.ApplyResources(this.toolStripSeparatorSearchFilter, "toolStripSeparatorSearch");
				resources.ApplyResources(this.toolStripButtonSetFilter, "toolStripButtonSetFilter");
				resources.ApplyResources(this.toolStripButtonClearFilter, "toolStripButtonClearFilter");
				resources.ApplyResources(this.toolStripSeparatorFilterExcel, "toolStripSeparator4");
				resources.ApplyResources(this.toolStripButtonExportExcel, "toolStripButtonExportExcel");
				resources.ApplyResources(this.toolStripSeparatorExcelSettings, "toolStripSeparator5");
				resources.ApplyResources(this.toolStripButtonSettings, "toolStripButtonSettings");
				resources.ApplyResources(this.menuStripJournal, "menuStripJournal");
				resources.ApplyResources(this.journalToolStripMenuItem, "journalToolStripMenuItem");
				resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
				resources.ApplyResources(this.excelToolStripMenuItem, "excelToolStripMenuItem");
				resources.ApplyResources(this.rowToolStripMenuItem, "rowToolStripMenuItem");
				resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
				resources.ApplyResources(this.saveFileDialogJournal, "saveFileDialogJournal");
				resources.ApplyResources(this, "$this");
				// The New and Action images are set after ApplyResources, so these two icons are
				// the ones shown afterwards.
				this.toolStripButtonNew.Image = BELLERIA.Common.IconManager.Properties.Resources.Add;
				this.toolStripButtonAction.Image = BELLERIA.Common.IconExManager.Tools_Image;

			}
		}

		/// <summary>
		/// Maps workplace icon keys to toolbar buttons. Only keys present with a non-null icon
		/// replace the button's image, so the rest keep their built-in images.
		/// </summary>
		private void setIcons(IGUIManager guiManager)
		{
			if (guiManager != null && guiManager.WorkPlace != null && guiManager.WorkPlace.ActiveIcons != null)
			{
				List<KeyValuePair<string, ToolStripButton>> icon_list = new List<KeyValuePair<string, ToolStripButton>>();
				icon_list.Add(new KeyValuePair<string, ToolStripButton>("openicon", this.toolStripButtonOpen));
				icon_list.Add(new KeyValuePair<string, ToolStripButton>("newicon", this.toolStripButtonNew));
				icon_list.Add(new KeyValuePair<string, ToolStripButton>("deleteicon", this.toolStripButtonDelete));
				icon_list.Add(new KeyValuePair<string, ToolStripButton>("refreshicon", this.toolStripButtonRefresh));
				icon_list.Add(new KeyValuePair<string, ToolStripButton>("reporticon", this.toolStripButtonReport));
				icon_list.Add(new KeyValuePair<string, ToolStripButton>("actionicon", this.toolStripButtonAction));
				icon_list.Add(new KeyValuePair<string, ToolStripButton>("searchicon", this.toolStripButtonSearch));
				icon_list.Add(new KeyValuePair<string, ToolStripButton>("filtericon", this.toolStripButtonSetFilter));
				icon_list.Add(new KeyValuePair<string, ToolStripButton>("clearfiltericon", this.toolStripButtonClearFilter));
				icon_list.Add(new KeyValuePair<string, ToolStripButton>("excelexporticon", this.toolStripButtonExportExcel));
				icon_list.Add(new KeyValuePair<string, ToolStripButton>("propertyicon", this.toolStripButtonSettings));
				icon_list.Add(new KeyValuePair<string, ToolStripButton>("searchbackicon", this.toolStripButtonSearchBack));
				icon_list.Add(new KeyValuePair<string, ToolStripButton>("searchnexticon", this.toolStripButtonSearchNext));
				icon_list.Add(new KeyValuePair<string, ToolStripButton>("switchviewicon", this.toolStripButtonSwitchView));

				foreach (KeyValuePair<string, ToolStripButton> v in icon_list)
				{
					if (guiManager.WorkPlace.ActiveIcons.ContainsKey(v.Key))
					{
						Icon icon_for_menu = (Icon)guiManager.WorkPlace.ActiveIcons[v.Key];
						if (icon_for_menu != null)
						{
							v.Value.Image = icon_for_menu.ToBitmap();
						}
					}
				}
			}
		}

		/// <summary>
		/// Old-style column localization for datasources_list views. Each column's caption comes
		/// from the key viewname_column.HeaderText, or from the helper's default when missing, and
		/// is stored through AddColumn. The four system columns then get captions from keys named
		/// after the column.
		/// </summary>
		private void localizeGridColumns()
		{
			if (dataGridViewResourceManager != null)
			{
				foreach (KeyValuePair<string, Source_info> sv in datasources_list)
				{
					string viewName = sv.Value.Name;
					DataView dview = sv.Value.DataSource;
					if (fields_map.ContainsKey(viewName))
					{
						Dictionary<string, FDColumn_info> columns_dict = fields_map[viewName];
						foreach (DataColumn dc in dview.Table.Columns)
						{
							string col_caption = string.Empty;
							bool IsDef = true;
							try
							{
								col_caption = dataGridViewResourceManager.GetString
									(viewName + "_" + dc.ColumnName + ".HeaderText");
							}
							catch
							{

							}
							if (string.IsNullOrWhiteSpace(col_caption))
							{
								col_caption = BELLERIA.GUI.Win.Common.Helpers.ColumnHelper.SetDefraultGridColumnName
									(dc.Caption, this.Manager.Default_Language_System, out IsDef);
							}
							// Recording the column in fields_map before the rename means a later
							// renameColumns on the same view reuses these captions.
							AddColumn(viewName, dc.ColumnName, col_caption, IsDef);
							if (columns_dict.ContainsKey(dc.ColumnName))
							{
								dc.ColumnName = columns_dict[dc.ColumnName].Name;
								dc.Caption = columns_dict[dc.ColumnName].Caption;
								if (dataGridViewJournal.Columns.Contains(dc.ColumnName))
								{
									dataGridViewJournal.Columns[dc.ColumnName].HeaderText = dc.Caption;
								}
							}
						}
					}
				}
				List<string> lsystemColunmns = new List<string>
					{ "Document_Description",
						"Document_Name",
						"Document_StatusName",
						"Row_Description"};

				// A missing resource or lookup error leaves that system column's header unchanged.
				foreach (string c in lsystemColunmns)
				{
					try
					{
						string col_caption = string.Empty;
						col_caption = dataGridViewResourceManager.GetString
							(c + ".HeaderText");
						if (!string.IsNullOrWhiteSpace(col_caption))
						{
							if (dataGridViewJournal.Columns.Contains(c))
							{
								dataGridViewJournal.Columns[c].HeaderText = col_caption;
							}
						}
					}
					catch
					{
					}
				}
			}
		}

		public event LanguageChanged OnLanguageChanged;

		/// <summary>
		/// The sender passed on is always this control, whatever the original sender was.
		/// </summary>
		public void Rise_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			OnLanguageChanged?.Invoke(this, e);
		}

		#endregion

		#endregion

		#region Properties

		/// <summary>
		/// Exposes the inner strips so a host form can merge or restyle them. The menu strip is
		/// hidden.
		/// </summary>
		public MenuStrip MenuStrip
        {
            get { return menuStripJournal; }
        }

        public StatusStrip StatusStrip
        {
            get { return statusStripJournal; }
        }

        public ToolStripContainer ToolStripContainer
        {
            get { return toolStripContainer1; }
        }

        public ToolStrip ToolStrip
        {
            get { return toolStripJournal; }
        }

        /// <summary>
        /// Takes effect on the next grid refresh, which adds the Boolean column if the table lacks
        /// it. SelectedRowsCollection reads it only while this is true.
        /// </summary>
        public bool CheckBoxSelectColumn
        {
            get
            {
                return checkBoxSelectColumn;
            }
            set
            {
                checkBoxSelectColumn = value;
            }
        }

        public string SelectedColumnName
        {
            get
            {
                return selectedColumnName;
            }
            set
            {
                selectedColumnName = value;
            }
        }

        #endregion

        #region OnLoad

        /// <summary>
        /// The setter already calls checkType; the extra call is harmless. A refresh follows
        /// because the newly shown view has not been bound yet.
        /// </summary>
        private void toolStripButtonSwitchView_Click(object sender, EventArgs e)
        {
            this.JournalViewType = this.JournalViewType == JournalViewType.grid ?
                JournalViewType.agenda : JournalViewType.grid;
            checkType();
            this.RefreshJournal();
        }

        /// <summary>
        /// Shows one of the grid wrapper and the agenda. On the first agenda display after Init,
        /// both dates are set to now and the saved agenda settings load once.
        /// </summary>
        private void checkType()
        {
            if (this.JournalViewType == JournalViewType.grid)
            {
                dataGridViewJournalEx.Visible = true;
                agendaJournalControl.Visible = false;
            }
            else if (this.JournalViewType == JournalViewType.agenda)
            {
                dataGridViewJournalEx.Visible = false;
                agendaJournalControl.Visible = true;
                agendaJournalControl.BringToFront();
                if (!agenda_settings_loaded_ && this.initialized_)
                {
                    agenda_settings_loaded_ = true;
                    agendaJournalControl.CurrentStartDate = DateTime.Now;
                    agendaJournalControl.CurrentEndDate = DateTime.Now;
                    agendaJournalControl.LoadSettings();
                }
            }
        }

        /// <summary>
        /// Links the agenda to this journal when the control loads and gives the agenda focus in
        /// agenda mode.
        /// </summary>
        private void JournalControl_Load(object sender, EventArgs e)
        {
            agendaJournalControl.Journal = this;
            if (this.JournalViewType == JournalViewType.agenda)
            { 
                agendaJournalControl.Focus();
            }
            this.Refresh();
        }

        #endregion

        /// <summary>
        /// Lists rows ticked in the check-box column. It needs DocumentID, RowID, Row_TypeName,
        /// Document_TypeName, Row_Description and Document_Description in the bound table. Rows
        /// whose IDs fail to parse are skipped silently, and the list is empty when the column is
        /// off.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<BELLERIA.BLL.Document.IRowInfo> SelectedRowsCollection
        {
            get
            {
                List<BELLERIA.BLL.Document.IRowInfo> retvalue = new List<BELLERIA.BLL.Document.IRowInfo>();
                if (checkBoxSelectColumn)
                {
                    foreach (System.Windows.Forms.DataGridViewRow dgvr in this.dataGridViewJournal.Rows)
                    {
                        DataRowView drv = (DataRowView)dgvr.DataBoundItem;
                        if (!drv[this.SelectedColumnName].Equals(DBNull.Value))
                        {
                            if ((Boolean)drv[this.SelectedColumnName])
                            {
                                if ((drv["DocumentID"] != DBNull.Value))
                                {
                                    try
                                    {
                                        Guid lDocumentID = new Guid(drv["DocumentID"].ToString());
                                        Guid lRowID = new Guid(drv["RowID"].ToString());
                                        string lRowTypeName = drv["Row_TypeName"].ToString();
                                        string lDocumentTypeName = drv["Document_TypeName"].ToString();
                                        string lRowBrief = drv["Row_Description"].ToString();
                                        string lDocumentBrief = drv["Document_Description"].ToString();
                                        BELLERIA.BLL.RowInfo lRowInfo = new BLL.RowInfo(lRowID, lRowTypeName, lRowBrief,
                                            lDocumentID, lDocumentTypeName, lDocumentBrief);
                                        retvalue.Add(lRowInfo);
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                        }
                    }
                    return retvalue;
                }
                else return new List<BELLERIA.BLL.Document.IRowInfo>();
            }
        }

        /// <summary>
        /// Used only when the check-box column is first added; changing it later does not retick
        /// existing rows.
        /// </summary>
        public bool CheckBoxSelectColumnSelected
        {
            get
            {
                return checkBoxSelectColumnSelected;
            }
            set
            {
                checkBoxSelectColumnSelected = value;
            }
        }

        private void panel4grid_LocationChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        ///Освобождение занятых ресурсов.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components, including the refresh timer, before the base disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component designer generated code

        /// <summary>
        ///Требуемый метод для поддержки конструктора — не изменяйте 
        ///содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalControl));
            this.contextMenuStripJournal = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerJournal = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialogJournal = new System.Windows.Forms.SaveFileDialog();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.statusStripJournal = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_Cont = new System.Windows.Forms.ToolStripStatusLabel();
            this.dockPanelMain = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.panel4grid = new System.Windows.Forms.Panel();
            this.dataGridViewJournalEx = new BELLERIA.GUI.Win.Common.FDGrid.FDGridEx();
            this.agendaJournalControl = new BELLERIA.GUI.Win.Journal.AgendaJournal();
            this.toolStripJournal = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorDeleteRefresh = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorRefreshReport = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAction = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorActionSearch = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripComboBoxColumns = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripTextBoxSearch = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButtonSearchNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSearchBack = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorSearchFilter = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSetFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonClearFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorFilterExcel = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonExportExcel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorExcelSettings = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSwitchView = new System.Windows.Forms.ToolStripButton();
            this.menuStripJournal = new System.Windows.Forms.MenuStrip();
            this.journalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripJournal.SuspendLayout();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.statusStripJournal.SuspendLayout();
            this.toolStripJournal.SuspendLayout();
            this.menuStripJournal.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripJournal
            // 
            this.contextMenuStripJournal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem1,
            this.viewToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenuStripJournal.Name = "contextMenuStripJournal";
            this.contextMenuStripJournal.Size = new System.Drawing.Size(108, 70);
            // 
            // openToolStripMenuItem1
            // 
            this.openToolStripMenuItem1.Name = "openToolStripMenuItem1";
            this.openToolStripMenuItem1.Size = new System.Drawing.Size(107, 22);
            this.openToolStripMenuItem1.Text = "Open";
            this.openToolStripMenuItem1.Click += new System.EventHandler(this.openToolStripMenuItem1_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.viewToolStripMenuItem.Text = "View";
            this.viewToolStripMenuItem.Click += new System.EventHandler(this.viewToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // timerJournal
            // 
            this.timerJournal.Interval = 30000;
            this.timerJournal.Tick += new System.EventHandler(this.timerJournal_Tick);
            // 
            // saveFileDialogJournal
            // 
            this.saveFileDialogJournal.DefaultExt = "xls";
            this.saveFileDialogJournal.Filter = "Excel|*.xls";
            this.saveFileDialogJournal.RestoreDirectory = true;
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStripJournal);
            this.toolStripContainer1.BottomToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.BottomToolStripPanel.Name = "";
            this.toolStripContainer1.BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.toolStripContainer1.BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.toolStripContainer1.BottomToolStripPanel.Size = new System.Drawing.Size(782, 25);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dockPanelMain);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel4grid);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dataGridViewJournalEx);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.agendaJournalControl);
            this.toolStripContainer1.ContentPanel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(782, 470);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // toolStripContainer1.LeftToolStripPanel
            // 
            this.toolStripContainer1.LeftToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.LeftToolStripPanel.Name = "";
            this.toolStripContainer1.LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.toolStripContainer1.LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.toolStripContainer1.Name = "toolStripContainer1";
            // 
            // toolStripContainer1.RightToolStripPanel
            // 
            this.toolStripContainer1.RightToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.RightToolStripPanel.Name = "";
            this.toolStripContainer1.RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.toolStripContainer1.RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.toolStripContainer1.Size = new System.Drawing.Size(782, 470);
            this.toolStripContainer1.TabIndex = 5;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStripJournal);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStripJournal);
            this.toolStripContainer1.TopToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.TopToolStripPanel.Name = "";
            this.toolStripContainer1.TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.toolStripContainer1.TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.toolStripContainer1.TopToolStripPanel.Size = new System.Drawing.Size(782, 45);
            // 
            // statusStripJournal
            // 
            this.statusStripJournal.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStripJournal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_Cont});
            this.statusStripJournal.Location = new System.Drawing.Point(0, 0);
            this.statusStripJournal.Name = "statusStripJournal";
            this.statusStripJournal.Size = new System.Drawing.Size(782, 22);
            this.statusStripJournal.TabIndex = 0;
            // 
            // toolStripStatusLabel_Cont
            // 
            this.toolStripStatusLabel_Cont.Name = "toolStripStatusLabel_Cont";
            this.toolStripStatusLabel_Cont.Size = new System.Drawing.Size(0, 17);
            // 
            // dockPanelMain
            // 
            this.dockPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanelMain.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingSdi;
            this.dockPanelMain.Location = new System.Drawing.Point(0, 0);
            this.dockPanelMain.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dockPanelMain.Name = "dockPanelMain";
            this.dockPanelMain.Size = new System.Drawing.Size(782, 470);
            this.dockPanelMain.TabIndex = 2;
            // 
            // panel4grid
            // 
            this.panel4grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4grid.Location = new System.Drawing.Point(0, 0);
            this.panel4grid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel4grid.Name = "panel4grid";
            this.panel4grid.Size = new System.Drawing.Size(782, 470);
            this.panel4grid.TabIndex = 3;
            this.panel4grid.LocationChanged += new System.EventHandler(this.panel4grid_LocationChanged);
            // 
            // dataGridViewJournalEx
            // 
            this.dataGridViewJournalEx.Location = new System.Drawing.Point(424, 147);
            this.dataGridViewJournalEx.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.dataGridViewJournalEx.Name = "dataGridViewJournalEx";
            this.dataGridViewJournalEx.Size = new System.Drawing.Size(358, 253);
            this.dataGridViewJournalEx.TabIndex = 0;
            // 
            // agendaJournalControl
            // 
            this.agendaJournalControl.CurrentEndDate = new System.DateTime(2014, 11, 25, 0, 0, 0, 0);
            this.agendaJournalControl.CurrentStartDate = new System.DateTime(2014, 11, 24, 0, 0, 0, 0);
            this.agendaJournalControl.DataSource = null;
            this.agendaJournalControl.Journal = null;
            this.agendaJournalControl.Location = new System.Drawing.Point(46, 25);
            this.agendaJournalControl.Margin = new System.Windows.Forms.Padding(2);
            this.agendaJournalControl.Name = "agendaJournalControl";
            this.agendaJournalControl.SettingsFile = resources.GetString("agendaJournalControl.SettingsFile");
            this.agendaJournalControl.Size = new System.Drawing.Size(513, 344);
            this.agendaJournalControl.TabIndex = 1;
            this.agendaJournalControl.Visible = false;
            // 
            // toolStripJournal
            // 
            this.toolStripJournal.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripJournal.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripJournal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNew,
            this.toolStripButtonOpen,
            this.toolStripButtonDelete,
            this.toolStripSeparatorDeleteRefresh,
            this.toolStripButtonRefresh,
            this.toolStripSeparatorRefreshReport,
            this.toolStripButtonReport,
            this.toolStripButtonAction,
            this.toolStripSeparatorActionSearch,
            this.toolStripButtonSearch,
            this.toolStripComboBoxColumns,
            this.toolStripTextBoxSearch,
            this.toolStripButtonSearchNext,
            this.toolStripButtonSearchBack,
            this.toolStripSeparatorSearchFilter,
            this.toolStripButtonSetFilter,
            this.toolStripButtonClearFilter,
            this.toolStripSeparatorFilterExcel,
            this.toolStripButtonExportExcel,
            this.toolStripSeparatorExcelSettings,
            this.toolStripButtonSettings,
            this.toolStripSeparator1,
            this.toolStripButtonSwitchView});
            this.toolStripJournal.Location = new System.Drawing.Point(3, 0);
            this.toolStripJournal.Name = "toolStripJournal";
            this.toolStripJournal.Size = new System.Drawing.Size(747, 39);
            this.toolStripJournal.TabIndex = 1;
            // 
            // toolStripButtonNew
            // 
            this.toolStripButtonNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNew.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNew.Image")));
            this.toolStripButtonNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNew.Name = "toolStripButtonNew";
            this.toolStripButtonNew.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonNew.Text = "New";
            this.toolStripButtonNew.Click += new System.EventHandler(this.toolStripButtonNew_Click);
            // 
            // toolStripButtonOpen
            // 
            this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonOpen.Image")));
            this.toolStripButtonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOpen.Name = "toolStripButtonOpen";
            this.toolStripButtonOpen.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonOpen.Text = "Open";
            this.toolStripButtonOpen.Click += new System.EventHandler(this.toolStripButtonOpen_Click);
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDelete.Image")));
            this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonDelete.Text = "Delete";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // toolStripSeparatorDeleteRefresh
            // 
            this.toolStripSeparatorDeleteRefresh.Name = "toolStripSeparatorDeleteRefresh";
            this.toolStripSeparatorDeleteRefresh.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRefresh.Image")));
            this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonRefresh.Text = "Refresh";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // toolStripSeparatorRefreshReport
            // 
            this.toolStripSeparatorRefreshReport.Name = "toolStripSeparatorRefreshReport";
            this.toolStripSeparatorRefreshReport.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButtonReport
            // 
            this.toolStripButtonReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonReport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonReport.Image")));
            this.toolStripButtonReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonReport.Name = "toolStripButtonReport";
            this.toolStripButtonReport.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonReport.Text = "Report...";
            this.toolStripButtonReport.Click += new System.EventHandler(this.toolStripButtonReport_Click);
            // 
            // toolStripButtonAction
            // 
            this.toolStripButtonAction.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAction.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAction.Image")));
            this.toolStripButtonAction.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAction.Name = "toolStripButtonAction";
            this.toolStripButtonAction.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonAction.Text = "Action";
            this.toolStripButtonAction.Click += new System.EventHandler(this.toolStripButtonAction_Click);
            // 
            // toolStripSeparatorActionSearch
            // 
            this.toolStripSeparatorActionSearch.Name = "toolStripSeparatorActionSearch";
            this.toolStripSeparatorActionSearch.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButtonSearch
            // 
            this.toolStripButtonSearch.CheckOnClick = true;
            this.toolStripButtonSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSearch.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSearch.Image")));
            this.toolStripButtonSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSearch.Name = "toolStripButtonSearch";
            this.toolStripButtonSearch.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonSearch.Text = "Search";
            this.toolStripButtonSearch.Click += new System.EventHandler(this.toolStripButtonSearch_Click);
            // 
            // toolStripComboBoxColumns
            // 
            this.toolStripComboBoxColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxColumns.Name = "toolStripComboBoxColumns";
            this.toolStripComboBoxColumns.Size = new System.Drawing.Size(121, 39);
            // 
            // toolStripTextBoxSearch
            // 
            this.toolStripTextBoxSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBoxSearch.Name = "toolStripTextBoxSearch";
            this.toolStripTextBoxSearch.Size = new System.Drawing.Size(100, 39);
            this.toolStripTextBoxSearch.Click += new System.EventHandler(this.toolStripTextBoxSearch_Click);
            // 
            // toolStripButtonSearchNext
            // 
            this.toolStripButtonSearchNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSearchNext.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSearchNext.Image")));
            this.toolStripButtonSearchNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSearchNext.Name = "toolStripButtonSearchNext";
            this.toolStripButtonSearchNext.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonSearchNext.Text = "Search Next";
            this.toolStripButtonSearchNext.Click += new System.EventHandler(this.toolStripButtonSearchNext_Click);
            // 
            // toolStripButtonSearchBack
            // 
            this.toolStripButtonSearchBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSearchBack.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSearchBack.Image")));
            this.toolStripButtonSearchBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSearchBack.Name = "toolStripButtonSearchBack";
            this.toolStripButtonSearchBack.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonSearchBack.Text = "Search Back";
            this.toolStripButtonSearchBack.Click += new System.EventHandler(this.toolStripButtonSearchBack_Click);
            // 
            // toolStripSeparatorSearchFilter
            // 
            this.toolStripSeparatorSearchFilter.Name = "toolStripSeparatorSearchFilter";
            this.toolStripSeparatorSearchFilter.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButtonSetFilter
            // 
            this.toolStripButtonSetFilter.CheckOnClick = true;
            this.toolStripButtonSetFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSetFilter.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSetFilter.Image")));
            this.toolStripButtonSetFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSetFilter.Name = "toolStripButtonSetFilter";
            this.toolStripButtonSetFilter.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonSetFilter.Text = "Set filter";
            this.toolStripButtonSetFilter.Click += new System.EventHandler(this.toolStripButtonSetFilter_Click);
            // 
            // toolStripButtonClearFilter
            // 
            this.toolStripButtonClearFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonClearFilter.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonClearFilter.Image")));
            this.toolStripButtonClearFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonClearFilter.Name = "toolStripButtonClearFilter";
            this.toolStripButtonClearFilter.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonClearFilter.Text = "Clear filter";
            this.toolStripButtonClearFilter.Click += new System.EventHandler(this.toolStripButtonClearFilter_Click);
            // 
            // toolStripSeparatorFilterExcel
            // 
            this.toolStripSeparatorFilterExcel.Name = "toolStripSeparatorFilterExcel";
            this.toolStripSeparatorFilterExcel.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButtonExportExcel
            //
            this.toolStripButtonExportExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExportExcel.Image = BELLERIA.GUI.Win.Journal.Properties.Resources.Excel;
            this.toolStripButtonExportExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExportExcel.Name = "toolStripButtonExportExcel";
            this.toolStripButtonExportExcel.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonExportExcel.Text = "Export excel...";
            this.toolStripButtonExportExcel.Click += new System.EventHandler(this.toolStripButtonExportExcel_Click);
            // 
            // toolStripSeparatorExcelSettings
            // 
            this.toolStripSeparatorExcelSettings.Name = "toolStripSeparatorExcelSettings";
            this.toolStripSeparatorExcelSettings.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButtonSettings
            // 
            this.toolStripButtonSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSettings.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSettings.Image")));
            this.toolStripButtonSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSettings.Name = "toolStripButtonSettings";
            this.toolStripButtonSettings.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonSettings.Text = "Settings...";
            this.toolStripButtonSettings.Click += new System.EventHandler(this.toolStripButtonSettings_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButtonSwitchView
            // 
            this.toolStripButtonSwitchView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSwitchView.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSwitchView.Image")));
            this.toolStripButtonSwitchView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSwitchView.Name = "toolStripButtonSwitchView";
            this.toolStripButtonSwitchView.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonSwitchView.Text = "toolStripButtonSwitchView";
            this.toolStripButtonSwitchView.Visible = false;
            this.toolStripButtonSwitchView.Click += new System.EventHandler(this.toolStripButtonSwitchView_Click);
            // 
            // menuStripJournal
            // 
            this.menuStripJournal.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStripJournal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.journalToolStripMenuItem,
            this.rowToolStripMenuItem});
            this.menuStripJournal.Location = new System.Drawing.Point(0, 25);
            this.menuStripJournal.Name = "menuStripJournal";
            this.menuStripJournal.Size = new System.Drawing.Size(119, 24);
            this.menuStripJournal.TabIndex = 0;
            this.menuStripJournal.Text = "menuStrip1";
            this.menuStripJournal.Visible = false;
            // 
            // journalToolStripMenuItem
            // 
            this.journalToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.journalToolStripMenuItem.Name = "journalToolStripMenuItem";
            this.journalToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.journalToolStripMenuItem.Text = "Journal";
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.excelToolStripMenuItem});
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            this.exportToolStripMenuItem.Text = "Export";
            // 
            // excelToolStripMenuItem
            // 
            this.excelToolStripMenuItem.Name = "excelToolStripMenuItem";
            this.excelToolStripMenuItem.Size = new System.Drawing.Size(101, 22);
            this.excelToolStripMenuItem.Text = "Excel";
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            this.closeToolStripMenuItem.Text = "Close";
            // 
            // rowToolStripMenuItem
            // 
            this.rowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem});
            this.rowToolStripMenuItem.Name = "rowToolStripMenuItem";
            this.rowToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.rowToolStripMenuItem.Text = "Object";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.openToolStripMenuItem.Text = "Open";
            // 
            // JournalControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "JournalControl";
            this.Size = new System.Drawing.Size(782, 470);
            this.Load += new System.EventHandler(this.JournalControl_Load);
            this.contextMenuStripJournal.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.statusStripJournal.ResumeLayout(false);
            this.statusStripJournal.PerformLayout();
            this.toolStripJournal.ResumeLayout(false);
            this.toolStripJournal.PerformLayout();
            this.menuStripJournal.ResumeLayout(false);
            this.menuStripJournal.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Alias for the FDGrid inside dataGridViewJournalEx, set in the constructor. All data
        /// binding, selection and column work targets it.
        /// </summary>
        private BELLERIA.GUI.Win.Common.FDGrid.FDGrid dataGridViewJournal;
        /// <summary>
        /// Wrapper control placed in panel4grid; its visibility is what checkType toggles for grid
        /// mode.
        /// </summary>
        private BELLERIA.GUI.Win.Common.FDGrid.FDGridEx dataGridViewJournalEx;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.StatusStrip statusStripJournal;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Cont;
        private System.Windows.Forms.MenuStrip menuStripJournal;
        private System.Windows.Forms.ToolStripMenuItem journalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStripJournal;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorDeleteRefresh;
        private System.Windows.Forms.ToolStripButton toolStripButtonOpen;
        private System.Windows.Forms.ToolStripButton toolStripButtonNew;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorRefreshReport;
        private System.Windows.Forms.ToolStripButton toolStripButtonReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorActionSearch;
        private System.Windows.Forms.ToolStripButton toolStripButtonAction;
        private System.Windows.Forms.ToolStripButton toolStripButtonSearch;
        private System.Windows.Forms.ToolStripButton toolStripButtonSetFilter;
        private System.Windows.Forms.ToolStripButton toolStripButtonClearFilter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorFilterExcel;
        private System.Windows.Forms.ToolStripButton toolStripButtonExportExcel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorExcelSettings;
        private System.Windows.Forms.ToolStripButton toolStripButtonSettings;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripJournal;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        /// <summary>
        /// Auto-refresh timer with a 30000 ms default interval. Each tick may start a background
        /// IsNeedRefresh check.
        /// </summary>
        private System.Windows.Forms.Timer timerJournal;
        private System.Windows.Forms.SaveFileDialog saveFileDialogJournal;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxColumns;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorSearchFilter;
        private System.Windows.Forms.ToolStripButton toolStripButtonSearchBack;
        private System.Windows.Forms.ToolStripButton toolStripButtonSearchNext;
        /// <summary>
        /// Agenda view shown instead of the grid when JournalViewType is agenda. It receives the
        /// merged DataView on refresh.
        /// </summary>
        private AgendaJournal agendaJournalControl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonSwitchView;
        /// <summary>
        /// Docking host for the grid tab and the optional floating filter panel.
        /// </summary>
        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanelMain;
        /// <summary>
        /// Undocked panel holding the grid wrapper, sized by hand from the dock content's client
        /// area.
        /// </summary>
        private System.Windows.Forms.Panel panel4grid;

        #endregion
	}
}
