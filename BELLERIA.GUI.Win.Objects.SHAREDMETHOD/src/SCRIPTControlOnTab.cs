/*
 * Hosts a row-collection grid for SCRIPT rows on a tab, showing a loading label until the grid is
 * set up and then relaying the grid's events and finish calls between the grid and the base
 * control's listeners. ShowData starts setup either on the calling thread or on a
 * BackgroundWorker, and both paths run InitFDControls. InitFDControls builds the layout settings,
 * hands the grid its data, wires the grid's events and ends in OnEnd_Loading. OnEnd_Loading moves
 * to the UI thread, swaps the label for the grid and sets loaded_, after which ShowData does
 * nothing. A failed background load puts the error text in the label and lets a later ShowData try
 * again.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using System.Threading;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Objects.SHAREDMETHOD
{
    public partial class SCRIPTControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Created on the first asynchronous ShowData and cleared only when that load fails, so later
        /// asynchronous calls start no second load, even while the first one is still running.
        /// </summary>
        private BackgroundWorker init_worker = null;

        /// <summary>
        /// Set in InitFDControls; its FileName becomes the settings file of both this control and
        /// the grid.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Set true only by OnEnd_Loading on the UI thread, after which every ShowData returns at
        /// once.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// Passes a null manager and document control, so the constructor takes the branch that
        /// shows the grid disabled instead of localizing it.
        /// </summary>
        public SCRIPTControlOnTab()
            : this(null, null)
        { }

        public SCRIPTControlOnTab(
            IGUIObjectManager manager,
            IDocumentControl documentControl)
            : base(manager)
        {
            // Stored before InitializeComponent because InitFDControls later reads
            // documentControl_.Mode to pick the layout file.
            documentControl_ = documentControl;
            InitializeComponent();

            // With a manager outside design mode, the grid's language events are relayed and the
            // control is localized to the application culture at once. With a null manager the
            // grid is made visible but disabled, overriding the designer's hidden state. When
            // DesignMode is true and a manager is given, neither branch runs.
            if (!DesignMode && manager != null)
            {
                // Локализация компонент
                rowCollectionControlSCRIPT.OnLanguageChanged += new GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                rowCollectionControlSCRIPT.Enabled = false;
                rowCollectionControlSCRIPT.Visible = true;
            }
        }

        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        public bool Loaded
        {
            get { return loaded_; }
        }

        /// <summary>
        /// Defaults to a load on the calling thread.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// A synchronized call runs InitFDControls directly and returns once the grid is visible.
        /// Otherwise a worker is created and started only when none exists, so repeated calls while
        /// it runs start nothing.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
                return;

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
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    // The work runs on a pool thread; an exception thrown in InitFDControls is
                    // caught by the worker and handed to RunWorkerCompleted as e.Error.
                    init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker's pool thread does not carry the interface culture, so it is set here
            // before InitFDControls, whose Localize call reads Application.CurrentCulture.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        /// <summary>
        /// When the background load fails, the error is shown in the loading label and the worker
        /// is released so that a later ShowData can start the load again.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The loaded_ check keeps an error raised after OnEnd_Loading already finished from
            // replacing the label text or releasing the worker.
            if (e.Error != null && !loaded_)
            {
                labelProcessInfo.Text = e.Error.Message;
                init_worker = null;
            }
        }

        /// <summary>
        /// Delegate used to re-enter OnEnd_Loading on the UI thread.
        /// </summary>
        public delegate void OnEndHandler();

        private void OnEnd_Loading()
        {
            // When reached from the worker, Invoke runs this method on the UI thread and blocks
            // the worker until it returns, so loaded_ is set before DoWork ends.
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                Invoke(d, new object[] { });
            }
            else
            {
                labelProcessInfo.Visible = false;
                rowCollectionControlSCRIPT.Visible = true;
                // Set only after the grid is made visible, so ShowData stops starting loads from
                // this point on.
                loaded_ = true;
                Refresh();
                // If the control already has focus, listeners are told that this control is now
                // the active row-collection item.
                if (Focused)
                    Rise_OnItemSelect(new GUIEvents.ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }
        private void InitFDControls()
        {
            // The type name is fixed here, before the layout helper reads it to build the grid
            // layout file name.
            typeName_ = "SCRIPT";
            // The document mode, interface language code and the session's layout folder are all
            // passed in to choose the grid layout file.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_,
                                         documentControl_.Mode, manager_.LanguageSystemCode,
                                         manager_.SessionInfo.PathLayouts);
            SettingsFile = layoutHelper_.FileName;
            // Replaces the designer's value of true with this control's own ExternalRowEditor
            // setting.
            rowCollectionControlSCRIPT.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlSCRIPT.SettingsFile = layoutHelper_.FileName;
            rowCollectionControlSCRIPT.InterfaceResourceSet = new ComponentResourceManager(typeof(SCRIPTControlOnTab));
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SCRIPTControlOnTab));
            // Init hands the grid the row collection, document control and read-only and save
            // flags held by the base control; the handlers below are attached after it, and each
            // run of InitFDControls attaches them again.
            rowCollectionControlSCRIPT.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
            rowCollectionControlSCRIPT.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            rowCollectionControlSCRIPT.OnAfterSelection += new RowEventHandler(rowCollectionControlSCRIPT_OnAfterSelection);
            rowCollectionControlSCRIPT.OnAfterAdd += new RowEventHandler(rowCollectionControlSCRIPT_OnAfterAdd);
            rowCollectionControlSCRIPT.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlSCRIPT_OnAfterDelete);
            rowCollectionControlSCRIPT.OnAfterEdit += new RowEventHandler(rowCollectionControlSCRIPT_OnAfterEdit);
            rowCollectionControlSCRIPT.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlSCRIPT_OnBeforeAdd);
            rowCollectionControlSCRIPT.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlSCRIPT_OnBeforeDelete);
            rowCollectionControlSCRIPT.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlSCRIPT_OnBeforeEdit);
            rowCollectionControlSCRIPT.OnCancelAdd += new RowEventHandler(rowCollectionControlSCRIPT_OnCancelAdd);
            rowCollectionControlSCRIPT.OnCancelDelete += new RowEventHandler(rowCollectionControlSCRIPT_OnCancelDelete);
            rowCollectionControlSCRIPT.OnCancelEdit += new RowEventHandler(rowCollectionControlSCRIPT_OnCancelEdit);
            rowCollectionControlSCRIPT.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlSCRIPT_OnExternalCancelEdit);
            rowCollectionControlSCRIPT.OnExternalStartEdit += new RowEventHandler(rowCollectionControlSCRIPT_OnExternalStartEdit);
            rowCollectionControlSCRIPT.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlSCRIPT_OnExternalCancelAdd);
            rowCollectionControlSCRIPT.OnExternalStartAdd += new RowEventHandler(rowCollectionControlSCRIPT_OnExternalStartAdd);
            rowCollectionControlSCRIPT.OnExternalCancelView += new RowEventHandler(rowCollectionControlSCRIPT_OnExternalCancelView);
            rowCollectionControlSCRIPT.OnExternalStartView += new RowEventHandler(rowCollectionControlSCRIPT_OnExternalStartView);
            rowCollectionControlSCRIPT.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlSCRIPT_OnAfterRowCollectionSelection);
            rowCollectionControlSCRIPT.OnItemSelect += new ActiveItemHandler(rowCollectionControlSCRIPT_OnItemSelect);
            rowCollectionControlSCRIPT.OnLanguageChanged += new LanguageChanged(rowCollectionControlSCRIPT_OnLanguageChanged);

            // Runs after the grid is wired, using the culture set by the worker on the background
            // path or the caller's culture on the synchronous path.
            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            // OnEnd_Loading runs under a lock on this instance; on the worker path the Invoke
            // inside it waits for the UI thread while the lock is held.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }


        /// <summary>
        /// A fresh resource manager is handed to the grid on every call, and the loading label is
        /// read again from resources only when interface localization is asked for.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SCRIPTControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(labelProcessInfo, "labelProcessInfo");
            }
            rowCollectionControlSCRIPT.InterfaceResourceSet = resources;
            rowCollectionControlSCRIPT.Localize(localizeParameters);
        }

        /// <summary>
        /// The handlers from here on pass each grid event to the matching Rise_ method of the base
        /// control, so listeners subscribe to this control rather than to the grid.
        /// </summary>
        private void rowCollectionControlSCRIPT_OnAfterAdd(object sender, GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlSCRIPT_OnAfterDelete(object sender, GUIEvents.RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlSCRIPT_OnAfterEdit(object sender, GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlSCRIPT_OnAfterRowCollectionSelection(object sender, GUIEvents.RowCollectionEventArgument e)
        {
            // Handlers that take an IRowCollectionControl pass the grid itself, cast from sender,
            // not this control.
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSCRIPT_OnAfterSelection(object sender, GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlSCRIPT_OnBeforeAdd(object sender, GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlSCRIPT_OnBeforeDelete(object sender, GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlSCRIPT_OnBeforeEdit(object sender, GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlSCRIPT_OnCancelAdd(object sender, GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlSCRIPT_OnCancelDelete(object sender, GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlSCRIPT_OnCancelEdit(object sender, GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlSCRIPT_OnExternalCancelAdd(object sender, GUIEvents.RowEventArgument e)
        {
            // The external start and cancel events go together with the Finish methods below,
            // which hand a row and a DialogResult back to the grid.
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSCRIPT_OnExternalCancelEdit(object sender, GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSCRIPT_OnExternalCancelView(object sender, GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSCRIPT_OnExternalStartAdd(object sender, GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSCRIPT_OnExternalStartEdit(object sender, GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSCRIPT_OnExternalStartView(object sender, GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSCRIPT_OnItemSelect(object sender, GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        private void rowCollectionControlSCRIPT_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #region Методы работы с данными на стороне интерфейса
        /// <summary>
        /// Each Finish method forwards the outcome of an external add, edit or delete straight to
        /// the grid.
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
        {
            rowCollectionControlSCRIPT.FinishAdd(row, result);
        }

        public override void FinishEdit(IRow row, DialogResult result)
        {
            rowCollectionControlSCRIPT.FinishEdit(row, result);
        }

        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
            rowCollectionControlSCRIPT.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Shows or hides a column of the script list (a field or part of SCRIPT).
        /// </summary>
        public void ShowInListControl(string name, bool show)
        {
            if (!show) rowCollectionControlSCRIPT.AddHiddenField("SCRIPT", name);
        }

        /// <summary>
        /// Only the grid receives the new collection; this override does not call the base method.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            rowCollectionControlSCRIPT.ChangeRowCollection(rowCollection);
        }
        #endregion
    }
}
