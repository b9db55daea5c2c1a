/*
 * Shows a collection of rows as a list, and swaps in a single-row editor on a tab page when the
 * list asks for an external add, edit or view. Loading runs either on the calling thread or on a
 * BackgroundWorker that marshals the work back to the UI thread. Both paths build the controls
 * once, work out the access rights, set up the list and then mark the control as loaded. The first
 * request to the editor initialises it and later ones only change its row. Saving in the editor
 * finishes the add or edit in the list, and closing the editor brings the list back.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using static BELLERIA.Common.IconManager;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Objects.FDTypeList;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Common;
using static BELLERIA.GUI.Win.Common.CommonButtons;
using static BELLERIA.GUI.Win.Common.MessageBox;
using BELLERIA.GUI.Win.Common.ObjectRights;
using static BELLERIA.GUI.Win.RowCollectionControlBase;
using static BELLERIA.GUI.Win.DocumentControlBase;
using BELLERIA.Resources;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    /// <summary> 
    /// Type FDTypeList - TypeName StructFieldMethods, Shaffix StructFieldMethodsControlTab
    /// </summary>
    public partial class StructFieldMethodsControlTab : RowCollectionControlBase
    {
        #region constructors & destructor

        /// <summary>
        /// Passes nulls, so the constructor below takes the plain InitializeComponent branch, with
        /// no localisation and no event wiring.
        /// </summary>
        public StructFieldMethodsControlTab() : this(null, null)
        {
        }

        public StructFieldMethodsControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            // These are set before any InitializeComponent call because the designer code hands
            // GUIObjectManager and DocumentControl to the child controls' constructors.
            GUIObjectManager_ = guiObjectManager; documentControl_ = documentControl;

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
        /// Called from the constructor and from both init paths, so it can run several times;
        /// components_created makes it build, localise and subscribe only once.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("StructFieldMethodsControlTab - controls created");
                InitializeComponent();
                // A localisation request that doLocalize stored before the controls existed is
                // applied here, now that the children can take it.
                if (localizeParameters_in != null) laterDoLocalize();
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                StructFieldMethodsControl.OnLanguageChanged += Control_OnLanguageChanged;
                StructFieldMethodsRowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;
                components_created = true;
            }
        }

        /// <summary>
        /// Re-raises a child's language change as this control's own event, keeping the original
        /// sender.
        /// </summary>
        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #endregion

        #region load

        /// <summary>
        /// Created at most once; a later asynchronous ShowData call finds it set and does nothing.
        /// </summary>
        private BackgroundWorker init_worker = null;

        /// <summary>
        /// False until the row editor has been initialised; after that, add, edit and view only
        /// switch its row, so its event handlers are not added twice.
        /// </summary>
        private bool tabControlsInited_ = false;

        private IRow last_row = null;

        private bool components_created = false;

        private LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Set only in OnEnd_Loading, at the end of either loading path.
        /// </summary>
        private bool loaded_ = false;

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
        /// If already loaded, it only shows the list and hides the editor tab. Otherwise it loads
        /// now when synchronized is true, or starts the background worker.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                StructFieldMethodsControl.Visible = true;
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
                    init_worker.DoWork += init_worker_DoWork;
                    init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A worker thread does not take the UI culture. It is set here so that this thread
            // matches the interface language; the controls are initialised on the UI thread.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            // InitFDControls touches controls, so it is run on the UI thread; Invoke blocks this
            // worker until it has finished.
            OnEndHandler c = delegate () { InitFDControls(); };
            if (InvokeRequired)
                Invoke(c);
            else
                InitFDControls();
        }

        public delegate void OnEndHandler();

        /// <summary>
        /// If called from another thread, it re-invokes itself on the UI thread, so the flag and
        /// the refresh below always happen there.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler c = delegate () { OnEnd_Loading(); };
                Invoke(c);
            }
            else
            {
                StructFieldMethodsRowControl_onTab.Visible = true;
                loaded_ = true;
                Refresh();
                // The selection event is raised only if this control has focus when loading ends.
                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// checkAllows runs before Init because it may set readOnly_ to true, and the list must
        /// receive the final value.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();

            checkAllows();

            // The layout file sits in the session's layout folder and is named after the document
            // mode. A folder of "C:\L" gets a backslash added; "C:\L\" is used as is.
            this.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDTypeList.StructFieldMethodsTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\FDTypeList.StructFieldMethodsTabControl_" + documentControl_.Mode + "_.xml";

            StructFieldMethodsControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(StructFieldMethodsControlTab));

            StructFieldMethodsControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);

            StructFieldMethodsControl.OnItemSelect += Piece_OnItemSelect;
            StructFieldMethodsControl.OnExternalStartAdd += StructFieldMethodsControl_OnExternalStartAdd;
            StructFieldMethodsControl.OnExternalStartEdit += StructFieldMethodsControl_OnExternalStartEdit;
            StructFieldMethodsControl.OnExternalStartView += StructFieldMethodsControl_OnExternalStartView;

            Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            // The list is subscribed before ShowData so that add, edit and view requests raised
            // while showing data reach the handlers below.
            StructFieldMethodsControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Runs on the first add, edit or view request. It subscribes the editor's events, so
        /// running it again would add duplicate handlers; tabControlsInited_ stops that.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();

            checkAllows();

            StructFieldMethodsRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(StructFieldMethodsControlTab));

            StructFieldMethodsRowControl_onTab.ParentRowCollectionControl = this;
            StructFieldMethodsRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            StructFieldMethodsRowControl_onTab.OnItemSelect += Piece_OnItemSelect;
            StructFieldMethodsRowControl_onTab.OnLanguageChanged += StructFieldMethodsRowControl_onTab_OnLanguageChanged;
            StructFieldMethodsRowControl_onTab.OnClose += StructFieldMethodsRowControl_onTab_OnClose;
            StructFieldMethodsRowControl_onTab.OnAfterSave += StructFieldMethodsRowControl_onTab_OnAfterSave;

            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;

            OnEnd_Loading();
        }

        /// <summary>
        /// Reuses the editor that is already set up, passing the current ReadOnly value, and
        /// selects its tab page.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            StructFieldMethodsRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageStructFieldMethodsControl;
        }

        GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// Looks up the access rights once and caches them. Afterwards it returns true without
        /// looking again. A missing document control or a missing entry leaves currentAllows null
        /// and returns false. It can only turn readOnly_ from false to true, when editing is not
        /// allowed, and never clears it.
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
            if (currentAllows != null) return true;
            else return false;
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Only stores the parameters until the components exist; FDInitializeComponents applies
        /// the most recently stored ones. Earlier ones are replaced.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        /// <summary>
        /// Reads localizeParameters_in, so callers must store the parameters first, as doLocalize
        /// and FDInitializeComponents both do.
        /// </summary>
        private void laterDoLocalize()
        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StructFieldMethodsControlTab));


            StructFieldMethodsControl.Localize(localizeParameters_in);

            resources.ApplyResources(this.tabPageStructFieldMethodsControl, "tabPageStructFieldMethodsControl");

            StructFieldMethodsRowControl_onTab.Localize(localizeParameters_in);
        }

        #endregion

        #region tab events

        /// <summary>
        /// Tells the save handler whether the row in the editor is new, so it calls FinishAdd
        /// rather than FinishEdit.
        /// </summary>
        private bool is_new = false;

        private bool is_edit = false;

        /// <summary>
        /// All three start handlers swap the list out for the editor tab and focus the editor. Only
        /// this one sets is_new.
        /// </summary>
        private void StructFieldMethodsControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            StructFieldMethodsControl.Visible = false;
            tabControlMain.Visible = true;
            StructFieldMethodsRowControl_onTab.Focus();
        }

        private void StructFieldMethodsControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            StructFieldMethodsControl.Visible = false;
            tabControlMain.Visible = true;
            StructFieldMethodsRowControl_onTab.Focus();
        }

        /// <summary>
        /// View is handled exactly like edit, so saving from a view session finishes as an edit.
        /// </summary>
        private void StructFieldMethodsControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            StructFieldMethodsControl.Visible = false;
            tabControlMain.Visible = true;
            StructFieldMethodsRowControl_onTab.Focus();
        }

        /// <summary>
        /// is_new is cleared after the first save, so a second save in the same editor session
        /// finishes as an edit. The editor stays on screen until it is closed.
        /// </summary>
        private void StructFieldMethodsRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                StructFieldMethodsControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                StructFieldMethodsControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Resets the add/edit state and swaps the editor tab back out for the list.
        /// </summary>
        private void StructFieldMethodsRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            StructFieldMethodsControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Blocks leaving the editor's tab page while the editor refuses to change rows. The check
        /// is skipped until loading has completed.
        /// </summary>
        private void tabPageStructFieldMethodsControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_) return;
            if (!StructFieldMethodsRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        #endregion

        #region change data

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// After handing the new collection to the base and to the list, it shows the list and
        /// hides the editor tab.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            StructFieldMethodsControl.ChangeRowCollection(rowCollection);
            StructFieldMethodsControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Only the base class gets the row; this control just switches back to the list view.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            StructFieldMethodsControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void StructFieldMethodsRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #endregion
    }
}
