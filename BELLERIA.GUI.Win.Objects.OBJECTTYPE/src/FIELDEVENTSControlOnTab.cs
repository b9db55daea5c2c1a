/*
 * Shows the field-event rows of a document in a grid on a tab, loading it either on the calling
 * thread or through a BackgroundWorker while a loading label stays on screen. InitFDControls does
 * the load: it picks a grid layout file with LayoutHelper, hands the grid the base class's
 * collection and flags, relays the grid's events and localizes it. OnEnd_Loading then swaps the
 * label for the grid and sets loaded_, which makes later ShowData calls return at once. Everything
 * from the grid is re-raised through the base Rise_ methods, and FinishAdd, FinishEdit,
 * FinishDelete and ChangeRowCollection go back down to the grid. Build an instance with a manager
 * and a document control, then call ShowData.
 */
using System.ComponentModel;

using BELLERIA.GUI.Win.Objects.OBJECTTYPE;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.GUI.Common;

using System.Windows.Forms;
using System.Threading;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    public partial class FIELDEVENTSControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Passing nulls takes the constructor's null-manager branch: the grid is shown but
        /// disabled and nothing is localized.
        /// </summary>
        public FIELDEVENTSControlOnTab()
            : this(null, null)
        {
        }

        #region Init FDControls

        /// <summary>
        /// Stays null until the first asynchronous ShowData, and is set back to null only when that
        /// load fails.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Built by InitFDControls; its FileName is the settings file shared by this control and
        /// the grid.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// documentControl_ is stored here because InitFDControls later reads its Mode.
        /// </summary>
        public FIELDEVENTSControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            documentControl_ = documentControl;
            InitializeComponent();

            // A live control with a manager relays the grid's language changes and localizes
            // itself to the application culture at once.
            if (!DesignMode && manager != null)
            {
                rowCollectionControlFIELDEVENTS.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                // Without a manager InitFDControls cannot build a layout, so the grid is made
                // visible (the designer hides it) but disabled.
                rowCollectionControlFIELDEVENTS.Enabled = false;
                rowCollectionControlFIELDEVENTS.Visible = true;
            }
        }

        /// <summary>
        /// Passes a language change from the grid on to this control's own listeners.
        /// </summary>
        void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Set only in OnEnd_Loading, on the control's thread; once it is true, every ShowData call
        /// returns without doing anything.
        /// </summary>
        private bool loaded_ = false;

        public bool Loaded
        {
            get { return loaded_; }
        }

        /// <summary>
        /// Same as ShowData(true): the load runs on the caller's thread.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// With synchronized true the layout is built on the calling thread before this returns.
        /// With false it returns at once, and the loading label stays until OnEnd_Loading runs, or
        /// shows the error of a failed load.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            // Covers both paths, so a finished load is never repeated.
            if (loaded_)
                return;

            if (synchronized)
            {
                // InitFDControls runs directly here, so this path should be called from the thread
                // that owns the control.
                InitFDControls();
            }
            else
            {
                // Only one worker is created per instance. Calling ShowData(false) again while it
                // runs does not start a second load; a failed one is dropped, so the next call loads again.
                if (init_worker == null)
                {
                    // BackGroundWorker
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    // Both handlers are attached before the start, so completion or failure is
                    // always reported; RunWorkerCompleted comes back on the thread that started
                    // the worker when that thread has a synchronization context.
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// e.Error holds what DoWork threw, including an exception from InitFDControls that Invoke
        /// carried back from the UI thread. On success nothing is left to do, because OnEnd_Loading
        /// has already shown the grid.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // The label stays visible and now shows the error text in place of the loading
                // text.
                labelProcessInfo.Text = e.Error.Message;
                init_worker = null;
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread does not take the UI thread's culture, so it is set to the interface
            // culture here. InitFDControls touches child controls, so once the control has a handle
            // it runs on the UI thread, which already uses the interface language.
            Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            // Formatting and resource lookups made on this thread then use the interface language.
            Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
            // Before the control has a handle, InvokeRequired is false, so InitFDControls then
            // runs right here on the worker thread.
            if (this.InvokeRequired) this.Invoke(new MethodInvoker(InitFDControls)); else InitFDControls();
        }

        /// <summary>
        /// The last step of InitFDControls on both paths; the swap from label to grid has to happen
        /// on the control's thread.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                // It's on a different thread, so use Invoke.
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                // Invoke blocks until the UI thread has run the else branch, so loaded_ is already
                // true when InitFDControls returns.
                this.Invoke(d, new object[] { });
            }
            else
            {
                // The grid takes the label's place only once it is fully set up, so a half-built
                // grid is never shown.
                labelProcessInfo.Visible = false;
                rowCollectionControlFIELDEVENTS.Visible = true;
                loaded_ = true;
                Refresh();
                // Only a focused tab reports itself as the active row collection, so loading a tab
                // in the background does not move the active item.
                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Needs documentControl_ and manager_, so it works only on an instance made with both; the
        /// parameterless constructor cannot load.
        /// </summary>
        private void InitFDControls()
        {
            typeName_ = "FIELDEVENTS";
            // The grid layout file is chosen by type name, document mode, system language code and
            // the session's layouts folder; for example, another mode or language gives another
            // file.
            layoutHelper_ = new LayoutHelper(
                                LayoutHelper.LayoutTypeEnum.Grid,
                                typeName_,
                                documentControl_.Mode,
                                manager_.LanguageSystemCode,
                                manager_.SessionInfo.PathLayouts);

            // Base and grid get the same file, so both read and write one layout.
            base.SettingsFile = layoutHelper_.FileName;

            // The grid follows this control's ExternalRowEditor setting, which then decides
            // whether FinishAdd and FinishEdit below complete the row.
            rowCollectionControlFIELDEVENTS.ExternalRowEditor = this.ExternalRowEditor;
            rowCollectionControlFIELDEVENTS.SettingsFile = layoutHelper_.FileName;

            // The grid looks up its interface texts in this control's resources.
            rowCollectionControlFIELDEVENTS.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDEVENTSControlOnTab));
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDEVENTSControlOnTab));
            
            // Hands the grid the GUI manager, row collection, document control and the read-only
            // and immediate-save flags kept by the base class.
            rowCollectionControlFIELDEVENTS.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

            ((IActiveItem)rowCollectionControlFIELDEVENTS).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            // Each grid event is re-raised by the matching handler below, so outside code listens
            // to this control, not to the inner grid.
            rowCollectionControlFIELDEVENTS.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDEVENTS_OnAfterSelection);
            rowCollectionControlFIELDEVENTS.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDEVENTS_OnAfterAdd);
            rowCollectionControlFIELDEVENTS.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlFIELDEVENTS_OnAfterDelete);
            rowCollectionControlFIELDEVENTS.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDEVENTS_OnAfterEdit);
            rowCollectionControlFIELDEVENTS.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFIELDEVENTS_OnBeforeAdd);
            rowCollectionControlFIELDEVENTS.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFIELDEVENTS_OnBeforeDelete);
            rowCollectionControlFIELDEVENTS.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFIELDEVENTS_OnBeforeEdit);
            rowCollectionControlFIELDEVENTS.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDEVENTS_OnCancelAdd);
            rowCollectionControlFIELDEVENTS.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDEVENTS_OnCancelDelete);
            rowCollectionControlFIELDEVENTS.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDEVENTS_OnCancelEdit);
            rowCollectionControlFIELDEVENTS.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDEVENTS_OnExternalCancelEdit);
            rowCollectionControlFIELDEVENTS.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDEVENTS_OnExternalStartEdit);
            rowCollectionControlFIELDEVENTS.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDEVENTS_OnExternalCancelAdd);
            rowCollectionControlFIELDEVENTS.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDEVENTS_OnExternalStartAdd);
            rowCollectionControlFIELDEVENTS.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDEVENTS_OnExternalCancelView);
            rowCollectionControlFIELDEVENTS.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDEVENTS_OnExternalStartView);
            rowCollectionControlFIELDEVENTS.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(rowCollectionControlFIELDEVENTS_OnAfterRowCollectionSelection);
            rowCollectionControlFIELDEVENTS.OnItemSelect += new ActiveItemHandler(rowCollectionControlFIELDEVENTS_OnItemSelect);
            rowCollectionControlFIELDEVENTS.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowCollectionControlFIELDEVENTS_OnLanguageChanged);

            // Локализуем
            (this as IControlLocalizable).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            // OnEnd_Loading runs while this instance is held as a lock.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Re-raises the grid's item selection as this control's own.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            this.Rise_OnItemSelect(e);
        }
        #endregion

        /// <summary>
        /// Called with the localization parameters; the label's texts are reapplied only when
        /// interface localization is asked for, while the grid is localized every time.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDEVENTSControlOnTab));

            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
            
            // A fresh resource manager is given to the grid each time, so it uses the same
            // resources as this control.
            rowCollectionControlFIELDEVENTS.InterfaceResourceSet = resources;
            rowCollectionControlFIELDEVENTS.Localize(localizeParameters);
        }

        void rowCollectionControlFIELDEVENTS_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        void rowCollectionControlFIELDEVENTS_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        void rowCollectionControlFIELDEVENTS_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        void rowCollectionControlFIELDEVENTS_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
        {
            // The sender is cast so listeners receive the grid as an IRowCollectionControl; any
            // other sender would throw InvalidCastException.
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlFIELDEVENTS_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        void rowCollectionControlFIELDEVENTS_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        void rowCollectionControlFIELDEVENTS_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        void rowCollectionControlFIELDEVENTS_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        void rowCollectionControlFIELDEVENTS_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        void rowCollectionControlFIELDEVENTS_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        void rowCollectionControlFIELDEVENTS_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        void rowCollectionControlFIELDEVENTS_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // All external start and cancel events pass the grid as sender in the same way, so the
            // editor outside knows which collection control the row belongs to.
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlFIELDEVENTS_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlFIELDEVENTS_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlFIELDEVENTS_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlFIELDEVENTS_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlFIELDEVENTS_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlFIELDEVENTS_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        void rowCollectionControlFIELDEVENTS_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Returns the outcome of an add done outside the grid; the grid receives the row and the
        /// dialog result.
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
        {
            rowCollectionControlFIELDEVENTS.FinishAdd(row, result);
        }

        public override void FinishEdit(IRow row, DialogResult result)
        {
            rowCollectionControlFIELDEVENTS.FinishEdit(row, result);
        }

        /// <summary>
        /// Deletes are finished by row info, not by row, as the grid reports them.
        /// </summary>
        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
            rowCollectionControlFIELDEVENTS.FinishDelete(rowinfo, result);

        }

        /// <summary>
        /// Only the grid gets the new collection; the rowCollection_ field read by InitFDControls
        /// is left as it was.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            rowCollectionControlFIELDEVENTS.ChangeRowCollection(rowCollection);
        }
    }
}
