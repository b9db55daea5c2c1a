/*
 * Shows a row collection in a list control and, when that list asks for an external add, edit or
 * view, swaps it for a tab page that hosts a single-row editor. Loading runs through
 * InitFDControls, either on the caller's thread or on a BackgroundWorker, and ends in
 * OnEnd_Loading, which moves onto the UI thread and sets loaded_. The row editor is set up the
 * first time an edit starts and is reused with a new row after that. The fields is_new, is_edit
 * and last_row track the open edit: a save reports back to the list through FinishAdd or
 * FinishEdit, and closing the editor shows the list again. Localization requests are stored and
 * applied only once the child controls exist.
 */
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    public partial class CONSTRAINTFIELDControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Created only by the asynchronous branch of ShowData(bool) and never cleared, so later
        /// unsynchronized calls do not start a second load.
        /// </summary>
        BackgroundWorker init_worker = null;
        public CONSTRAINTFIELDControlTab()
            : this(null, null)
        {
        }
        /// <summary>
        /// The manager and document control are stored before any component creation, because the
        /// child controls are built while these are set.
        /// </summary>
        public CONSTRAINTFIELDControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // In design mode or without a manager, only the designer layout is built, with no
            // localization or event wiring, and components_created stays false.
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
        /// Becomes true after InitTabControls has run once; later edit requests go through
        /// ChangeTabControls instead.
        /// </summary>
        private bool tabControlsInited_ = false;
        BELLERIA.BLL.Document.IRow last_row = null;
        private bool components_created = false;
        /// <summary>
        /// Holds the latest parameters passed to doLocalize, applied by laterDoLocalize once the
        /// components exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        private void FDInitializeComponents()
        {
            // Guard that makes the repeated calls from the constructor, InitFDControls and
            // InitTabControls do nothing after the first.
            if (components_created)
            {
                // уже были созданы!
                return;
            }
            System.Diagnostics.Debug.WriteLine("CONSTRAINTFIELDControlTab - controls created");
            InitializeComponent();

            // Applies a localization that was requested before the controls existed, then
            // localizes with the current culture.
            if (localizeParameters_in != null) laterDoLocalize();
            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            CONSTRAINTFIELDControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
            CONSTRAINTFIELDRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
            // Set only after the wiring, so doLocalize calls made before this point are stored
            // rather than applied.
            components_created = true;
        }

        /// <summary>
        /// Set by OnEnd_Loading; once true, ShowData only switches back to the list view.
        /// </summary>
        private bool loaded_ = false;

        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        GUIRowCollectionAccess currentAllows = null;
        bool is_new = false;
        bool is_edit = false;

        public bool Loaded { get { return loaded_; } }

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Synchronized loads run on the caller's thread; otherwise the load runs on a background
        /// worker, and only the first such call starts it.
        /// </summary>
        public void ShowData(bool synchronized)
        {

            if (loaded_)
            {
                CONSTRAINTFIELDControl.Visible = true;
                tabControlMain.Visible = false;
                return;
            }

            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread gets the interface culture, so resources loaded in InitFDControls
            // match the UI's language.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        public delegate void OnEndHandler();
        /// <summary>
        /// Can be reached from the worker thread, so it calls itself again on the UI thread through
        /// Invoke before touching any control.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler OnEndHandlerDelegat = new OnEndHandler(OnEnd_Loading);
                Invoke(OnEndHandlerDelegat, new object[] { });
                return;
            }
            CONSTRAINTFIELDRowControl_onTab.Visible = true;
            loaded_ = true;
            Refresh();
            // Only a focused control announces itself as the active item.
            if (Focused)
                Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }

        private void InitFDControls()
        {
            FDInitializeComponents();
            // checkAllows must run before Init, because it can turn readOnly_ on and Init receives
            // readOnly_.
            checkAllows();
            // With PathLayouts "C:\L\" and Mode X this gives
            // "C:\L\OBJECTTYPE.CONSTRAINTFIELDTabControl_X_.xml"; without the trailing backslash,
            // one is inserted.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\")
                ? manager_.SessionInfo.PathLayouts + @"OBJECTTYPE.CONSTRAINTFIELDTabControl_" + documentControl_.Mode + @"_.xml"
                : manager_.SessionInfo.PathLayouts + @"\OBJECTTYPE.CONSTRAINTFIELDTabControl_" + documentControl_.Mode + @"_.xml";
            CONSTRAINTFIELDControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(CONSTRAINTFIELDControlTab));
            CONSTRAINTFIELDControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            ((IActiveItem)CONSTRAINTFIELDControl).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            CONSTRAINTFIELDControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(CONSTRAINTFIELDControl_OnExternalStartAdd);
            CONSTRAINTFIELDControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(CONSTRAINTFIELDControl_OnExternalStartEdit);
            CONSTRAINTFIELDControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(CONSTRAINTFIELDControl_OnExternalStartView);
            Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            CONSTRAINTFIELDControl.ShowData();
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Runs only on the first external add, edit or view request and binds the editor to that
        /// row and the collection; its event subscriptions are therefore made once.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();
            checkAllows();
            CONSTRAINTFIELDRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(CONSTRAINTFIELDControlTab));
            CONSTRAINTFIELDRowControl_onTab.ParentRowCollectionControl = this;
            CONSTRAINTFIELDRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            ((IActiveItem)CONSTRAINTFIELDRowControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            CONSTRAINTFIELDRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(CONSTRAINTFIELDRowControl_onTab_OnLanguageChanged);
            CONSTRAINTFIELDRowControl_onTab.OnClose += new EventHandler(CONSTRAINTFIELDRowControl_onTab_OnClose);
            CONSTRAINTFIELDRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(CONSTRAINTFIELDRowControl_onTab_OnAfterSave);
            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        /// <summary>
        /// Reuses the editor that is already set up for the new row, with the current ReadOnly
        /// state, and brings its page to the front.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            CONSTRAINTFIELDRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageCONSTRAINTFIELDControl;
        }

        /// <summary>
        /// Caches the permissions after the first successful lookup. readOnly_ is only ever
        /// switched on: it becomes true when AllowEdit is false and is never reset. Returns false
        /// when there is no document control or no matching entry.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
                if (documentControl_ != null)
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
            if (currentAllows != null)
                return true;
            return false;
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Always stores the parameters; they are applied at once only when the child controls
            // already exist.
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            // Both child controls are localized with the stored parameters, and the tab page text
            // is reapplied from this type's resources.
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(CONSTRAINTFIELDControlTab));
            CONSTRAINTFIELDControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageCONSTRAINTFIELDControl,  "tabPageCONSTRAINTFIELDControl");
            CONSTRAINTFIELDRowControl_onTab.Localize(localizeParameters_in);
        }

        /// <summary>
        /// Marks the edit as new so that OnAfterSave calls FinishAdd, then hides the list and shows
        /// the editor.
        /// </summary>
        private void CONSTRAINTFIELDControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            CONSTRAINTFIELDControl.Visible = false;
            tabControlMain.Visible = true;
            CONSTRAINTFIELDRowControl_onTab.Focus();
        }

        private void CONSTRAINTFIELDControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            CONSTRAINTFIELDControl.Visible = false;
            tabControlMain.Visible = true;
            CONSTRAINTFIELDRowControl_onTab.Focus();
        }

        /// <summary>
        /// View sets the same flags as edit, so a save made from a view is reported through
        /// FinishEdit.
        /// </summary>
        private void CONSTRAINTFIELDControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            CONSTRAINTFIELDControl.Visible = false;
            tabControlMain.Visible = true;
            CONSTRAINTFIELDRowControl_onTab.Focus();
        }

        private void CONSTRAINTFIELDRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // is_new is cleared after the first save, so further saves in the same session are
            // reported as edits.
            if (is_new)
            {
                CONSTRAINTFIELDControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                CONSTRAINTFIELDControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Clears the edit state and returns to the list view.
        /// </summary>
        private void CONSTRAINTFIELDRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            CONSTRAINTFIELDControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageCONSTRAINTFIELDControl_Validating(object sender, CancelEventArgs e)
        {
            // Before loading has finished, no check is made; afterwards, leaving the page is
            // cancelled when the editor refuses to change row.
            if (!loaded_) return;
            if (!CONSTRAINTFIELDRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Switching the collection or the row always returns to the list view; is_new, is_edit and
        /// last_row are not reset here.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            CONSTRAINTFIELDControl.ChangeRowCollection(rowCollection);
            CONSTRAINTFIELDControl.Visible = true;
            tabControlMain.Visible = false;
        }

        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            CONSTRAINTFIELDControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void CONSTRAINTFIELDRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
    }
}
