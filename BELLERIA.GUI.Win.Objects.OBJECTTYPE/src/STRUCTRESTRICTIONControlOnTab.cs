/*
 * Hosts one row grid on a tab, shows a loading label until the grid is set up, and relays the
 * grid's row events to this control's own subscribers. ShowData starts setup either directly or
 * through a background worker that copies the interface culture to its thread and marshals the
 * work to the UI thread when the control has a handle. InitFDControls builds the layout file name,
 * initialises the grid from state held in the base class, attaches the event forwarders and
 * localizes. OnEnd_Loading then swaps the label for the grid and sets loaded_, after which
 * ShowData does nothing. The Finish and ChangeRowCollection calls pass straight through to the
 * grid.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using System.Threading;
using System.ComponentModel.Design;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    /// <summary>
    /// Wraps a RowCollectionControl so that callers work with this tab control while the grid does
    /// the row display and editing.
    /// </summary>
    public class STRUCTRESTRICTIONControlOnTab : RowCollectionControlBase
    {
        #region Constructor

        /// <summary>
        /// Chains with a null manager, so it takes the constructor's no-manager branch, which
        /// disables the grid and leaves it visible.
        /// </summary>
        public STRUCTRESTRICTIONControlOnTab()
            : this(null, (IDocumentControl)null)
        {
        }

        #region private
        
        /// <summary>
        /// The inner grid; InitializeComponent creates it hidden, and it becomes visible only in
        /// OnEnd_Loading or when there is no manager.
        /// </summary>
        private RowCollectionControl rowCollectionControlSTRUCTRESTRICTION;
        /// <summary>
        /// Shown while loading; OnEnd_Loading hides it once the grid is ready.
        /// </summary>
        private System.Windows.Forms.Label labelProcessInfo;

        #endregion

        #region Member

        /// <summary>
        /// Created at most once per instance, so after the first asynchronous ShowData a later one
        /// does not start another worker.
        /// </summary>
        BackgroundWorker init_worker = null;

        #endregion

        #region Member

        /// <summary>
        /// Set in InitFDControls; its FileName becomes the settings file for both this control and
        /// the grid.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Guards against running setup twice; only OnEnd_Loading sets it, on the UI thread.
        /// </summary>
        bool loaded_ = false;

        #endregion

        #endregion

        #region public delegates

        /// <summary>
        /// Parameterless delegate used to pass InitFDControls and OnEnd_Loading to Invoke.
        /// </summary>
        public delegate void OnEndHandler();

        #endregion

        #region Constructor

        /// <summary>
        /// The document control is stored before InitializeComponent, because InitFDControls later
        /// reads its Mode for the layout file.
        /// </summary>
        public STRUCTRESTRICTIONControlOnTab(IGUIObjectManager manager,
            IDocumentControl documentControl): base(manager)
        {
            documentControl_ = documentControl;
            InitializeComponent();
            // In the designer or without a manager there is no language source, so the language
            // relay and the initial localization are skipped.
            if ((!this.DesignMode) && (manager != null))
            {
                // OnLanguageChanged;
                this.rowCollectionControlSTRUCTRESTRICTION.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                ///хак.Однако может быть и правильно, лучше принудительно установить UI-локализацию, чем однкультурную
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                // With no manager, the grid is shown in a disabled state instead of the loading
                // label staying in front.
                this.rowCollectionControlSTRUCTRESTRICTION.Enabled = false;
                this.rowCollectionControlSTRUCTRESTRICTION.Visible = true;
            }
        }

        /// <summary>
        /// Re-raises the grid's language change as this control's own, keeping the grid as the
        /// sender.
        /// </summary>
        void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #endregion

        #region Public properties

        /// <summary>
        /// True only after OnEnd_Loading has run, meaning the grid is initialised and visible.
        /// </summary>
        public bool Loaded
        {
            get { return loaded_; }
        }

        #endregion

        #region Обработчики событий

        #region Public methods

        /// <summary>
        /// Defaults to synchronous loading on the calling thread.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }
        /// <summary>
        /// Chooses between running setup now on the caller's thread and handing it to a background
        /// worker.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            // Once loaded, both paths return at once, so repeated tab activations cost nothing.
            if (loaded_)
                return;

            if (synchronized)
            {
                this.InitFDControls();
            }
            else
            {
                // Example: ShowData(false) called twice before loading ends creates the worker on
                // the first call; on the second, init_worker is already set, so nothing more is
                // started.
                if (init_worker == null)
                {
                    this.init_worker = new BackgroundWorker();
                    this.init_worker.DoWork += new DoWorkEventHandler(
                        this.init_worker_DoWork);
                    this.init_worker.RunWorkerAsync();
                }
            }
        }

        #endregion

        #region Thread

        /// <summary>
        /// A worker thread does not inherit the interface culture, so it is set here as well;
        /// once the controls have a handle, InitFDControls itself is marshalled to the UI thread.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The application culture is set along with both thread cultures, so anything read on
            // this worker thread uses the interface language.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            // Invoke runs InitFDControls on the thread that owns the control's handle and blocks
            // the worker until it returns; without a handle InvokeRequired is false and the call
            // runs on this worker thread.
            if (this.InvokeRequired)
                this.Invoke(new OnEndHandler(this.InitFDControls));
            else
                this.InitFDControls();
        }

        /// <summary>
        /// Finishes loading by swapping the label for the grid; it re-invokes itself when called
        /// from another thread.
        /// </summary>
        private void OnEnd_Loading()
        {
            // If this call arrives off the UI thread, note that
            // the label, the row grid and loaded_ may only be touched on the UI thread; Invoke
            // blocks the worker until the UI thread has run the same method.
            if (InvokeRequired)
            {
                OnEndHandler h = new OnEndHandler(this.OnEnd_Loading);
                this.Invoke(h);
            }
            else
            {
                this.labelProcessInfo.Visible = false;
                this.rowCollectionControlSTRUCTRESTRICTION.Visible = true;
                // loaded_ is set only after the grid is shown, so a ShowData call made before this
                // point still finds it false; InitFDControls checks it again on entry, so every
                // handler is attached only once.
                loaded_ = true;
                // Refresh repaints at once so the grid replaces the label without waiting for the
                // next paint.
                this.Refresh();
                // Only a focused tab announces itself as the active item, passing this control as
                // the IRowCollectionControl.
                if (this.Focused)
                    this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, 
                        this));
            }
        }

        #region former

        /// <summary>
        /// Builds and wires the grid; the grid's Init must come before any of its events can fire,
        /// and OnEnd_Loading must come last because it makes the grid visible.
        /// </summary>
        private void InitFDControls()
        {
            // Repeats the ShowData check, since a queued asynchronous call may arrive after a
            // synchronous load has finished.
            if (loaded_)
                return;
            typeName_ = "STRUCTRESTRICTION";
            // The layout file depends on the type name, the document's mode, the manager's
            // language code and the session's layout path, so each combination gets its own grid
            // layout.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
                typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            this.SettingsFile = layoutHelper_.FileName;

            // Overrides the grid's designer value of true with this control's setting, so editing
            // follows what the owner configured.
            this.rowCollectionControlSTRUCTRESTRICTION.ExternalRowEditor = this.ExternalRowEditor;

            this.rowCollectionControlSTRUCTRESTRICTION.SettingsFile = layoutHelper_.FileName;

            // The grid receives this control's resources so that its captions come from the same
            // resource set as the tab.
            this.rowCollectionControlSTRUCTRESTRICTION.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STRUCTRESTRICTIONControlOnTab));

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STRUCTRESTRICTIONControlOnTab));

            // The collection, read-only flag and immediate-save flag come from fields in the base
            // class, so they must be set before ShowData is called.
            this.rowCollectionControlSTRUCTRESTRICTION.Init(guiManager_,
                rowCollection_,
                documentControl_,
                readOnly_,
                immediatelySave_);

            // Item selections in the grid are raised again as this control's own.
            this.rowCollectionControlSTRUCTRESTRICTION.OnItemSelect += new
                ActiveItemHandler(Piece_OnItemSelect);

            // подключим события
            this.rowCollectionControlSTRUCTRESTRICTION.OnAfterSelection += new RowEventHandler(rowCollectionControlSTRUCTRESTRICTION_OnAfterSelection);
            this.rowCollectionControlSTRUCTRESTRICTION.OnAfterAdd += new RowEventHandler(rowCollectionControlSTRUCTRESTRICTION_OnAfterAdd);
            this.rowCollectionControlSTRUCTRESTRICTION.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlSTRUCTRESTRICTION_OnAfterDelete);
            this.rowCollectionControlSTRUCTRESTRICTION.OnAfterEdit += new RowEventHandler(rowCollectionControlSTRUCTRESTRICTION_OnAfterEdit);
            this.rowCollectionControlSTRUCTRESTRICTION.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlSTRUCTRESTRICTION_OnBeforeAdd);
            this.rowCollectionControlSTRUCTRESTRICTION.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlSTRUCTRESTRICTION_OnBeforeDelete);
            this.rowCollectionControlSTRUCTRESTRICTION.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlSTRUCTRESTRICTION_OnBeforeEdit);
            this.rowCollectionControlSTRUCTRESTRICTION.OnCancelAdd += new RowEventHandler(rowCollectionControlSTRUCTRESTRICTION_OnCancelAdd);
            this.rowCollectionControlSTRUCTRESTRICTION.OnCancelDelete += new RowEventHandler(rowCollectionControlSTRUCTRESTRICTION_OnCancelDelete);
            this.rowCollectionControlSTRUCTRESTRICTION.OnCancelEdit += new RowEventHandler(rowCollectionControlSTRUCTRESTRICTION_OnCancelEdit);

            this.rowCollectionControlSTRUCTRESTRICTION.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlSTRUCTRESTRICTION_OnExternalCancelEdit);
            this.rowCollectionControlSTRUCTRESTRICTION.OnExternalStartEdit += new RowEventHandler(rowCollectionControlSTRUCTRESTRICTION_OnExternalStartEdit);
            this.rowCollectionControlSTRUCTRESTRICTION.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlSTRUCTRESTRICTION_OnExternalCancelAdd);
            this.rowCollectionControlSTRUCTRESTRICTION.OnExternalStartAdd += new RowEventHandler(rowCollectionControlSTRUCTRESTRICTION_OnExternalStartAdd);
            this.rowCollectionControlSTRUCTRESTRICTION.OnExternalCancelView += new RowEventHandler(rowCollectionControlSTRUCTRESTRICTION_OnExternalCancelView);
            this.rowCollectionControlSTRUCTRESTRICTION.OnExternalStartView += new RowEventHandler(rowCollectionControlSTRUCTRESTRICTION_OnExternalStartView);

            // Collection selection and the external editor events pass the grid as sender, so
            // subscribers of those see the inner grid rather than this control.
            this.rowCollectionControlSTRUCTRESTRICTION.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlSTRUCTRESTRICTION_OnAfterRowCollectionSelection);
            this.rowCollectionControlSTRUCTRESTRICTION.OnItemSelect += new ActiveItemHandler(rowCollectionControlSTRUCTRESTRICTION_OnItemSelect);

            this.rowCollectionControlSTRUCTRESTRICTION.OnLanguageChanged += new LanguageChanged(rowCollectionControlSTRUCTRESTRICTION_OnLanguageChanged);

            // Localizes again once the grid is set up, this time passing the manager's
            // multi-language setting.
            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            // The lock is taken on this control instance for the duration of OnEnd_Loading,
            // including any Invoke it makes.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Forwards only the argument, so listeners get this control's own raise rather than the
        /// grid as sender.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Called by Localize; a fresh resource manager is built for each call.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STRUCTRESTRICTIONControlOnTab));
            // The label text is refreshed only when interface localization is asked for; the grid
            // is localized in every case.
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
            // The grid gets the new resource set before its Localize, so it reads captions from
            // the current culture.
            this.rowCollectionControlSTRUCTRESTRICTION.InterfaceResourceSet = resources;
            this.rowCollectionControlSTRUCTRESTRICTION.Localize(localizeParameters);
        }

        #region Event Handlers

        /// <summary>
        /// Each handler from here on re-raises one grid event through the matching base-class Rise
        /// method, so code outside sees the events as coming from this tab control.
        /// </summary>
        private void rowCollectionControlSTRUCTRESTRICTION_OnAfterAdd(object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlSTRUCTRESTRICTION_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlSTRUCTRESTRICTION_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlSTRUCTRESTRICTION_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            // The cast expects the sender to implement IRowCollectionControl and throws
            // InvalidCastException if it does not.
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTRUCTRESTRICTION_OnAfterSelection(object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlSTRUCTRESTRICTION_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlSTRUCTRESTRICTION_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlSTRUCTRESTRICTION_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlSTRUCTRESTRICTION_OnCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlSTRUCTRESTRICTION_OnCancelDelete(object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlSTRUCTRESTRICTION_OnCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }
        /// <summary>
        /// The external editor events carry the grid as the control, so the editor that receives
        /// them can call back into it.
        /// </summary>
        private void rowCollectionControlSTRUCTRESTRICTION_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTRUCTRESTRICTION_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlSTRUCTRESTRICTION_OnExternalCancelView(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTRUCTRESTRICTION_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTRUCTRESTRICTION_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTRUCTRESTRICTION_OnExternalStartView(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTRUCTRESTRICTION_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        private void rowCollectionControlSTRUCTRESTRICTION_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #endregion

        #region Implementation of IUIControl

        /// <summary>
        /// Completes an add that an external editor began; the dialog result decides the outcome
        /// inside the grid.
        /// </summary>
        public override void FinishAdd(IRow row,
            System.Windows.Forms.DialogResult result)
        {
            this.rowCollectionControlSTRUCTRESTRICTION.FinishAdd(row, result);
        }

        public override void FinishEdit(IRow row, 
            System.Windows.Forms.DialogResult result)
        {
            this.rowCollectionControlSTRUCTRESTRICTION.FinishEdit(row, result);
        }

        public override void FinishDelete(IRowInfo rowinfo,
            System.Windows.Forms.DialogResult result)
        {
            this.rowCollectionControlSTRUCTRESTRICTION.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Swaps the data shown by the grid without rebuilding this control or its event wiring.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            this.rowCollectionControlSTRUCTRESTRICTION.ChangeRowCollection(rowCollection);
        }

        #endregion

        #region IContainer members

        /// <summary>
        /// Container for designer components, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STRUCTRESTRICTIONControlOnTab));
            this.rowCollectionControlSTRUCTRESTRICTION = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlSTRUCTRESTRICTION
            // 
            resources.ApplyResources(this.rowCollectionControlSTRUCTRESTRICTION, "rowCollectionControlSTRUCTRESTRICTION");
            this.rowCollectionControlSTRUCTRESTRICTION.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlSTRUCTRESTRICTION.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlSTRUCTRESTRICTION.Name = "rowCollectionControlSTRUCTRESTRICTION";
            this.rowCollectionControlSTRUCTRESTRICTION.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlSTRUCTRESTRICTION.TabIndex = 1;
            this.rowCollectionControlSTRUCTRESTRICTION.Visible = false;
            this.rowCollectionControlSTRUCTRESTRICTION.ShowEditPanel = false;
            this.rowCollectionControlSTRUCTRESTRICTION.ExternalRowEditor = true;
            this.rowCollectionControlSTRUCTRESTRICTION.RowLoadStyle = true;
            // 
            // labelProcessInfo
            // 
            resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
            this.labelProcessInfo.TabIndex = 3;
            this.labelProcessInfo.Text = "Loading...";
            // 
            // STRUCTRESTRICTIONControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlSTRUCTRESTRICTION);
            this.Name = "STRUCTRESTRICTION";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion   
         
    }
}
