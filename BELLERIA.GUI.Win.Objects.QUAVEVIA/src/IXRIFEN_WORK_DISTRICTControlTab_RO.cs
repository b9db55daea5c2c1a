/*
 * Hosts a list of rows and a one-page tab holding a single-row editor in the same area, and shows
 * only one of them at a time: the list by default, the editor while a row is added, edited or
 * viewed. The list hands row editing outward, so its start-add, start-edit and start-view events
 * load the chosen row into the editor. The editor's save and close events report back to the list
 * or return to it. Loading runs either on the calling thread or on a background worker, and it
 * ends on the UI thread, where the control is marked loaded. Localization parameters are stored
 * and applied only once the child controls exist, and both panels take their texts from the
 * resources of IXRIFEN_WORK_DISTRICTControlTab.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using BELLERIA.BLL;
using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using System.Threading;
using BELLERIA.Resources;

namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
    using Document = BELLERIA.BLL.Document;

    public partial class IXRIFEN_WORK_DISTRICTControlTab_RO : RowCollectionControlBase
    {
        /// <summary>
        /// Passes nulls, so the constructor below takes the designer path, which only runs
        /// InitializeComponent.
        /// </summary>
        public IXRIFEN_WORK_DISTRICTControlTab_RO()
            : this(null, null)
        {
        }

        /// <summary>
        /// Created on the first asynchronous ShowData and never replaced, so a second asynchronous
        /// call made before loading ends starts no second load.
        /// </summary>
        private BackgroundWorker init_worker = null;

        /// <summary>
        /// Set by the first InitTabControls. Later rows go through ChangeTabControls, so the
        /// editor's Init and its event subscriptions happen once.
        /// </summary>
        bool tabControlsInited_ = false;

        /// <summary>
        /// Row last passed to the editor by an add, edit or view request; cleared when the editor
        /// closes.
        /// </summary>
        Document.IRow last_row = null;

        /// <summary>
        /// Guards FDInitializeComponents, so InitializeComponent and the language event
        /// subscriptions run at most once through that path.
        /// </summary>
        private bool components_created = false;

        /// <summary>
        /// Latest parameters given to doLocalize, kept so they can still be applied after the child
        /// controls are created.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Set by OnEnd_Loading. Until then ShowData starts a load, and the tab page's Validating
        /// check is skipped.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// Access rights for this collection, taken from the document control by checkAllows and
        /// kept once found.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// Read in OnAfterSave to choose between FinishAdd and FinishEdit on the list.
        /// </summary>
        private bool is_new = false;

        /// <summary>
        /// Marks that the editor holds an existing row; cleared together with is_new when the
        /// editor closes.
        /// </summary>
        private bool is_edit = false;

        /// <summary>
        /// Controls are built and localized at once only when a manager is given outside the
        /// designer; otherwise only the designer layout is created, with no localization or event
        /// forwarding.
        /// </summary>
        public IXRIFEN_WORK_DISTRICTControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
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

        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("IXRIFEN_WORK_DISTRICTControlTab_RO - controls created");

                InitializeComponent();
                // doLocalize may have run before the controls existed; the parameters it stored
                // are applied now, before the pass for the current culture.
                if (localizeParameters_in != null)
                    laterDoLocalize();
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

                // Language changes from either child are forwarded as this control's own event.
                IXRIFEN_WORK_DISTRICTControl.OnLanguageChanged += Control_OnLanguageChanged;
                IXRIFEN_WORK_DISTRICTRowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;
                
                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #region Public properies
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }

        #endregion


        #region Interface wrappers
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// When already loaded, this only brings the list back into view. Otherwise it loads now on
        /// the caller's thread, or with synchronized false on a background worker; a worker that
        /// already exists is not started again.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                IXRIFEN_WORK_DISTRICTControl.Visible = true;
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
                        init_worker.DoWork += init_worker_DoWork;
                        init_worker.RunWorkerAsync();
                    }
                }
        }

        public delegate void OnEndHandler();

        /// <summary>
        /// Sets the interface culture on the worker thread before loading, so culture-dependent
        /// work done there uses that culture.
        /// </summary>
        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        /// <summary>
        /// Completes loading on the UI thread. When called from the worker, it calls itself again
        /// through Invoke, which blocks the worker until that call is done. It then marks the
        /// control loaded and raises item selection only if this control has focus.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler on_end_loading = new OnEndHandler(OnEnd_Loading);
                this.Invoke(on_end_loading);
            }
            else
            {
                IXRIFEN_WORK_DISTRICTRowControl_onTab.Visible = true;
                loaded_ = true;
                Refresh();
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Order matters here: the controls must exist and rights must be checked before the list's
        /// Init receives readOnly_, since checkAllows may switch that value to true.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();

            checkAllows();

            // The layout file sits in PathLayouts, and a backslash is added only when missing. For
            // PathLayouts "Layouts" and Mode M the result is
            // "Layouts\QUAVEVIA.IXRIFEN_WORK_DISTRICTTabControl_M_.xml".
            base.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
            manager_.SessionInfo.PathLayouts + @"QUAVEVIA.IXRIFEN_WORK_DISTRICTTabControl_" + documentControl_.Mode + @"_.xml" :
            manager_.SessionInfo.PathLayouts + @"\QUAVEVIA.IXRIFEN_WORK_DISTRICTTabControl_" + documentControl_.Mode + @"_.xml";

            // Texts come from the resources of IXRIFEN_WORK_DISTRICTControlTab, so this read-only
            // panel shows the same texts.
            IXRIFEN_WORK_DISTRICTControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_WORK_DISTRICTControlTab));
            IXRIFEN_WORK_DISTRICTControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            IXRIFEN_WORK_DISTRICTControl.OnItemSelect += Piece_OnItemSelect;
            IXRIFEN_WORK_DISTRICTControl.OnExternalStartAdd += IXRIFEN_WORK_DISTRICTControl_OnExternalStartAdd;
            IXRIFEN_WORK_DISTRICTControl.OnExternalStartEdit += IXRIFEN_WORK_DISTRICTControl_OnExternalStartEdit;
            IXRIFEN_WORK_DISTRICTControl.OnExternalStartView += IXRIFEN_WORK_DISTRICTControl_OnExternalStartView;
            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
            IXRIFEN_WORK_DISTRICTControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Runs on the first add, edit or view only. It gives the editor this control as its parent
        /// collection control and wires the editor's item, language, close and save events.
        /// </summary>
        private void InitTabControls(Document.IRow row)
        {
            FDInitializeComponents();

            checkAllows();

            IXRIFEN_WORK_DISTRICTRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_WORK_DISTRICTControlTab));

            IXRIFEN_WORK_DISTRICTRowControl_onTab.ParentRowCollectionControl = this;
            IXRIFEN_WORK_DISTRICTRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            IXRIFEN_WORK_DISTRICTRowControl_onTab.OnItemSelect += Piece_OnItemSelect;
            IXRIFEN_WORK_DISTRICTRowControl_onTab.OnLanguageChanged += IXRIFEN_WORK_DISTRICTRowControl_onTab_OnLanguageChanged;
            IXRIFEN_WORK_DISTRICTRowControl_onTab.OnClose += IXRIFEN_WORK_DISTRICTRowControl_onTab_OnClose;
            IXRIFEN_WORK_DISTRICTRowControl_onTab.OnAfterSave += IXRIFEN_WORK_DISTRICTRowControl_onTab_OnAfterSave;
            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;

            OnEnd_Loading();

        }
        /// <summary>
        /// Later rows reuse the editor that is already initialized: ChangeRow receives the current
        /// ReadOnly value, and the single tab page is selected.
        /// </summary>
        private void ChangeTabControls(Document.IRow row)
        {
            IXRIFEN_WORK_DISTRICTRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageIXRIFEN_WORK_DISTRICTControl;
        }


        /// <summary>
        /// Looks up rights only while none are known and a document control exists. Rights can only
        /// make the control read-only: when readOnly_ is already true it stays true even if editing
        /// is allowed. Returns whether rights are known.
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
            return (currentAllows != null);
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        #endregion

        /// <summary>
        /// While the controls do not exist yet, this only stores the parameters;
        /// FDInitializeComponents applies them after creating the controls.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }

        /// <summary>
        /// Both children get the stored parameters. The tab page text comes from the
        /// IXRIFEN_WORK_DISTRICTControlTab resources, the same set given to the children as their
        /// resource set.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_WORK_DISTRICTControlTab));
            IXRIFEN_WORK_DISTRICTControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageIXRIFEN_WORK_DISTRICTControl, "tabPageIXRIFEN_WORK_DISTRICTControl");
            IXRIFEN_WORK_DISTRICTRowControl_onTab.Localize(localizeParameters_in);
        }

        /// <summary>
        /// Switches from the list to the editor for a new row; the editor is initialized on first
        /// use and reused after that.
        /// </summary>
        void IXRIFEN_WORK_DISTRICTControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            IXRIFEN_WORK_DISTRICTControl.Visible = false;
            tabControlMain.Visible = true;

            IXRIFEN_WORK_DISTRICTRowControl_onTab.Focus();
        }

        /// <summary>
        /// Same switch as for a new row, but the flags mark an existing row, so saves reach the
        /// list through FinishEdit.
        /// </summary>
        void IXRIFEN_WORK_DISTRICTControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            IXRIFEN_WORK_DISTRICTControl.Visible = false;
            tabControlMain.Visible = true;

            IXRIFEN_WORK_DISTRICTRowControl_onTab.Focus();
        }

        /// <summary>
        /// Sets the same flags as an edit, so a save made from a viewed row reaches the list
        /// through FinishEdit.
        /// </summary>
        void IXRIFEN_WORK_DISTRICTControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            IXRIFEN_WORK_DISTRICTControl.Visible = false;
            tabControlMain.Visible = true;

            IXRIFEN_WORK_DISTRICTRowControl_onTab.Focus();
        }

        /// <summary>
        /// is_new is cleared after the first FinishAdd, so later saves of the same row go through
        /// FinishEdit.
        /// </summary>
        void IXRIFEN_WORK_DISTRICTRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                IXRIFEN_WORK_DISTRICTControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
                is_new = false;
            }
            else
                IXRIFEN_WORK_DISTRICTControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
        }

        /// <summary>
        /// Resets the editing state and shows the list again in place of the editor.
        /// </summary>
        void IXRIFEN_WORK_DISTRICTRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            IXRIFEN_WORK_DISTRICTControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Keeps focus on the page while the editor reports that its row cannot be left. Before
        /// loading ends, the check is skipped.
        /// </summary>
        private void tabPageIXRIFEN_WORK_DISTRICTControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_)
                return ;
            if (!IXRIFEN_WORK_DISTRICTRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// After the base switches the collection, the list gets the same collection and is shown,
        /// hiding any open editor. The editing flags are not reset here.
        /// </summary>
        public override void ChangeRowCollection(Document.IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            IXRIFEN_WORK_DISTRICTControl.ChangeRowCollection(rowCollection);
            IXRIFEN_WORK_DISTRICTControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// The base handles the row change; here only the list is brought back into view in place
        /// of the editor.
        /// </summary>
        public override void ChangeRow(Document.IRow row)
        {
            base.ChangeRow(row);
            IXRIFEN_WORK_DISTRICTControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Forwards language changes from the editor as this control's own event.
        /// </summary>
        private void IXRIFEN_WORK_DISTRICTRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

    }
}
