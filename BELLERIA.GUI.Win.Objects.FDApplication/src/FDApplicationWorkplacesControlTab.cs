/*
 * Hosts the workplaces journal control and forwards loading, row collection changes, item
 * selection and language events to it. A tab control with one page is built too, but every path
 * here that sets visibility keeps it hidden and the inner control visible. At runtime, component
 * creation happens in FDInitializeComponents. Localization requested before that point waits in
 * localizeParameters_in. Loading runs InitFDControls, directly or through a worker that invokes it
 * on the UI thread; it checks permissions, initializes the inner control and calls its ShowData
 * before marking this control loaded.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.FDApplication
{
    public partial class FDApplicationWorkplacesControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
    {
        /// <summary>
        /// Designer constructor; the null manager makes the main constructor build the plain layout
        /// immediately.
        /// </summary>
        public FDApplicationWorkplacesControlTab()
            : this(null, null)
        {

        }

        /// <summary>
        /// nacítání dat
        /// </summary>
        System.ComponentModel.BackgroundWorker init_worker = null;

        bool tabControlsInited_ = false;

        BELLERIA.BLL.Document.IRow last_row = null;

        /// <summary>
        /// components_created keeps FDInitializeComponents from running twice; layout_built_
        /// records that InitializeComponent already ran in the constructor, so it is not repeated.
        /// </summary>
        bool components_created = false;
        bool layout_built_ = false;

        /// <summary>
        /// Latest parameters given to doLocalize, kept until components exist and then applied by
        /// laterDoLocalize.
        /// </summary>
        LocalizeParameters localizeParameters_in = null;

        bool loaded_ = false;

        /// <summary>
        /// Permissions for this collection type, cached by checkAllows after the first successful
        /// lookup.
        /// </summary>
        BELLERIA.GUI.Win.GUIRowCollectionAccess currentAllows = null;

        bool is_new = false;
        bool is_edit = false;

        /// <summary>
        /// With a manager at runtime, components are built through FDInitializeComponents;
        /// otherwise the designer layout is built and flagged, so FDInitializeComponents will skip
        /// InitializeComponent.
        /// </summary>
        public FDApplicationWorkplacesControlTab(IGUIObjectManager guiObjectManager, BELLERIA.GUI.Win.IDocumentControl documentControl)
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
                layout_built_ = true;
            }
        }

        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                //inicializace komponent

                System.Diagnostics.Debug.WriteLine("FDApplicationWorkplacesControlTab - controls created");

                if (!layout_built_) InitializeComponent();

                // doLocalize only records parameters while components_created is false, so
                // localization requested earlier is applied here.
                if (localizeParameters_in != null) laterDoLocalize();

                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

                FDApplicationWorkplacesControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                // Set last; until then doLocalize only stores its parameters.
                components_created = true;
            }
        }

        void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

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
        /// If already loaded, only the inner control is shown. A synchronized call runs
        /// InitFDControls when no worker is busy. While a worker is busy, it pumps messages with
        /// DoEvents until loading ends, so the worker's Invoke back onto this thread can run. An
        /// unsynchronized call starts a single worker.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                FDApplicationWorkplacesControl.Visible = true;

                tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                if (init_worker == null || !init_worker.IsBusy)
                    InitFDControls();
                else
                    while (!loaded_ && init_worker.IsBusy)
                        System.Windows.Forms.Application.DoEvents();
            }
            else
            {
                if (init_worker == null)
                {
                    init_worker = new System.ComponentModel.BackgroundWorker();

                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);

                    init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Gives the worker thread the manager's interface culture; the initialization itself
            // is still invoked on the UI thread.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }

        public delegate void OnEndHandler();

        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                Invoke(d, new object[] { });
            }
            else
            {
                loaded_ = true;

                Refresh();

                if (this.Focused) Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {
            FDInitializeComponents();

            // Must run before the inner control's Init, because it may switch readOnly_ to true
            // and readOnly_ is passed to Init.
            checkAllows();

            // Adds a backslash only when PathLayouts lacks one: with mode M, both "L" and "L\"
            // give "L\FDApplication.FDApplicationWorkplacesTabControl_M_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ? manager_.SessionInfo.PathLayouts + @"FDApplication.FDApplicationWorkplacesTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + @"\" + @"FDApplication.FDApplicationWorkplacesTabControl_" + documentControl_.Mode + "_.xml";

            FDApplicationWorkplacesControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.FDApplication.FDApplicationWorkplacesControlTab));

            FDApplicationWorkplacesControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);

            FDApplicationWorkplacesControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));

            // Loads the inner journal synchronously, so OnEnd_Loading below runs only after it
            // returns.
            FDApplicationWorkplacesControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Same setup as InitFDControls, but the inner control is not initialized or loaded; it
        /// marks tabControlsInited_ and ends loading.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();

            checkAllows();

            Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;

            OnEnd_Loading();
        }

        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            tabControlMain.SelectedTab = tabPageFDApplicationWorkplacesControl;
        }

        /// <summary>
        /// Looks up permissions by typeName_ in AllowedCollections and caches the entry. It can
        /// only turn readOnly_ on: an entry forbidding edits sets it, while an entry allowing edits
        /// leaves a read-only control read-only. With no document control or no entry it returns
        /// false and tries again on the next call.
        /// </summary>
        private bool checkAllows()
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
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }

            if (currentAllows != null)
                return true;
            else
                return false;
        }

        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Applies the parameters now only if components exist; otherwise FDInitializeComponents
        /// applies them later.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        /// <summary>
        /// Passes the stored parameters to the inner control and reloads the tab page text from
        /// this type's resources.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.FDApplication.FDApplicationWorkplacesControlTab));

            FDApplicationWorkplacesControl.Localize(localizeParameters_in);

            resources.ApplyResources(this.tabPageFDApplicationWorkplacesControl, "tabPageFDApplicationWorkplacesControl");
        }

        #region Formular events

        private void tabPageFDApplicationWorkplacesControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_)
            {
                return;
            }
        }

        #endregion Formular events

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Forwards the collection so the inner control can refilter when the document changes,
        /// then restores the inner-visible, tab-hidden state.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);

            FDApplicationWorkplacesControl.ChangeRowCollection(rowCollection);
            
            FDApplicationWorkplacesControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Besides the base handling, only the visibility is reset; the row is not passed to the
        /// inner control.
        /// </summary>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            base.ChangeRow(row);

            FDApplicationWorkplacesControl.Visible = true;
            tabControlMain.Visible = false;
        }
    }
}
