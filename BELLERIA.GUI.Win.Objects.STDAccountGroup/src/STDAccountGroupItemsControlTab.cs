/*
 * Hosts two views of a row collection in one area: a collection control, and a hidden tab page
 * holding a single-row editor. When the collection control raises its external add, edit or view
 * events, the editor is prepared for that row and the two views swap visibility. Closing the
 * editor swaps them back. Loading runs either on the calling thread or on a BackgroundWorker, and
 * both paths end in OnEnd_Loading, which marshals to the UI thread and sets loaded_. Localization
 * requests that arrive before the child controls exist are stored and replayed once
 * FDInitializeComponents builds them.
 */
namespace BELLERIA.GUI.Win.Objects.STDAccountGroup
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;

    using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;

    public partial class STDAccountGroupItemsControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
    {
        /// <summary>
        /// List view shown while no row is open. The designer sets ExternalRowEditor on it, so add,
        /// edit and view reach this class as events.
        /// </summary>
        private STDAccountGroupItemsControlOnTab STDAccountGroupItemsControl;

        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageSTDAccountGroupItemsControl;
        private STDAccountGroupItemsRowControl STDAccountGroupItemsRowControl_onTab;


        /// <summary>
        /// Passing nulls makes the other constructor call InitializeComponent directly, which is
        /// the path the designer uses.
        /// </summary>
        public STDAccountGroupItemsControlTab()
            : this(null, null)
        {
        }

        /// <summary>
        /// Created by the first asynchronous ShowData call; the null check stops a second worker
        /// from starting while loading is still pending.
        /// </summary>
        BackgroundWorker init_worker = null;
        /// <summary>
        /// Set by InitTabControls, so later add, edit or view requests reuse the editor through
        /// ChangeTabControls instead of initialising it and subscribing to its events again.
        /// </summary>
        bool tabControlsInited_ = false;

        /// <summary>
        /// Row most recently handed to the editor; cleared when the editor closes.
        /// </summary>
        IRow last_row = null;
        bool components_created = false;

        /// <summary>
        /// Last parameters given to doLocalize, kept until the child controls exist.
        /// </summary>
        LocalizeParameters localizeParameters_in = null;

        bool loaded_ = false;
        
        /// <summary>
        /// Permissions for this collection cached by checkAllows; the lookup is retried only while
        /// this is null.
        /// </summary>
        GUIRowCollectionAccess currentAllows = null;
        
        /// <summary>
        /// Decides whether a save from the editor finishes as an add or as an edit.
        /// </summary>
        bool is_new = false;
        bool is_edit = false;
/// <summary>
/// With a manager outside the designer, controls are built through the guarded
/// FDInitializeComponents; otherwise InitializeComponent runs directly.
/// </summary>
public STDAccountGroupItemsControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            if (!DesignMode && (GUIObjectManager_ != null))
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }

        /// <summary>
        /// components_created makes this run once, so the repeated calls from InitFDControls and
        /// InitTabControls neither rebuild controls nor add duplicate language handlers.
        /// </summary>
        void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("STDAccountGroupItemsControlTab - controls created");

                InitializeComponent();

                // A doLocalize call made before the controls existed only stored its parameters;
                // this applies them now.
                if (localizeParameters_in != null) laterDoLocalize();

                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                STDAccountGroupItemsControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                STDAccountGroupItemsRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        public bool Loaded
        {
            get { return loaded_; }
        }

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Once loaded, this only switches back to the list view. Otherwise it loads on the calling
        /// thread, or starts a single background worker when synchronized is false.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                STDAccountGroupItemsControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else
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

        /// <summary>
        /// Runs on a worker thread whose culture differs from the UI thread. The thread is given
        /// the manager's interface culture first, so resources loaded by InitFDControls come out in
        /// the interface language.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;

            System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        public delegate void OnEndHandler();

        /// <summary>
        /// Can be reached from the worker thread. In that case Invoke re-enters this method on the
        /// UI thread and waits, so loaded_ and visibility are only changed there.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d);
            }
            else
            {
                STDAccountGroupItemsRowControl_onTab.Visible = true;
            
                loaded_ = true;

                this.Refresh();

                // Selection is announced only when this control already has focus.
                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// The order matters. checkAllows may set readOnly_ before Init receives it, and handlers
        /// are attached before ShowData, so they can receive events raised while data is shown.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();

            checkAllows();

            // The layout file name includes the document mode. For example, PathLayouts "Layouts"
            // and Mode M give "Layouts\STDAccountGroup.STDAccountGroupItemsTabControl_M_.xml"; the
            // EndsWith check stops a doubled separator when the path already ends in a backslash.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + @"STDAccountGroup.STDAccountGroupItemsTabControl_" + documentControl_.Mode + @"_.xml" : manager_.SessionInfo.PathLayouts + @"\STDAccountGroup.STDAccountGroupItemsTabControl_" + documentControl_.Mode + @"_.xml";

            STDAccountGroupItemsControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDAccountGroupItemsControlTab));

            STDAccountGroupItemsControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);

            STDAccountGroupItemsControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            STDAccountGroupItemsControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDAccountGroupItemsControl_OnExternalStartAdd);
            STDAccountGroupItemsControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDAccountGroupItemsControl_OnExternalStartEdit);
            STDAccountGroupItemsControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDAccountGroupItemsControl_OnExternalStartView);

            Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            STDAccountGroupItemsControl.ShowData();

            // Completion runs while holding a lock on this instance.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// First opening of the editor. It binds the editor to the row and collection, subscribes
        /// to its events once, and localizes the tab page.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();

            checkAllows();

            STDAccountGroupItemsRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDAccountGroupItemsControlTab));
            STDAccountGroupItemsRowControl_onTab.ParentRowCollectionControl = this;
            STDAccountGroupItemsRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);

            STDAccountGroupItemsRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            STDAccountGroupItemsRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(STDAccountGroupItemsRowControl_onTab_OnLanguageChanged);
            STDAccountGroupItemsRowControl_onTab.OnClose += new EventHandler(STDAccountGroupItemsRowControl_onTab_OnClose);
            STDAccountGroupItemsRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDAccountGroupItemsRowControl_onTab_OnAfterSave);

            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;

            OnEnd_Loading();
        }

        /// <summary>
        /// Later openings only swap the editor's row, keeping the current ReadOnly state, and bring
        /// its page to the front.
        /// </summary>
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            STDAccountGroupItemsRowControl_onTab.ChangeRow(row, ReadOnly);

            tabControlMain.SelectedTab = tabPageSTDAccountGroupItemsControl;
        }

        /// <summary>
        /// readOnly_ can only be tightened here: it becomes true when the permissions deny editing
        /// and is never reset to false. Returns whether permissions were found; with no matching
        /// entry, currentAllows stays null and the lookup runs again on the next call.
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

            return (currentAllows != null) ? true : false;
        }

        private void Piece_OnItemSelect(Object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Only records the parameters until the child controls exist; after that it applies them
        /// at once.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;

            if (components_created) laterDoLocalize();
        }

        /// <summary>
        /// Sends the stored parameters to both child controls and reapplies resource text to the
        /// tab page.
        /// </summary>
        private void laterDoLocalize()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDAccountGroupItemsControlTab));

            STDAccountGroupItemsControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageSTDAccountGroupItemsControl, "tabPageSTDAccountGroupItemsControl");
            STDAccountGroupItemsRowControl_onTab.Localize(localizeParameters_in);
        }

        /// <summary>
        /// Marks the session as an add, so OnAfterSave calls FinishAdd, then hides the list and
        /// focuses the editor.
        /// </summary>
        private void STDAccountGroupItemsControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            
            is_new = true;
            is_edit = false;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            STDAccountGroupItemsControl.Visible = false;
            tabControlMain.Visible = true;

            STDAccountGroupItemsRowControl_onTab.Focus();
        }

        /// <summary>
        /// Marks the session as an edit, so saves go to FinishEdit.
        /// </summary>
        private void STDAccountGroupItemsControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;

            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            STDAccountGroupItemsControl.Visible = false;
            tabControlMain.Visible = true;

            STDAccountGroupItemsRowControl_onTab.Focus();
        }

        /// <summary>
        /// Sets the same flags as an edit, so a save made from a viewed row finishes through
        /// FinishEdit.
        /// </summary>
        private void STDAccountGroupItemsControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;

            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            STDAccountGroupItemsControl.Visible = false;
            tabControlMain.Visible = true;

            STDAccountGroupItemsRowControl_onTab.Focus();
        }

        /// <summary>
        /// is_new is cleared after the first FinishAdd, so further saves of the same row in an open
        /// editor are reported as edits.
        /// </summary>
        private void STDAccountGroupItemsRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            if (is_new)
            {
                STDAccountGroupItemsControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
                is_new = false;
            }
            else
                STDAccountGroupItemsControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
        }

        /// <summary>
        /// Clears the session state and shows the list view again.
        /// </summary>
        private void STDAccountGroupItemsRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;

            is_new = false;
            is_edit = false;

            STDAccountGroupItemsControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Skipped until loading has finished. After that, focus cannot leave the page while the
        /// editor refuses to change rows.
        /// </summary>
        private void tabPageSTDAccountGroupItemsControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_) return;

            if (!STDAccountGroupItemsRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Passes the new collection to the list control and returns to the list view, leaving any
        /// open editor hidden.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);

            STDAccountGroupItemsControl.ChangeRowCollection(rowCollection);

            STDAccountGroupItemsControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Returns to the list view after the base class has taken the row.
        /// </summary>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            base.ChangeRow(row);

            STDAccountGroupItemsControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void STDAccountGroupItemsRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
    }
}
