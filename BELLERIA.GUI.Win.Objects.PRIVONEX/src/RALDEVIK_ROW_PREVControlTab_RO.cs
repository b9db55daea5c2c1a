/*
 * Shows a collection of rows in a list control (RALDEVIK_ROW_PREVControl) and switches to a tab
 * control holding a single-row editor (RALDEVIK_ROW_PREVRowControl_onTab) when the list asks to
 * add, edit or view a row. Child controls are built lazily by FDInitializeComponents. Localization
 * requested before they exist is kept in localizeParameters_in and applied once they do. ShowData
 * loads either on the calling thread or on a BackgroundWorker, and OnEnd_Loading moves completion
 * to the UI thread and sets loaded_. Saves in the editor go back to the list as FinishAdd or
 * FinishEdit depending on is_new, and closing the editor returns to the list.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using System.Threading;
using System.Diagnostics;
using BELLERIA.BLL;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    public partial class RALDEVIK_ROW_PREVControlTab_RO : RowCollectionControlBase
    {
        /// <summary>
        /// Passes nulls, so GUIObjectManager_ is null and the other constructor runs only
        /// InitializeComponent.
        /// </summary>
        public RALDEVIK_ROW_PREVControlTab_RO() : this(null, null) { }

        // =========================================================
        public RALDEVIK_ROW_PREVControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            // With a manager at run time the guarded FDInitializeComponents builds the controls
            // and wires localization. Otherwise only InitializeComponent runs and
            // components_created stays false.
            if (!DesignMode && GUIObjectManager_ != null)
                FDInitializeComponents();
            else
                InitializeComponent();
        }
        // +++++++++++++++++++++++++++++++++++++++++++++++++++++++++

        private void FDInitializeComponents()
        {
            // components_created makes this idempotent. ShowData, InitFDControls and
            // InitTabControls all call it, but controls are created and events subscribed only on
            // the first call.
            if (!components_created)
            {
                Debug.WriteLine("RALDEVIK_ROW_PREVControlTab_RO - controls created");
                InitializeComponent();
                // A doLocalize call that arrived before the controls existed only stored its
                // parameters, so they are replayed here now that the child controls can take them.
                if (localizeParameters_in != null)
                    laterDoLocalize();
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
                // Language changes from either child control are passed upward through
                // Control_OnLanguageChanged.
                RALDEVIK_ROW_PREVControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                RALDEVIK_ROW_PREVRowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                components_created = true;
            }
        }

        /// <summary>
        /// Relays a child's language change as this control's own event, keeping the original
        /// sender.
        /// </summary>
        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Created by the first asynchronous ShowData call. Once it is non-null, later asynchronous
        /// calls start no second load, even after it has finished.
        /// </summary>
        private BackgroundWorker init_worker = null;

        // Флаг, что контролы на вкладках созданы и инициализированны
        private bool tabControlsInited_ = false;
        
        // Текущийрабочий Row
        private IRow last_row = null;

        // ---------------------------------------------------------

        private bool components_created = false;

        // ---------------------------------------------------------
        private LocalizeParameters localizeParameters_in = null;


        // Флаг, что в self первого tabControl'а созданы и отображены элементы
        private bool loaded_ = false;
        /// <summary>
        /// Read-only view of loaded_, which only OnEnd_Loading sets, and only on the UI thread.
        /// </summary>
        public Boolean Loaded { get { return loaded_; } }

        // =========================================================
        // Интерфейс для работы с отображением списка

        public void ShowData() { ShowData(true); }

        // =========================================================
        // Интерфейс для работы с отображением списка
        public void ShowData(Boolean synchronized)
        {
            // Once loaded, ShowData only brings the list back into view and hides the editor tabs.
            if (loaded_)
            {
                RALDEVIK_ROW_PREVControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else
                if (synchronized)
                    InitFDControls();
                else
                {
                    // While a load is pending (worker exists, loaded_ still false), a further
                    // asynchronous call does nothing.
                    if (init_worker == null)
                    {
                        init_worker = new BackgroundWorker();
                        init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                        init_worker.RunWorkerAsync();
                    }
                }
        }

        /// <summary>
        /// Runs the whole InitFDControls load on the worker's pool thread after giving that thread
        /// the interface culture.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // При инициализации вновь созданного потока он не наследует культуру создавшего его потока и
            // и запрошенный из него ресурс возвращается 'культурно нейтральный'
            System.Windows.Forms.Application.CurrentCulture = base.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = base.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = base.Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        /// <summary>
        /// Parameterless delegate used to re-post OnEnd_Loading through BeginInvoke.
        /// </summary>
        public delegate void OnEndHandler();
        private void OnEnd_Loading()
        {
            // BeginInvoke queues the call and returns at once, so a worker-thread caller does not
            // block. The queued call later takes the else branch on the UI thread.
            if (this.InvokeRequired)
            {
                // active if start InitFDControl not from main thread
                OnEndHandler oo = new OnEndHandler(OnEnd_Loading);
                this.BeginInvoke(oo, (System.Object[])null);
            }
            else
            {
                // After this, loaded_ is true and ShowData only toggles visibility instead of
                // loading again.
                RALDEVIK_ROW_PREVRowControl_onTab.Visible = true;
                this.loaded_ = true;
                this.Refresh();
                // Only a focused control reports itself as the active item, so a load that
                // finishes in the background does not take over the selection.
                if (this.Focused)
                {
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
                }
            }
        }

        /// <summary>
        /// Full load path for the list. It makes sure the controls exist, resolves permissions,
        /// sets the layout file, initializes and subscribes the list, localizes, shows data and
        /// finally completes loading.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();

            // Must come before Init below, because checkAllows may turn readOnly_ on and Init
            // reads readOnly_.
            checkAllows();

            // Layout file name, for example PathLayouts "C:\L" and Mode "View" gives
            // "C:\L\PRIVONEX.RALDEVIK_ROW_PREVTabControl_View_.xml"; a trailing backslash is
            // not doubled.
            SettingsFile =
                 manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
                 manager_.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_ROW_PREVTabControl_" + documentControl_.Mode + "_.xml"
                 :
                 manager_.SessionInfo.PathLayouts + @"\" + "PRIVONEX.RALDEVIK_ROW_PREVTabControl_" + documentControl_.Mode + "_.xml";


            // Resources are taken from the RALDEVIK_ROW_PREVControlTab type, not from this _RO
            // class.
            RALDEVIK_ROW_PREVControl.InterfaceResourceSet = new ComponentResourceManager(typeof(RALDEVIK_ROW_PREVControlTab));
            RALDEVIK_ROW_PREVControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            RALDEVIK_ROW_PREVControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            // These three requests are what switch the view from the list to the editor tab.
            RALDEVIK_ROW_PREVControl.OnExternalStartAdd += new RowEventHandler(RALDEVIK_ROW_PREVControl_OnExternalStartAdd);
            RALDEVIK_ROW_PREVControl.OnExternalStartEdit += new RowEventHandler(RALDEVIK_ROW_PREVControl_OnExternalStartEdit);
            RALDEVIK_ROW_PREVControl.OnExternalStartView += new RowEventHandler(RALDEVIK_ROW_PREVControl_OnExternalStartView);
            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
                        
            RALDEVIK_ROW_PREVControl.ShowData();

            // OnEnd_Loading may run on the background worker thread, where it posts itself to
            // the UI thread with BeginInvoke, so the worker never waits on the UI thread while
            // holding this lock.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// First-time setup of the editor, reached from the add/edit/view handlers while
        /// tabControlsInited_ is false. Its event subscriptions are made only here, and later
        /// requests go to ChangeTabControls.
        /// </summary>
        void InitTabControls(IRow row)
        {
            FDInitializeComponents();

            checkAllows();

            //ПЕРВЫЙ СВЯЗАННЫЙ КОНТРОЛ

            RALDEVIK_ROW_PREVRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(RALDEVIK_ROW_PREVControlTab));
            RALDEVIK_ROW_PREVRowControl_onTab.ParentRowCollectionControl = this;
            RALDEVIK_ROW_PREVRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            RALDEVIK_ROW_PREVRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            RALDEVIK_ROW_PREVRowControl_onTab.OnLanguageChanged += new LanguageChanged(RALDEVIK_ROW_PREVRowControl_onTab_OnLanguageChanged);
            RALDEVIK_ROW_PREVRowControl_onTab.OnClose += new EventHandler(RALDEVIK_ROW_PREVRowControl_onTab_OnClose);
            RALDEVIK_ROW_PREVRowControl_onTab.OnAfterSave += new RowEventHandler(RALDEVIK_ROW_PREVRowControl_onTab_OnAfterSave);

            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

            // From now on the handlers reuse the editor through ChangeTabControls instead of
            // subscribing again.
            tabControlsInited_ = true;

            // Sets loaded_ and makes the editor visible, as at the end of a list load.
            OnEnd_Loading();
        }


        /// <summary>
        /// Reuses the initialized editor: loads the new row with the current ReadOnly value and
        /// selects the editor page.
        /// </summary>
        void ChangeTabControls(IRow row)
        {
            RALDEVIK_ROW_PREVRowControl_onTab.ChangeRow(row, this.ReadOnly);
            tabControlMain.SelectedTab = tabPageRALDEVIK_ROW_PREVControl;
        }
        // ---------------------------------------------------------

        GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// Looks up this collection's permissions once and caches them in currentAllows, returning
        /// whether any were found. If documentControl_ is null or has no entry, currentAllows stays
        /// null and the lookup repeats on every call.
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
                        // Permissions can only make the control read-only. A control already
                        // read-only is never made writable, and AllowEdit false forces readOnly_
                        // true.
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
        // =========================================================
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
                Rise_OnItemSelect(e);
        }

        // ---------------------------------------------------------
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Parameters are always stored. They are applied now only if the controls exist,
            // otherwise FDInitializeComponents replays them.
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }
        /// <summary>
        /// Applies the stored parameters to the list, reloads the tab page caption from resources,
        /// then localizes the editor.
        /// </summary>
        void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ROW_PREVControlTab));
            RALDEVIK_ROW_PREVControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageRALDEVIK_ROW_PREVControl, "tabPageRALDEVIK_ROW_PREVControl");
            RALDEVIK_ROW_PREVRowControl_onTab.Localize(localizeParameters_in);
        }
        // ---------------------------------------------------------
        private void RALDEVIK_ROW_PREVControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            // Add mode: is_new makes the next OnAfterSave call FinishAdd on the list.
            last_row = e.Row;

            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            // Hides the list and shows the editor tabs, then puts focus into the editor.
            RALDEVIK_ROW_PREVControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_ROW_PREVRowControl_onTab.Focus();
        }

        private void RALDEVIK_ROW_PREVControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;

            // Edit mode: with is_new false, saves go to FinishEdit.
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            RALDEVIK_ROW_PREVControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_ROW_PREVRowControl_onTab.Focus();
        }

        private void RALDEVIK_ROW_PREVControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;

            // View takes the same path and flags as edit. The editor's read-only state comes from
            // ReadOnly or readOnly_, not from this handler.
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            RALDEVIK_ROW_PREVControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_ROW_PREVRowControl_onTab.Focus();
        }
        // ---------------------------------------------------------
        bool is_new = false;
        bool is_edit = false;
        private void RALDEVIK_ROW_PREVRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            // is_new is cleared after the first save, so a row added and then saved again in the
            // still-open editor goes to FinishEdit. Example: add then save gives FinishAdd, and a
            // second save gives FinishEdit.
            if (is_new)
            {
                RALDEVIK_ROW_PREVControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                RALDEVIK_ROW_PREVControl.FinishEdit(e.Row, DialogResult.OK);
        }

        private void RALDEVIK_ROW_PREVRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Closing the editor clears the current row and mode flags and returns to the list
            // view.
            last_row = null;
            is_new = false;
            is_edit = false;
            RALDEVIK_ROW_PREVControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageRALDEVIK_ROW_PREVControl_Validating(object sender, CancelEventArgs e)
        {
            // Before loading finishes, leaving the page is always allowed. After that, the
            // editor's CanChangeRow can cancel the move.
            if (!loaded_) return;
            if (!RALDEVIK_ROW_PREVRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }
        // =========================================================
        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The base class stores the new collection, the list is switched to it, and the view
        /// resets to the list. The editor is not updated here, and its next use goes through
        /// ChangeTabControls.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            RALDEVIK_ROW_PREVControl.ChangeRowCollection(rowCollection);
            RALDEVIK_ROW_PREVControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// The base class handles the row, and this override only returns to the list view.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            RALDEVIK_ROW_PREVControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Passes the editor's language change upward, like Control_OnLanguageChanged.
        /// </summary>
        void RALDEVIK_ROW_PREVRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
    }
}
