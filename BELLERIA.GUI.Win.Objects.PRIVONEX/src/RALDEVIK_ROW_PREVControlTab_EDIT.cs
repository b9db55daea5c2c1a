/*
 * Shows a list of rows and, when the list asks to add, edit or view a row, swaps it for a tab page
 * that holds a row editor. The list can be loaded on the calling thread or on a BackgroundWorker.
 * In both cases loading ends in OnEnd_Loading, which moves to the UI thread when needed. The
 * editor is set up on the first add, edit or view and is then reused for later rows. Its save and
 * close events report back to the list or switch the view back to it. The handlers share the flags
 * loaded_, tabControlsInited_, is_new and is_edit, and checkAllows can make readOnly_ stricter
 * before either child is initialised.
 */
using System;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.GUI;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using System.ComponentModel;
using System.Threading;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Document;
using BELLERIA.Resources;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    public partial class RALDEVIK_ROW_PREVControlTab_EDIT : RowCollectionControlBase
    {
        /// <summary>
        /// Stays null until the first asynchronous ShowData. It is cleared again only when loading
        /// fails.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Set by InitTabControls, so later add, edit or view requests go through ChangeTabControls
        /// and the editor's event handlers are attached only once.
        /// </summary>
        bool                       tabControlsInited_ = false;


        /// <summary>
        /// Row opened in the editor; the start handlers set it and closing the editor clears it.
        /// </summary>
        private BLL.Document.IRow  last_row = null;

        /// <summary>
        /// Cached access rules for this collection; while null, checkAllows repeats the lookup.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;

        /////////////////////////////////////////////////////////////////////////
        // event
        public delegate void OnEndHandler();

        //////////////////////////////////////////////////////////////////////////
        // Constructors
        public RALDEVIK_ROW_PREVControlTab_EDIT()
            : this(null,null)
        {
        }
        //////////////////////////////////////////////////////////////////////////
        // Constructors
        public RALDEVIK_ROW_PREVControlTab_EDIT(IGUIObjectManager guiObjectManager,IDocumentControl documentControl)
        {
            // Stored before any child is built, because the designer code passes this control's
            // GUIObjectManager and DocumentControl to the child constructors.
            GUIObjectManager_ = guiObjectManager;
            documentControl_  = documentControl;
            // The else path builds the controls without localization or the language-changed
            // subscriptions, and leaves components_created false.
            if (!DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else InitializeComponent();
        }

        /// <summary>
        /// Guards FDInitializeComponents, which both InitFDControls and InitTabControls call.
        /// </summary>
        private bool   components_created = false;

        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("RALDEVIK_ROW_PREVControlTab_EDIT - controls created");
                InitializeComponent();
                // Localization requested before the controls existed was stored by doLocalize and
                // is applied now.
                if (localizeParameters_in != null) laterDoLocalize();
                Localize( new LocalizeParameters( System.Windows.Forms.Application.CurrentCulture, false, true, false));
                // Language changes from either child are raised again to this control's own
                // subscribers.
                RALDEVIK_ROW_PREVControl.OnLanguageChanged += Control_OnLanguageChanged;
                RALDEVIK_ROW_PREVRowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;
                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender,e);
        }


        /// <summary>
        /// Set only in OnEnd_Loading.
        /// </summary>
        bool loaded_ = false;

        public bool Loaded { get { return loaded_; } }



        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// With synchronized false, the list is loaded on a worker thread the first time; later
        /// calls before loading ends start no second worker because init_worker stays set, unless
        /// loading failed, in which case a later call starts a new worker. Once
        /// loaded, a call only brings the list back in front of the edit tab.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            // After loading, only the view switches back from the editor to the list.
            if (loaded_)
            {
                RALDEVIK_ROW_PREVControl.Visible = true;
                tabControlMain.Visible = false;
                return;
            }
            if ( synchronized )
            {
                InitFDControls();
            }
            else
            if (init_worker == null)
            {
                init_worker = new BackgroundWorker();
                init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                init_worker.RunWorkerAsync();
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Done on the worker thread so that resources loaded by InitFDControls on that thread
            // use the manager's interface culture.
            System.Windows.Forms.Application.CurrentCulture = base.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = base.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = base.Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Clearing init_worker lets a later ShowData(false) start a new worker. After success
            // it stays set.
            if (e.Error != null)
            {
                System.Diagnostics.Debug.WriteLine("RALDEVIK_ROW_PREVControlTab_EDIT - loading failed: " + e.Error);
                init_worker = null;
            }
        }

        private void OnEnd_Loading()
        {
            // Off the UI thread, Invoke runs this same method synchronously on the UI thread, so
            // the child controls and loaded_ are changed only there.
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                Invoke(d, new Object[]{});
            }
            else
            {
                RALDEVIK_ROW_PREVRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                // Selection is announced only when this control has focus.
                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {
            FDInitializeComponents();
            // Runs before the list's Init because it may switch readOnly_ to true.
            checkAllows();


            // For example, PathLayouts "Layouts" gives
            // "Layouts\PRIVONEX.RALDEVIK_ROW_PREVTabControl_" + Mode + "_.xml". A path that
            // already ends in a backslash gets no second one.
            SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith(@"\") ? manager_.SessionInfo.PathLayouts : manager_.SessionInfo.PathLayouts + @"\") + @"PRIVONEX.RALDEVIK_ROW_PREVTabControl_" + documentControl_.Mode + "_.xml";
            ((LocalizableControlBase)RALDEVIK_ROW_PREVControl).InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ROW_PREVControlTab));
            RALDEVIK_ROW_PREVControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            ((IActiveItem)RALDEVIK_ROW_PREVControl).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            // The designer sets ExternalRowEditor on the list, and these three events open the
            // editor tab here.
            RALDEVIK_ROW_PREVControl.OnExternalStartAdd += new RowEventHandler(RALDEVIK_ROW_PREVControl_OnExternalStartAdd);
            RALDEVIK_ROW_PREVControl.OnExternalStartEdit += new RowEventHandler(RALDEVIK_ROW_PREVControl_OnExternalStartEdit);
            RALDEVIK_ROW_PREVControl.OnExternalStartView += new RowEventHandler(RALDEVIK_ROW_PREVControl_OnExternalStartView);
            ((IControlLocalizable)this).Localize( new LocalizeParameters( System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
            // The list shows its data before loading is marked finished.
            RALDEVIK_ROW_PREVControl.ShowData();
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// First-time setup of the editor for the given row. Its last step, OnEnd_Loading, also
        /// sets loaded_.
        /// </summary>
        private void InitTabControls(BLL.Document.IRow row)
        {
            FDInitializeComponents();
            checkAllows();
            RALDEVIK_ROW_PREVRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ROW_PREVControlTab));
            RALDEVIK_ROW_PREVRowControl_onTab.ParentRowCollectionControl = this;
            // readOnly_ passed here already reflects checkAllows.
            RALDEVIK_ROW_PREVRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            ((IActiveItem)RALDEVIK_ROW_PREVRowControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            RALDEVIK_ROW_PREVRowControl_onTab.OnLanguageChanged += new LanguageChanged(RALDEVIK_ROW_PREVRowControl_onTab_OnLanguageChanged);
            RALDEVIK_ROW_PREVRowControl_onTab.OnClose           += new System.EventHandler (RALDEVIK_ROW_PREVRowControl_onTab_OnClose);
            RALDEVIK_ROW_PREVRowControl_onTab.OnAfterSave       += new RowEventHandler(RALDEVIK_ROW_PREVRowControl_onTab_OnAfterSave);
            ((IControlLocalizable)this).Localize( new LocalizeParameters( System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        /// <summary>
        /// Reuses the editor that is already set up by switching it to the new row, and brings its
        /// tab page to the front.
        /// </summary>
        private void ChangeTabControls(BLL.Document.IRow row)
        {
                RALDEVIK_ROW_PREVRowControl_onTab.ChangeRow (row, this.ReadOnly);
                tabControlMain.SelectedTab = tabPageRALDEVIK_ROW_PREVControl;
        }

        bool is_new  = false;
        bool is_edit = false;

        /// <summary>
        /// Returns true once access rules for this collection have been found. readOnly_ is only
        /// ever tightened here: rules without AllowEdit set it to true, and a true value is never
        /// reset.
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
                        if (!readOnly_)  readOnly_ = !currentAllows.AllowEdit;
                    }
                }
            }
            if (currentAllows != null) return true; else return false;
        }

        ///////////////////////////////////////////////////////////////////////
        // event handlers
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        ///////////////////////////////////////////////////////////////////////
        // localization
        private LocalizeParameters localizeParameters_in = null;

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Parameters are always kept, because laterDoLocalize reads them. Before the controls
            // exist they are applied later by FDInitializeComponents.
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            // Resources come from the RALDEVIK_ROW_PREVControlTab type, not from this class.
            System.ComponentModel.ComponentResourceManager MEIRESOURCEMANAGERINLOCDEF = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ROW_PREVControlTab));
            //////////////////////////////////////////////////////////////////////
            //RALDEVIK_ROW_PREVControlTab

            ((LocalizableControlBase)RALDEVIK_ROW_PREVControl).Localize(localizeParameters_in);
            MEIRESOURCEMANAGERINLOCDEF.ApplyResources(tabPageRALDEVIK_ROW_PREVControl, "tabPageRALDEVIK_ROW_PREVControl");
            RALDEVIK_ROW_PREVRowControl_onTab.Localize(localizeParameters_in);
        }

        private void RALDEVIK_ROW_PREVControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row   = e.Row;
            // Marks the next save as the end of an add.
            is_new     = true;
            is_edit    = false;


            // The editor must be set up or switched to e.Row before it is shown below.
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);


            RALDEVIK_ROW_PREVControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_ROW_PREVRowControl_onTab.Focus();
        }

        private void RALDEVIK_ROW_PREVControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new   = false;
            // Marks later saves as ends of an edit.
            is_edit  = true;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            
            RALDEVIK_ROW_PREVControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_ROW_PREVRowControl_onTab.Focus();
        }

        private void RALDEVIK_ROW_PREVControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new   = false;
            // Viewing sets the same flags as editing, so a save after a view calls FinishEdit.
            is_edit  = true;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);

            RALDEVIK_ROW_PREVControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_ROW_PREVRowControl_onTab.Focus();
        }

        private void RALDEVIK_ROW_PREVRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            // An add is finished once. For example, add then save calls FinishAdd and clears
            // is_new, so a second save of that row calls FinishEdit.
            if (is_new)
            {
                RALDEVIK_ROW_PREVControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else RALDEVIK_ROW_PREVControl.FinishEdit(e.Row, DialogResult.OK);
        }

        private void RALDEVIK_ROW_PREVRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Closing clears the session flags and returns to the list. The editor stays set up
            // for reuse.
            last_row = null;
            is_new = false;
            is_edit = false;
            RALDEVIK_ROW_PREVControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageRALDEVIK_ROW_PREVControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Before loading, leaving the page is never blocked. Afterwards it is cancelled
            // whenever the editor refuses to change row.
            if (!loaded_) return;
            if (!RALDEVIK_ROW_PREVRowControl_onTab.CanChangeRow())     e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            // The new collection goes to the list, and the view returns to it from any open
            // editor.
            RALDEVIK_ROW_PREVControl.ChangeRowCollection(rowCollection);
            RALDEVIK_ROW_PREVControl.Visible = true;
            tabControlMain.Visible = false;
        }

        public override void ChangeRow(IRow row)
        {
            // After the base change, the view returns to the list, as in ChangeRowCollection.
            base.ChangeRow(row);
            RALDEVIK_ROW_PREVControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void RALDEVIK_ROW_PREVRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender,e);
        }


    }
}
