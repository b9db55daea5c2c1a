/*
 * Builds an editable report view inside a docking panel. LoadJSONReport parses the data row's JSON
 * data, structure and rules, then creates one tab per report piece and, through AddTable2Page, one
 * IXRIFENTableGrid per table, with each cell tagged by a JCellTag that points at its property in
 * the data tree. Cells with rules get OneRuleProcessorGui entries in RulesList, which are prepared
 * and possibly recalculated once every table exists. Edits go through CellBeginEdit, an optional
 * date picker and CellEndEdit back into the JSON properties, and SaveData serializes the data tree
 * into the row. Cell colours and comments are separate document rows, read through GridCollors and
 * GridNotes and written by the context menu handlers.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.QUAVEVIA;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Win;

using IXRIFEN.BLL.GridHelpers;
using IXRIFEN.GUI.Helper.Common;
using IXRIFEN.Report.Helper;
using IXRIFEN.Resources.IXRIFEN.ReportPartExtender;

using BELLERIA.JSON;
using BELLERIA.GUI.GUIEvents;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;
using System.Diagnostics;

using RALDEVIK = BELLERIA.BLL.Objects.RALDEVIK.Document;
using QUAVEVIA = BELLERIA.BLL.Objects.QUAVEVIA.Document;

namespace IXRIFEN.ReportPartExtender
{
    /// <summary>
    /// Report editor control that builds one tab per report piece and one grid per table from the
    /// stored JSON structure and data, and writes edits back into the JSON.
    /// </summary>
    public class RaldeVikGrid : BELLERIA.GUI.Win.RowCollectionControlBase
    {
        #region Events
        /// <summary>
        /// Raised whenever any table grid raises its own On_ResetSettings.
        /// M_report_grid_On_ResetSettings forwards it with this control as the sender, so
        /// subscribers never see the individual grid.
        /// </summary>
        public event EventHandler On_ResetSettings;
        #endregion

        #region Visual elements

        /// <summary>
        /// Holds one tab per report piece. The designer creates it empty, and LoadJSONReport adds
        /// the pages during the first successful build.
        /// </summary>
        private TabControl tabControlJSONReport;
        private Panel panelMain;
        private ContextMenuStrip contextMenuStripGrid;
        private ToolStripMenuItem toolStripMenuItemComment;
        private ToolStripMenuItem toolStripMenuItemColor;
        private ColorDialog colorDialogCommon;
        private ToolStripMenuItem ToolStripMenuItemResetColor;
        private ToolStripMenuItem deleteAllCommentsToolStripMenuItem;
        /// <summary>
        /// Its ButtonSaveEnabled flag also acts as the unsaved-changes marker:
        /// CheckCloseBeforeSaveData prompts only while it is true, every edit path enables it, and
        /// SaveData turns it off.
        /// </summary>
        private BELLERIA.GUI.Win.Common.OkButtons okButtons1;
        /// <summary>
        /// Hidden designer button whose click runs every rule processor in RulesList once more, in
        /// list order.
        /// </summary>
        private Button button1;
        private ToolStripMenuItem historyToolStripMenuItem;
        /// <summary>
        /// Docking host. Init moves panelMain into it, ShowControles docks the two control forms
        /// along its bottom, and the History menu docks the history pane on its right.
        /// </summary>
        private DockPanel dockPanel1;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Context menu item that empties every editable, uncoloured cell of the grid the menu was
        /// opened on.
        /// </summary>
        private ToolStripMenuItem clearTableToolStripMenuItem;
        private System.ComponentModel.IContainer components = null;

        #endregion Visual elements

        #region Private members
        #region OLD
        /// <summary>
        /// Set after the first build that reaches the end of the data branch. While it is true
        /// LoadJSONReport skips the whole build, so later refreshes keep the existing tabs, grids
        /// and rule processors.
        /// </summary>
        private bool tabs_loaded_ = false;

        /// <summary>
        /// Parsed report values. Each JCellTag holds a property inside this tree, so grid edits and
        /// rule recalculations change it in place, and SaveData serializes it back into the row.
        /// </summary>
        public BELLERIA.JSON.IFDJsonable JSON_Data = null;
        /// <summary>
        /// Parsed report layout: pieces, tables, headers, rows, extra cells, note cells and the
        /// optional report-wide masks.
        /// </summary>
        public BELLERIA.JSON.IFDJsonable JSON_Struct = null;
        /// <summary>
        /// Parsed rules. It is filled only when the row's rules field is not empty. While it is
        /// null no table gets rule processors, norm lookups or block locks.
        /// </summary>
        public BELLERIA.JSON.JsonableElement JSON_Rules = null;

        /// <summary>
        /// Handed to both control forms and published as a document custom object.
        /// </summary>
        public BELLERIA.JSON.IFDJsonable JSON_Controles = null;
        /// <summary>
        /// Parsed on demand from the row's methodics field, either on the first History click or on
        /// a selection change while the history pane exists.
        /// </summary>
        public BELLERIA.JSON.JsonableElement JSON_Methodics = null;

        /// <summary>
        /// The first data row of the collection. It supplies the JSON strings and the controls
        /// text, and it is the row that SaveData writes and saves.
        /// </summary>
        private RALDEVIK_DATA row_ = null;

        /// <summary>
        /// Raised by several edit paths, by the load-time rule recalculation and by clearing a
        /// table.
        /// </summary>
        protected bool IsChanged_ = false;
        #endregion

        /// <summary>
        /// Looked up from the report info's QUAVEVIA reference during load and handed to both
        /// control forms.
        /// </summary>
        public String DRAROLIOCode { get; set; } = null;
        /// <summary>
        /// One processor for each formula or norm cell, appended in the order the cells are built:
        /// tab by tab, row by row, header by header. Recalculation walks this same order.
        /// </summary>
        private List<OneRuleProcessorGui> RulesList = new List<OneRuleProcessorGui>();
        /// <summary>
        /// Display masks keyed by data type code, read from the structure's RALDEVIK_MASKS_STRUCT
        /// collection. Key 0 is the fallback mask that getCellDisplayFormat uses for several codes.
        /// It stays null when the structure has no masks.
        /// </summary>
        private Dictionary<int, String> masks_ = null;
        /// <summary>
        /// User colours stored in the document's colour rows, looked up by piece, table, header and
        /// row code when each cell is built.
        /// </summary>
        private GridCollor GridCollors = new GridCollor();
        /// <summary>
        /// Cell comments stored in the document. It is initialized during load and initialized
        /// again after a comment is added or deleted, so tooltips reflect the current rows.
        /// </summary>
        private GridNotes GridNotes = new GridNotes();
        /// <summary>
        /// Set when the structure root or any table is flagged NIT. Once it is true, every table
        /// built afterwards is also added to NITTableGrids.
        /// </summary>
        public bool HasNITData = false;
        /// <summary>
        /// Filled through the out parameter of NITProcessor.GetPreviouse, then copied to each table
        /// grid and used to decide which NIT cells are locked.
        /// </summary>
        public bool IsNITFirst = false;
        /// <summary>
        /// Previous NIT report found for this report. When it is set, or IsNITFirst is true, cells
        /// of NIT tables are locked unless the table data says otherwise.
        /// </summary>
        public IDocumentInfo PreviouseNITReport = null;
        /// <summary>
        /// Set during load when the History menu item is shown.
        /// </summary>
        public bool IsShowHistory = false;
        /// <summary>
        /// Created on the first History menu click. While it exists, every selection change
        /// re-initializes it for the newly selected cell.
        /// </summary>
        public HistoryForm HistoryForm = null;
        /// <summary>
        /// Set when the structure root has a true HasMethodics property.
        /// </summary>
        public bool HasCalculateMethodics = false;

        /// <summary>
        /// Rule period type mapped from the report interval during load. Year is both the default
        /// and the value kept for intervals that match no case.
        /// </summary>
        private Report.Helper.RulesProcessor.RulePeriodTypeEnum ReportType = Report.Helper.RulesProcessor.RulePeriodTypeEnum.Year;
        /// <summary>
        /// Initialized only for three document statuses. Its Initialized flag decides whether norm
        /// colouring and the approved-value tooltip prefix are applied.
        /// </summary>
        private GridNormColor GridNormColors = new GridNormColor();
        /// <summary>
        /// -1 means not set. Month and Quarter are copied from the report info during load.
        /// </summary>
        private int Month = -1;
        private int Quarter = -1;
        private int Year = -1;
        /// <summary>
        /// Код отчета из структуры
        /// </summary>
        private String ReportCode = String.Empty;

        /// <summary>
        /// Obtained through GetOrCreateDataReadHelper for the report's document. It is shared with
        /// every table grid, each table's DataReaderTableHelper, the control forms and the history
        /// code, and LocalCleanResources disposes it.
        /// </summary>
        public DataReadHelper DataReadHelper = null;
        /// <summary>
        /// Period details taken from the report info during load.
        /// </summary>
        public ReportPeriodInfo ReportPeriodInfo = null;
        /// <summary>
        /// First RALDEVIK_INFO row of the document, read during load. It supplies the period, the
        /// summary flags and the document that history and methodics are read from.
        /// </summary>
        private RALDEVIK_INFO report_info = null;

        /// <summary>
        /// Stays null until the first table is built while HasNITData is true.
        /// </summary>
        public List<IXRIFENTableGrid> NITTableGrids = null;
        /// <summary>
        /// Stays null until the first table is built. After that it holds every table grid in build
        /// order.
        /// </summary>
        public List<IXRIFENTableGrid> AllTableGrids = null;
        private int ActiveStructVersion_ = 1;

        /// <summary>
        /// At most one picker exists at a time. CellBeginEdit closes a picker that is still open
        /// before it creates a new one, and CellDateTimePicker_Leave disposes it and sets this
        /// field back to null.
        /// </summary>
        private DateTimePicker cellDateTimePicker = null;
        /// <summary>
        /// The numeric text editor currently hooked to ColumnNumercic_KeyPress. It is unhooked at
        /// CellEndEdit and when another editor is shown.
        /// </summary>
        private TextBox tb_edit_control = null;
        /// <summary>
        /// Control form created with ControlesType 1. It is only created when the row has controls
        /// text.
        /// </summary>
        private ControlesForm federal_controles = null;
        /// <summary>
        /// Control form created with ControlesType 2. It shares every input with the other form.
        /// </summary>
        private ControlesForm regional_controles = null;
        /// <summary>
        /// Grid for each table code. Add throws if two tables share a code. The same dictionary
        /// instance is handed to both control forms.
        /// </summary>
        private Dictionary<string, DataGridView> tables_grids = new Dictionary<string, DataGridView>();
        /// <summary>
        /// The first grid AddTable2Page builds. It receives focus when loading finishes.
        /// </summary>
        private DataGridView dg_first = null;
        /// <summary>
        /// Colour for grey, non-editable cells. Row-code, NoData and locked NIT cells record it as
        /// their DefaultCellColor.
        /// </summary>
        public readonly System.Drawing.Color DefaultNoDataColor = System.Drawing.Color.LightGray;
        /// <summary>
        /// Colour for formula and Block cells. These cells also record it as their
        /// DefaultCellColor, and clearing a table skips any cell whose DefaultCellColor is set.
        /// </summary>
        public readonly System.Drawing.Color DefaultFormulaColor = System.Drawing.Color.LightBlue;
        /// <summary>
        /// Set in the Disposed handler so OnSizeChanged stops queuing work while teardown runs.
        /// </summary>
        protected bool closing = false;

        /// <summary>
        /// These stopwatches are only started and stopped here, never reset, so their totals add up
        /// across loads. They are printed to the debug output at the end of LoadJSONReport.
        /// </summary>
        private Stopwatch timer_load_data = new Stopwatch();
        private Stopwatch timer_load_grid_data = new Stopwatch();
        private Stopwatch timer_load_rule = new Stopwatch();
        private Stopwatch timer_calc_rule = new Stopwatch();
        private Stopwatch timer_full_load_json_report = new Stopwatch();
        #endregion
        #region Statuses
        //"5ee359a6-8cc4-496a-a2e3-8eb708260949"
        protected Guid StatusID_CHERNOVIK = new Guid("5ee359a6-8cc4-496a-a2e3-8eb708260949");
        //672f159b-8939-4247-99db-bec5f0afa266

        protected Guid StatusID_Utverzhdenie = new Guid("672f159b-8939-4247-99db-bec5f0afa266");
        //08012f12-e0ca-4caf-a8ba-fd5d93902d17

        protected Guid StatusID_Dorabotka = new Guid("08012f12-e0ca-4caf-a8ba-fd5d93902d17");
        //d01e3cc9-fe39-45ad-b454-b29351063e9f

        protected Guid StatusID_Utverzhdyon = new Guid("d01e3cc9-fe39-45ad-b454-b29351063e9f");
        #endregion
        /// <summary>
        /// Builds the child controls only. The report itself is built by LoadJSONReport, which runs
        /// from Refresh or RefreshData once the base class is initialized.
        /// </summary>
        public RaldeVikGrid()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                // Cleanup is tied to Disposed, and closing stops the deferred resize work.
                this.Disposed += RaldeVikGrid_Disposed;
            }
        }
        /// <summary>
        /// Used when the grid is loaded by name for a document tab: the GUI object manager is
        /// the one of that tab.
        /// </summary>
        public RaldeVikGrid(IGUIObjectManager guiObjectManager) : this()
        {
            GUIObjectManager_ = guiObjectManager;
        }
        /// <summary>
        /// Reads HasNITData, which stays false until load finds a NIT flag on the structure or on a
        /// table.
        /// </summary>
        public bool GetHasNITData()
        {
            return this.HasNITData;
        }
        #region Clean
        /// <summary>
        /// Only delegates to the base class. Dispose calls this overload after the base dispose.
        /// </summary>
        public override void CleanResources(bool force)
        {
            base.CleanResources(force);
        }
        /// <summary>
        /// Removes every custom object that LoadJSONReport published on the document, then runs the
        /// base cleanup. Removal is skipped when Document is null.
        /// </summary>
        public override void CleanResources()
        {
            if (Document != null)
            {
                Document.CustomObjectDelete("DataReadHelper");
                Document.CustomObjectDelete("HasNITData");
                Document.CustomObjectDelete("JSON_Struct");
                Document.CustomObjectDelete("JSON_Controles");
                Document.CustomObjectDelete("JSON_Data");
                Document.CustomObjectDelete("JSON_Rules");
                Document.CustomObjectDelete("JSON_Methodics");
                Document.CustomObjectDelete("PreviouseNITReport");
                Document.CustomObjectDelete("IsNITFirst");
            }
            base.CleanResources();
        }
        /// <summary>
        /// Runs from the Disposed handler. Besides removing the document custom objects, it drops
        /// the JSON trees, rule processors, masks, grid lists, and the colour, note and norm
        /// helpers. It disposes both control forms, the history pane and DataReadHelper. Afterwards
        /// RulesList, masks_, tables_grids and the helpers are null, so code that runs later in the
        /// control's life cannot use them.
        /// </summary>
        protected void LocalCleanResources()
        {
            if (Document != null)
            {
                Document.CustomObjectDelete("DataReadHelper");
                Document.CustomObjectDelete("HasNITData");
                Document.CustomObjectDelete("JSON_Struct");
                Document.CustomObjectDelete("JSON_Controles");
                Document.CustomObjectDelete("JSON_Data");
                Document.CustomObjectDelete("JSON_Rules");
                Document.CustomObjectDelete("JSON_Methodics");
                Document.CustomObjectDelete("PreviouseNITReport");
                Document.CustomObjectDelete("IsNITFirst");
            }

            this.dg_first = null;
            this.JSON_Data = null;
            this.JSON_Struct = null;
            this.JSON_Rules = null;
            this.JSON_Controles = null;

            this.row_ = null;
            if (RulesList != null)
            {
                RulesList.Clear();
                RulesList = null;
            }
            if (masks_ != null)
            {
                masks_.Clear();
                masks_ = null;
            }
            if (NITTableGrids != null)
            {
                NITTableGrids.Clear();
                NITTableGrids = null;
            }
            if (AllTableGrids != null)
            {
                AllTableGrids.Clear();
                AllTableGrids = null;
            }
            GridCollors = null;
            GridNotes = null;
            GridNormColors = null;
            if (federal_controles != null)
            {
                federal_controles.Dispose();
                federal_controles = null;
            }
            if (regional_controles != null)
            {
                regional_controles.Dispose();
                regional_controles = null;
            }
            if (tables_grids != null)
            {
                tables_grids.Clear();
                tables_grids = null;
            }

            if (this.HistoryForm != null)
            {
                this.HistoryForm.Dispose();
            }
            if (DataReadHelper != null) { DataReadHelper.Dispose(); DataReadHelper = null; }
        }
        /// <summary>
        /// Sets closing before the cleanup, so a size change raised during teardown does not queue
        /// base layout work on a control that is being released.
        /// </summary>
        private void RaldeVikGrid_Disposed(object sender, EventArgs e)
        {
            closing = true;
            LocalCleanResources();
        }
        #endregion

        #region Refresh Data
        /// <summary>
        /// Reloads every NIT grid and enables Save.
        /// </summary>
        public void RefreshNITTablesData()
        {
            // NITTableGrids is null until a table has been built with NIT data, so this needs a
            // completed load that found NIT data.
            foreach (IXRIFENTableGrid mtg in NITTableGrids)
            {
                mtg.RefreshData();
            }
            // Save is enabled whether or not any value actually changed during the refresh.
            this.okButtons1.ButtonSaveEnabled = true;
        }

        /// <summary>
        /// Reloads every table grid and enables Save. AllTableGrids is null until at least one
        /// table has been built.
        /// </summary>
        public void RefreshAllTablesData()
        {
            foreach (IXRIFENTableGrid mtg in AllTableGrids)
            {
                mtg.RefreshData();
            }
            this.okButtons1.ButtonSaveEnabled = true;
        }
        #endregion

        #region overrides

        /// <summary>
        /// The base size handling is deferred through the message queue rather than run directly.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                if (!IsDisposed && !Disposing && !closing)
                {
                    var hndl = Handle;
                    // Reading Handle forces the window handle to exist so BeginInvoke can queue
                    // the base size handling to run later on the UI thread; any failure, such as a
                    // race with disposal, is swallowed.
                    this.BeginInvoke(new MethodInvoker(() => { base.OnSizeChanged(e); }));
                }
            }
            catch { }
        }

        /// <summary>
        /// Applies the dock theme before base initialization, records the collection's type name
        /// and hooks the document's before-close event so unsaved edits prompt. It then moves
        /// panelMain into the dock panel.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRowCollection rowCollection, IDocumentControl documentControl, bool readOnly, bool immediatelySave)
        {
            dockPanel1.Theme = DockPanelTheme.ThemeGetter.GetActualTheme(guiManager.Manager);
            base.Init(guiManager, rowCollection, documentControl, readOnly, immediatelySave);
            TypeName = rowCollection.TypeName;

            // Setting e.Cancel in this handler lets the save prompt veto closing the document.
            documentControl.OnBeforeClose += documentControl_OnBeforeClose;

            // Adding panelMain here re-parents it from this control into dockPanel1, so the report
            // tabs and Save button fill the dock panel's main area.
            dockPanel1.Controls.Add(panelMain);
        }
        /// <summary>
        /// Creates two ControlesForm panes that share the same data and controls JSON, row, report
        /// info, grids and helper, and differ only in ControlesType, 1 or 2. Nothing is created
        /// when the row's controls text is empty. AddTable2Page uses the same test to give each
        /// grid's top pane 210 pixels instead of 360.
        /// </summary>
        private void ShowControles()
        {
            if (row_.JSONControles.Length > 0)
            {
                federal_controles = new ControlesForm();
                federal_controles.json_data = JSON_Data;
                federal_controles.json_controles = JSON_Controles;
                federal_controles.row_ = this.row_;
                federal_controles.info_row_ = this.report_info;
                federal_controles.ReportCode = this.ReportCode;
                
                // ShowControles runs after every table is built, so the shared dictionary already
                // holds all grids when the forms receive it.
                federal_controles.tables_grids = this.tables_grids;
                federal_controles.ControlesType = 1;
                federal_controles.DataReadHelper = this.DataReadHelper;
                federal_controles.DRAROLIOCode = this.DRAROLIOCode;
                // Each form is docked as an auto-hidden pane along the bottom of dockPanel1.
                federal_controles.Show(dockPanel1, DockState.DockBottomAutoHide);

                regional_controles = new ControlesForm();
                regional_controles.json_data = JSON_Data;
                regional_controles.json_controles = JSON_Controles;
                regional_controles.row_ = this.row_;
                regional_controles.info_row_ = this.report_info;
                regional_controles.ReportCode = this.ReportCode;
                
                regional_controles.tables_grids = this.tables_grids;
                regional_controles.ControlesType = 2;
                regional_controles.DataReadHelper = this.DataReadHelper;
                regional_controles.DRAROLIOCode = this.DRAROLIOCode;
                regional_controles.Show(dockPanel1, DockState.DockBottomAutoHide);
            }
        }
        /// <summary>
        /// Cancels the close exactly when CheckCloseBeforeSaveData returns false.
        /// </summary>
        void documentControl_OnBeforeClose(object sender, BELLERIA.BLL.Document.Events.DocumentCancelArgs e)
        {
            e.Cancel = !CheckCloseBeforeSaveData();
        }


        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
        }




        /// <summary>
        /// Returns true when closing may go ahead. Focus is moved to the buttons first.
        /// </summary>
        protected virtual bool CheckCloseBeforeSaveData()
        {
            okButtons1.Select();

            // If the document is gone or disposed, this returns false, which cancels the close.
            if (rowCollection_ != null && rowCollection_.Document != null && !rowCollection_.Document.FDDisposable.IsDisposed)
            {

                // The prompt appears only while Save is enabled on an editable report. In every
                // other case the method returns true without asking.
                if (okButtons1.ButtonSaveEnabled==true  && !this.readOnly_)
                {
                    // Yes saves and closes, No closes without saving, and Cancel keeps the
                    // document open.
                    DialogResult dr =  MessageBox.Show(Resources.IXRIFEN.ReportPartExtender.Resource.REPORT_CHANGED_SAVEDIALOG, "", MessageBoxButtons.YesNoCancel);
                    if (dr == DialogResult.Yes)
                    {
                        // SaveData disables Save before it writes the row.
                        SaveData();
                        return true;
                    }
                    else if (dr == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
                
                return true;

            }
            else
                return false;
        }

        public override bool CanChangeRow()
        {
            // The result of the save prompt is ignored here; only the base class decides whether
            // the row may change.
            CheckCloseBeforeSaveData();
            return base.CanChangeRow();
        }

        /// <summary>
        /// Runs the base refresh first, then the report build. After a completed build,
        /// tabs_loaded_ turns later calls into a quick pass that only prints the timers.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            if (initialized_)
            {
                LoadJSONReport();
            }
        }

        /// <summary>
        /// Besides building the report, RefreshData raises the item-select notification with this
        /// control as the active item.
        /// </summary>
        public override void RefreshData()
        {
            if (initialized_)
            {
                LoadJSONReport();
                base.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }



        
        /// <summary>
        /// Runs the whole build in a fixed order. It parses data and structure, reads the masks and
        /// parses the rules, then resolves the report info, history, period, DataReadHelper and NIT
        /// state and publishes the custom objects. After that it builds the tabs and grids,
        /// prepares and possibly recalculates the rules, and shows the control forms. masks_ must
        /// exist before columns are formatted, and DataReadHelper and the NIT fields before
        /// AddTable2Page uses them. RulesList must be complete before PrepareRule runs, and
        /// tables_grids must be filled before ShowControles.
        /// </summary>
        private void LoadJSONReport()
        {
            timer_full_load_json_report.Start();
            // A read-only report hides the Save button completely.
            if (this.readOnly_) okButtons1.Visible = false;

            if (!tabs_loaded_)
            {

                // With an empty collection nothing is built, and tabs_loaded_ stays false so a
                // later refresh tries again.
                if (rowCollection_!=null && rowCollection_.UnfilteredCount > 0) {

                    // Only the first data row of the collection is used; without a matching row
                    // nothing is built.
                    this.row_ = rowCollection_[0, true] as RALDEVIK_DATA;

                    if (this.row_ == null)
                    {
                        return ;
                    }

                    // An empty ReportJSONData leaves the control without tabs. tabs_loaded_ stays
                    // false, so the next refresh tries again.
                    if (row_.ReportJSONData.Length > 0)
                    {
                        timer_load_data.Start();
                        // The data and structure trees are parsed one after the other and
                        // published under fixed names that CleanResources deletes again.
                        JSON_Data = JSONHelper.ParseJSON(row_.ReportJSONData, "Code");
                        JSON_Struct = JSONHelper.ParseJSON(row_.JSONStruct, "Code");
                        timer_load_data.Stop();
                        Document.CustomObjectAdd(JSON_Data, "JSON_Data", true);
                        Document.CustomObjectAdd(JSON_Struct, "JSON_Struct", true);

                        // The report-wide masks are optional; without them masks_ stays null and
                        // the format fallbacks skip it.
                        if (((JSON_Struct as JsonableElement)).CollectionsDictionary.ContainsKey("RALDEVIK_MASKS_STRUCT"))
                        {
                            masks_ = new Dictionary<int, string>();
                            foreach (JsonableElement json_mask in ((JSON_Struct as JsonableElement)).CollectionsDictionary["RALDEVIK_MASKS_STRUCT"].Items)
                            {
                                // DataType and Mask are cast directly, so each mask item must
                                // carry an int DataType and a string Mask.
                                int int_frm = (int)((json_mask as JsonableElement)).PropertiesDictionary["DataType"].Value;
                                string frmt = (string)((json_mask as JsonableElement)).PropertiesDictionary["Mask"].Value;
                                // masks_ is filled as the items are read, so a fallback to
                                // masks_[0] inside getCellDisplayFormat sees only the masks
                                // already added; the order of items in the structure matters.
                                frmt = getCellDisplayFormat(int_frm, frmt);
                                // Dictionary.Add throws if two masks share a DataType.
                                masks_.Add(int_frm, frmt);
                            }
                        }


                        // Rules are parsed only when the rules field is not empty. Otherwise
                        // JSON_Rules keeps its previous value, which is null on the first load.
                        if (row_.FIELD_JSONRules.IsEmpty == false)
                            JSON_Rules = (JsonableElement)JSONHelper.ParseJSON(row_.JSONRules, "Code");

                        // The document is cast to the RALDEVIK document type, and its first info
                        // row is taken.
                        report_info = ((Document as BELLERIA.BLL.Objects.RALDEVIK.Document)).RALDEVIK_INFOCollection[0, true];
                        DRAROLIOCode = Report.Helper.StaticHelpers.GetDRAROLIOCodeByID(Manager, report_info.FIELD_QUAVEVIA_Ref.DocumentID);

                        // History is offered unless the report is both summary and calculated, and
                        // always for a sub-summary. The -1 values are compared as the flags' true
                        // value.
                        if (((int)report_info.IsSummary != -1 || (int)report_info.IsCalculated != -1) || (int)report_info.IsSubSummary == -1)
                        {
                            // Shows and enables the History item in the grid context menu. It is
                            // hidden by default in the designer.
                            this.IsShowHistory = true;
                            this.historyToolStripMenuItem.Enabled = true;
                            this.historyToolStripMenuItem.Visible = true;
                        }
                        this.ReportPeriodInfo = StaticHelpers.GetPeriodInfoFromReport(report_info);
                        
                        // The helper is created or reused for the document reached through the
                        // report info row. LocalCleanResources disposes it.
                        this.DataReadHelper = Report.Helper.DataReadHelper.GetOrCreateDataReadHelper((BELLERIA.BLL.Objects.RALDEVIK.Document)((BELLERIA.BLL.Document.Row)this.report_info).Document, true);
                        
                        if ((JSON_Struct as JsonableElement).PropertiesDictionary.ContainsKey("NIT"))
                        {
                            if ((bool)((JSON_Struct as JsonableElement).PropertiesDictionary["NIT"].Value))
                            {
                                this.HasNITData = true;
                                // The summary and calculated flags are passed as booleans, true
                                // when the stored value is -1. IsNITFirst is filled through the
                                // out parameter.
                                this.PreviouseNITReport = Report.Helper.NIT.NITProcessor.GetPreviouse(this.DataReadHelper,
                                    (int)this.report_info.IsSummary == -1,
                                    (int)this.report_info.IsCalculated == -1,
                                    out IsNITFirst);
                                 
                            }
                        }

                        if ((JSON_Struct as JsonableElement).PropertiesDictionary.ContainsKey("HasMethodics"))
                        {
                            if ((bool)((JSON_Struct as JsonableElement).PropertiesDictionary["HasMethodics"].Value))
                            {
                                this.HasCalculateMethodics = true;
                            }
                        }
                        // Published even when the value is null or false, so every name that
                        // CleanResources deletes exists after a load.
                        Document.CustomObjectAdd(this.HasNITData, "HasNITData", true);
                        Document.CustomObjectAdd(JSON_Controles, "JSON_Controles", true);
                        Document.CustomObjectAdd(this.JSON_Rules, "JSON_Rules", true);
                        Document.CustomObjectAdd(this.PreviouseNITReport, "PreviouseNITReport",true);
                        Document.CustomObjectAdd(this.IsNITFirst, "IsNITFirst", true);
                        Document.CustomObjectAdd(this.JSON_Methodics, "JSON_Methodics",true);

                        timer_load_grid_data.Start();
                        // Tabs are built only when the data root is a row element. Otherwise the
                        // rule and control steps below still run with an empty RulesList, and
                        // tabs_loaded_ is still set.
                        if (JSON_Data.JsonableType == JsonableElementType.row)
                        {
                            // Both helpers read their rows from the document of the data row.
                            GridCollors.Init((BELLERIA.BLL.Objects.RALDEVIK.Document)((BELLERIA.BLL.Document.Row)this.row_).Document);
                            GridNotes.Init((BELLERIA.BLL.Objects.RALDEVIK.Document)((BELLERIA.BLL.Document.Row)this.row_).Document);
                            RALDEVIK_INFO row_info = ((BELLERIA.BLL.Objects.RALDEVIK.Document)Document).RALDEVIK_INFOCollection[0, true];
                            if (row_info != null) {
                                this.ReportType = Report.Helper.RulesProcessor.RulePeriodTypeEnum.Year;
                                // Week maps to the Free period type. Any interval without a case
                                // keeps Year.
                                switch (row_info.ReportType) {
                                    case BELLERIA.BLL.Objects.RALDEVIK.enumRaldeVikInterval.Year: this.ReportType = Report.Helper.RulesProcessor.RulePeriodTypeEnum.Year; break;
                                    case BELLERIA.BLL.Objects.RALDEVIK.enumRaldeVikInterval.Week: this.ReportType = Report.Helper.RulesProcessor.RulePeriodTypeEnum.Free; break;
                                    case BELLERIA.BLL.Objects.RALDEVIK.enumRaldeVikInterval.Month: this.ReportType = Report.Helper.RulesProcessor.RulePeriodTypeEnum.Month; break;
                                    case BELLERIA.BLL.Objects.RALDEVIK.enumRaldeVikInterval.HalfYear: this.ReportType = Report.Helper.RulesProcessor.RulePeriodTypeEnum.HalfYear; break;
                                    case BELLERIA.BLL.Objects.RALDEVIK.enumRaldeVikInterval.Quarter: this.ReportType = Report.Helper.RulesProcessor.RulePeriodTypeEnum.Quarter; break;
                                }


                                // Month and Quarter are stored as int casts of the info row
                                // fields. They are only set when the info row exists.
                                this.Month = (int)row_info.Month;
                                this.Quarter = (int)row_info.Quarter;
                            }

                            

                            JsonableElement root_jsonable = (JsonableElement)JSON_Data;
                            JsonableElement root_jsonable_struct = (JsonableElement)JSON_Struct;


                            int columns_count = root_jsonable.Collections.Count();
                                                        
                            // Must be read before GridNormColors.Init, which receives it.
                            ReportCode = root_jsonable.PropertiesDictionary["Code"].Value.ToString();

                            // Norm colouring is loaded only for these three statuses. For other
                            // statuses GridNormColors stays uninitialized and no norm colours are
                            // drawn.
                            if (base.Document.StatusID == this.StatusID_Utverzhdenie || 
                                base.Document.StatusID == this.StatusID_Utverzhdyon ||
                                base.Document.StatusID == this.StatusID_Dorabotka)
                            {
                                // Norm data is loaded from the report's QUAVEVIA reference for
                                // this report code.
                                GridNormColors.Init((QUAVEVIA)row_info.QUAVEVIA_Ref, ReportCode);
                            }

                            
                            // Only collections of type RALDEVIK_PIECE_STRUCT produce tabs. Each
                            // item in them is one piece.
                            foreach (IFDJsonableCollection piece_struct_collection in (root_jsonable_struct as JsonableElement).Collections)
                            {
                                if (piece_struct_collection.TypeName == "RALDEVIK_PIECE_STRUCT")
                                {

                                    foreach (IFDJsonableElement piece_struct_element in piece_struct_collection.Items)
                                    {
                                        // The timers are paused and resumed so that rule lookup
                                        // time is measured apart from grid building time.
                                        timer_load_grid_data.Stop();
                                        timer_load_rule.Start();
                                        JsonableElement json_rule_piece = null;
                                        // json_rule_piece stays null when JSON_Rules is null, and
                                        // then no table of this piece gets rule processors, norm
                                        // lookups or block locks.
                                        if(JSON_Rules != null) json_rule_piece = (JsonableElement)JSONHelper.FindElementOneLevel(JSON_Rules.CollectionsDictionary["RALDEVIK_PIECE"]
                                            , "RALDEVIK_PIECE", "Code", (((JsonableElement)(piece_struct_element)).PropertiesDictionary["Code"].Value).ToString());
                                        timer_load_rule.Stop();
                                        timer_load_grid_data.Start();

                                        // The tab's name is the piece code, and its Tag holds the
                                        // piece structure element. Name, Code and Note must all be
                                        // present on every piece.
                                        TabPage tb_struct = new TabPage();
                                        String piece_name = (((JsonableElement)(piece_struct_element)).PropertiesDictionary["Name"].Value).ToString();
                                        tb_struct.Text = piece_name;
                                        tb_struct.Name = (((JsonableElement)(piece_struct_element)).PropertiesDictionary["Code"].Value).ToString();
                                        tb_struct.Tag = piece_struct_element;
                                        tb_struct.ToolTipText = (((JsonableElement)(piece_struct_element)).PropertiesDictionary["Note"].Value).ToString();
                                        this.tabControlJSONReport.TabPages.Add(tb_struct);

                                        // A piece with exactly one table puts that table's grid
                                        // straight on the piece tab. With zero or several tables,
                                        // a nested TabControl gets one page per table, so a piece
                                        // with no tables shows an empty inner tab control.
                                        if (((JsonableElement)(piece_struct_element)).CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items.Count() == 1)
                                        {
                                            JsonableElement table_rule_element = null;
                                            // The table's rule element is looked up by table code
                                            // in the piece's rules and passed on even when it is
                                            // null.
                                            if (json_rule_piece != null) table_rule_element = (JsonableElement)JSONHelper.FindElementOneLevel(json_rule_piece.CollectionsDictionary["LORRANIA_REPORT_TABLE"]
                                            , "LORRANIA_REPORT_TABLE", "Code", (((JsonableElement)(((JsonableElement)(piece_struct_element)).CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items.First())).PropertiesDictionary["Code"].Value).ToString());


                                            AddTable2Page(tb_struct, ((JsonableElement)(((JsonableElement)(piece_struct_element)).CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items.First())),
                                                ((JsonableElement)(piece_struct_element)), root_jsonable, table_rule_element);
                                        }
                                        else
                                        {
                                            TabControl tableControl = new TabControl();
                                            tableControl.Dock = DockStyle.Fill;
                                            tableControl.Location = new System.Drawing.Point(0, 0);
                                            tableControl.Name = "tabControlTables" + piece_name;
                                            tableControl.SelectedIndex = 0;
                                            tableControl.TabIndex = 1;
                                            tb_struct.Controls.Add(tableControl);
                                            foreach (IFDJsonableElement itarable_table_struct in ((JsonableElement)(piece_struct_element)).CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items)
                                            {
                                                JsonableElement jsonable_table_struct = (JsonableElement)itarable_table_struct;
                                                TabPage tb_new = new TabPage();

                                                String table_name = (jsonable_table_struct.PropertiesDictionary["Name"].Value).ToString();
                                                tb_new.Text = table_name;
                                                tb_new.Name = (jsonable_table_struct.PropertiesDictionary["Code"].Value).ToString();

                                                // Each inner page's Tag is the piece element, not
                                                // the table element, the same as on the piece tab.
                                                tb_new.Tag = piece_struct_element;
                                                tb_new.ToolTipText = (jsonable_table_struct.PropertiesDictionary["Note"].Value).ToString();
                                                tableControl.TabPages.Add(tb_new);

                                                JsonableElement table_rule_element = null;
                                                // Same lookup as for the single-table case, repeated
                                                // for each table of the piece.
                                                if(json_rule_piece != null) table_rule_element = (JsonableElement)JSONHelper.FindElementOneLevel(json_rule_piece.CollectionsDictionary["LORRANIA_REPORT_TABLE"]
                                            , "LORRANIA_REPORT_TABLE", "Code", (jsonable_table_struct.PropertiesDictionary["Code"].Value).ToString());
                                                AddTable2Page(tb_new, jsonable_table_struct, (JsonableElement)(piece_struct_element), root_jsonable, table_rule_element);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        timer_load_grid_data.Stop();
                        
                        timer_calc_rule.Start();
                        // PrepareRule runs for every processor, in list order, before any
                        // recalculation. needs_recalc becomes true if any processor reports
                        // cross-report data.
                        bool needs_recalc = false;
                        foreach (OneRuleProcessorGui rp in RulesList)
                        {
                            rp.PrepareRule();
                            needs_recalc |= rp.IsHasCrossReportData;
                        }
                        // When the data has no RulesExecuted property, no recalculation happens
                        // here, whatever needs_recalc is.
                        if(((JsonableElement)JSON_Data).PropertiesDictionary.ContainsKey("RulesExecuted")){
                            int rules_executed = (int)((JsonableElement)JSON_Data).PropertiesDictionary["RulesExecuted"].Value;
                            // Rules are recalculated only on an editable report, and only when a
                            // rule reads cross-report data or the stored RulesExecuted flag is 0.
                            // RulesExecuted is then set to 1, so a later load skips this unless
                            // cross-report rules exist.
                            if ((needs_recalc || rules_executed == 0) && !ReadOnly)
                            {
                                // All rules run twice so that a rule reading the output of a rule
                                // later in RulesList still sees the updated value after the second
                                // pass.
                                foreach (OneRuleProcessorGui rp in RulesList)
                                {
                                    rp.RecalculateDataNoOutput();
                                }

                                foreach (OneRuleProcessorGui rp in RulesList)
                                {
                                    rp.RecalculateDataNoOutput();
                                }
                                ((JsonableElement)JSON_Data).PropertiesDictionary["RulesExecuted"].Value = 1;
                                // The recalculated values are only in memory, so the report is
                                // marked changed and Save is enabled.
                                IsChanged_ = true;
                                this.okButtons1.ButtonSaveEnabled = true;
                            }
                        }
                        timer_calc_rule.Stop();
                        timer_load_grid_data.Start();
                        // Runs after the grids exist because both control forms receive
                        // tables_grids.
                        ShowControles();
                        // Built once: a later Refresh (Mono calls it on every Enabled change, as
                        // when a message box or a chooser opens) must not add the same tables again,
                        // nor take the focus from the page the user is on.
                        tabs_loaded_ = true;
                        // dg_first is null only when no table was built, for example when the
                        // structure has no piece collection.
                        if (this.dg_first != null)
                        {
                            dg_first.Select();
                        }
                    }
                }
            }
            
            // Every timer is stopped here because the build may leave any of them running. This is
            // reached on all paths except the early return for a missing data row.
            timer_calc_rule.Stop();
            timer_load_data.Stop();
            timer_load_grid_data.Stop();
            timer_load_rule.Stop();
            timer_full_load_json_report.Stop();
            // For example, 75 elapsed seconds print as "timer_calc_rule :00:01:15". Fractions of a
            // second are dropped.
            TimeSpan ts = timer_calc_rule.Elapsed;
            // Elapsed time is printed as hh:mm:ss to the debug output.
            string elapsedTime = "timer_calc_rule :"+ String.Format("{0:00}:{1:00}:{2:00}",
                ts.Hours, ts.Minutes, ts.Seconds);
            System.Diagnostics.Debug.WriteLine(elapsedTime);

             ts = timer_load_data.Elapsed;
             elapsedTime = "timer_load_data :" + String.Format("{0:00}:{1:00}:{2:00}",
                    ts.Hours, ts.Minutes, ts.Seconds);
            System.Diagnostics.Debug.WriteLine(elapsedTime);

            ts = timer_load_grid_data.Elapsed;
            elapsedTime = "timer_load_grid_data :" + String.Format("{0:00}:{1:00}:{2:00}",
                   ts.Hours, ts.Minutes, ts.Seconds);
            System.Diagnostics.Debug.WriteLine(elapsedTime);

            ts = timer_load_rule.Elapsed;
            elapsedTime = "timer_load_rule :" + String.Format("{0:00}:{1:00}:{2:00}",
                   ts.Hours, ts.Minutes, ts.Seconds);
            System.Diagnostics.Debug.WriteLine(elapsedTime);

            ts = timer_full_load_json_report.Elapsed;
            elapsedTime = "timer_full_load_json_report :" + String.Format("{0:00}:{1:00}:{2:00}",
                   ts.Hours, ts.Minutes, ts.Seconds);
            System.Diagnostics.Debug.WriteLine(elapsedTime);

        }
        /// <summary>
        /// Builds one table. It creates the IXRIFENTableGrid and indexes the table's rules by row
        /// and header. It places the grid above a CellCommentControl in a split container, adds a
        /// column per non-numeration header and a row per row structure, and fills and tags each
        /// cell. It then applies rule, norm, note, user-colour and NIT state, initializes the grid
        /// and wires the editing events. Cells are addressed by position, so the header order in
        /// the structure decides the column order.
        /// </summary>
        private void AddTable2Page(TabPage tb_struct
            , JsonableElement tableElement_struct
            , JsonableElement pieceElement_struct
            , JsonableElement j_data_root_elem
            , JsonableElement table_rule_element)
        {
                        DataGridView dgr_new = null;
                        IXRIFENTableGrid meitg = null;
                        Control gridControl = null;

                        // Each grid's reset event is forwarded through this control's own
                        // On_ResetSettings.
                        meitg = new IXRIFENTableGrid();
                        meitg.On_ResetSettings += M_report_grid_On_ResetSettings;
                        dgr_new = meitg.DataGridView;
                        gridControl = meitg;
                        Dictionary<string, Dictionary<string, JsonableElement>> Blocks = null;
                        Dictionary<string, Dictionary<string, JsonableElement>> NormBlocks = null;
                        Dictionary<string, Dictionary<string, JsonableElement>> Rules = null;


                        // The three dictionaries exist only when the table has a rules element.
                        // Otherwise they stay null and every rule lookup below is skipped through
                        // the same null test.
                        if (table_rule_element != null)
                        {
                            Blocks = new Dictionary<string, Dictionary<string, JsonableElement>>();
                            NormBlocks = new Dictionary<string, Dictionary<string, JsonableElement>>();
                            Rules = new Dictionary<string, Dictionary<string, JsonableElement>>();

                            this.timer_load_grid_data.Stop();
                            this.timer_load_rule.Start();
                            foreach (IFDJsonableElement rule_json in table_rule_element.CollectionsDictionary["LORRANIA_REPORT_RULE"].Items)
                            {
                                JsonableElement rule_element = (JsonableElement)rule_json;
                                string row = (rule_element.PropertiesDictionary["Row"].Value).ToString();
                                string header = (rule_element.PropertiesDictionary["Header"].Value).ToString();
                                string ruledefType = (rule_element.PropertiesDictionary["Type"].Value).ToString();
                                // Rules are grouped by row code and then by header code. "rule"
                                // entries go to Blocks, "norm" entries to NormBlocks, and "block"
                                // entries to Rules. A second entry of the same type for the same
                                // row and header makes Add throw.
                                switch (ruledefType.ToLower()){
                                    case "rule":
                                        if (!Blocks.ContainsKey(row)) Blocks.Add(row, new Dictionary<string, JsonableElement>());
                                        Blocks[row].Add(header, rule_element);
                                        break;
                                    case "norm":
                                        if (!NormBlocks.ContainsKey(row)) NormBlocks.Add(row, new Dictionary<string, JsonableElement>());
                                        NormBlocks[row].Add(header, rule_element);
                                        break;
                                    case "block":
                                        if (!Rules.ContainsKey(row)) Rules.Add(row, new Dictionary<string, JsonableElement>());
                                        Rules[row].Add(header, rule_element);
                                        break;
                                }

                            }
                            this.timer_load_grid_data.Start();
                            this.timer_load_rule.Stop();
                        }

                        // The first grid built is selected when loading finishes.
                        if (dg_first == null) dg_first = dgr_new;
                        grid_tag_data grid_data = new grid_tag_data();

                        gridControl.Dock = DockStyle.Fill;


                        String code_piece = ((JsonableElement)(pieceElement_struct)).PropertiesDictionary["Code"].Value.ToString();
                        String code_table = ((JsonableElement)(tableElement_struct)).PropertiesDictionary["Code"].Value.ToString();

                        
                        SplitContainer splitContainer1 = new SplitContainer();
                        ((System.ComponentModel.ISupportInitialize)(splitContainer1)).BeginInit();
                        splitContainer1 = new SplitContainer();
                        // The split is horizontal: Panel1 above holds the grid, and Panel2 below
                        // holds the comment control.
                        splitContainer1.Dock = DockStyle.Fill;
                        splitContainer1.Location = new System.Drawing.Point(0, 0);
                        splitContainer1.Name = "splitContainer1";
                        splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;

                        tb_struct.Controls.Add(splitContainer1);
                        splitContainer1.Panel1.Controls.Add(gridControl);
                        // Entering the page moves focus to its grid. Tb_struct_Enter expects the
                        // split container to be the page's first control, which holds for pages
                        // that get a grid directly.
                        tb_struct.Enter += Tb_struct_Enter;
                        CellCommentControl lc = new CellCommentControl();
                        // The comment control receives the shared GridNotes, the RALDEVIK document
                        // and this control's read-only flag.
                        lc.Init(guiManager_, documentControl_, this.GridNotes, this.Document as RALDEVIK, this.ReadOnly);
                        lc.Dock = DockStyle.Fill;
                        splitContainer1.Panel2.Controls.Add(lc);

                        splitContainer1.Tag = true;
                        splitContainer1.Resize += SplitContainer_new_Resize;
                        // SetCellComment reaches the comment pane through this tag on the grid.
                        grid_data.LogText = lc;
                        grid_data.tableElement = tableElement_struct;
                        grid_data.Code = code_table;
                        dgr_new.Tag = grid_data;

                        dgr_new.ContextMenuStrip = contextMenuStripGrid;

                        // A second table with the same code makes Add throw.
                        tables_grids.Add(code_table, dgr_new);
                        

                        
                        if (row_.JSONControles.Length > 0)
                        {
                            // The comment pane gets less room when control panels are shown below.
                            splitContainer1.SplitterDistance = 210;
                        }
                        else { 
                            // SplitterDistance is the height of the top panel, so the grid gets
                            // 360 pixels when no control panes take space below.
                            splitContainer1.SplitterDistance = 360;
                        }
                        // Numeration headers get no column, so grid column indices count only the
                        // other headers.
                        foreach (IFDJsonableElement json_iterable_header in ((JsonableElement)(tableElement_struct)).CollectionsDictionary["LORRANIA_REPORT_TABLE_HEADER_STRUCT"].Items)
                        {
                            JsonableElement json_jelement_header = (JsonableElement)json_iterable_header;

                            if ((int)(json_jelement_header.PropertiesDictionary["HeaderType"].Value) != (int)BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_COLUMN_TYPE.Numeration)
                            {
                                DataGridViewColumn col = new DataGridViewColumn();
                                col.HeaderText = (json_jelement_header.PropertiesDictionary["Name"].Value).ToString();
                                col.ToolTipText = (json_jelement_header.PropertiesDictionary["Note"].Value).ToString();
                                col.Tag = json_jelement_header;
                                DataGridViewCell cell = new DataGridViewTextBoxCell();
                                // The header's DataType chooses both the column's value type and
                                // how its Excel mask is turned into a display format.
                                String frmt = (json_jelement_header.PropertiesDictionary["DataExcelMask"].Value).ToString();
                                int int_frm = (int)(json_jelement_header.PropertiesDictionary["DataType"].Value);
                                col.ValueType = getCellTypeOf(int_frm);

                                String format_final = getCellDisplayFormat(int_frm, frmt);

                                // An empty result is not applied, and the grid's default
                                // formatting is kept.
                                if (string.IsNullOrWhiteSpace(format_final) == false)
                                {
                                    col.DefaultCellStyle.Format = format_final;
                                    cell.Style.Format = format_final;
                                }
                                
                                col.CellTemplate = cell;
                                col.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                                dgr_new.Columns.Add(col);
                            }
                        }

                        JsonableElement table_data_jelement = null;

                        // The data table is found by matching the piece code, then the table code.
                        // The search stops at the first matching piece. Every structure table
                        // needs a matching data table, because its rows are read from
                        // table_data_jelement below.
                        foreach (IFDJsonableElement json_iterable_piece_data in ((JsonableElement)(j_data_root_elem)).CollectionsDictionary["RALDEVIK_PIECE"].Items)
                        {
                            JsonableElement json_jelement_piece_struct = (JsonableElement)json_iterable_piece_data;
                            if (((JsonableElement)(json_jelement_piece_struct)).PropertiesDictionary["Code"].Value.ToString() == ((JsonableElement)(pieceElement_struct)).PropertiesDictionary["Code"].Value.ToString())
                            {
                                foreach (IFDJsonableElement json_iterable_table_data in ((JsonableElement)(json_jelement_piece_struct)).CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items)
                                {
                                    JsonableElement json_jelement_table_data = (JsonableElement)json_iterable_table_data;
                                    if (((JsonableElement)(json_jelement_table_data)).PropertiesDictionary["Code"].Value.ToString() == ((JsonableElement)(tableElement_struct)).PropertiesDictionary["Code"].Value.ToString())
                                    {
                                        table_data_jelement = json_jelement_table_data;
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                        // The grid and every rule processor of this table share one
                        // DataReaderTableHelper built on the table's data element.
                        meitg.DataReadHelper = this.DataReadHelper;
                        meitg.DataReaderTableHelper = new DataReaderTableHelper(DataReadHelper,
                            table_data_jelement, true, code_piece, code_table);

                        bool IsNIT = false;
                        if (((JsonableElement)(tableElement_struct)).PropertiesDictionary.ContainsKey("NIT"))
                        {
                            if ((bool)(((JsonableElement)(tableElement_struct)).PropertiesDictionary["NIT"].Value))
                            {
                                this.HasNITData = true;
                                // NIT cells are locked only when this is the first NIT report or a
                                // previous NIT report exists, unless the table data marks
                                // IsPrevNITNull as true.
                                if(this.IsNITFirst || this.PreviouseNITReport != null)
                                {
                                    // When IsPrevNITNull is present it is cast to bool, so it must
                                    // hold a boolean.
                                    if (table_data_jelement.PropertiesDictionary.ContainsKey("IsPrevNITNull"))
                                    {
                                        if ((bool)table_data_jelement.PropertiesDictionary["IsPrevNITNull"].Value)
                                        {
                                            IsNIT = false;
                                        }
                                        else
                                        {
                                            IsNIT = true;
                                        }
                                    }
                                    else
                                    {
                                        IsNIT = true;
                                    }
                                }
                            }
                        }
                        // Each row structure item adds one grid row, even when the data has no
                        // entry for that row code. Such a row keeps empty, untagged cells and no
                        // rule processors.
                        foreach (IFDJsonableElement json_iterable_row in ((JsonableElement)(tableElement_struct)).CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"].Items)
                        {
                            JsonableElement tableElement_struct_row = (JsonableElement)json_iterable_row;
                            // row_row counts only non-numeration headers, matching the columns
                            // added above, so it is the grid column index of the current cell.
                            DataGridViewRow dgrow_new = dgr_new.Rows[dgr_new.Rows.Add()];

                            // The row header shows the row name. The Tag holds the row structure
                            // element, which getLocalCellByCodes reads the row code from.
                            dgrow_new.HeaderCell.Value = ((tableElement_struct_row).PropertiesDictionary["Name"].Value).ToString();
                            dgrow_new.Tag = (tableElement_struct_row);


                            int row_row = 0;
                            string rowCode = (tableElement_struct_row.PropertiesDictionary["Code"].Value).ToString();

                            // The row data is found by row code in the ItemsDictionary of the data
                            // table's LORRANIA_REPORT_TABLE_ROW collection.
                            JsonableElement json_jelement_row_data = null;
                            (table_data_jelement.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"] as JsonableCollection).ItemsDictionary.TryGetValue(rowCode, out json_jelement_row_data);

                            if (json_jelement_row_data != null)
                            {
                                row_row = 0;
                                bool row_numeric_count = true;
                                this.timer_load_grid_data.Stop();
                                this.timer_load_rule.Start();
                                Dictionary<string, JsonableElement> Block = null;
                                Dictionary<string, JsonableElement> NormBlock = null;
                                Dictionary<string, JsonableElement> RuleBlock = null;

                                // Each row's rule maps are fetched once here, and then each cell
                                // looks itself up in them by header code.
                                if (table_rule_element != null)
                                {
                                    Blocks.TryGetValue(rowCode, out Block);
                                    NormBlocks.TryGetValue(rowCode, out NormBlock);
                                    Rules.TryGetValue(rowCode, out RuleBlock);
                                }
                                this.timer_load_grid_data.Start();
                                this.timer_load_rule.Stop();
                                foreach (IFDJsonableElement json_iterable_cell_structs in ((JsonableElement)(tableElement_struct)).CollectionsDictionary["LORRANIA_REPORT_TABLE_HEADER_STRUCT"].Items)
                                {
                                    JsonableElement tableElement_data_cell_struct = (JsonableElement)json_iterable_cell_structs;
                                    BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_COLUMN_TYPE ct = (BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_COLUMN_TYPE)((int)(tableElement_data_cell_struct.PropertiesDictionary["HeaderType"].Value));

                                    if (ct != BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_COLUMN_TYPE.Numeration)
                                    {

                                        // color2undo collects the cell's default back colour: grey
                                        // for row-code and NoData cells, the formula colour for
                                        // formula and Block cells. It is stored as
                                        // JCellTag.DefaultCellColor.
                                        Nullable<System.Drawing.Color> color2undo = null;

                                        if (ct == BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_COLUMN_TYPE.RowCode)
                                        {
                                            // Row-code cells are grey and never receive the JSON
                                            // value; see the check before the value is assigned.
                                            dgrow_new.Cells[row_row].Style.BackColor = DefaultNoDataColor;
                                            color2undo = DefaultNoDataColor;
                                        }

                                        string cellCode = (tableElement_data_cell_struct.PropertiesDictionary["Code"].Value).ToString();
                                        // The tooltip starts as the header note, a line break,
                                        // then the row note. It becomes the JCellTag's PathNote
                                        // further below.
                                        dgrow_new.Cells[row_row].ToolTipText = (tableElement_data_cell_struct.PropertiesDictionary["Note"].Value).ToString()
                                            + Environment.NewLine + ((tableElement_struct_row).PropertiesDictionary["Note"].Value).ToString();

                                        // Every non-numeration header code must exist as a
                                        // property in the row data, otherwise the indexer throws.
                                        JsonableProperty json_jelement_cell_data = (JsonableProperty)(json_jelement_row_data.PropertiesDictionary[cellCode]);

                                        #region user_dataset

                                        JCellTag.JCellTag_enum_ValueType cellValueType = JCellTag.JCellTag_enum_ValueType.String; 
                                        bool IsExtended = false;

                                        // An extra-cell entry whose HeaderCode equals this header
                                        // overrides the cell's data type and can add a preset
                                        // value and its own mask.
                                        if (tableElement_struct_row.CollectionsDictionary.ContainsKey("LORRANIA_REPORT_ROW_EXTRACELL_STRUCT"))
                                        {
                                            JsonableElement extFieldStruct = (JsonableElement)JSONHelper.FindElementOneLevel(tableElement_struct_row.CollectionsDictionary["LORRANIA_REPORT_ROW_EXTRACELL_STRUCT"]
                                                , "LORRANIA_REPORT_ROW_EXTRACELL_STRUCT", "HeaderCode", cellCode);
                                            if (extFieldStruct != null)
                                            {
                                                IsExtended = true;
                                                // The extra cell's DataType is taken as the cell
                                                // type. The value -1 is replaced by the column type
                                                // further below.
                                                cellValueType = (JCellTag.JCellTag_enum_ValueType)((int)(extFieldStruct.PropertiesDictionary["DataType"].Value));
                                                object valAllowedNull = extFieldStruct.PropertiesDictionary["PresetValue"].Value;
                                                String frmtDS = (extFieldStruct.PropertiesDictionary["DataExcelMask"].Value).ToString();

                                                if (cellValueType != JCellTag.JCellTag_enum_ValueType.NoData)
                                                    dgrow_new.Cells[row_row].ValueType = getCellTypeOf((int)cellValueType);
                                                // A preset value is shown in place of data and turns
                                                // the cell into a NoData cell, so it becomes
                                                // read-only and grey. It is written into the JSON
                                                // only where no value is stored yet.
                                                if (valAllowedNull != null)
                                                {
                                                    if (ct == BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_COLUMN_TYPE.RowCode)
                                                    {
                                                        dgrow_new.Cells[row_row].Value = valAllowedNull;
                                                    }
                                                    else
                                                    {
                                                        if (json_jelement_cell_data.Value == null)
                                                            json_jelement_cell_data.Value = valAllowedNull;
                                                        dgrow_new.Cells[row_row].Value = valAllowedNull;
                                                    }


                                                    cellValueType = JCellTag.JCellTag_enum_ValueType.NoData;
                                                }
                                                if (cellValueType == JCellTag.JCellTag_enum_ValueType.NoData)
                                                {

                                                    dgrow_new.Cells[row_row].ReadOnly = true;
                                                    dgrow_new.Cells[row_row].Style.BackColor = DefaultNoDataColor;
                                                    color2undo = DefaultNoDataColor;

                                                }
                                                if (!string.IsNullOrWhiteSpace(frmtDS))
                                                {
                                                    // The mask's data type is taken from the extra cell
                                                    // unless it is -1 or int.MinValue, in which case the
                                                    // column's type is used.
                                                    int int_frm = (int)(extFieldStruct.PropertiesDictionary["DataType"].Value);
                                                    // Какой тип выбираем - унаследованный или свой
                                                    if (int_frm == -1 || int_frm == int.MinValue)
                                                        int_frm = (int)(tableElement_data_cell_struct.PropertiesDictionary["DataType"].Value);

                                                    dgrow_new.Cells[row_row].ValueType = getCellTypeOf(int_frm);
                                                    string format_final = getCellDisplayFormat(int_frm, frmtDS);
                                                    dgrow_new.Cells[row_row].Style.Format = format_final;
                                                }
                                            }
                                        }
                                        // A note-cell entry for this header replaces the whole
                                        // tooltip built above, including the header and row notes.
                                        if (tableElement_struct_row.CollectionsDictionary.ContainsKey("LORRANIA_REPORT_ROW_NOTECELL_STRUCT"))
                                        {
                                            JsonableElement notecellFildStruct = (JsonableElement)JSONHelper.FindElementOneLevel(tableElement_struct_row.CollectionsDictionary["LORRANIA_REPORT_ROW_NOTECELL_STRUCT"]
                                                , "LORRANIA_REPORT_ROW_NOTECELL_STRUCT", "HeaderCode", cellCode);
                                            if (notecellFildStruct != null)
                                            {
                                                dgrow_new.Cells[row_row].ToolTipText = ((notecellFildStruct).PropertiesDictionary["Note"].Value).ToString();
                                            }
                                        }
                                        // A DataType of -1 on an extra cell means the cell
                                        // inherits the column's data type. A cell that is not an
                                        // extra cell always uses the column type.
                                        if (IsExtended == false || cellValueType == (JCellTag.JCellTag_enum_ValueType)(-1))
                                            cellValueType = (JCellTag.JCellTag_enum_ValueType)((int)(tableElement_data_cell_struct.PropertiesDictionary["DataType"].Value));

                                        // The JSON property's ValueType follows the final cell
                                        // type. Decimal and Percent become decimal; Date, DateTime
                                        // and Time become DateTime; String becomes string. NoData
                                        // and any other value leave the property's type unchanged.
                                        switch (cellValueType)
                                        {
                                            case JCellTag.JCellTag_enum_ValueType.Decimal:
                                                json_jelement_cell_data.ValueType = typeof(System.Decimal);
                                                break;
                                            case JCellTag.JCellTag_enum_ValueType.Date:
                                                json_jelement_cell_data.ValueType = typeof(System.DateTime);
                                                break;
                                            case JCellTag.JCellTag_enum_ValueType.DateTime:
                                                json_jelement_cell_data.ValueType = typeof(System.DateTime);
                                                break;
                                            case JCellTag.JCellTag_enum_ValueType.Percent:
                                                json_jelement_cell_data.ValueType = typeof(System.Decimal);
                                                break;
                                            case JCellTag.JCellTag_enum_ValueType.String:
                                                json_jelement_cell_data.ValueType = typeof(System.String);
                                                break;
                                            case JCellTag.JCellTag_enum_ValueType.Time:
                                                json_jelement_cell_data.ValueType = typeof(System.DateTime);
                                                break;

                                        }



                                        #endregion

                                        // For a cell with a preset value, this assigns either the
                                        // stored JSON value, which overrides the preset on screen,
                                        // or the preset that was just written into the empty JSON
                                        // property.
                                        if (!(ct == BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_COLUMN_TYPE.RowCode))
                                            dgrow_new.Cells[row_row].Value = json_jelement_cell_data.Value;

                                        timer_load_grid_data.Stop();
                                        this.timer_load_rule.Start();
                                        JsonableElement table_rule_element_cell = null;
                                        if (table_rule_element != null)
                                        {
                                            if (Block != null)
                                            {
                                                table_rule_element_cell = null;
                                                Block.TryGetValue(cellCode, out table_rule_element_cell);

                                                if (table_rule_element_cell != null)
                                                {
                                                        // Проверка что правило применимо к сводке
                                                        bool apply = true;
                                                        // In a summary report a rule is attached only if the
                                                        // rules processor accepts its text for the base
                                                        // report code.
                                                        if (DataReadHelper.IsThisSummary)
                                                        {
                                                            string rule_text = table_rule_element_cell.PropertiesDictionary["Rule"].Value.ToString();
                                                            if (!Report.Helper.RulesProcessor.OneRuleProcessor.IsRuleOK4Summary(rule_text, DataReadHelper.BaseReportCode)) apply = false;
                                                        }
                                                        if (apply)
                                                        {
                                            // The processor receives the table's shared helper,
                                            // the data root, the cell's JSON property, its rule
                                            // element and the grid cell itself. JSONSourceTable is
                                            // set to this table's data element.
                                            OneRuleProcessorGui rp = new OneRuleProcessorGui(meitg.DataReaderTableHelper,
                                                        j_data_root_elem, json_jelement_cell_data, table_rule_element_cell,
                                                        dgrow_new.Cells[row_row]);
                                            rp.JSONSourceTable = table_data_jelement;
                                            RulesList.Add(rp);
                                            // Formula cells get a processor in RulesList and the
                                            // formula colour. The colour is also recorded as the
                                            // cell's default so a custom colour can be undone.
                                            color2undo = DefaultFormulaColor;
                                            
                                            dgrow_new.Cells[row_row].Style.BackColor = DefaultFormulaColor;
                                                        }
                                                } 
                                            }
                                            // Norm processors are added to RulesList, but the
                                            // cell's colour and color2undo are not changed for
                                            // them.
                                            if (NormBlock != null)
                                            {
                                                table_rule_element_cell = null;
                                                NormBlock.TryGetValue(cellCode, out table_rule_element_cell);

                                                if (table_rule_element_cell != null)
                                                {
                                            // The norm rule is looked up again in the table's
                                            // rules by header, row and Type "Norm". The processor
                                            // receives the element found by that search.
                                            table_rule_element_cell = (JsonableElement)JSONHelper.FindElementEx(table_rule_element, "LORRANIA_REPORT_RULE",
                                                    new string[] { "Header", "Row", "Type" }, new string[] { cellCode, rowCode, "Norm" });
                                            if (table_rule_element_cell != null)
                                            {
                                                OneRuleProcessorGui rp = new OneRuleProcessorGui(meitg.DataReaderTableHelper,
                                                            j_data_root_elem, json_jelement_cell_data, table_rule_element_cell,
                                                            dgrow_new.Cells[row_row]);
                                                rp.JSONSourceTable = table_data_jelement;
                                                RulesList.Add(rp);
                                            }                                                }
                                            }
                                            if (RuleBlock != null)
                                            {
                                                table_rule_element_cell = null;
                                                RuleBlock.TryGetValue(cellCode, out table_rule_element_cell);

                                                if (table_rule_element_cell != null)
                                                {
                                            table_rule_element_cell = (JsonableElement)JSONHelper.FindElementEx(table_rule_element, "LORRANIA_REPORT_RULE",
                                                    new string[] { "Header", "Row", "Type" }, new string[] { cellCode, rowCode, "Block" });
                                            if (table_rule_element_cell != null)
                                            {
                                                // A "Block" rule makes the cell read-only and shows
                                                // it in the formula colour.
                                                dgrow_new.Cells[row_row].ReadOnly = true;
                                                        dgrow_new.Cells[row_row].Style.BackColor = DefaultFormulaColor;
                                                        color2undo = DefaultFormulaColor;
                                            }
                                                }
                                            }
                                        }
                                        this.timer_load_rule.Stop();
                                        timer_load_grid_data.Start();
                                        // table_rule_element_cell holds whichever of the three
                                        // lookups ran last and found something. That element is
                                        // the one stored in the cell tag.
                                        if (table_rule_element_cell != null)
                                            dgrow_new.Cells[row_row].Tag = new JCellTag(json_jelement_cell_data, table_rule_element_cell);
                                        else
                                            dgrow_new.Cells[row_row].Tag = new JCellTag(json_jelement_cell_data);

                                        (dgrow_new.Cells[row_row].Tag as JCellTag).PathNote = dgrow_new.Cells[row_row].ToolTipText;
                                        (dgrow_new.Cells[row_row].Tag as JCellTag).PieceCode = code_piece;
                                        (dgrow_new.Cells[row_row].Tag as JCellTag).TableCode = code_table;
                                        (dgrow_new.Cells[row_row].Tag as JCellTag).HeaderCode = cellCode;
                                        (dgrow_new.Cells[row_row].Tag as JCellTag).RowCode = rowCode;
                                        (dgrow_new.Cells[row_row].Tag as JCellTag).CellValueType = cellValueType;
                                        (dgrow_new.Cells[row_row].Tag as JCellTag).ActiveMask = dgrow_new.Cells[row_row].Style.Format;
                                        // Set only when a default colour was chosen above, so
                                        // plain cells keep a null DefaultCellColor, which the
                                        // table-clearing action relies on.
                                        if(color2undo.HasValue)   (dgrow_new.Cells[row_row].Tag as JCellTag).DefaultCellColor = color2undo;

                                        // A stored user note is appended to the tooltip and kept
                                        // in JCellTag.Note. PathNote was set before this step, so
                                        // it does not include the note.
                                        string note = GridNotes.GetCellNote(code_piece, code_table, cellCode, rowCode);
                                        if (!string.IsNullOrWhiteSpace(note))
                                        {

                                            dgrow_new.Cells[row_row].ToolTipText = dgrow_new.Cells[row_row].ToolTipText
                                                               + Environment.NewLine + note;
                                            (dgrow_new.Cells[row_row].Tag as JCellTag).Note = note;
                                        }
                                        if (this.GridNormColors.Initialized)
                                        {
                                            GridNormItem normItem = this.GridNormColors.GetCellNorm(code_piece
                                                , code_table, cellCode, rowCode);
                                            if (normItem != null)
                                            {
                                                // With a norm present, an empty cell whose approved
                                                // value is non-zero is flagged OrangeRed. Otherwise
                                                // the value is checked against the norm: out of norm
                                                // is OrangeRed with an underline, within norm is
                                                // LightGreen.
                                                if (json_jelement_cell_data.Value == null && normItem.ApprovedValue != 0)
                                                {

                                                    dgrow_new.Cells[row_row].Style.BackColor = System.Drawing.Color.OrangeRed;
                                                }
                                                else
                                                {
                                                    // An empty cell reaches this check only when the
                                                    // approved value is 0, and Convert.ToDecimal(null)
                                                    // returns 0. A value that cannot be converted to
                                                    // decimal makes this throw.
                                                    if (!normItem.ValueIsNormal(Convert.ToDecimal(json_jelement_cell_data.Value)))
                                                    {
                                                        dgrow_new.Cells[row_row].Style.BackColor = System.Drawing.Color.OrangeRed;

                                                        // The underline font is built from the grid's
                                                        // default cell font.
                                                        Font underlineFont = new Font(dgr_new.DefaultCellStyle.Font, FontStyle.Underline);
                                                        dgrow_new.Cells[row_row].Style.Font = underlineFont;
                                                    }
                                                    else
                                                        dgrow_new.Cells[row_row].Style.BackColor = System.Drawing.Color.LightGreen;
                                                }

                                                // The approved value is put in front of both the
                                                // tooltip and PathNote, so the comment panel shows
                                                // it too.
                                                dgrow_new.Cells[row_row].ToolTipText = "Предполагаемое значение: " + normItem.ApprovedValue.ToString() + Environment.NewLine
                                                                        + dgrow_new.Cells[row_row].ToolTipText;
                                                ((JCellTag)dgrow_new.Cells[row_row].Tag).PathNote = "Предполагаемое значение: " + normItem.ApprovedValue.ToString() + Environment.NewLine
                                                    + ((JCellTag)dgrow_new.Cells[row_row].Tag).PathNote;
                                            }
                                        }
                                        // A colour the user stored for the cell overrides the norm
                                        // and default colours.
                                        Nullable<System.Drawing.Color> col = GridCollors.GetCellColor(code_piece, code_table, cellCode, rowCode);
                                        if (col.HasValue)
                                        {

                                            dgrow_new.Cells[row_row].Style.BackColor = col.Value;
                                            (dgrow_new.Cells[row_row].Tag as JCellTag).ColorValue = col;
                                        }

                                        // When the cell has both a default and a user colour, the
                                        // default is kept for reset. A NIT cell then only becomes
                                        // read-only and keeps the user colour.
                                        if (color2undo.HasValue && col.HasValue)
                                        {
                                            (dgrow_new.Cells[row_row].Tag as JCellTag).DefaultCellColor = color2undo;
                                            if (IsNIT)
                                            {
                                                
                                                dgrow_new.Cells[row_row].ReadOnly = true;
                                                
                                            }
                                        }
                                        else
                                        {
                                            // Without a user colour, a NIT cell is forced to grey
                                            // and read-only.
                                            if (IsNIT)
                                            {
                                                (dgrow_new.Cells[row_row].Tag as JCellTag).DefaultCellColor = DefaultNoDataColor;
                                                dgrow_new.Cells[row_row].Style.BackColor = (dgrow_new.Cells[row_row].Tag as JCellTag).DefaultCellColor.Value;
                                                dgrow_new.Cells[row_row].ReadOnly = true;
                                            }
                                        }
                                        // Advances only for non-numeration headers, which keeps it
                                        // aligned with the grid columns.
                                        row_row++;

                                    }


                                }
                                // Each map cleared here is the same dictionary instance held in
                                // Blocks, NormBlocks or Rules for this row code, so it is emptied
                                // there as well.
                                if (NormBlock != null) NormBlock.Clear();
                                if (RuleBlock != null) RuleBlock.Clear();
                                if (Block != null) Block.Clear();
                                NormBlock = null;
                                RuleBlock = null;
                                Block = null;

                            }
                        }



                        if (Rules != null) Rules.Clear();
                        if (NormBlocks != null) NormBlocks.Clear();
                        if (Blocks != null) Blocks.Clear(); 
                        
                        Rules = null;
                        NormBlocks = null;
                        Blocks = null;

                        // A full collection is forced after each table, once the temporary rule
                        // dictionaries are released.
                        GC.Collect();

                        // The grid is initialized only after all of its rows and cells exist.
                        meitg.IsNITFirst = this.IsNITFirst;
                        meitg.Init(tableElement_struct, pieceElement_struct);
                        // HasNITData stays true once any table set it, so every later table is
                        // also added to NITTableGrids.
                        if (this.HasNITData)
                        {
                            if (NITTableGrids == null) NITTableGrids = new List<IXRIFENTableGrid>();
                            NITTableGrids.Add(meitg);
                        }
                        if (AllTableGrids == null) AllTableGrids = new List<IXRIFENTableGrid>();
                        AllTableGrids.Add(meitg);
                        
                        // Every grid gets the same handlers. They find their state through the
                        // sender, its Tag and the cell tags.
                        dgr_new.CellBeginEdit += new DataGridViewCellCancelEventHandler(dgr_new_CellBeginEdit);
                        dgr_new.CellEndEdit += new DataGridViewCellEventHandler(dgr_new_CellEndEdit);
                        dgr_new.SelectionChanged += new EventHandler(dgr_new_SelectionChanged);
                        // Rows come only from the structure, and single selection lets the context
                        // menu handlers act on SelectedCells[0].
                        dgr_new.AllowUserToAddRows = false;
                        dgr_new.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgr_new_EditingControlShowing);
                        dgr_new.MultiSelect = false;
                        dgr_new.Enter += new EventHandler(dgr_new_Enter);
                        dgr_new.VisibleChanged += new EventHandler(dgr_new_VisibleChanged);
                        dgr_new.MouseDown += new MouseEventHandler(dgr_new_MouseDown);
                        dgr_new.DataError += new DataGridViewDataErrorEventHandler(dgr_new_DataError);
                        dgr_new.CellFormatting += new DataGridViewCellFormattingEventHandler(dgr_new_CellFormatting);
        }

        /// <summary>
        /// Re-raises the grid's reset request with this control as the sender. Nothing happens when
        /// there are no subscribers.
        /// </summary>
        private void M_report_grid_On_ResetSettings(object sender, EventArgs e)
        {
            if (On_ResetSettings!=null) On_ResetSettings(this, new EventArgs());
        }

        private bool tb_struct_entering_ = false;
        private void Tb_struct_Enter(object sender, EventArgs e)
        {
            // Entering a tab moves focus to the grid in the top half of its split container.
            // Mono raises Enter on the tab again while the grid takes the focus; that nested
            // Enter returns at once instead of selecting the grid without end.
            if (tb_struct_entering_) return;
            tb_struct_entering_ = true;
            // A page whose first control is not a split container, such as a piece tab holding a
            // nested tab control, is left alone.
            if (((sender as Control).Controls[0]) is SplitContainer){
                (((sender as Control).Controls[0] as SplitContainer).Panel1).Controls[0].Select();
            }
            tb_struct_entering_ = false;
        }

        private void SplitContainer_new_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Maps a column data type code and its Excel mask to a .NET display format. When no mask
        /// is given, the fallback always reads the report-wide mask stored under key 0, whatever
        /// the data type.
        /// </summary>
        private string getCellDisplayFormat(int int_frm, string frmt)
        {
            // Masks read from the structure also pass through here while masks_ is filled. A code
            // 0 mask is therefore stored with its commas already replaced.
            switch (int_frm)
            {
                case 0:
                   if (string.IsNullOrWhiteSpace(frmt))
                   {
                        if(masks_!=null && masks_.ContainsKey(0)) {
                            frmt = masks_[0];
                        }
                   }
                    else
                    {
                        // A comma in the mask is replaced with '.', because .NET custom numeric
                        // formats use '.' as the decimal placeholder. For example, "0,00" becomes
                        // "0.00".
                        frmt = frmt.Replace(",", ".");
                    }
               return frmt; 
                // Code 1 keeps a given mask as written, without the comma replacement. Without a
                // mask it uses masks_[0], or the culture's short date and short time patterns
                // joined by a space.
                case 1:
                   if (string.IsNullOrWhiteSpace(frmt))
                    {
                        if(masks_!=null && masks_.ContainsKey(0)) {
                            frmt = masks_[0];
                        } else
                            frmt = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern+" "+ System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
                   }
                    return frmt;
                // Code 3 with a mask replaces the commas, so "0,0%" becomes "0.0%". Without a mask
                // and without masks_[0] it gives "0.0000%", a percentage with four decimals.
                case 3:
                   if (string.IsNullOrWhiteSpace(frmt))
                    {
                        if(masks_!=null && masks_.ContainsKey(0)) {
                            frmt = masks_[0];
                        } else
                            frmt = "0.0000%";
                    }
                    else
                    {
                        return frmt.Replace(",", ".");
                    }
                    return frmt;
                case 4:
                    if (masks_!=null && masks_.ContainsKey(0))
                    {
                        frmt = masks_[0];
                        return frmt;
                    }
                    // Codes 4 and 6 ignore their own mask and use only the report mask under key
                    // 0, otherwise no format at all.
                    return string.Empty;
                // Code 5 without a mask uses masks_[0], or else the culture's short date pattern.
                // A given mask is kept as written.
                case 5:
                    if (string.IsNullOrWhiteSpace(frmt))
                    {
                        if(masks_!=null && masks_.ContainsKey(0)) {
                            frmt = masks_[0];
                        } else
                            frmt = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
                    }
                    return frmt;
                case 6:
                        if(masks_!=null && masks_.ContainsKey(0)) {
                            frmt = masks_[0];
                            return frmt;
                        }
                    return string.Empty;
                // Code 2 and any unknown code return the mask unchanged, or an empty string when
                // the mask is blank.
                default:
                    if (!string.IsNullOrWhiteSpace(frmt))
                    {
                        return frmt;
                    }
                    else {
                        return string.Empty;
                    }
            }
        }
        /// <summary>
        /// Maps the same data type codes to the grid value type. Code 2 and any unknown code fall
        /// back to string.
        /// </summary>
        private Type getCellTypeOf(int int_frm)
        {

            switch (int_frm)
            {
                case 0:
                    return typeof(decimal);
                case 1:
                    return typeof(DateTime);
                case 3:
                    return typeof(decimal); 
                case 4:
                    return typeof(string);
                case 5:
                    return typeof(DateTime);
                case 6:
                    return typeof(TimeSpan);
                default:
                    return typeof(string);
            }

        }
        /// <summary>
        /// Runs for every formatted cell. Cells without a JCellTag, such as those in rows with no
        /// data, keep the default formatting.
        /// </summary>
        private void dgr_new_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell currentCell = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex];

            if (currentCell == null) { return; }
            JCellTag jCellTag = (JCellTag)currentCell.Tag;
            if (jCellTag == null) { return; }
            if (jCellTag.CellValueType == JCellTag.JCellTag_enum_ValueType.Percent)
            {
                if (currentCell.IsInEditMode)
                {
                    if (e.Value != null)
                    {
                        // While a percent cell is in edit mode its stored fraction is shown as a
                        // whole percentage. For example, 0.125 becomes "12.5". The cast assumes
                        // the cell holds a decimal.
                        decimal value = (decimal)e.Value;
                        value = value * 100;
                        e.Value = value.ToString();
                        e.FormattingApplied = true;
                    }
                }
            }
        }

        #region Grid events

        private void buttonCheckValues_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Only the right button is handled, so the context menu opens on the cell under the
        /// pointer.
        /// </summary>
        private void dgr_new_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView dgr_new = (DataGridView)sender;
                // Select the clicked cell, using the HitTest method.
                // Otherwise, the context menu will be associated with the cell that had 
                // been selected previously. 
                DataGridView.HitTestInfo hit = dgr_new.HitTest(e.X, e.Y);
                // Header hits have negative indices and are ignored.
                if (hit != null && hit.RowIndex >= 0 && hit.ColumnIndex >= 0)
                {
                    dgr_new.ClearSelection();
                    dgr_new.Rows[hit.RowIndex].Cells[hit.ColumnIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// The error is neither rethrown nor allowed to cancel, and the cell is left empty.
        /// </summary>
        void dgr_new_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            DataGridView dgr_new = (DataGridView)sender;
            // An invalid value is replaced with null and the exception is suppressed, so bad input
            // clears the cell.
            dgr_new.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = null;
            e.ThrowException = false;
            e.Cancel = false;

        }
        void dgr_new_VisibleChanged(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// This is a linear search. Every row Tag must be a JsonableElement and every cell Tag a
        /// JCellTag, or the casts fail.
        /// </summary>
        private DataGridViewCell getLocalCellByCodes(DataGridView dgr_new, String HeaderCode, String RowCode)
        {

            foreach (DataGridViewRow dgr_row_item in dgr_new.Rows)
            {
                String row_code = ((dgr_row_item.Tag as JsonableElement).PropertiesDictionary["Code"].Value).ToString();
                if (row_code == RowCode)
                {
                    foreach (DataGridViewCell dgr_cell_item in dgr_row_item.Cells)
                    {
                        if ((dgr_cell_item.Tag as JCellTag).HeaderCode == HeaderCode)
                        {
                            return dgr_cell_item;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// A grid whose table has no notes is still marked as loaded, so the check runs only once
        /// per grid.
        /// </summary>
        private void dgr_new_Enter(object sender, EventArgs e)
        {
            DataGridView dgr_new = (DataGridView)sender;
            grid_tag_data grid_data = dgr_new.Tag as grid_tag_data;
            // Cells with comments are made bold lazily, on the first entry into each grid.
            if (!grid_data.CommentsLoaded)
            {
                if (GridNotes.TableNotes.ContainsKey(grid_data.Code))
                {
                    foreach (string ct_item in GridNotes.TableNotes[grid_data.Code].Keys)
                    {
                        // Note keys are "headerCode:rowCode".
                        String[] ct = ct_item.Split(':');
                        String hc = ct[0];
                        String rc = ct[1]; ;
                        DataGridViewCell dgr_cell_item = getLocalCellByCodes(dgr_new, hc, rc);
                        if (dgr_cell_item != null)
                        {
                            // The bold font is built from the grid's own font.
                            dgr_cell_item.Style.Font = new Font(dgr_new.Font, FontStyle.Bold);

                        }
                    }
                }
                grid_data.CommentsLoaded = true;
            }
        }
        #region Cell comments

        /// <summary>
        /// Keeps the comment pane in step with the selected cell. When the history pane exists, it
        /// also points the history pane at that cell.
        /// </summary>
        private void dgr_new_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView dgr = sender as DataGridView;


            if (dgr.SelectedCells.Count > 0)
            {
                var cell = dgr.SelectedCells[0];
                if (cell != null)
                    SetCellComment(cell);
                if (this.HistoryForm != null)
                {
                    // Methodics are parsed on demand, the first time they are needed.
                    if (JSON_Methodics == null)
                        if (this.row_.FIELD_JSONMethodics.IsEmpty == false)
                        JSON_Methodics = (JsonableElement)JSONHelper.ParseJSON(row_.JSONMethodics, "Code");

                    JCellTag jCellTag = (JCellTag)cell.Tag;
                    // Untagged cells leave the history pane showing the previous cell.
                    if (jCellTag == null) return;
                    Report.Helper.IXRIFENCellItem item = new Report.Helper.IXRIFENCellItem();
                    item.ReportCode = this.ReportCode;
                    item.PieceCode = jCellTag.PieceCode;
                    item.TableCode = jCellTag.TableCode;
                    item.RowCode = jCellTag.RowCode;
                    item.HeaderCode = jCellTag.HeaderCode;
                    this.HistoryForm.InitCell(jCellTag, ((BELLERIA.BLL.Document.Row)this.report_info).Document as RALDEVIK, this.DataReadHelper,
                        (JsonableElement)this.JSON_Data, (JsonableElement)this.JSON_Struct, this.JSON_Rules,
                        this.JSON_Methodics, this.ReportCode);
                }
            }
        }

        /// <summary>
        /// Rebuilds the cell's tooltip from its tag and passes the same text, with the tag and the
        /// cell, to the grid's comment pane. Untagged cells are ignored.
        /// </summary>
        private void SetCellComment(DataGridViewCell cell)
        {
            DataGridView dgr_sender = ((cell.DataGridView) as DataGridView);
            JCellTag jcell = ((JCellTag)cell.Tag);
            if (jcell == null) return;
            // The tooltip combines the path note and the user note, separated by a line break.
            String commentStr = jcell.PathNote + Environment.NewLine + jcell.Note;

            cell.ToolTipText = commentStr;
            if (cell != null)
            {
                (((dgr_sender).Tag as grid_tag_data).LogText as CellCommentControl).SetComment(jcell, cell, commentStr);
            }
        }
        private void checkChangedCell4Color(DataGridViewCell cell)
        {
            Guid CofficientVerified = new Guid("672f159b-8939-4247-99db-bec5f0afa266");
            JCellTag jcell = ((JCellTag)cell.Tag);
            if (this.Document == null) return;
            // This Guid equals StatusID_Utverzhdenie. In that status every edit marks the cell red
            // and stores the colour, unless the cell is already red.
            if (this.Document.StatusID == CofficientVerified)
            {
                if (jcell.ColorValue == System.Drawing.Color.Red) return;
                addCellColor(System.Drawing.Color.Red, cell);

            }
        }

        /// <summary>
        /// Writes a colour row for the cell, creating or reusing it, and saves that row. It then
        /// records the colour in the tag and on the cell, so a later call finds ColorValue set and
        /// searches for the existing row.
        /// </summary>
        private void addCellColor(System.Drawing.Color color, DataGridViewCell cell)
        {
            RALDEVIK_COLORS row = null;
            JCellTag jcell = ((JCellTag)cell.Tag);
            // ColorValue being null means no colour row exists yet. Otherwise the matching row is
            // searched for and updated, and a new row is created only if none matches.
            if (jcell.ColorValue == null)
            {
                row = ((RALDEVIK)Document).RALDEVIK_COLORSCollection.NewRow();
            }
            else
            {
                foreach (RALDEVIK_COLORS mrc in ((RALDEVIK)Document).RALDEVIK_COLORSCollection.UnfilteredRows)
                {
                    if (mrc.PieceCode == jcell.PieceCode && mrc.TableCode == jcell.TableCode
                        && mrc.HeaderCode == jcell.HeaderCode && mrc.RowCode == jcell.RowCode)
                    {
                        row = mrc;
                        break;
                    }
                }
                if (row == null)
                    row = ((RALDEVIK)Document).RALDEVIK_COLORSCollection.NewRow();

            }
            row.PieceCode = jcell.PieceCode;
            row.TableCode = jcell.TableCode;
            row.HeaderCode = jcell.HeaderCode;
            row.RowCode = jcell.RowCode;
            // The colour is stored in the form ColorHelper.Color4XML produces.
            row.ColorCode = ColorHelper.Color4XML(color);
            // Each colour change is saved to the document at once, independent of the report Save
            // button.
            row.Save();
            jcell.ColorValue = color;
            cell.Style.BackColor = color;
        }
        #endregion
        /// <summary>
        /// Writes the edited grid value back into the cell's JSON property. It first unhooks the
        /// numeric key filter, then returns for read-only reports and untagged cells. Empty values
        /// clear the JSON, decimal and percent values are converted and scaled, text is parsed, and
        /// date, time and string values are copied. Each writing path enables Save and runs the
        /// status-based colour check.
        /// </summary>
        private void dgr_new_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (this.tb_edit_control != null)
            {
                this.tb_edit_control.KeyPress -= new KeyPressEventHandler(ColumnNumercic_KeyPress);
                this.tb_edit_control = null;
            }
            if (this.readOnly_) return;

            DataGridViewCell currentCell = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex];
            JCellTag jcellTag = (JCellTag)currentCell.Tag;
            if (jcellTag == null) return;
            // ValueProperty is the property in JSON_Data that this cell was built from, so writing
            // it changes the report data directly.
            JsonableProperty json_cell_value = ((JCellTag)currentCell.Tag).ValueProperty;


            // Clearing a cell, whether to null or DBNull, clears the JSON value. Nothing happens
            // if the JSON value was already empty.
            if (currentCell.Value == null || currentCell.Value.Equals( DBNull.Value))
            {
                if (json_cell_value.Value == null) return;
                IsChanged_ = true;
                json_cell_value.Value = null;

                this.okButtons1.ButtonSaveEnabled = true;
                checkChangedCell4Color(currentCell);
            }
            else
            {
                String str_cell_value = String.Empty;
                if (currentCell.Value != null)
                    str_cell_value = currentCell.Value.ToString();
                else
                {
                    if (json_cell_value != null)
                    {
                        json_cell_value.Value = null;
                        IsChanged_ = true;
                        this.okButtons1.ButtonSaveEnabled = true;
                        checkChangedCell4Color(currentCell);
                        return;
                    }
                }

                if (json_cell_value != null)
                {
                    if (currentCell.Value == null)
                    {
                        json_cell_value.Value = null;
                        this.okButtons1.ButtonSaveEnabled = true;
                        checkChangedCell4Color(currentCell);
                    }
                    else
                    {
                        // The branch is chosen by the cell type recorded at build time, not by the
                        // runtime type of the value.
                        switch (jcellTag.CellValueType)
                        {
                            case JCellTag.JCellTag_enum_ValueType.Decimal:
                            case JCellTag.JCellTag_enum_ValueType.Percent:
                                if (currentCell.Value is decimal)
                                {
                                    // The percent value is divided by 100 only if it changed since
                                    // CellBeginEdit, because the editor shows the stored fraction
                                    // times 100. For example, 0.125 is edited as 12.5, and typing
                                    // 12.5 stores 0.125 again. An unchanged value is not divided
                                    // twice.
                                    if (jcellTag.CellValueType == JCellTag.JCellTag_enum_ValueType.Percent
                                         && last_cell_value != currentCell.Value
                                        ) currentCell.Value = (decimal)(currentCell.Value) / 100;
                                    json_cell_value.Value = (decimal)(currentCell.Value);
                                    this.okButtons1.ButtonSaveEnabled = true;
                                    checkChangedCell4Color(currentCell);
                                    return;
                                }
                                else if (currentCell.Value is Single)
                                {
                                    if (jcellTag.CellValueType == JCellTag.JCellTag_enum_ValueType.Percent)
                                    {
                                        // Single values from the editor are converted to decimal.
                                        // Percent cells are scaled down by 100 on every edit.
                                        currentCell.Value = (decimal)((Single)(currentCell.Value)) / 100;
                                        json_cell_value.Value = (decimal)(currentCell.Value);
                                    }
                                    else
                                    {
                                        json_cell_value.Value = (decimal)((Single)(currentCell.Value));
                                    }

                                    this.okButtons1.ButtonSaveEnabled = true;
                                    checkChangedCell4Color(currentCell);
                                    return;
                                }
                                // For a percent cell, typing "12.5" in a culture that uses "." as
                                // the separator parses to 12.5, then stores 0.125 in both the cell
                                // and the JSON.
                                Decimal newValue = 0;
                                // Text is parsed as decimal; a percent is scaled down by 100 as in
                                // the branches above. The change flag is raised only when there was
                                // no previous value or the value differs.
                                if (Decimal.TryParse(str_cell_value, out newValue))
                                {
                                    if (jcellTag.CellValueType == JCellTag.JCellTag_enum_ValueType.Percent)
                                        currentCell.Value = newValue = newValue / 100;
                                    if (json_cell_value.Value == null)
                                    {
                                        IsChanged_ = true;
                                        json_cell_value.Value = newValue;
                                        this.okButtons1.ButtonSaveEnabled = true;
                                        checkChangedCell4Color(currentCell);
                                        return;
                                    }
                                    Decimal prevValue = 0;
                                    // The previous value is compared through its string form. When
                                    // the value is unchanged or the text does not parse, the
                                    // switch ends without writing, and the lines after it still
                                    // enable Save and run the colour check.
                                    if (Decimal.TryParse((json_cell_value.Value).ToString(), out prevValue))
                                    {
                                        if (newValue != prevValue)
                                        {
                                            IsChanged_ = true;
                                            json_cell_value.Value = newValue;
                                            this.okButtons1.ButtonSaveEnabled = true;
                                            checkChangedCell4Color(currentCell);
                                            return;
                                        }
                                    }
                                }
                                break;
                            case JCellTag.JCellTag_enum_ValueType.DateTime:
                            case JCellTag.JCellTag_enum_ValueType.String:
                            case JCellTag.JCellTag_enum_ValueType.Date:
                            case JCellTag.JCellTag_enum_ValueType.Time:
                                // Date, time and string values are written to the JSON as the cell
                                // holds them.
                                json_cell_value.Value = currentCell.Value;
                                break;
                        }
                    }
                    this.okButtons1.ButtonSaveEnabled = true;
                    checkChangedCell4Color(currentCell);
                }
            }
        }

        /// <summary>
        /// Value the cell held when editing began. It is overwritten by each new edit.
        /// </summary>
        object last_cell_value = null;
        /// <summary>
        /// For date, date-time and time cells, a DateTimePicker is laid over the cell while the
        /// grid's own edit still begins underneath. The picker's Leave handler writes the chosen
        /// value back into the cell.
        /// </summary>
        private void dgr_new_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridView dgr_sender = sender as DataGridView;

            // last_cell_value is captured before editing; the percent check in CellEndEdit
            // compares against it.
            last_cell_value = dgr_sender[e.ColumnIndex, e.RowIndex].Value;
            if (this.cellDateTimePicker != null)
            {
                // A picker still open from a previous cell is committed and removed before a new
                // edit begins.
                CellDateTimePicker_Leave(dgr_sender, new EventArgs());
                
            }

            JCellTag cellTag = dgr_sender.CurrentCell.Tag as JCellTag;
            if (cellTag == null) return;
            // Get the bounds for the full cell area.
            if (cellTag.CellValueType == JCellTag.JCellTag_enum_ValueType.DateTime
                    || cellTag.CellValueType == JCellTag.JCellTag_enum_ValueType.Date
                    || cellTag.CellValueType == JCellTag.JCellTag_enum_ValueType.Time)
            {

                // The picker is placed at the cell's displayed rectangle and given the cell's
                // width.
                Rectangle cell_bounds = dgr_sender.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);

                this.cellDateTimePicker = new DateTimePicker();
                
                switch (cellTag.CellValueType)
                {

                    case JCellTag.JCellTag_enum_ValueType.Date:
                        this.cellDateTimePicker.Format = DateTimePickerFormat.Custom;
                        this.cellDateTimePicker.CustomFormat = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
                        if (dgr_sender.CurrentCell.Value != null)
                            this.cellDateTimePicker.Value = ((DateTime)(dgr_sender.CurrentCell.Value));
                        break;
                    case JCellTag.JCellTag_enum_ValueType.Time:
                        this.cellDateTimePicker.Format = DateTimePickerFormat.Time;
                        this.cellDateTimePicker.ShowUpDown = true;
                        if (dgr_sender.CurrentCell.Value != null)
                            this.cellDateTimePicker.Value = DateTime.Now.Date.Add(TimeSpan.Parse(dgr_sender.CurrentCell.Value.ToString()));
                        break;
                    case JCellTag.JCellTag_enum_ValueType.DateTime:
                        this.cellDateTimePicker.Format = DateTimePickerFormat.Custom;
                        this.cellDateTimePicker.CustomFormat = System.Globalization.DateTimeFormatInfo.CurrentInfo.FullDateTimePattern;
                        if (dgr_sender.CurrentCell.Value != null) this.cellDateTimePicker.Value = ((DateTime)(dgr_sender.CurrentCell.Value));
                        break;
                    
                }
                


                // The picker is kept hidden while it is added and positioned, then shown on top of
                // the grid.
                this.cellDateTimePicker.Visible = false;
                dgr_sender.Controls.Add(this.cellDateTimePicker);
                
                this.cellDateTimePicker.Location = cell_bounds.Location;
                this.cellDateTimePicker.Width = cell_bounds.Width;

                
                this.cellDateTimePicker.Visible = true;
                this.cellDateTimePicker.BringToFront();

                // The Tag tells the Leave handler which cell the chosen value belongs to.
                this.cellDateTimePicker.Tag = dgr_sender.CurrentCell;
                cellDateTimePicker.Leave += CellDateTimePicker_Leave;
            }
        }
        /// <summary>
        /// Copies the picker value into the cell in the form the cell type needs: the date part for
        /// Date, the time of day as a TimeSpan for Time, and the full value for DateTime. The
        /// picker is removed from the grid first and disposed last, leaving cellDateTimePicker
        /// null. CellBeginEdit calls it as well.
        /// </summary>
        private void CellDateTimePicker_Leave(object sender, EventArgs e)
        {
            JCellTag jcell = (((cellDateTimePicker.Tag as DataGridViewCell).Tag )as JCellTag);
            (cellDateTimePicker.Tag as DataGridViewCell).DataGridView.Controls.Remove((cellDateTimePicker));

            switch (jcell.CellValueType)
            {

                case JCellTag.JCellTag_enum_ValueType.Date:
                    (cellDateTimePicker.Tag as DataGridViewCell).Value = cellDateTimePicker.Value.Date;
                    break;
                case JCellTag.JCellTag_enum_ValueType.Time:
                    (cellDateTimePicker.Tag as DataGridViewCell).Value = cellDateTimePicker.Value.TimeOfDay;
                    break;
                case JCellTag.JCellTag_enum_ValueType.DateTime:
                    (cellDateTimePicker.Tag as DataGridViewCell).Value = cellDateTimePicker.Value;
                    break;

            }

            // EndEdit raises CellEndEdit, which writes the picked value into the JSON.
            if ((cellDateTimePicker.Tag as DataGridViewCell).IsInEditMode)
            {
                (cellDateTimePicker.Tag as DataGridViewCell).DataGridView.EndEdit();
            }
            cellDateTimePicker.Leave -= CellDateTimePicker_Leave;

            cellDateTimePicker.Visible = false;
            cellDateTimePicker.Tag = null;
            cellDateTimePicker.Dispose();
            cellDateTimePicker = null;
        }



        /// <summary>
        /// The grid can reuse one editing control across cells, so the filter is removed before it
        /// may be added again.
        /// </summary>
        private void dgr_new_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Attach the KeyPress event to the event handler, and ensure
            // that it is not attached more than once per event handler.

            e.Control.KeyPress -= new KeyPressEventHandler(ColumnNumercic_KeyPress);

            JCellTag jCellTag = (JCellTag)((sender as DataGridView).CurrentCell.Tag);
            if (jCellTag == null) return;
            // Only cells whose type is enum value 0 or Percent get the numeric key filter.
            if (jCellTag.CellValueType == 0 || jCellTag.CellValueType == JCellTag.JCellTag_enum_ValueType.Percent)
            {
                if (tb_edit_control != null)
                {
                    tb_edit_control.KeyPress -= new KeyPressEventHandler(ColumnNumercic_KeyPress);
                    tb_edit_control = null;
                }

                tb_edit_control = e.Control as TextBox;
                if (tb_edit_control != null)
                {
                    // The editor's Tag receives the Tag of the column being edited, which holds
                    // the header structure element.
                    tb_edit_control.Tag = ((sender as DataGridView).Columns[(sender as DataGridView).CurrentCell.ColumnIndex] as DataGridViewBand).Tag;
                    // Add the event handler. 
                    tb_edit_control.KeyPress += new KeyPressEventHandler(ColumnNumercic_KeyPress);
                }
            }


        }
        /// <summary>
        /// For example, in a culture whose separator is ",", typing "." becomes ",". A second
        /// separator is dropped, and any other key that is neither a digit nor a control key, such
        /// as a letter or a minus sign, is suppressed.
        /// </summary>
        private void ColumnNumercic_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Both ',' and '.' are mapped to the current culture's decimal separator, so either
            // key types a separator.
            if (e.KeyChar == ',' || e.KeyChar == '.') e.KeyChar = Convert.ToChar(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

            if (e.KeyChar == Convert.ToChar(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
            {
                if (sender is DataGridViewTextBoxEditingControl)
                {
                    // A second decimal separator is rejected once the text already contains one.
                    if ((sender as DataGridViewTextBoxEditingControl).Text.Contains(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            if (!Char.IsControl(e.KeyChar)
                && !Char.IsDigit(e.KeyChar))
            {
                // Determine whether the keystroke is a separator.
                if (e.KeyChar == Convert.ToChar(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                {
                    if ((sender is DataGridViewTextBoxCell))
                    {
                        if (!((sender as DataGridViewTextBoxCell).Value.ToString().Contains(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)))
                            e.Handled = false;
                    }
                }
                else
                {
                    // The keystroke was not valid, so suppress it.
                    e.Handled = true;
                }
            }
        }
        #endregion



        #region Controls events
        /// <summary>
        /// The Save button writes the data row directly.
        /// </summary>
        private void okButtons1_Save_Click(object sender, EventArgs e)
        {
            SaveData();


        }


        /// <summary>
        /// Serializes the whole data tree into the row and saves the row. Nothing is written when
        /// no data has been loaded.
        /// </summary>
        protected virtual void SaveData()
        {
            // Save is disabled before writing, so it stays off even when there is nothing to
            // store.
            this.okButtons1.ButtonSaveEnabled = false;
            if (this.JSON_Data != null && this.row_ != null)
            {
                // Only the JSON data is serialized back into the row; colours and comments are
                // separate document rows.
                row_.ReportJSONData = JSON_Data.GetJSON();
                this.row_.Save();
            }

        }


        #region General ContextMenu elements
        /// <summary>
        /// Opens a row form for a new comment row pre-filled with the selected cell's codes and
        /// path note. Any exception in this handler is swallowed.
        /// </summary>
        private void toolStripMenuItemComment_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
                ContextMenuStrip cs = (ContextMenuStrip)tsmi.Owner;
                DataGridView dgrv = (DataGridView)cs.SourceControl;

                DataGridViewCell cell = dgrv.SelectedCells[0];
                JCellTag jCell = (JCellTag)cell.Tag;

                RALDEVIK doc = (RALDEVIK)this.Document;

                RALDEVIK_COMMENTS commentRow = doc.RALDEVIK_COMMENTSCollection.NewRow();

                commentRow.PieceCode = jCell.PieceCode;
                commentRow.TableCode = jCell.TableCode;
                commentRow.HeaderCode = jCell.HeaderCode;
                commentRow.RowCode = jCell.RowCode;
                commentRow.AditionalNote = jCell.PathNote;
                IRowForm rowForm = guiManager_.RowForm(commentRow, documentControl_, false, "Введите комментарий");
                DialogResult dr = rowForm.ShowDialogForm();
                if (dr != DialogResult.OK)
                {
                    // A cancelled dialog removes the new comment row. The notes are then reloaded
                    // from the document so the tooltip matches.
                    commentRow.Delete();
                }

                // The notes are read again from the document whether the dialog was confirmed or
                // cancelled.
                GridNotes.Init((RALDEVIK)Document);
                jCell.Note = GridNotes.GetCellNote(jCell.PieceCode, jCell.TableCode, jCell.HeaderCode, jCell.RowCode);
                cell.ToolTipText = jCell.PathNote + Environment.NewLine + jCell.Note;

            }
            catch { }
        }
        /// <summary>
        /// Lets the user pick a colour and stores it for the selected cell through addCellColor.
        /// Any exception is swallowed.
        /// </summary>
        private void toolStripMenuItemColor_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
                ContextMenuStrip cs = (ContextMenuStrip)tsmi.Owner;
                DataGridView dgrv = (DataGridView)cs.SourceControl;
                DataGridViewCell cell = dgrv.SelectedCells[0];
                JCellTag jCell = (JCellTag)cell.Tag;

                if (colorDialogCommon.ShowDialog() == DialogResult.OK)
                {
                    Color selectedColor = colorDialogCommon.Color;
                    addCellColor(selectedColor, cell);

                }
            }
            catch { }
        }
        /// <summary>
        /// Deletes the colour row matching the selected cell's four codes, if one exists. When
        /// there is none, the cell is left as it is.
        /// </summary>
        private void ToolStripMenuItemResetColor_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
                ContextMenuStrip cs = (ContextMenuStrip)tsmi.Owner;
                DataGridView dgrv = (DataGridView)cs.SourceControl;
                DataGridViewCell cell = dgrv.SelectedCells[0];
                JCellTag jCell = (JCellTag)cell.Tag;
                RALDEVIK_COLORS row = null;
                foreach (RALDEVIK_COLORS mrc in ((RALDEVIK)Document).RALDEVIK_COLORSCollection.UnfilteredRows)
                {
                    if (mrc.PieceCode == jCell.PieceCode && mrc.TableCode == jCell.TableCode
                        && mrc.HeaderCode == jCell.HeaderCode && mrc.RowCode == jCell.RowCode)
                    {
                        row = mrc;
                        break;
                    }
                }
                if (row != null)
                {
                    row.Delete();
                    jCell.ColorValue = null;
                    // Resetting restores the grid default back colour, not the cell's recorded
                    // default colour.
                    cell.Style.BackColor = dgrv.DefaultCellStyle.BackColor;
                }
            }
            catch { }
        }
        /// <summary>
        /// Deletes every comment row for the selected cell's four codes, not only the newest one,
        /// then reloads the notes and rebuilds the tooltip.
        /// </summary>
        private void deleteAllCommentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
                ContextMenuStrip cs = (ContextMenuStrip)tsmi.Owner;
                DataGridView dgrv = (DataGridView)cs.SourceControl;

                DataGridViewCell cell = dgrv.SelectedCells[0];
                JCellTag jCell = (JCellTag)cell.Tag;

                RALDEVIK doc = (RALDEVIK)this.Document;


                List<IRow> rows2delete = new List<IRow>();
                foreach (RALDEVIK_COMMENTS commentRow in doc.RALDEVIK_COMMENTSCollection.UnfilteredRows)
                {
                    if (
                        commentRow.PieceCode == jCell.PieceCode
                        && commentRow.TableCode == jCell.TableCode
                        && commentRow.HeaderCode == jCell.HeaderCode
                        && commentRow.RowCode == jCell.RowCode
                        )
                    {
                        rows2delete.Add(commentRow);
                    }
                }
                foreach (IRow dr_item in rows2delete)
                {
                    // Rows are collected first and deleted afterwards, so the collection is not
                    // changed while it is being enumerated.
                    dr_item.Delete();
                }
                rows2delete.Clear();
                rows2delete = null;

                GridNotes.Init((RALDEVIK)Document);
                jCell.Note = GridNotes.GetCellNote(jCell.PieceCode, jCell.TableCode, jCell.HeaderCode, jCell.RowCode);
                cell.ToolTipText = jCell.PathNote + Environment.NewLine + jCell.Note;

            }
            catch { }
        }
        #endregion
        #endregion




        /// <summary>
        /// Runs every rule processor once more, in list order.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            foreach (OneRuleProcessorGui rp in RulesList)
            {
                rp.RecalculateDataNoOutput();
            }
        }


        /// <summary>
        /// Entering the control reports it as the active item to the surrounding UI.
        /// </summary>
        private void RaldeVikGrid_Enter(object sender, EventArgs e)
        {
            base.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }
        /// <summary>
        /// Public way to raise the same active-item notification from outside this control.
        /// </summary>
        public void RiseSelect()
        {
            base.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }
        /// <summary>
        /// The first click parses the methodics if needed, builds the selected cell's history text
        /// into LastHistory, and creates and docks the history pane. Later clicks only bring an
        /// existing auto-hidden pane back into view. Exceptions are swallowed.
        /// </summary>
        private void historyToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                if (this.HistoryForm == null)
                {
                    if(JSON_Methodics == null)
                        if (this.row_.FIELD_JSONMethodics.IsEmpty == false)
                        JSON_Methodics = (JsonableElement)JSONHelper.ParseJSON(row_.JSONMethodics, "Code");

                    ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
                    ContextMenuStrip cs = (ContextMenuStrip)tsmi.Owner;
                    DataGridView dgr = (DataGridView)cs.SourceControl;
                    DataGridViewCell cell = dgr.SelectedCells[0];
                    JCellTag jCell = (JCellTag)cell.Tag;
                    Report.Helper.IXRIFENCellItem item = new Report.Helper.IXRIFENCellItem();
                    item.ReportCode = this.ReportCode;
                    item.PieceCode = jCell.PieceCode;
                    item.TableCode = jCell.TableCode;
                    item.RowCode = jCell.RowCode;
                    item.HeaderCode = jCell.HeaderCode;
                    string log = IXRIFEN.Report.Helper.OnceCellHistory.GetCellHistory(((BELLERIA.BLL.Document.Row)this.report_info).Document as RALDEVIK, this.DataReadHelper,
                        (JsonableElement)this.JSON_Data, (JsonableElement)this.JSON_Struct, this.JSON_Rules, this.JSON_Methodics,
                        item);
                    jCell.LastHistory = log;
                    this.HistoryForm = new HistoryForm();
                    this.HistoryForm.InitCell(jCell, ((BELLERIA.BLL.Document.Row)this.report_info).Document as RALDEVIK, this.DataReadHelper,
                        (JsonableElement)this.JSON_Data, (JsonableElement)this.JSON_Struct, this.JSON_Rules,
                        this.JSON_Methodics, this.ReportCode);

                    // The pane's close button is hidden, so it stays available until the control
                    // is disposed.
                    this.HistoryForm.CloseButtonVisible = false;

                    this.HistoryForm.Show(this.dockPanel1, DockState.DockRightAutoHide);
                    // Making it the active auto-hide content slides the pane into view at once.
                    this.dockPanel1.ActiveAutoHideContent = this.HistoryForm;
                }
                else
                {
                    try
                    {
                        if (!this.HistoryForm.IsActivated)
                        {
                            // An existing history pane is only brought into view when it is
                            // auto-hidden and not active.
                            if (this.HistoryForm.DockState == DockState.DockLeftAutoHide || this.HistoryForm.DockState == DockState.DockRightAutoHide ||
                                this.HistoryForm.DockState == DockState.DockTopAutoHide || this.HistoryForm.DockState == DockState.DockBottomAutoHide)
                                this.dockPanel1.ActiveAutoHideContent = this.HistoryForm;
                        }
                    }
                    catch { }
                }
            }
            catch { }
        }
        /// <summary>
        /// Unlike the other methodics parsing, this reads the field from the document's first
        /// RALDEVIK_DATA row instead of row_.
        /// </summary>
        private JsonableElement GetJSONMethodics()
        {
            if (JSON_Methodics != null) return JSON_Methodics;
            // jsm_checked ensures the parse is tried only once, even when it yields null.
            if (jsm_checked) return null;
            jsm_checked = true;
            JSON_Methodics = (JsonableElement)JSONHelper.ParseJSON(
                    ((((BELLERIA.BLL.Document.Row)this.report_info).Document as RALDEVIK).RALDEVIK_DATACollection[0, true]).JSONMethodics, "Code");
            return JSON_Methodics;
        }
        bool jsm_checked = false;
        /// <summary>
        /// Asks for confirmation, then walks every row and cell while a progress form counts rows.
        /// In both the JSON and the grid it clears the value of each tagged cell that is not NoData
        /// and has no default colour.
        /// </summary>
        private void clearTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            ContextMenuStrip cs = (ContextMenuStrip)tsmi.Owner;
            DataGridView dgr = (DataGridView)cs.SourceControl;
            if (dgr != null)
            {
                if (System.Windows.Forms.MessageBox.Show(Resources.IXRIFEN.Strings.Resource.QUESTION_CLEAR_TABLE,
                    string.Empty, MessageBoxButtons.YesNo) == 
                    DialogResult.Yes)
                {

                    // The informer form shows the progress counter that inf drives.
                    FormInformerClientMRPP informer = new FormInformerClientMRPP();
                    IXRIFEN.Report.Helper.IXRIFENInformerBase inf = new Report.Helper.IXRIFENInformerBase();
                    informer.Init(inf, Resources.IXRIFEN.Strings.Resource.INFO_CLEAR_TABLE);
                    informer.Show();
                    // The progress counter is sized to the row count and ticks once per row.
                    inf.Do_OnCounterSet(dgr.Rows.Count);
                    int tick = 0;
                    bool AnyClear = false;
                    foreach (DataGridViewRow dgrr in dgr.Rows)
                    {
                        tick++;
                        inf.Do_OnCounterTick(tick,"строка "+ tick.ToString());
                        foreach (DataGridViewCell dgrc in dgrr.Cells)
                        {
                            JCellTag jcellTag = (JCellTag)dgrc.Tag;
                            if (jcellTag != null && jcellTag.CellValueType != JCellTag.JCellTag_enum_ValueType.NoData)
                            {
                                // Cells with a default colour are skipped, so row codes, formulas,
                                // NoData and NIT cells keep their values.
                                if (jcellTag.DefaultCellColor == null)
                                {
                                    jcellTag.ValueProperty.Value = null;
                                    dgrc.Value = null;
                                    AnyClear = true;
                                }
                            }
                        }
                    }
                    // The progress form is closed before the change flags are updated.
                    informer.Close();
                    // Clearing counts as a change only on an editable report where at least one
                    // cell was cleared.
                    if (readOnly_ == false & AnyClear)
                    {
                        IsChanged_ = true;
                        this.okButtons1.ButtonSaveEnabled = true;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Document custom objects are removed after the base dispose.
            CleanResources(disposing);
        }

        /// <summary>
        /// Designer layout: the context menu shared by every grid, the History item hidden until
        /// load enables it, the hidden button1, and the dock panel that Init later fills with
        /// panelMain.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlJSONReport = new System.Windows.Forms.TabControl();
            this.contextMenuStripGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemComment = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemColor = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemResetColor = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAllCommentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorDialogCommon = new System.Windows.Forms.ColorDialog();
            this.button1 = new System.Windows.Forms.Button();
            this.dockPanel1 = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.okButtons1 = new BELLERIA.GUI.Win.Common.OkButtons();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.clearTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripGrid.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlJSONReport
            // 
            this.tabControlJSONReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlJSONReport.Location = new System.Drawing.Point(0, 0);
            this.tabControlJSONReport.Name = "tabControlJSONReport";
            this.tabControlJSONReport.SelectedIndex = 0;
            this.tabControlJSONReport.Size = new System.Drawing.Size(1165, 530);
            this.tabControlJSONReport.TabIndex = 1;
            // 
            // contextMenuStripGrid
            // 
            this.contextMenuStripGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemComment,
            this.toolStripMenuItemColor,
            this.ToolStripMenuItemResetColor,
            this.deleteAllCommentsToolStripMenuItem,
            this.historyToolStripMenuItem,
            this.toolStripSeparator1,
            this.clearTableToolStripMenuItem});
            this.contextMenuStripGrid.Name = "contextMenuStripGrid";
            this.contextMenuStripGrid.ShowImageMargin = false;
            this.contextMenuStripGrid.Size = new System.Drawing.Size(185, 164);
            // 
            // toolStripMenuItemComment
            // 
            this.toolStripMenuItemComment.Name = "toolStripMenuItemComment";
            this.toolStripMenuItemComment.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItemComment.Text = "Добавить коментарий";
            this.toolStripMenuItemComment.Click += new System.EventHandler(this.toolStripMenuItemComment_Click);
            // 
            // toolStripMenuItemColor
            // 
            this.toolStripMenuItemColor.Name = "toolStripMenuItemColor";
            this.toolStripMenuItemColor.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItemColor.Text = "Цвет";
            this.toolStripMenuItemColor.Click += new System.EventHandler(this.toolStripMenuItemColor_Click);
            // 
            // ToolStripMenuItemResetColor
            // 
            this.ToolStripMenuItemResetColor.Name = "ToolStripMenuItemResetColor";
            this.ToolStripMenuItemResetColor.Size = new System.Drawing.Size(184, 22);
            this.ToolStripMenuItemResetColor.Text = "Сбросить цвет";
            this.ToolStripMenuItemResetColor.Click += new System.EventHandler(this.ToolStripMenuItemResetColor_Click);
            // 
            // deleteAllCommentsToolStripMenuItem
            // 
            this.deleteAllCommentsToolStripMenuItem.Name = "deleteAllCommentsToolStripMenuItem";
            this.deleteAllCommentsToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.deleteAllCommentsToolStripMenuItem.Text = "Удалить все коментарии";
            this.deleteAllCommentsToolStripMenuItem.Click += new System.EventHandler(this.deleteAllCommentsToolStripMenuItem_Click);
            // 
            // historyToolStripMenuItem
            // 
            this.historyToolStripMenuItem.Name = "historyToolStripMenuItem";
            this.historyToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.historyToolStripMenuItem.Text = "История";
            this.historyToolStripMenuItem.Visible = false;
            this.historyToolStripMenuItem.Click += new System.EventHandler(this.historyToolStripMenuItem_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.button1.Location = new System.Drawing.Point(4, 549);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dockPanel1
            // 
            this.dockPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel1.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingSdi;
            this.dockPanel1.Location = new System.Drawing.Point(0, 0);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.Size = new System.Drawing.Size(1165, 586);
            this.dockPanel1.TabIndex = 6;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.tabControlJSONReport);
            this.panelMain.Controls.Add(this.okButtons1);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1165, 586);
            this.panelMain.TabIndex = 9;
            // 
            // okButtons1
            // 
            this.okButtons1.AllowIcons = true;
            this.okButtons1.AutoCloseForm = false;
            this.okButtons1.ButtonApplyVisible = false;
            this.okButtons1.ButtonCancelVisible = false;
            this.okButtons1.ButtonOKEnabled = false;
            this.okButtons1.ButtonOKVisible = false;
            this.okButtons1.ButtonSaveAndCloseVisible = false;
            this.okButtons1.ButtonSaveEnabled = false;
            this.okButtons1.ButtonSaveVisible = true;
            this.okButtons1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okButtons1.InterfaceResource = null;
            this.okButtons1.Location = new System.Drawing.Point(0, 530);
            this.okButtons1.Name = "okButtons1";
            this.okButtons1.OverrideCancel_ToolTip = "";
            this.okButtons1.OverrideOK_ToolTip = "";
            this.okButtons1.OverrideSave_ToolTip = "";
            this.okButtons1.OverrideSaveAndClose_ToolTip = "";
            this.okButtons1.Size = new System.Drawing.Size(1165, 56);
            this.okButtons1.TabIndex = 8;
            this.okButtons1.Save_Click += new System.EventHandler(this.okButtons1_Save_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(181, 6);
            // 
            // clearTableToolStripMenuItem
            // 
            this.clearTableToolStripMenuItem.Name = "clearTableToolStripMenuItem";
            this.clearTableToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.clearTableToolStripMenuItem.Text = "Очистка таблицы";
            this.clearTableToolStripMenuItem.Click += new System.EventHandler(this.clearTableToolStripMenuItem_Click);
            // 
            // RaldeVikGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.dockPanel1);
            this.Name = "RaldeVikGrid";
            this.Size = new System.Drawing.Size(1165, 586);
            this.Enter += new System.EventHandler(this.RaldeVikGrid_Enter);
            this.contextMenuStripGrid.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Per-grid state stored in DataGridView.Tag, holding the comment panel, the table
        /// structure, the table code and a lazy-load flag for comments.
        /// </summary>
        public class grid_tag_data
        {
            /// <summary>
            /// Comment pane shown below this grid, used by SetCellComment.
            /// </summary>
            public CellCommentControl LogText;
            /// <summary>
            /// Structure element of the table shown in this grid.
            /// </summary>
            public JsonableElement tableElement;
            /// <summary>
            /// Table code, used as the key into GridNotes.TableNotes.
            /// </summary>
            public string Code = string.Empty;
            /// <summary>
            /// Set after dgr_new_Enter first bolds the commented cells of this grid, so that work
            /// runs only once.
            /// </summary>
            public bool CommentsLoaded = false;
        }

    }

}
