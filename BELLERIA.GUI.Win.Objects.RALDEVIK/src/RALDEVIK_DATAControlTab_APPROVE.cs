/*
 * Switches one area between a list of rows and a tab page that holds an editor for a single row.
 * ShowData loads the list, either on the calling thread or on a BackgroundWorker. InitFDControls
 * builds the controls, reads the allowed actions, picks the layout file, starts the list and
 * subscribes to its external add, edit and view events. OnEnd_Loading then runs on the UI thread
 * and marks the control loaded. Each external event sets up the row editor, or switches it to the
 * new row, and hides the list. A save is reported back to the list as FinishAdd or FinishEdit, and
 * closing the editor shows the list again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

using BELLERIA.GUI.Win.Common;
using static BELLERIA.GUI.Win.DocumentControlBase;
using BELLERIA.GUI.GUIEvents;

using BELLERIA.BLL.Document;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    public partial class RALDEVIK_DATAControlTab_APPROVE : RowCollectionControlBase
    {
        /// <summary>
        /// The parameterless constructor passes a null manager, so only the designer's
        /// InitializeComponent runs.
        /// </summary>
        public RALDEVIK_DATAControlTab_APPROVE() : this(null, null) { }
        
        /// <summary>
        /// ShowData(false) creates this at most once and it is never reset, so repeated
        /// asynchronous calls before loading finishes start no second load.
        /// </summary>
        private BackgroundWorker init_worker = null;

        public delegate void OnEndHandler();
        /// <summary>
        /// Once set, later add, edit and view events only move the editor to the new row through
        /// ChangeTabControls, without running Init again or adding the handlers twice.
        /// </summary>
        private bool tabControlsInited_ = false;
        private IRow last_row = null;
        
        // Флаг того, созданы ли уже контролы
        private bool components_created = false;

        /// <summary>
        /// Holds the latest parameters given to doLocalize, so laterDoLocalize can apply them once
        /// the child controls exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        private bool loaded_ = false;
        /// <summary>
        /// Filled by checkAllows; once it is non-null the lookup is not repeated.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// In OnAfterSave this chooses between FinishAdd (true) and FinishEdit (false) on the list.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        public RALDEVIK_DATAControlTab_APPROVE(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            // These are assigned before either branch runs, because InitializeComponent passes
            // this.GUIObjectManager and this.DocumentControl to the child controls' constructors.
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
        /// The components_created guard lets the constructor, InitFDControls and InitTabControls
        /// all call this, while only the first call builds and wires the controls.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("RALDEVIK_DATAControlTab_APPROVE - controls created");
                InitializeComponent();

                // Applies any localization that doLocalize stored before the controls existed.
                if (localizeParameters_in != null)
                    laterDoLocalize();
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                
                // A language change in either child is raised again as this control's own event.
                RALDEVIK_DATAControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                RALDEVIK_DATARowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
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
        /// If loading is done, this only shows the list and hides the tabs. Otherwise true loads on
        /// the calling thread and false hands the load to a background worker.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                RALDEVIK_DATAControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else
            {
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
        }

        /// <summary>
        /// Runs on the worker thread. The interface culture is copied onto the thread first, so
        /// everything InitFDControls localizes uses it.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        /// <summary>
        /// Off the UI thread, Invoke runs this method again on the UI thread and blocks the worker
        /// until it returns. The else branch shows the editor, sets loaded_ and redraws.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                Invoke(d, new object[] { });
            }
            else
            {
                RALDEVIK_DATARowControl_onTab.Visible = true;
                loaded_ = true;
                Refresh();

                //5.3 если сам контрол получил фокус - загружаемся на первой закладке и генерим событие
                //#5.3 почемуто при загрузке формы у которой focus в главном гриде мы случайно генерим событие
                //#onActiveItem и в событии подцепляем команды из этого грида -она их перезаписывает и 
                //#после это не отрабатывают Hot-Keys 
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {
            FDInitializeComponents();
            // This runs before Init below, so the list receives readOnly_ after the allowed
            // actions have narrowed it.
            checkAllows();

            // Each document mode gets its own layout file. For example, PathLayouts "L" and Mode
            // "Edit" give "L\RALDEVIK.RALDEVIK_DATATabControl_Edit_.xml". The separator is
            // added only when the path lacks a trailing backslash.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
              manager_.SessionInfo.PathLayouts + "RALDEVIK.RALDEVIK_DATATabControl_" + documentControl_.Mode + "_.xml" :
              manager_.SessionInfo.PathLayouts + @"\" + "RALDEVIK.RALDEVIK_DATATabControl_" + documentControl_.Mode + "_.xml";

            // Resources are taken from the RALDEVIK_DATAControlTab type, not from this class.
            RALDEVIK_DATAControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATAControlTab));
            RALDEVIK_DATAControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            RALDEVIK_DATAControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            // These three events are what switch the view from the list to the editor tab.
            RALDEVIK_DATAControl.OnExternalStartAdd += new RowEventHandler(RALDEVIK_DATAControl_OnExternalStartAdd);
            RALDEVIK_DATAControl.OnExternalStartEdit += new RowEventHandler(RALDEVIK_DATAControl_OnExternalStartEdit);
            RALDEVIK_DATAControl.OnExternalStartView += new RowEventHandler(RALDEVIK_DATAControl_OnExternalStartView);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            RALDEVIK_DATAControl.ShowData();

            // On the worker thread the lock is not held while OnEnd_Loading waits for the UI thread.
            if (InvokeRequired)
                OnEnd_Loading();
            else
                lock (this)
                {
                    OnEnd_Loading();
                }
            
        }

        /// <summary>
        /// Runs on the first external add, edit or view. It initializes the editor with that row
        /// and the shared collection, subscribes to its events, localizes, and finishes through
        /// OnEnd_Loading.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();

            checkAllows();

            RALDEVIK_DATARowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATAControlTab));
            // The editor is given this control as its parent collection control.
            RALDEVIK_DATARowControl_onTab.ParentRowCollectionControl = this;
            RALDEVIK_DATARowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            RALDEVIK_DATARowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            RALDEVIK_DATARowControl_onTab.OnLanguageChanged += new LanguageChanged(RALDEVIK_DATARowControl_onTab_OnLanguageChanged);
            RALDEVIK_DATARowControl_onTab.OnClose += new EventHandler(RALDEVIK_DATARowControl_onTab_OnClose);
            RALDEVIK_DATARowControl_onTab.OnAfterSave += new RowEventHandler(RALDEVIK_DATARowControl_onTab_OnAfterSave);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;

            OnEnd_Loading();
        }

        /// <summary>
        /// Moves the existing editor to another row, passing the ReadOnly property, and brings its
        /// tab to the front.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            RALDEVIK_DATARowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageRALDEVIK_DATAControl;
        }

        /// <summary>
        /// Reads the allowed actions only once. If an entry exists and the control is not
        /// read-only, readOnly_ becomes !AllowEdit. For example, readOnly_ false with AllowEdit
        /// false gives true, and a control that is already read-only stays so. Returns whether an
        /// entry was found, but the callers here do not use the result.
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

        #region TabControls events
        /// <summary>
        /// Raises a child's item selection as a selection on this control.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            base.Rise_OnItemSelect(e);
        }

        /// <summary>
        /// идет интернализация подушных контролов
        /// </summary>
        /// <param name="localizeParameters"></param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The parameters are always stored, but are applied now only when the controls exist.
            // Otherwise FDInitializeComponents applies them later.
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            // The tab page caption is read from the RALDEVIK_DATAControlTab resources.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATAControlTab));
            RALDEVIK_DATAControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageRALDEVIK_DATAControl, "tabPageRALDEVIK_DATAControl");
            RALDEVIK_DATARowControl_onTab.Localize(localizeParameters_in);
        }

        /// <summary>
        /// Marks add mode, so the next save is reported to the list with FinishAdd.
        /// </summary>
        private void RALDEVIK_DATAControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            
            RALDEVIK_DATAControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_DATARowControl_onTab.Focus();
        }

        /// <summary>
        /// Marks edit mode, so a save is reported with FinishEdit.
        /// </summary>
        private void RALDEVIK_DATAControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            RALDEVIK_DATAControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_DATARowControl_onTab.Focus();
        }

        /// <summary>
        /// View sets the same flags as edit. Any read-only behaviour comes from the readOnly_ value
        /// the editor was given.
        /// </summary>
        private void RALDEVIK_DATAControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            RALDEVIK_DATAControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_DATARowControl_onTab.Focus();
        }

        /// <summary>
        /// After the first successful save of a new row, is_new is cleared, so later saves of that
        /// row go to FinishEdit.
        /// </summary>
        private void RALDEVIK_DATARowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                RALDEVIK_DATAControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
                is_new = false;
            }
            else
                RALDEVIK_DATAControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
        }

        /// <summary>
        /// Clears the row and mode flags and shows the list again.
        /// </summary>
        private void RALDEVIK_DATARowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            RALDEVIK_DATAControl.Visible = true;
            tabControlMain.Visible = false;            
        }

        /// <summary>
        /// Stops focus from leaving the tab page while the editor reports that it cannot change
        /// row. Before loading finishes, this check is skipped.
        /// </summary>
        private void tabPageRALDEVIK_DATAControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_) return;
            if (!RALDEVIK_DATARowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        #endregion

        private void tabControlMain_Click(object sender, EventArgs e)
        {
        }

        #region overrided functions
        /// <summary>
        /// The list receives the new collection and becomes the visible view, and the editor is
        /// hidden.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            RALDEVIK_DATAControl.ChangeRowCollection(rowCollection);
            RALDEVIK_DATAControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// A row change in the base class also brings back the list view, but the list itself is
        /// not passed the row.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            RALDEVIK_DATAControl.Visible = true;
            tabControlMain.Visible = false;
        }
        #endregion

        /// <summary>
        /// A language change reported by the editor is raised again through the base class.
        /// </summary>
        private void RALDEVIK_DATARowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }
        
    }
}
