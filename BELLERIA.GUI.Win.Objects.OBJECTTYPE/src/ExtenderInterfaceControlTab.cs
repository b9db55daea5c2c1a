/*
 * Shows a row collection in a list control and, when that list starts an add, edit or view, swaps
 * it for a tab page holding a single-row editor, with only one of the two visible at a time. The
 * constructor creates the child controls once. ShowData then initializes the list, either on the
 * calling thread or on a background worker, and OnEnd_Loading marks the control loaded. The row
 * editor is initialized on the first add, edit or view and reused afterwards by changing its row.
 * Editor saves go back to the list as finished adds or edits, and closing the editor returns to
 * the list.
 */
namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Threading;

    using BELLERIA.Resources;


    using BELLERIA.GUI.Win.Common;
    using BELLERIA.GUI.GUIEvents;
    using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;


    using BELLERIA.BLL.Document;

    using System.Windows.Forms;

    public partial class ExtenderInterfaceControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Lets OnEnd_Loading re-invoke itself through Invoke when it is reached from a thread
        /// other than the control's own.
        /// </summary>
        public delegate void OnEndHandler();

        public ExtenderInterfaceControlTab()
            : this(null, null)
        {

        }

        /// <summary>
        /// Created by the first unsynchronized ShowData and kept, so later unsynchronized calls
        /// start no second worker.
        /// </summary>
        private BackgroundWorker init_worker = null;

        /// <summary>
        /// Set once the row editor has been through InitTabControls; after that, further add, edit
        /// or view requests only change its row.
        /// </summary>
        private bool tabControlsInited_ = false;
        private IRow last_row = null;

        /// <summary>
        /// Guards FDInitializeComponents so InitializeComponent and the language-change
        /// subscriptions run at most once. It also tells doLocalize whether localization can be
        /// applied now or must wait.
        /// </summary>
        bool components_created = false;
        /// <summary>
        /// Localization parameters received through doLocalize, possibly before the child controls
        /// exist; FDInitializeComponents applies them once the controls are created.
        /// </summary>
        LocalizeParameters localizeParameters_in = null;

        private bool loaded_ = false;

        /// <summary>
        /// Caches the access entry found by checkAllows; once non-null, the lookup is not repeated.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// Mode of the open editor: is_new makes the next save finish an add, and otherwise the
        /// save finishes an edit.
        /// </summary>
        bool is_new = false;
        bool is_edit = false;

        public ExtenderInterfaceControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;

            documentControl_ = documentControl;

            // Outside design mode and with a manager, creation goes through the guarded path that
            // also localizes and hooks events. In the designer, or without a manager, only the
            // plain control layout is built.
            if (!DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("ExtenderInterfaceControlTab - controls created");
                InitializeComponent();

                // Called directly rather than through doLocalize because components_created is
                // still false here, so doLocalize would only store the parameters.
                if (localizeParameters_in != null) laterDoLocalize();

                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                ExtenderInterfaceControl.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                ExtenderInterfaceRowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }
        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        public bool Loaded { get { return loaded_; } }
        public void ShowData()
        {
            ShowData(true);
        }
        public void ShowData(bool synchronized)
        {
            // After loading, a call only switches back from the editor to the list. Before
            // loading, the list is initialized on this thread or, when synchronized is false, on a
            // background worker.
            if (loaded_)
            {
                ExtenderInterfaceControl.Visible = true;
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
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread gets the interface culture, so resources and formatting during
            // initialization match the UI thread.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler c = new OnEndHandler(OnEnd_Loading);
                this.Invoke(c);
            }
            else
            {
                ExtenderInterfaceRowControl_onTab.Visible = true;
                loaded_ = true;

                this.Refresh();

                // Reports this control as the active item only if it already has focus when
                // loading ends.
                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }
        private void InitFDControls()
        {
            FDInitializeComponents();

            checkAllows();

            // Builds the layout settings path and adds a backslash only when PathLayouts lacks a
            // trailing one. For example, "Layouts\" and "Layouts" both give
            // "Layouts\OBJECTTYPE.ExtenderInterfaceTabControl_<Mode>_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + @"OBJECTTYPE.ExtenderInterfaceTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + @"\OBJECTTYPE.ExtenderInterfaceTabControl_" + documentControl_.Mode + "_.xml";

            this.InterfaceResourceSet = new ComponentResourceManager(typeof(ExtenderInterfaceControlTab));

            // checkAllows has run first, so readOnly_ here already reflects the document's edit
            // permission for this collection.
            this.ExtenderInterfaceControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            ((IActiveItem)this.ExtenderInterfaceControl).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            // With these handlers the list raises these events for add, edit and view, and this
            // control shows its own row editor.
            this.ExtenderInterfaceControl.OnExternalStartAdd += new RowEventHandler(ExtenderInterfaceControl_OnExternalStartAdd);
            this.ExtenderInterfaceControl.OnExternalStartEdit += new RowEventHandler(ExtenderInterfaceControl_OnExternalStartEdit);
            this.ExtenderInterfaceControl.OnExternalStartView += new RowEventHandler(ExtenderInterfaceControl_OnExternalStartView);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            this.ExtenderInterfaceControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }
        }
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();

            checkAllows();

            this.ExtenderInterfaceRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(ExtenderInterfaceControlTab));
            this.ExtenderInterfaceRowControl_onTab.ParentRowCollectionControl = this;

            this.ExtenderInterfaceRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            ((IActiveItem)this.ExtenderInterfaceRowControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            this.ExtenderInterfaceRowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(ExtenderInterfaceRowControl_onTab_OnLanguageChanged);
            this.ExtenderInterfaceRowControl_onTab.OnClose += new EventHandler(ExtenderInterfaceRowControl_onTab_OnClose);
            this.ExtenderInterfaceRowControl_onTab.OnAfterSave += new RowEventHandler(ExtenderInterfaceRowControl_onTab_OnAfterSave);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;

            // Runs again after the editor is set up, making it visible and refreshing the control.
            OnEnd_Loading();
        }
		
		private void ChangeTabControls(IRow row)
        {
            // Reuses the already initialized editor for a different row and brings its tab to the
            // front.
            this.ExtenderInterfaceRowControl_onTab.ChangeRow(row, ReadOnly);
            this.tabControlMain.SelectedTab = this.tabPageExtenderInterfaceControl;
        }
		
		/// <summary>
		/// Looks up the document's access entry for this collection and returns whether one was
		/// found. Permissions can only tighten read-only: an editable control becomes read-only
		/// when editing is not allowed, and a read-only control stays read-only. Without a document
		/// control or a matching entry, readOnly_ is left unchanged.
		/// </summary>
		private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                       if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }

            if (currentAllows != null) return true; else return false;
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The parameters are stored even when they cannot be applied yet.
            // FDInitializeComponents uses them once the controls exist.
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }
        private void laterDoLocalize()
        {
            // Only the tab page's text comes from this control's resources; the two child controls
            // localize themselves with the same parameters.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExtenderInterfaceControlTab));

            this.ExtenderInterfaceControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageExtenderInterfaceControl, "tabPageExtenderInterfaceControl");

            this.ExtenderInterfaceRowControl_onTab.Localize(localizeParameters_in);
        }

        private void ExtenderInterfaceControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            // All three start handlers follow the same steps: record the row, set the mode flags,
            // prepare the editor, then hide the list and show the tab control. View sets the same
            // flags as edit.
            last_row = e.Row;

            is_new = true;
            is_edit = false;

            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            ExtenderInterfaceControl.Visible = false;
            tabControlMain.Visible = true;

            ExtenderInterfaceRowControl_onTab.Focus();
        }
        private void ExtenderInterfaceControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;

            is_new = false;
            is_edit = true;

            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            ExtenderInterfaceControl.Visible = false;
            tabControlMain.Visible = true;

            ExtenderInterfaceRowControl_onTab.Focus();
        }
        private void ExtenderInterfaceControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;

            is_new = false;
            is_edit = true;

            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            ExtenderInterfaceControl.Visible = false;
            tabControlMain.Visible = true;

            ExtenderInterfaceRowControl_onTab.Focus();
        }

        private void ExtenderInterfaceRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                this.ExtenderInterfaceControl.FinishAdd(e.Row, DialogResult.OK);
                // Cleared after the first save, so saving the same row again is reported as an
                // edit rather than a second add.
                is_new = false;
            }
            else this.ExtenderInterfaceControl.FinishEdit(e.Row, DialogResult.OK);
        }

        private void ExtenderInterfaceRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Clears the mode and switches back to the list without notifying the list of any
            // result.
            last_row = null;

            is_new = false;
            is_edit = false;

            ExtenderInterfaceControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageExtenderInterfaceControl_Validating(object sender, CancelEventArgs e)
        {
            // Before loading has finished, leaving the page is never blocked.
            if (!loaded_) return;

            // Keeps focus on the editor page while the editor refuses to give up its current row.
            if (!ExtenderInterfaceRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // A new collection always brings back the list view and hides any open editor.
            base.ChangeRowCollection(rowCollection);
            ExtenderInterfaceControl.ChangeRowCollection(rowCollection);
            ExtenderInterfaceControl.Visible = true;
            tabControlMain.Visible = false;
        }
        public override void ChangeRow(IRow row)
        {
            // As with a collection change, the list view is shown again after the base class takes
            // the row.
            base.ChangeRow(row);
            ExtenderInterfaceControl.Visible = true;
            tabControlMain.Visible = false;
        }
		
		private void ExtenderInterfaceRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        

    }
}
