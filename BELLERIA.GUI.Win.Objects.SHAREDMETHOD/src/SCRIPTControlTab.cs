/*
 * Two WinForms classes share this file. Report is a form that shows an embedded local report and
 * feeds its subreports from a Document. SCRIPTControlTab lists SCRIPT rows, and when a row is
 * added, edited or viewed it swaps the list for a tab control holding a row editor and a
 * PARAMETERS page. SCRIPTControlTab creates its child controls lazily through
 * FDInitializeComponents and loads them in InitFDControls, either on the calling thread or on a
 * BackgroundWorker. It sets up each tab page on first use and afterwards only swaps in the current
 * row. The fields loaded_, tabControlsInited_, PARAMETERSTabInited, is_new and last_row carry the
 * state between its event handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.SHAREDMETHOD;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using Document = BELLERIA.BLL.Objects.SHAREDMETHOD.Document;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.Resources.FD.GUI.Win.Objects;
using Microsoft.Reporting.WinForms;

#pragma warning disable 1591
namespace BELLERIA.GUI.Win.Objects.SHAREDMETHOD
{
    /// <summary>
    /// Form hosting a docked ReportViewer. Init must run before the report shows any data, and the
    /// Document must be set before a subreport asks for the SCRIPT collection.
    /// </summary>
    public class Report : Form
    {
        /// <summary>
        /// Source of all subreport data; it is read only in LocalReport_SubreportProcessing, so it
        /// must be non-null by the time a DSSCRIPT subreport is processed.
        /// </summary>
        private Document document_ = null;
        public Document Document
        {
            get
            {
                return document_; 
            }
            set
            {
                document_ = value;
            }
        }

        private ReportViewer reportViewerControl;
        
        /// <summary>
        /// Collections already handed to subreports, searched in insertion order to resolve a child
        /// subreport's key. It is rebuilt whenever a top-level DSSCRIPT subreport starts and
        /// dropped when a request matches no branch.
        /// </summary>
        private List<IRowCollection> lastknown_collections = null;
        
        public ReportViewer ReportViewer
        {
            get
            {
                return reportViewerControl;
            }
        }
        public Report()
        {
            InitializeComponent();
            // The handler is attached once, so subreports of any report later loaded through Init
            // are served by LocalReport_SubreportProcessing.
            this.reportViewerControl.LocalReport.SubreportProcessing += 
            new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
        }

        /// <summary>
        /// A blank first parameter value together with source DSSCRIPT marks a top-level subreport:
        /// the SCRIPT collection is sorted, supplied and becomes the only remembered collection. A
        /// non-blank value is a row key. The first remembered collection containing that key yields
        /// a row, and the piece named by the data source name minus its first two characters is
        /// sorted, supplied and remembered. For example, source "DSPARAMETERS" asks the row for
        /// piece "PARAMETERS".
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            if (e.Parameters.Count > 0 && e.DataSourceNames.Count > 0)
            {
                // Values[0] is read without a count check, so every subreport must pass at least
                // one value for its first parameter.
                if (String.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
                {
                    if (e.DataSourceNames[0] == "DSSCRIPT")
                    {
                        SortHelper.DefaultCollectionSort(document_.SCRIPTCollection);
                        e.DataSources.Add(new ReportDataSource("DSSCRIPT", document_.SCRIPTCollection.Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        
                        // Restarting from the SCRIPT collection alone keeps keys from an earlier
                        // rendering from being matched against collections collected then.
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.SCRIPTCollection);
                        return;
                    }
                }
                else
                {
                    if (lastknown_collections != null)
                    {
                        IRow row = null;
                        foreach (var collection in lastknown_collections)
                        {
                            // The first collection whose indexer returns a non-null row for the
                            // key wins; later collections are not searched.
                            row = collection[e.Parameters[0].Values[0]];
                            if (row != null)
                                break;
                        }
        		
                        if (row != null)
                        {
                            // The matched row must be an IPieceCollection. If no collection
                            // matched the key, no data source is added, but the remembered list is
                            // kept.
                            IRowCollection collection = ((IPieceCollection)row)
                                .PieceByKey(e.DataSourceNames[0].Substring(2));
                            SortHelper.DefaultCollectionSort(collection);
                            e.DataSources.Add(new ReportDataSource(e.DataSourceNames[0], collection.Rows));
                            lastknown_collections.Add(collection);
                        }
                        // Returning here skips the reset below, so sibling and deeper subreports
                        // can still resolve keys against the list.
                        return;
                    }
                }
            }
            
            // Reached when there are no parameters or data sources, when a blank key names a
            // source other than DSSCRIPT, or when a keyed request arrives before any top-level
            // subreport. Dropping the list means keyed requests supply nothing until DSSCRIPT runs
            // again.
            if (lastknown_collections != null)
            {
                lastknown_collections.Clear();
                lastknown_collections = null;
            }
        }
        private void Report_Load(object sender, EventArgs e)
        {
		
        }
		
        /// <summary>
        /// Points the viewer at an embedded report resource, replaces every main data source with
        /// the single named one, and re-renders. The document is stored first because rendering can
        /// trigger subreport callbacks that read it.
        /// </summary>
        public void Init(Document document, string ReportName, 
            string dsName, System.Collections.IEnumerable dataSet)
        {
            document_ = document;
            reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
            reportViewerControl.LocalReport.DataSources.Clear();
            reportViewerControl.LocalReport.DataSources.Add(
                new ReportDataSource(dsName, dataSet));
            reportViewerControl.RefreshReport();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.reportViewerControl = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // reportViewerControl
            // 
            this.reportViewerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewerControl.Location = new System.Drawing.Point(0, 0);
            this.reportViewerControl.Name = "reportViewerControl";
            this.reportViewerControl.Size = new System.Drawing.Size(620, 297);
            this.reportViewerControl.TabIndex = 0;
            // 
            // Report
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 297);
            this.Controls.Add(this.reportViewerControl);
            this.Name = Resource.BUTTON_REPORT;
            this.Text = Resource.BUTTON_REPORT;
            this.Load += new System.EventHandler(this.Report_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
    #region class SCRIPTControlTab
    /// <summary>
    /// Hosts the SCRIPT list and, hidden behind it, tabControlMain with the row editor and the
    /// PARAMETERS list. The start-add/edit/view handlers, OnClose, ChangeRow and
    /// ChangeRowCollection each show one of the two views and hide the other.
    /// </summary>
    public class SCRIPTControlTab : RowCollectionControlBase
    {
        private SCRIPTControlOnTab SCRIPTControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageSCRIPTControl;
        private SCRIPTRowControl SCRIPTRowControl_onTab;
        private System.Windows.Forms.TabPage tabPagePARAMETERS;
        private PARAMETERSControlTab PARAMETERSControl_onTab;

        /// <summary>
        /// Конструктор по умолчанию.
        /// </summary>
        public SCRIPTControlTab() : this(null, null)
        {            
        }

        #region Внутренние данные

        /// <summary>
        /// Created only by the first unsynchronized ShowData call; while it is non-null, later such
        /// calls start no second load.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;

        /// <summary>
        /// Set once InitTabControls has wired the row editor. After that, rows pass through
        /// ChangeTabControls, so the editor's handlers are not subscribed again.
        /// </summary>
        private bool tabControlsInited_ = false;

        /// <summary>
        /// Row currently open in the tab control; the PARAMETERS page reads it when entered, and
        /// OnClose resets it to null.
        /// </summary>
        private BELLERIA.BLL.Document.IRow last_row = null;

        /// <summary>
        /// Guards FDInitializeComponents and tells doLocalize whether the child controls exist yet.
        /// </summary>
        private bool components_created = false;

        /// <summary>
        /// Parameters from the latest doLocalize call, kept so they can be applied once the child
        /// controls are created.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        private bool PARAMETERSTabInited = false;

        /// <summary>
        /// Set by OnEnd_Loading. Once it is true, ShowData only restores the list view, and tab
        /// validation starts taking effect.
        /// </summary>
        private bool loaded_ = false;
    
        /// <summary>
        /// Permissions cached from documentControl_.AllowedCollections; checkAllows keeps looking
        /// them up until they are found.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// Chooses between FinishAdd and FinishEdit when the row editor reports a save.
        /// </summary>
        private bool is_new = false;

        private bool is_edit = false;

        private System.ComponentModel.IContainer components = null;
        
        #endregion
        
        /// <summary>
        /// Конструктор с параметрами.
        /// </summary>
        /// <param name="guiObjectManager">Менеджер контрола.</param>
        /// <param name="documentControl">Ссылка на интерфейс листа.</param>
        public SCRIPTControlTab(  IGUIObjectManager guiObjectManager,
            IDocumentControl documentControl)
        {                
            this.GUIObjectManager_ = guiObjectManager;
            this.documentControl_ = documentControl;
            // Only outside the designer and with a manager are the controls built through
            // FDInitializeComponents, which also localizes them and wires language events.
            // Otherwise just the bare layout is built.
            if (!base.DesignMode && this.GUIObjectManager_ != null)
            {
                FDInitializeComponents();    
            }
            else
            {
                InitializeComponent();                
            }
        }

        /// <summary>
        /// Runs its body once, guarded by components_created. It creates the controls, applies any
        /// localization requested earlier, localizes with the current culture, and forwards
        /// language changes from the three child controls.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("SCRIPTControlTab - controls created");
                InitializeComponent();
                // While the controls did not exist, doLocalize only stored its parameters, so they
                // are applied here.
                if (this.localizeParameters_in != null)
                    laterDoLocalize();
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                this.SCRIPTControl.OnLanguageChanged += Control_OnLanguageChanged;
                this.SCRIPTRowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;
                this.PARAMETERSControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;
                this.components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }
        #region Interfaces realization
        /// <summary>
        /// Загружены ли данные.
        /// </summary>
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }
        /// <summary>
        /// Загрузить данные из базы.
        /// </summary>
        public void ShowData()
        {
            this.ShowData(true);
        }

        /// <summary>
        /// Загрузить данные из базы.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            // Once loaded, only the list view is restored. Otherwise loading runs on this thread
            // or on a BackgroundWorker that is started at most once.
            if (this.loaded_)
            {
                this.SCRIPTControl.Visible = true;
                this.tabControlMain.Visible = false;
            }
            else
            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                if (this.init_worker == null)
                { 
                    this.init_worker = new System.ComponentModel.BackgroundWorker();
                    this.init_worker.DoWork += 
                        new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);   
                    init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The manager's interface culture is copied to the worker thread before loading, so
            // resources read during InitFDControls match the UI language.
            Application.CurrentCulture = base.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = base.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = base.Manager.InterfaceCultureInfo;
            InitFDControls();
        }
        public delegate void OnEndHandler();
        /// <summary>
        /// When called off the UI thread, it re-invokes itself synchronously through Invoke. It
        /// then shows the row editor, marks the control loaded, and reports this control as the
        /// selected item if it has focus.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d, new object[] { });
            }
            else
            {
                this.SCRIPTRowControl_onTab.Visible = true;
                this.loaded_ = true;
                this.Refresh();
                if (this.Focused)
                    base.Rise_OnItemSelect(new
                        ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Controls must exist and permissions must be resolved before SCRIPTControl.Init, because
        /// checkAllows may switch readOnly_ on and Init receives that value. OnEnd_Loading runs
        /// last, after the list has loaded its data.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
            checkAllows();
            
            // Adds a backslash only when the layout folder lacks one. For example, folder
            // "Layouts" and mode 2 give "Layouts\SHAREDMETHOD.SCRIPTTabControl_2_.xml".
            base.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
                manager_.SessionInfo.PathLayouts + "SHAREDMETHOD.SCRIPTTabControl_" + documentControl_.Mode + "_.xml" :
                            manager_.SessionInfo.PathLayouts + @"\SHAREDMETHOD.SCRIPTTabControl_" + documentControl_.Mode + "_.xml";
            
            this.SCRIPTControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(SCRIPTControlTab)); 
            SCRIPTControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            SCRIPTControl.ExternalRowEditor = true;
            
            // The PARAMETERSCollection column stays in the list only when this constant equals
            // exactly "1"; any other value hides it.
            if (manager_.Resources.Constants.GetValue(typeof(ConstantsOfScript), "ShowparametersarrayOnscriptlist") != "1")
                this.SCRIPTControl.ShowInListControl("PARAMETERSCollection", false);  
            
            ((IActiveItem)SCRIPTControl).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            
            SCRIPTControl.OnExternalStartAdd += new RowEventHandler(SCRIPTControl_OnExternalStartAdd);
            SCRIPTControl.OnExternalStartEdit += new RowEventHandler(SCRIPTControl_OnExternalStartEdit);
            SCRIPTControl.OnExternalStartView += new RowEventHandler(SCRIPTControl_OnExternalStartView);
            
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            SCRIPTControl.ShowData();

            PARAMETERSControl_onTab.ExternalRowEditor = true;
            // Likewise, the PARAMVALUE column is shown only when this constant equals exactly "1".
            if (manager_.Resources.Constants.GetValue(typeof(ConstantsOfScript), "Setting parameters from outside") != "1")
                PARAMETERSControl_onTab.ShowInListControl("PARAMVALUE", false);           
            
            
            lock (this)
            {
                OnEnd_Loading();
            }
        }
        /// <summary>
        /// Инициализирует вкладочные контролы первоначальным значением строки.
        /// </summary>
        /// <param name="row"></param>
        private void InitTabControls(IRow row)
        {
            // Both calls return at once when the controls and permissions already exist, so this
            // path also works if a start event arrives before loading completes.
            this.FDInitializeComponents();
            this.checkAllows();
            this.SCRIPTRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(SCRIPTControlTab));
            this.SCRIPTRowControl_onTab.ParentRowCollectionControl = this;
            this.SCRIPTRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            
            ((IActiveItem)SCRIPTRowControl_onTab).OnItemSelect += Piece_OnItemSelect;
            this.SCRIPTRowControl_onTab.OnLanguageChanged +=new LanguageChanged(SCRIPTRowControl_onTab_OnLanguageChanged); 
            this.SCRIPTRowControl_onTab.OnClose += new EventHandler(SCRIPTRowControl_onTab_OnClose);
            this.SCRIPTRowControl_onTab.OnAfterSave += new RowEventHandler(SCRIPTRowControl_onTab_OnAfterSave);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            // Set after all handlers are attached; later rows go through ChangeTabControls, which
            // only swaps the row.
            tabControlsInited_ = true;            
            OnEnd_Loading();
        }

        /// <summary>
        /// Инициализирует вкладочные контролы первоначальным значением строки.
        /// </summary>
        /// <param name="row"></param>
        private void InitPARAMETERSTab(IRow row)
        {
            // Same path rule as the list's layout file, with its own file name.
            this.PARAMETERSControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
                manager_.SessionInfo.PathLayouts + "SHAREDMETHOD.PARAMETERSOnTab_" + documentControl_.Mode + "_.xml" :
                            manager_.SessionInfo.PathLayouts + @"\SHAREDMETHOD.PARAMETERSOnTab_" + documentControl_.Mode + "_.xml";
            this.PARAMETERSControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PARAMETERSControlTab));
            this.PARAMETERSControl_onTab.TypeName = "PARAMETERS";
            // The row must be a SCRIPT; its PARAMETERSCollection becomes this tab's row
            // collection.
            this.PARAMETERSControl_onTab.Init(guiManager_, (IRowCollection)((SCRIPT)row).PARAMETERSCollection, documentControl_, readOnly_, immediatelySave_);
            ((IActiveItem)PARAMETERSControl_onTab).OnItemSelect += Piece_OnItemSelect;
            
            // The page is enabled only for rows that are not new. For a new synthetic row, the row
            // returned by GetLocalized(String.Empty) is tested instead of the row itself.
            if (row.IsNew && row.IsSynthetic)
            {
                IRow prev_row = row.GetLocalized(String.Empty);
                tabPagePARAMETERS.Enabled = !prev_row.IsNew;
            }
            else
                this.tabPagePARAMETERS.Enabled = !row.IsNew;
            PARAMETERSTabInited = true;
        }

        /// <summary>
        /// Меняет данные в зависимых таблицах при изменении строки.
        /// </summary>
        /// <param name="row"></param>
        private void ChangePARAMETERSTab(IRow row)
        {
            // Swaps the collection without re-initializing, then applies the same enable rule as
            // InitPARAMETERSTab.
            PARAMETERSControl_onTab.ChangeRowCollection((IRowCollection)((SCRIPT)row).PARAMETERSCollection);
            
            if (row.IsNew && row.IsSynthetic)
            {
                IRow prev_row = row.GetLocalized(String.Empty);
                tabPagePARAMETERS.Enabled = !prev_row.IsNew;
            }
            else
                this.tabPagePARAMETERS.Enabled = !row.IsNew;

        }
        /// <summary>
        /// Меняет данные в вкладочных контролах при изменении строки.
        /// </summary>
        /// <param name="row"></param>
        private void ChangeTabControls(IRow row)
        {
            SCRIPTRowControl_onTab.ChangeRow(row, base.ReadOnly);                        
            // Each opened row starts on the editor page rather than on a PARAMETERS list left over
            // from the previous row.
            this.tabControlMain.SelectedTab = tabPageSCRIPTControl;
        }
        /// <summary>
        /// Returns whether permissions were found. It can switch readOnly_ on when the collection
        /// forbids editing but never switches it off.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                    if (documentControl_.AllowedCollections.ContainsKey(this.typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[this.rowCollection_.TypeName];
                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
            }
            if (currentAllows != null)
                return true;
            else
                return false;
        }
        #endregion
        /// <summary>
        /// Forwards selection events from the child controls as this control's own.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            base.Rise_OnItemSelect(e);
        }
        /// <summary>
        /// Stores the parameters every time; they are applied now only if the child controls exist,
        /// and otherwise FDInitializeComponents applies them after creating the controls.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            this.localizeParameters_in = localizeParameters;
		    
            if (this.components_created)
                laterDoLocalize();
        }

        /// <summary>
        /// Localizes the three child controls with the stored parameters and reloads both tab
        /// captions from this class's resources.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SCRIPTControlTab));
            this.SCRIPTControl.Localize(this.localizeParameters_in);
		    resources.ApplyResources(this.tabPageSCRIPTControl, "tabPageSCRIPTControl");
            this.SCRIPTRowControl_onTab.Localize(this.localizeParameters_in);
            this.PARAMETERSControl_onTab.Localize(this.localizeParameters_in);
		    resources.ApplyResources(this.tabPagePARAMETERS, "tabPagePARAMETERS");
        }
        /// <summary>
        /// Records the row in add mode, sets up the tab controls on first use or swaps the row
        /// afterwards, then replaces the list with the tabs and focuses the editor.
        /// </summary>
        private void SCRIPTControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            this.last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (this.tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);                        
            this.SCRIPTControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.SCRIPTRowControl_onTab.Focus(); 
        }

        /// <summary>
        /// Same flow as add, but in edit mode, so a later save finishes through FinishEdit.
        /// </summary>
        private void SCRIPTControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            this.last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (this.tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);            
            this.SCRIPTControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.SCRIPTRowControl_onTab.Focus(); 
        }

        /// <summary>
        /// View uses the same flags as edit, so a save after viewing also goes through FinishEdit.
        /// </summary>
        private void SCRIPTControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            this.last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (this.tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);            
            this.SCRIPTControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.SCRIPTRowControl_onTab.Focus(); 
        }

        /// <summary>
        /// For a new row, a save enables its PARAMETERS page and finishes the add. Clearing is_new
        /// makes later saves of the same row finish as edits.
        /// </summary>
        private void SCRIPTRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                tabPagePARAMETERS.Enabled = true;
                SCRIPTControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                SCRIPTControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Forgets the open row and mode, and returns to the list view.
        /// </summary>
        private void SCRIPTRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            this.last_row = null;
            is_new = false;
            is_edit = false;
            this.SCRIPTControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Sets up the PARAMETERS list on first entry, or when it reports itself not initialized;
        /// otherwise it swaps in the collection of last_row, which a start handler must have set.
        /// </summary>
        private void tabPagePARAMETERS_Enter(object sender, EventArgs e)
        {
            if (this.PARAMETERSTabInited && this.PARAMETERSControl_onTab.Initialized)
                ChangePARAMETERSTab(this.last_row);
            else
                InitPARAMETERSTab(this.last_row);
            this.PARAMETERSControl_onTab.ShowData(true);
            this.PARAMETERSControl_onTab.Focus();
        }

        /// <summary>
        /// Blocks leaving the script page while the editor refuses a row change; the check is
        /// skipped until loading has finished.
        /// </summary>
        private void tabPageSCRIPTControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!this.loaded_)
                return;
            if (!this.SCRIPTRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        /// <summary>
        /// A click that leaves PARAMETERS selected runs the same refresh as entering the page.
        /// </summary>
        private void tabControlMain_Click(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedTab.Equals(tabPagePARAMETERS))
            {
                tabPagePARAMETERS_Enter(sender, e);
            }
        }
        /// <summary>
        /// Подтягивает(меняет) данные при изменении коллекции.
        /// </summary>
        /// <param name="rowCollection"></param>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // Passes the new collection to the base and to the list, then returns to the list
            // view, hiding any open editor.
            base.ChangeRowCollection(rowCollection);
            SCRIPTControl.ChangeRowCollection(rowCollection);
            SCRIPTControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Подтягивает(меняет) данные при изменении строки.
        /// </summary>
        /// <param name="row"></param>
        public override void ChangeRow(IRow row)
        {            
            // After the base handles the row, the list view is shown again and the tabs are
            // hidden.
            base.ChangeRow(row);
            SCRIPTControl.Visible = true;
            tabControlMain.Visible = false;
        }
        private void SCRIPTRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }
        /// <summary>
        /// Освобождает ресурсы занятые контролом.
        /// </summary>
        /// <param name="disposing">Признак освобождения.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        
        /// <summary>
        /// Child controls are built from base.GUIObjectManager and base.DocumentControl, so the
        /// constructor assigns its manager and document control fields before this runs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SCRIPTControlTab));
            this.SCRIPTControl = new BELLERIA.GUI.Win.Objects.SHAREDMETHOD.SCRIPTControlOnTab(base.GUIObjectManager, base.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageSCRIPTControl = new System.Windows.Forms.TabPage();
            this.tabPageSCRIPTControl.SuspendLayout();
            this.tabPagePARAMETERS = new System.Windows.Forms.TabPage();
            this.tabPagePARAMETERS.SuspendLayout();
            this.PARAMETERSControl_onTab = new BELLERIA.GUI.Win.Objects.SHAREDMETHOD.PARAMETERSControlTab(base.GUIObjectManager, base.DocumentControl);
            this.SCRIPTRowControl_onTab = new BELLERIA.GUI.Win.Objects.SHAREDMETHOD.SCRIPTRowControl(base.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // SCRIPTControl
            // 
            this.SCRIPTControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCRIPTControl.Location = new System.Drawing.Point(0, 0);
            this.SCRIPTControl.Name = "SCRIPTControl";
            this.SCRIPTControl.Visible = true;
            this.SCRIPTControl.Size = new System.Drawing.Size(518, 258);
            this.SCRIPTControl.TabIndex = 0;
            this.SCRIPTControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageSCRIPTControl);
            this.tabControlMain.Controls.Add(this.tabPagePARAMETERS);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = 
"tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new EventHandler(tabControlMain_Click);
            // 
            // tabPageSCRIPTControl
            // 
            this.tabPageSCRIPTControl.Controls.Add(this.SCRIPTRowControl_onTab);
            this.tabPageSCRIPTControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageSCRIPTControl.Name = "tabPageSCRIPTControl";
            this.tabPageSCRIPTControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSCRIPTControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageSCRIPTControl.TabIndex = 0;
            this.tabPageSCRIPTControl.Text = 
"tabPageSCRIPTControl";
            this.tabPageSCRIPTControl.UseVisualStyleBackColor = true;
            this.tabPageSCRIPTControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSCRIPTControl_Validating);
            // 
            // tabPagePARAMETERS
            // 
            this.tabPagePARAMETERS.Controls.Add(this.PARAMETERSControl_onTab);
            this.tabPagePARAMETERS.Location = new System.Drawing.Point(4, 22);
            this.tabPagePARAMETERS.Name = "tabPagePARAMETERS";
            this.tabPagePARAMETERS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePARAMETERS.Size = new System.Drawing.Size(510, 232);
            this.tabPagePARAMETERS.TabIndex = 1;
            this.tabPagePARAMETERS.Text = "tabPagePARAMETERS";
            this.tabPagePARAMETERS.UseVisualStyleBackColor = true;
            this.tabPagePARAMETERS.Enter += new EventHandler(tabPagePARAMETERS_Enter);
            // 
            // SCRIPTRowControl_onTab
            // 
            this.SCRIPTRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCRIPTRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.SCRIPTRowControl_onTab.Name = "SCRIPTRowControl_onTab";
            this.SCRIPTRowControl_onTab.ShowClose = true;
            this.SCRIPTRowControl_onTab.ShowSave = true;
            this.SCRIPTRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.SCRIPTRowControl_onTab.TabIndex = 0;
            // 
            // PARAMETERSControl_onTab
            // 
            this.PARAMETERSControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PARAMETERSControl_onTab.ExternalRowEditor = true;
            this.PARAMETERSControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.PARAMETERSControl_onTab.Name = "PARAMETERSControl_onTab";
            this.PARAMETERSControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.PARAMETERSControl_onTab.TabIndex = 0;
            // 
            // SCRIPTControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SCRIPTControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "SCRIPTControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.SCRIPTControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageSCRIPTControl.ResumeLayout(false);
            this.tabPagePARAMETERS.ResumeLayout(false);
            this.ResumeLayout(false);
            
        }       
    }
    #endregion class SCRIPTControlTab
}
#pragma warning restore 1591
