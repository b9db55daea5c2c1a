/*
 * Shows a row collection in a grid control and, when the grid asks for an external row editor on
 * add, edit or view, hides the grid and shows a tab page holding a row control bound to that row.
 * Closing the row control brings the grid back, and a save made in it is reported to the grid as a
 * finished add or edit depending on is_new. Loading can run on the calling thread or on a
 * BackgroundWorker, and both routes end in OnEnd_Loading, which moves to the UI thread before
 * setting loaded_. Localization requested before the child controls exist is stored and applied
 * once FDInitializeComponents creates them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using static BELLERIA.GUI.Win.Common.MessageBox;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    public partial class IXRIFEN_RPORT_EXTRA_CELLSControlTab_RO : RowCollectionControlBase
    {
        /// <summary>
        /// Matches OnEnd_Loading so it can be passed to Invoke when loading ends on the worker
        /// thread.
        /// </summary>
        public delegate void OnEndHandler();
        /// <summary>
        /// Created by the first non-synchronized ShowData call made before loading; while it
        /// exists, further such calls start nothing.
        /// </summary>
        private BackgroundWorker init_worker = null;

        /// <summary>
        /// Passes nulls, so the constructor below takes the plain InitializeComponent path.
        /// </summary>
        public IXRIFEN_RPORT_EXTRA_CELLSControlTab_RO()
            : this(null, null)
        { }

        public IXRIFEN_RPORT_EXTRA_CELLSControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            // Both are stored before either initialization path runs, since InitializeComponent
            // reads GUIObjectManager and DocumentControl when constructing the grid and row
            // controls.
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // Full setup, with localization and language event wiring, runs only at run time with
            // a manager; the designer or a null manager gets bare components.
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
        /// Set once InitTabControls has wired the row control; later add, edit or view requests
        /// only swap its row through ChangeTabControls.
        /// </summary>
        private bool tabControlsInited_ = false;
        private IRow last_row = null;

        /// <summary>
        /// Guards FDInitializeComponents, which is reached from the constructor, InitFDControls and
        /// InitTabControls, so components and language handlers are created once.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Инициализация компонентов модуля
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("IXRIFEN_RPORT_EXTRA_CELLSControlTab_RO - controls created");
                InitializeComponent();
                // Applies localization that doLocalize stored before the controls existed.
                if (localizeParameters_in != null)
                    laterDoLocalize();

                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                // Language changes from either child are re-raised by this control.
                IXRIFEN_RPORT_EXTRA_CELLSControl.OnLanguageChanged += new GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab.OnLanguageChanged += new GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        private bool loaded_ = false;
        public bool Loaded
        {
            get { return loaded_; }
        }

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// With synchronized true, loading runs on the caller's thread before returning; with
        /// false, it runs on a BackgroundWorker and the call returns at once. Once loaded, the call
        /// only brings the grid back in front of the tab editor.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                IXRIFEN_RPORT_EXTRA_CELLSControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
                InitFDControls();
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
            // Sets the interface culture on the worker thread so the work InitFDControls does
            // there follows Manager.InterfaceCultureInfo.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        private void OnEnd_Loading()
        {
            // On the worker path this runs off the UI thread, so it re-enters itself through
            // Invoke and the controls and loaded_ are changed on the UI thread.
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d);

            }
            else
            {
                IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                // Announces this control as the active item only if it already holds focus.
                if (Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {
            FDInitializeComponents();
            // May switch readOnly_ to true before the grid is initialized with it.
            checkAllows();

            // Adds a separator only when PathLayouts lacks one. For example, "Layouts" and
            // "Layouts\" both give "Layouts\PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLSTabControl_" plus the
            // Mode value plus "_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts
                + "PRIVONEX." + "IXRIFEN_RPORT_EXTRA_CELLSTabControl_" + documentControl_.Mode + "_.xml" :
            manager_.SessionInfo.PathLayouts + "\\" + "PRIVONEX." + "IXRIFEN_RPORT_EXTRA_CELLSTabControl_" +
                documentControl_.Mode + "_.xml";

            // Resources come from the IXRIFEN_RPORT_EXTRA_CELLSControlTab type, the same one
            // laterDoLocalize applies to the tab page.
            IXRIFEN_RPORT_EXTRA_CELLSControl.InterfaceResourceSet =
                new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_RPORT_EXTRA_CELLSControlTab));
            IXRIFEN_RPORT_EXTRA_CELLSControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            IXRIFEN_RPORT_EXTRA_CELLSControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            // These three events drive the switch from the grid to the tab editor.
            IXRIFEN_RPORT_EXTRA_CELLSControl.OnExternalStartAdd += new RowEventHandler(IXRIFEN_RPORT_EXTRA_CELLSControl_OnExternalStartAdd);
            IXRIFEN_RPORT_EXTRA_CELLSControl.OnExternalStartEdit += new RowEventHandler(IXRIFEN_RPORT_EXTRA_CELLSControl_OnExternalStartEdit);
            IXRIFEN_RPORT_EXTRA_CELLSControl.OnExternalStartView += new RowEventHandler(IXRIFEN_RPORT_EXTRA_CELLSControl_OnExternalStartView);

            Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            IXRIFEN_RPORT_EXTRA_CELLSControl.ShowData();

            // Marks the end of loading; OnEnd_Loading sets loaded_ and shows the row control.
            lock (this)
            {
                OnEnd_Loading();
            }

        }
        /// <summary>
        /// Chooses between FinishAdd and FinishEdit when the row control saves.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;
        /// <summary>
        /// Runs on the first add, edit or view request; the handlers wired here stay attached for
        /// every later row.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();
            checkAllows();

            IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab.InterfaceResourceSet =
                new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_RPORT_EXTRA_CELLSControlTab));
            IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab.ParentRowCollectionControl = this;
            IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab_OnLanguageChanged);
            IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab.OnClose += new EventHandler(IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab_OnClose);
            IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab.OnAfterSave += new RowEventHandler(IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab_OnAfterSave);

            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        private void ChangeTabControls(IRow row)
        {
            /* просто меняем строку вкладки - метод ChangeRow */
            IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageIXRIFEN_RPORT_EXTRA_CELLSControl;
        }

        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// Reads the access entry once and caches it; while documentControl_ is null or lacks the
        /// entry, each call tries again. It can only turn readOnly_ on: when the entry denies
        /// editing, a writable control becomes read-only, and an already read-only control stays
        /// so.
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


            if (currentAllows != null)
                return true;
            else
                return false;
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Stores the parameters each time, so a later laterDoLocalize call uses the most recent
        /// ones; they are applied at once only when the components already exist.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }

        private LocalizeParameters localizeParameters_in = null;
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = 
                new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_RPORT_EXTRA_CELLSControlTab));
            IXRIFEN_RPORT_EXTRA_CELLSControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageIXRIFEN_RPORT_EXTRA_CELLSControl, "tabPageIXRIFEN_RPORT_EXTRA_CELLSControl");

            IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab.Localize(localizeParameters_in);
        }

        /// <summary>
        /// last_row and the flags are set before the tab editor is prepared, so the OnAfterSave
        /// handler sees the mode of this request.
        /// </summary>
        private void IXRIFEN_RPORT_EXTRA_CELLSControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            IXRIFEN_RPORT_EXTRA_CELLSControl.Visible = false;
            tabControlMain.Visible = true;
            IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab.Focus();
        }

        private void IXRIFEN_RPORT_EXTRA_CELLSControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            IXRIFEN_RPORT_EXTRA_CELLSControl.Visible = false;
            tabControlMain.Visible = true;
            IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab.Focus();
        }

        /// <summary>
        /// View sets the same flags as edit, so a save made after viewing is reported through
        /// FinishEdit.
        /// </summary>
        private void IXRIFEN_RPORT_EXTRA_CELLSControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            IXRIFEN_RPORT_EXTRA_CELLSControl.Visible = false;
            tabControlMain.Visible = true;
            IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab.Focus();
        }


        private void IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab_OnAfterSave(object sender, GUIEvents.RowEventArgument e)
        {
            // is_new is cleared after the first save, so saving the same row again from the tab
            // reaches FinishEdit. For example, add then save twice gives FinishAdd, then
            // FinishEdit.
            if (is_new)
            {
                IXRIFEN_RPORT_EXTRA_CELLSControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                IXRIFEN_RPORT_EXTRA_CELLSControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Resets the open-row state and returns to the grid; the row control keeps its wiring for
        /// the next request.
        /// </summary>
        private void IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            IXRIFEN_RPORT_EXTRA_CELLSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageIXRIFEN_RPORT_EXTRA_CELLSControl_Validating(object sender, CancelEventArgs e)
        {
            // Before loading finishes no check is made; afterwards, if the row control will not
            // release its row, validation is cancelled and focus stays on the tab page.
            if (!loaded_) return;
            if (!IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Сменить коллекцию строк
        /// </summary>
        /// <param name="rowCollection">коллекция строк</param>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // A new collection drops back to the grid view; last_row, is_new and is_edit are left
            // as they are.
            base.ChangeRowCollection(rowCollection);
            IXRIFEN_RPORT_EXTRA_CELLSControl.ChangeRowCollection(rowCollection);
            IXRIFEN_RPORT_EXTRA_CELLSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        public override void ChangeRow(IRow row)
        {
            // Returning to the grid here also hides any open tab editor without telling the grid
            // that an add or edit ended.
            base.ChangeRow(row);
            IXRIFEN_RPORT_EXTRA_CELLSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab_OnLanguageChanged(object sender, GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
    }
}
