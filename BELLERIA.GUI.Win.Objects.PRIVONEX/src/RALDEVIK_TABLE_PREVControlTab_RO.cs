/*
 * Shows a collection of RALDEVIK_TABLE_PREV rows in a grid. When that grid raises an add, edit or
 * view event, the grid is hidden and a tab control is shown instead. The tab control's first page
 * holds a row editor, and its other three pages hold the row's child collections. Both controls
 * fill the same area, so only their Visible flags decide which one the user sees. Loading goes
 * through ShowData, either on the calling thread or on a BackgroundWorker, and finishes in
 * OnEnd_Loading on the UI thread. The row editor and each child tab are built the first time they
 * are needed and are only repointed after that.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;



using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common.Utils;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Composite read-only control. The grid and the tab control toggle visibility: ShowData,
    /// OnClose, ChangeRow and ChangeRowCollection show the grid, while the three external start
    /// handlers show the tabs.
    /// </summary>
    public class RALDEVIK_TABLE_PREVControlTab_RO : RowCollectionControlBase
    {
        /// <summary>
        /// Lets OnEnd_Loading pass itself to Control.Invoke when it is called from the background
        /// loading thread.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// The grid over the whole row collection. It is visible by default, and its add, edit and
        /// view events open the tab control.
        /// </summary>
        private RALDEVIK_TABLE_PREVControlOnTab RALDEVIK_TABLE_PREVControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageRALDEVIK_TABLE_PREVControl;
        private RALDEVIK_TABLE_PREVRowControl_RO RALDEVIK_TABLE_PREVRowControl_onTab;
        private System.Windows.Forms.TabPage tabPageRALDEVIK_ROW_PREV;
        private RALDEVIK_ROW_PREVControlTab_RO RALDEVIK_ROW_PREVControl_onTab;
        private System.Windows.Forms.TabPage tabPageRALDEVIK_HEADER_PREV;
        private RALDEVIK_HEADER_PREVControlTab_RO RALDEVIK_HEADER_PREVControl_onTab;
        private System.Windows.Forms.TabPage tabPageRALDEVIK_TABLE_DEPENDED;
        private RALDEVIK_TABLE_DEPENDEDControlTab_RO RALDEVIK_TABLE_DEPENDEDControl_onTab;

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Created by the first asynchronous ShowData before loading has finished. Later
        /// asynchronous calls see it is not null and start nothing.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Becomes true once InitTabControls has set up the row editor. After that, add, edit and
        /// view only call ChangeTabControls.
        /// </summary>
        private bool tabControlsInited_ = false;
        /// <summary>
        /// The row being added, edited or viewed. The child tabs read their collections from it
        /// when entered, and OnClose resets it to null.
        /// </summary>
        private IRow last_row = null;

        /// <summary>
        /// Guards FDInitializeComponents so that child controls get their language handlers
        /// attached only once.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// The most recent parameters passed to doLocalize. They are kept so they can be applied
        /// after the child controls exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Each of these three flags is set by the matching Init method. An Enter handler uses the
        /// flag, together with the child's own Initialized, to choose between Init and Change.
        /// </summary>
        private bool RALDEVIK_ROW_PREVTabInited = false;
        private bool RALDEVIK_HEADER_PREVTabInited = false;
        private bool RALDEVIK_TABLE_DEPENDEDTabInited = false;
        /// <summary>
        /// Set by OnEnd_Loading. Once true, ShowData only swaps the grid back into view instead of
        /// loading again.
        /// </summary>
        private bool loaded_ = false;

        public RALDEVIK_TABLE_PREVControlTab_RO()
            :this(null,null)
        {
           
        }

        /// <summary>
        /// Builds the real child controls only at run time with a manager present. In design mode,
        /// or without a manager, only InitializeComponent runs and components_created stays false,
        /// so a later FDInitializeComponents still localizes and attaches the handlers.
        /// </summary>
        public RALDEVIK_TABLE_PREVControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            if (!DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }

        /// <summary>
        /// Cached result of checkAllows. Once it is found, the allowed-collections lookup is not
        /// repeated.
        /// </summary>
        GUIRowCollectionAccess currentAllows = null;
  
        /// <summary>
        /// Idempotent setup, called from the constructor, InitFDControls and InitTabControls. It
        /// creates controls only when tabControlMain is still null. It replays any localization
        /// stored earlier and then localizes for the current culture. Finally it routes every
        /// child's language-change event to this control's own event.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("RALDEVIK_TABLE_PREVControlTab_RO - controls created");
                if (tabControlMain == null)
                    InitializeComponent();
                // doLocalize may have run before the children existed and stored its parameters,
                // so they are applied here now that there are controls to receive them.
                if (localizeParameters_in != null)
                    laterDoLocalize();
                this.Localize(
                    new LocalizeParameters(
                        Application.CurrentCulture,
                        false,
                        true,
                        false)
                    );

                RALDEVIK_TABLE_PREVControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                RALDEVIK_TABLE_PREVRowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                RALDEVIK_ROW_PREVControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                RALDEVIK_HEADER_PREVControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                RALDEVIK_TABLE_DEPENDEDControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
              
                // Set last, so a call that fails part-way through is retried in full on the next
                // call.
                components_created = true;
            }
        }

        /// <summary>
        /// Re-raises a child's language change under that child as sender, so listeners on this
        /// control hear about changes from any of the five children.
        /// </summary>
        void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #region public

        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Three cases. If loading has already finished, it just shows the grid. With synchronized
        /// true it loads on the caller's thread. Otherwise it loads on a BackgroundWorker, but only
        /// when no worker has been created yet.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                RALDEVIK_TABLE_PREVControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
                
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, which does not share the UI thread's culture. The
        /// interface culture is set first so that formatting and resource lookups during loading
        /// match the rest of the interface.
        /// </summary>
        void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        /// <summary>
        /// Finishes a load on the UI thread. When called from the worker it re-enters itself
        /// through Invoke and waits, and the UI-thread pass shows the row editor, sets loaded_ and
        /// refreshes. It raises OnItemSelect only if this control has focus.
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
                RALDEVIK_TABLE_PREVRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                if(Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }
        #endregion

        #region private
        /// <summary>
        /// Loads the grid. checkAllows must run before the grid's Init because it can turn
        /// readOnly_ on, and Init receives readOnly_. The external start events are hooked here, so
        /// the tab control cannot open before this method has run.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
            checkAllows();
            // Builds the layout file name and adds a separator only when PathLayouts lacks one.
            // For example, with PathLayouts "L" and Mode "M" the name is
            // "L\PRIVONEX.RALDEVIK_TABLE_PREVTabControl_M_.xml". Each mode keeps its own
            // saved layout.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                manager_.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_TABLE_PREVTabControl_" + documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + "\\PRIVONEX.RALDEVIK_TABLE_PREVTabControl_" + documentControl_.Mode + "_.xml";

            // The grid takes its interface resources from RALDEVIK_TABLE_PREVControlTab rather
            // than from this type.
            RALDEVIK_TABLE_PREVControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_PREVControlTab));
            RALDEVIK_TABLE_PREVControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            ((IActiveItem)RALDEVIK_TABLE_PREVControl).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            RALDEVIK_TABLE_PREVControl.OnExternalStartAdd += new RowEventHandler(RALDEVIK_TABLE_PREVControl_OnExternalStartAdd);

            RALDEVIK_TABLE_PREVControl.OnExternalStartEdit += new RowEventHandler(RALDEVIK_TABLE_PREVControl_OnExternalStartEdit);
            RALDEVIK_TABLE_PREVControl.OnExternalStartView += new RowEventHandler(RALDEVIK_TABLE_PREVControl_OnExternalStartView);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            // OnEnd_Loading runs only after the grid has shown its data, so loaded_ never becomes
            // true before the grid is filled.
            RALDEVIK_TABLE_PREVControl.ShowData();
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Runs the first time the grid starts an add, edit or view. It binds the row editor to the
        /// given row and to the shared collection, then subscribes to its close, save and language
        /// events. Later rows go through ChangeTabControls instead, which prevents a second
        /// subscription.
        /// </summary>
        void InitTabControls(IRow row)
        {
            FDInitializeComponents();
            checkAllows();

            RALDEVIK_TABLE_PREVRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_PREVControlTab));
            RALDEVIK_TABLE_PREVRowControl_onTab.ParentRowCollectionControl = this;
            RALDEVIK_TABLE_PREVRowControl_onTab.Init(guiManager_,row, rowCollection_, documentControl_, readOnly_);
            ((IActiveItem)RALDEVIK_TABLE_PREVRowControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
              RALDEVIK_TABLE_PREVRowControl_onTab.OnLanguageChanged += 
                new LanguageChanged(RALDEVIK_TABLE_PREVRowControl_onTab_OnLanguageChanged);
            RALDEVIK_TABLE_PREVRowControl_onTab.OnClose += new EventHandler(RALDEVIK_TABLE_PREVRowControl_onTab_OnClose);
            RALDEVIK_TABLE_PREVRowControl_onTab.OnAfterSave += new RowEventHandler(RALDEVIK_TABLE_PREVRowControl_onTab_OnAfterSave);
            
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            // The flag is set before OnEnd_Loading, so a re-entrant start event during the refresh
            // takes the ChangeTabControls path.
            tabControlsInited_ = true;
            OnEnd_Loading();
        }


        /// <summary>
        /// Builds the ROW_PREV child tab on its first entry. It gives the tab its own layout file
        /// per mode, and binds the tab to the RALDEVIK_ROW_PREVCollection of the row, which must be
        /// a BLL RALDEVIK_TABLE_PREV or the cast throws.
        /// </summary>
        void InitRALDEVIK_ROW_PREVTab(IRow row)
        {
            RALDEVIK_ROW_PREVControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                manager_.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_ROW_PREVOnTab_" + documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + "\\PRIVONEX.RALDEVIK_ROW_PREVOnTab_" + documentControl_.Mode + "_.xml";

            RALDEVIK_ROW_PREVControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ROW_PREVControlTab));
            RALDEVIK_ROW_PREVControl_onTab.TypeName = "RALDEVIK_ROW_PREV";
            RALDEVIK_ROW_PREVControl_onTab.Init(
                guiManager_,
                ((BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)row).RALDEVIK_ROW_PREVCollection,
                documentControl_,
                readOnly_,
                immediatelySave_);
            ((IActiveItem)RALDEVIK_ROW_PREVControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

          
            // Child rows are only reachable once the parent exists, so the tab is disabled for a
            // new row. A new synthetic row is judged by the row GetLocalized returns. If that row
            // is already stored, the tab stays enabled even though the synthetic row itself is
            // new.
            if (row.IsNew && row.IsSynthetic)
            {
                IRow original_row = row.GetLocalized(string.Empty);
                tabPageRALDEVIK_ROW_PREV.Enabled = !original_row.IsNew;
            }
            else
                tabPageRALDEVIK_ROW_PREV.Enabled = !row.IsNew;

            RALDEVIK_ROW_PREVTabInited = true;
        }


        /// <summary>
        /// Repoints the already built ROW_PREV tab at the collection of another row and applies the
        /// same enable rule as InitRALDEVIK_ROW_PREVTab.
        /// </summary>
        private void ChangeRALDEVIK_ROW_PREVTab(IRow row)
        {
            RALDEVIK_ROW_PREVControl_onTab.ChangeRowCollection(((BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)row).RALDEVIK_ROW_PREVCollection);
            
            if (row.IsNew && row.IsSynthetic)
            {
                IRow original_row = row.GetLocalized(string.Empty);
                tabPageRALDEVIK_ROW_PREV.Enabled = !original_row.IsNew;
            }
            else
                tabPageRALDEVIK_ROW_PREV.Enabled = !row.IsNew;
        }


        /// <summary>
        /// Same pattern as InitRALDEVIK_ROW_PREVTab, applied to the HEADER_PREV collection and its
        /// own layout file.
        /// </summary>
        void InitRALDEVIK_HEADER_PREVTab(IRow row)
        {
            RALDEVIK_HEADER_PREVControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                manager_.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_HEADER_PREVOnTab_" + documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + "\\PRIVONEX.RALDEVIK_HEADER_PREVOnTab_" + documentControl_.Mode + "_.xml";

            RALDEVIK_HEADER_PREVControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_HEADER_PREVControlTab));
            RALDEVIK_HEADER_PREVControl_onTab.TypeName = "RALDEVIK_HEADER_PREV";
            RALDEVIK_HEADER_PREVControl_onTab.Init(
                guiManager_,
                ((BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)row).RALDEVIK_HEADER_PREVCollection,
                documentControl_,
                readOnly_,
                immediatelySave_);
            ((IActiveItem)RALDEVIK_HEADER_PREVControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

          
            if (row.IsNew && row.IsSynthetic)
            {
                IRow original_row = row.GetLocalized(string.Empty);
                tabPageRALDEVIK_HEADER_PREV.Enabled = !original_row.IsNew;
            }
            else
                tabPageRALDEVIK_HEADER_PREV.Enabled = !row.IsNew;

            RALDEVIK_HEADER_PREVTabInited = true;
        }


        /// <summary>
        /// Repoints the HEADER_PREV tab to another row's collection and recomputes whether the page
        /// is enabled.
        /// </summary>
        private void ChangeRALDEVIK_HEADER_PREVTab(IRow row)
        {
            RALDEVIK_HEADER_PREVControl_onTab.ChangeRowCollection(((BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)row).RALDEVIK_HEADER_PREVCollection);
            
            if (row.IsNew && row.IsSynthetic)
            {
                IRow original_row = row.GetLocalized(string.Empty);
                tabPageRALDEVIK_HEADER_PREV.Enabled = !original_row.IsNew;
            }
            else
                tabPageRALDEVIK_HEADER_PREV.Enabled = !row.IsNew;
        }


        /// <summary>
        /// Same pattern as InitRALDEVIK_ROW_PREVTab, applied to the TABLE_DEPENDED collection and
        /// its own layout file.
        /// </summary>
        void InitRALDEVIK_TABLE_DEPENDEDTab(IRow row)
        {
            RALDEVIK_TABLE_DEPENDEDControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                manager_.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_TABLE_DEPENDEDOnTab_" + documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + "\\PRIVONEX.RALDEVIK_TABLE_DEPENDEDOnTab_" + documentControl_.Mode + "_.xml";

            RALDEVIK_TABLE_DEPENDEDControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_DEPENDEDControlTab));
            RALDEVIK_TABLE_DEPENDEDControl_onTab.TypeName = "RALDEVIK_TABLE_DEPENDED";
            RALDEVIK_TABLE_DEPENDEDControl_onTab.Init(
                guiManager_,
                ((BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)row).RALDEVIK_TABLE_DEPENDEDCollection,
                documentControl_,
                readOnly_,
                immediatelySave_);
            ((IActiveItem)RALDEVIK_TABLE_DEPENDEDControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

          
            if (row.IsNew && row.IsSynthetic)
            {
                IRow original_row = row.GetLocalized(string.Empty);
                tabPageRALDEVIK_TABLE_DEPENDED.Enabled = !original_row.IsNew;
            }
            else
                tabPageRALDEVIK_TABLE_DEPENDED.Enabled = !row.IsNew;

            RALDEVIK_TABLE_DEPENDEDTabInited = true;
        }


        /// <summary>
        /// Repoints the TABLE_DEPENDED tab to another row's collection and recomputes whether the
        /// page is enabled.
        /// </summary>
        private void ChangeRALDEVIK_TABLE_DEPENDEDTab(IRow row)
        {
            RALDEVIK_TABLE_DEPENDEDControl_onTab.ChangeRowCollection(((BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)row).RALDEVIK_TABLE_DEPENDEDCollection);
            
            if (row.IsNew && row.IsSynthetic)
            {
                IRow original_row = row.GetLocalized(string.Empty);
                tabPageRALDEVIK_TABLE_DEPENDED.Enabled = !original_row.IsNew;
            }
            else
                tabPageRALDEVIK_TABLE_DEPENDED.Enabled = !row.IsNew;
        }


        /// <summary>
        /// Reuses the row editor for a new row and always returns to the editor page. The child
        /// tabs are not touched here; they catch up through their Enter handlers.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            RALDEVIK_TABLE_PREVRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageRALDEVIK_TABLE_PREVControl;
          
        }

        /// <summary>
        /// Looks up the rights for typeName_ once and caches them. Rights can only make readOnly_
        /// stricter: with readOnly_ true it stays true, and with readOnly_ false it becomes true
        /// when AllowEdit is false. The method returns false when there is no document control or
        /// no entry for typeName_, and the next call then tries again.
        /// </summary>
        bool checkAllows()
        {
            if (currentAllows == null)
            {
                
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[typeName_];
                        if (!readOnly_)
                        {
                            readOnly_ = !(currentAllows.AllowEdit);
                        }
                    }
                }
            }

            if(currentAllows!=null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Forwards selection from the grid, the row editor and every child tab, so the outside
        /// sees this control as the source of active-item changes.
        /// </summary>
        void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
      #endregion

        #region LocalizableControlBase
        /// <summary>
        /// Stores the parameters on every call. They are applied now only if the children exist;
        /// otherwise FDInitializeComponents applies them later.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }

        /// <summary>
        /// The tab captions come from the resources of RALDEVIK_TABLE_PREVControlTab, the same
        /// type used for the children's InterfaceResourceSet.
        /// </summary>
        void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_PREVControlTab));
            RALDEVIK_TABLE_PREVControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageRALDEVIK_TABLE_PREVControl, "tabPageRALDEVIK_TABLE_PREVControl");
            this.RALDEVIK_TABLE_PREVRowControl_onTab.Localize(localizeParameters_in);

            RALDEVIK_ROW_PREVControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageRALDEVIK_ROW_PREV, "tabPageRALDEVIK_ROW_PREV");

            RALDEVIK_HEADER_PREVControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageRALDEVIK_HEADER_PREV, "tabPageRALDEVIK_HEADER_PREV");

            RALDEVIK_TABLE_DEPENDEDControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageRALDEVIK_TABLE_DEPENDED, "tabPageRALDEVIK_TABLE_DEPENDED");

        }
        #endregion

        bool is_new = false;
        bool is_edit = false;
        /// <summary>
        /// Add, edit and view share one flow. Each records the row, builds or repoints the row
        /// editor, hides the grid, shows the tab control and focuses the editor. Only add sets
        /// is_new, which OnAfterSave uses to choose FinishAdd.
        /// </summary>
        void RALDEVIK_TABLE_PREVControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
           RALDEVIK_TABLE_PREVControl.Visible=false;
           tabControlMain.Visible = true;
           RALDEVIK_TABLE_PREVRowControl_onTab.Focus();

        }

        void RALDEVIK_TABLE_PREVControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
           RALDEVIK_TABLE_PREVControl.Visible=false;
           tabControlMain.Visible = true;
           RALDEVIK_TABLE_PREVRowControl_onTab.Focus();

        }

        void RALDEVIK_TABLE_PREVControl_OnExternalStartView(object sender, RowEventArgument e)
        {
           last_row = e.Row;
           is_new = false; 
           is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
           RALDEVIK_TABLE_PREVControl.Visible=false;
           tabControlMain.Visible = true;
           RALDEVIK_TABLE_PREVRowControl_onTab.Focus();

        }

        /// <summary>
        /// After the first save of an added row, the child tabs are enabled because the row now
        /// exists, and the grid gets FinishAdd. is_new is then cleared, so in a sequence of add,
        /// save, save, the second save goes to FinishEdit.
        /// </summary>
        void RALDEVIK_TABLE_PREVRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                tabPageRALDEVIK_ROW_PREV.Enabled = true;
                tabPageRALDEVIK_HEADER_PREV.Enabled = true;
                tabPageRALDEVIK_TABLE_DEPENDED.Enabled = true;
                RALDEVIK_TABLE_PREVControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                RALDEVIK_TABLE_PREVControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Closing the editor clears the add and edit state and shows the grid again. The editor
        /// keeps its binding for the next row.
        /// </summary>
        void RALDEVIK_TABLE_PREVRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            RALDEVIK_TABLE_PREVControl.Visible=true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Builds the tab on first entry, or if the child reports it is not initialized; otherwise
        /// it repoints the tab at last_row. It then loads the data synchronously and takes focus.
        /// This depends on last_row being set by a start handler.
        /// </summary>
        private void tabPageRALDEVIK_ROW_PREV_Enter(object sender, EventArgs e)
        {
            if (RALDEVIK_ROW_PREVTabInited && RALDEVIK_ROW_PREVControl_onTab.Initialized)
                ChangeRALDEVIK_ROW_PREVTab(last_row);
            else
                InitRALDEVIK_ROW_PREVTab(last_row);
            RALDEVIK_ROW_PREVControl_onTab.ShowData(true);
            RALDEVIK_ROW_PREVControl_onTab.Focus(); 
        }

        private void tabPageRALDEVIK_HEADER_PREV_Enter(object sender, EventArgs e)
        {
            if (RALDEVIK_HEADER_PREVTabInited && RALDEVIK_HEADER_PREVControl_onTab.Initialized)
                ChangeRALDEVIK_HEADER_PREVTab(last_row);
            else
                InitRALDEVIK_HEADER_PREVTab(last_row);
            RALDEVIK_HEADER_PREVControl_onTab.ShowData(true);
            RALDEVIK_HEADER_PREVControl_onTab.Focus(); 
        }

        private void tabPageRALDEVIK_TABLE_DEPENDED_Enter(object sender, EventArgs e)
        {
            if (RALDEVIK_TABLE_DEPENDEDTabInited && RALDEVIK_TABLE_DEPENDEDControl_onTab.Initialized)
                ChangeRALDEVIK_TABLE_DEPENDEDTab(last_row);
            else
                InitRALDEVIK_TABLE_DEPENDEDTab(last_row);
            RALDEVIK_TABLE_DEPENDEDControl_onTab.ShowData(true);
            RALDEVIK_TABLE_DEPENDEDControl_onTab.Focus(); 
        }

        /// <summary>
        /// Before loading has finished, leaving the editor page is always allowed. Afterwards, the
        /// move is cancelled when the row editor reports through CanChangeRow that it cannot change
        /// row.
        /// </summary>
        private void tabPageRALDEVIK_TABLE_PREVControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_)
                return;

            if (!RALDEVIK_TABLE_PREVRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        /// <summary>
        /// Clicking a tab header runs the page's Enter handler again, so the selected child tab
        /// reloads from last_row even when focus does not re-enter the page. Clicking the editor
        /// page does nothing here.
        /// </summary>
        private void tabControlMain_Click(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedTab.Equals(tabPageRALDEVIK_ROW_PREV))
            {
                tabPageRALDEVIK_ROW_PREV_Enter(sender, e);
            }
            else if (tabControlMain.SelectedTab.Equals(tabPageRALDEVIK_HEADER_PREV))
            {
                tabPageRALDEVIK_HEADER_PREV_Enter(sender, e);
            }
            else if (tabControlMain.SelectedTab.Equals(tabPageRALDEVIK_TABLE_DEPENDED))
            {
                tabPageRALDEVIK_TABLE_DEPENDED_Enter(sender, e);
            }
        }

        /// <summary>
        /// Swaps the collection in the base class and in the grid, then returns to grid view,
        /// because the row shown in the tabs may not belong to the new collection.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            RALDEVIK_TABLE_PREVControl.ChangeRowCollection(rowCollection);
            this.RALDEVIK_TABLE_PREVControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Only the base class sees the new row. The row editor keeps its row, and the view goes
        /// back to the grid.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            this.RALDEVIK_TABLE_PREVControl.Visible = true;
            this.tabControlMain.Visible = false;
        }
        void RALDEVIK_TABLE_PREVRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Lays out the grid and the tab control, both docked to fill the same 518 by 258 area. The
        /// tab control starts hidden. The row editor sits on page 0 and each child collection
        /// control on its own page. The Enter and Click handlers for lazy tab loading, and the
        /// Validating guard on the editor page, are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.RALDEVIK_TABLE_PREVControl = new RALDEVIK_TABLE_PREVControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageRALDEVIK_TABLE_PREVControl = new System.Windows.Forms.TabPage();
            this.tabPageRALDEVIK_TABLE_PREVControl.SuspendLayout();
            this.tabPageRALDEVIK_ROW_PREV = new System.Windows.Forms.TabPage();
            this.tabPageRALDEVIK_ROW_PREV.SuspendLayout();
            this.RALDEVIK_ROW_PREVControl_onTab = new RALDEVIK_ROW_PREVControlTab_RO(this.GUIObjectManager, this.DocumentControl);
            this.tabPageRALDEVIK_HEADER_PREV = new System.Windows.Forms.TabPage();
            this.tabPageRALDEVIK_HEADER_PREV.SuspendLayout();
            this.RALDEVIK_HEADER_PREVControl_onTab = new RALDEVIK_HEADER_PREVControlTab_RO(this.GUIObjectManager, this.DocumentControl);
            this.tabPageRALDEVIK_TABLE_DEPENDED = new System.Windows.Forms.TabPage();
            this.tabPageRALDEVIK_TABLE_DEPENDED.SuspendLayout();
            this.RALDEVIK_TABLE_DEPENDEDControl_onTab = new RALDEVIK_TABLE_DEPENDEDControlTab_RO(this.GUIObjectManager, this.DocumentControl);
            this.RALDEVIK_TABLE_PREVRowControl_onTab = new RALDEVIK_TABLE_PREVRowControl_RO(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // RALDEVIK_TABLE_PREVControl
            // 
            this.RALDEVIK_TABLE_PREVControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_TABLE_PREVControl.Location = new System.Drawing.Point(0, 0);
            this.RALDEVIK_TABLE_PREVControl.Name = "RALDEVIK_TABLE_PREVControl";
            this.RALDEVIK_TABLE_PREVControl.Visible = true;
            this.RALDEVIK_TABLE_PREVControl.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_TABLE_PREVControl.TabIndex = 0;
            this.RALDEVIK_TABLE_PREVControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_TABLE_PREVControl);
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_ROW_PREV);
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_HEADER_PREV);
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_TABLE_DEPENDED);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageRALDEVIK_TABLE_PREVControl
            // 
            this.tabPageRALDEVIK_TABLE_PREVControl.Controls.Add(this.RALDEVIK_TABLE_PREVRowControl_onTab);
            this.tabPageRALDEVIK_TABLE_PREVControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_TABLE_PREVControl.Name = "tabPageRALDEVIK_TABLE_PREVControl";
            this.tabPageRALDEVIK_TABLE_PREVControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_TABLE_PREVControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_TABLE_PREVControl.TabIndex = 0;
            this.tabPageRALDEVIK_TABLE_PREVControl.Text = "tabPageRALDEVIK_TABLE_PREVControl";
            this.tabPageRALDEVIK_TABLE_PREVControl.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_TABLE_PREVControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageRALDEVIK_TABLE_PREVControl_Validating);
            // 
            // tabPageRALDEVIK_ROW_PREV
            // 
            this.tabPageRALDEVIK_ROW_PREV.Controls.Add(this.RALDEVIK_ROW_PREVControl_onTab);
            this.tabPageRALDEVIK_ROW_PREV.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_ROW_PREV.Name = "tabPageRALDEVIK_ROW_PREV";
            this.tabPageRALDEVIK_ROW_PREV.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_ROW_PREV.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_ROW_PREV.TabIndex = 1;
            this.tabPageRALDEVIK_ROW_PREV.Text = "tabPageRALDEVIK_ROW_PREV";
            this.tabPageRALDEVIK_ROW_PREV.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_ROW_PREV.Enter += new System.EventHandler(this.tabPageRALDEVIK_ROW_PREV_Enter);
            // 
            // tabPageRALDEVIK_HEADER_PREV
            // 
            this.tabPageRALDEVIK_HEADER_PREV.Controls.Add(this.RALDEVIK_HEADER_PREVControl_onTab);
            this.tabPageRALDEVIK_HEADER_PREV.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_HEADER_PREV.Name = "tabPageRALDEVIK_HEADER_PREV";
            this.tabPageRALDEVIK_HEADER_PREV.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_HEADER_PREV.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_HEADER_PREV.TabIndex = 1;
            this.tabPageRALDEVIK_HEADER_PREV.Text = "tabPageRALDEVIK_HEADER_PREV";
            this.tabPageRALDEVIK_HEADER_PREV.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_HEADER_PREV.Enter += new System.EventHandler(this.tabPageRALDEVIK_HEADER_PREV_Enter);
            // 
            // tabPageRALDEVIK_TABLE_DEPENDED
            // 
            this.tabPageRALDEVIK_TABLE_DEPENDED.Controls.Add(this.RALDEVIK_TABLE_DEPENDEDControl_onTab);
            this.tabPageRALDEVIK_TABLE_DEPENDED.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_TABLE_DEPENDED.Name = "tabPageRALDEVIK_TABLE_DEPENDED";
            this.tabPageRALDEVIK_TABLE_DEPENDED.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_TABLE_DEPENDED.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_TABLE_DEPENDED.TabIndex = 1;
            this.tabPageRALDEVIK_TABLE_DEPENDED.Text = "tabPageRALDEVIK_TABLE_DEPENDED";
            this.tabPageRALDEVIK_TABLE_DEPENDED.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_TABLE_DEPENDED.Enter += new System.EventHandler(this.tabPageRALDEVIK_TABLE_DEPENDED_Enter);
            // 
            // RALDEVIK_TABLE_PREVRowControl_onTab
            // 
            this.RALDEVIK_TABLE_PREVRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_TABLE_PREVRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_TABLE_PREVRowControl_onTab.Name = "RALDEVIK_TABLE_PREVRowControl_onTab";
            this.RALDEVIK_TABLE_PREVRowControl_onTab.ShowClose = true;
            this.RALDEVIK_TABLE_PREVRowControl_onTab.ShowSave = true;
            this.RALDEVIK_TABLE_PREVRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_TABLE_PREVRowControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_ROW_PREVControl_onTab
            // 
            this.RALDEVIK_ROW_PREVControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_ROW_PREVControl_onTab.ExternalRowEditor = true;
            this.RALDEVIK_ROW_PREVControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_ROW_PREVControl_onTab.Name = "RALDEVIK_ROW_PREVControl_onTab";
            this.RALDEVIK_ROW_PREVControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_ROW_PREVControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_HEADER_PREVControl_onTab
            // 
            this.RALDEVIK_HEADER_PREVControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_HEADER_PREVControl_onTab.ExternalRowEditor = true;
            this.RALDEVIK_HEADER_PREVControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_HEADER_PREVControl_onTab.Name = "RALDEVIK_HEADER_PREVControl_onTab";
            this.RALDEVIK_HEADER_PREVControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_HEADER_PREVControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_TABLE_DEPENDEDControl_onTab
            // 
            this.RALDEVIK_TABLE_DEPENDEDControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_TABLE_DEPENDEDControl_onTab.ExternalRowEditor = true;
            this.RALDEVIK_TABLE_DEPENDEDControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_TABLE_DEPENDEDControl_onTab.Name = "RALDEVIK_TABLE_DEPENDEDControl_onTab";
            this.RALDEVIK_TABLE_DEPENDEDControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_TABLE_DEPENDEDControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_TABLE_PREVControlTab_RO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIK_TABLE_PREVControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "RALDEVIK_TABLE_PREVControlTab_RO";
            this.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_TABLE_PREVControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageRALDEVIK_TABLE_PREVControl.ResumeLayout(false);
            this.tabPageRALDEVIK_ROW_PREV.ResumeLayout(false);
            this.tabPageRALDEVIK_HEADER_PREV.ResumeLayout(false);
            this.tabPageRALDEVIK_TABLE_DEPENDED.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
