/*
 * Two nested WinForms controls show a document's filter rows: the outer tab control owns an inner
 * control that hosts a filter row editor. A caller runs ShowData on the outer control, either
 * directly or through a BackgroundWorker that sets the interface culture on its thread and hands
 * the work back to the UI thread with Invoke. Loading checks the document's access rights for the
 * collection and builds the layout settings path. It then initialises the inner control with the
 * collection and read-only flag, loads it synchronously and marks the outer control loaded. Row
 * changes and localisation pass down from outer to inner, while language-change and item-select
 * events are raised again upward.
 */
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Common;
using BELLERIA.BLL.Document;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using static BELLERIA.GUI.Win.Common.MessageBox;
using BELLERIA.Resources.FD.GUI.Win.Objects;
using System.Diagnostics;

namespace BELLERIA.GUI.Win.Objects.FDFilter
{
	/// <summary>
	/// Outer tab control: it keeps a deferred localisation request, cached access rights and the
	/// last row seen, and forwards row changes to FiltersControl. loaded_ becomes true only at the
	/// end of InitFDControls.
	/// </summary>
	public class FiltersControlTab : RowCollectionControlBase
	{
        public delegate void OnEndHandler();
        /// <summary>
        /// Created by InitializeComponent, and the other members dereference it; both constructor
        /// branches reach InitializeComponent, directly or through FDInitializeComponents.
        /// </summary>
        FiltersControlOnTab FiltersControl;
		
		/// <summary>
		/// With no manager the constructor takes the InitializeComponent branch, so design-time and
		/// parameterless instances get the child control but no localisation or language-change
		/// wiring.
		/// </summary>
		public FiltersControlTab() : this(null, null)
		{
		}
        /// <summary>
        /// Created by the first asynchronous ShowData and set back to null only when that load
        /// fails.
        /// </summary>
        private BackgroundWorker init_worker = null;
        private bool tabControlsInited_ = false;
        /// <summary>
        /// Last row seen: the first row of the collection when loading or switching collections, or
        /// the row given to ChangeRow.
        /// </summary>
        private BELLERIA.BLL.Document.IRow last_row = null;
        public FiltersControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			// Both fields are assigned before any component is built, since InitializeComponent
			// reads GUIObjectManager and DocumentControl when it creates the child.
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
        /// Guards FDInitializeComponents so that setup and the language-change subscription happen
        /// once; doLocalize also reads it to choose between localising now and deferring.
        /// </summary>
        bool components_created = false;
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("FiltersControlTab - controls created");
                // The constructor without a manager has already built them.
                if (FiltersControl == null) InitializeComponent();
                // A doLocalize call that came before the components existed stored its parameters,
                // and they are applied now.
                if (localizeParameters_in != null)
                    laterDoLocalize();
                // Localises objects only (interface and grids off, in the argument order labelled
                // in InitFDControls) for the current culture.
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                // Because it sits behind the once-only guard, the handler is attached a single
                // time however often InitFDControls runs.
                FiltersControl.OnLanguageChanged += new GUIEvents.LanguageChanged(this.Control_OnLanguageChanged);
                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        bool loaded_ = false;
        public bool Loaded
        {
            get { return loaded_; }
        }
        public void ShowData()
        {
            ShowData(true);
        }
        public void ShowData(bool synchronized)
        {
            // Once loading has finished, repeated calls do nothing. In the background path, the
            // null check on init_worker also stops a second worker while the first is still
            // running; a synchronous call waits for it.
            if (loaded_)
                return;
            // While a worker is busy, its Invoke needs the UI thread to process messages, so the
            // wait pumps them with DoEvents; a plain busy wait would block both threads. The loop
            // ends when loaded_ turns true or the worker stops.
            if (synchronized)
            {
                if (init_worker == null || !init_worker.IsBusy)
                    InitFDControls();
                else
                    while (!loaded_ && init_worker.IsBusy)
                        Application.DoEvents();
            }
            else
            {
                // While a worker exists the call returns at once, so repeated asynchronous calls
                // start at most one load.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    init_worker.RunWorkerAsync();
                }
            }
        }


        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The worker thread does not inherit the interface culture, so it is set here; the
            // controls are initialised on the UI thread through Invoke.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }

        /// <summary>
        /// A failed load is reported and the worker released, so a later call can load again.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                init_worker = null;
                Application.OnThreadException(e.Error);
            }
        }

        /// <summary>
        /// Called off the UI thread, it re-enters itself through Invoke so that loaded_ and the
        /// refresh happen on the UI thread. The item-select event, naming this control as the
        /// active row-collection control, is raised only when the control has focus.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler c = new OnEndHandler(OnEnd_Loading);
                this.Invoke(c);
            }
            else
            {
                loaded_ = true;
                this.Refresh();
                if (Focused)
                    Rise_OnItemSelect(new GUIEvents.ActiveItemArgument(GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Order matters: checkAllows runs before Init because it may set readOnly_ to true, and
        /// Init receives readOnly_.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
            checkAllows();
            // The file name carries the document mode, and a separator is added only when missing:
            // with PathLayouts "Layouts" and Mode "Edit" the result is
            // "Layouts\FDFilter.FiltersTabControl_Edit_.xml", and "Layouts\" gives the same.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
                ? manager_.SessionInfo.PathLayouts + "FDFilter.FiltersTabControl_" + documentControl_.Mode + "_.xml"
                : manager_.SessionInfo.PathLayouts + "\\FDFilter.FiltersTabControl_"+documentControl_.Mode+"_.xml";

            // An empty collection leaves last_row as it was.
            if (rowCollection_.Count > 0)
                last_row = rowCollection_[0];

            FiltersControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FiltersControlTab));
            FiltersControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);

            ((IActiveItem)FiltersControl).OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture,
                                                                        true ,//interface,
                                                                        true,//objects,
                                                                        false,//grids,
                                                                        false));

            // The inner control loads through its synchronous overload, so its data is in place
            // before this control reports the end of loading.
            FiltersControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }
        }


        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();
            checkAllows();

            if (rowCollection_.Count > 0)
                last_row = rowCollection_[0];
        }

        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            last_row = row;
        }

        GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// Looks up the access entry for the collection's TypeName once and caches it. A missing
        /// documentControl_ or entry leaves the cache null, so the next call looks again. It can
        /// only turn readOnly_ on: an entry without AllowEdit makes the control read-only, but an
        /// entry that allows edits never clears an existing read-only flag. Returns whether an
        /// entry was found.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(rowCollection_.TypeName))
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


        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Latest parameters from doLocalize; null until the first call. laterDoLocalize forwards
        /// them to FiltersControl.
        /// </summary>
        LocalizeParameters localizeParameters_in = null;
        /// <summary>
        /// Before the components exist there is nothing to localise, so the parameters wait for
        /// FDInitializeComponents.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FiltersControlTab));
            FiltersControl.Localize(localizeParameters_in);
        }

        /// <summary>
        /// rowCollection_ is read before the base call, so last_row takes the first row of the
        /// collection being replaced.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            if (rowCollection_.Count > 0)
                last_row = rowCollection_[0];

            base.ChangeRowCollection(rowCollection);
        }

        /// <summary>
        /// The base class is updated first, then last_row, then the inner control, which passes the
        /// row on to its row editor.
        /// </summary>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            base.ChangeRow(row);
            last_row = row;
            FiltersControl.ChangeRow(row);
        }

        private void FiltersRowControl_onTab_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child docked to fill the tab, with this control's manager and document
        /// control, and sets ExternalRowEditor on it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FiltersControlTab));
            this.FiltersControl = new FiltersControlOnTab(GUIObjectManager, DocumentControl);
            this.SuspendLayout();
            // 
            // FiltersControl
            // 
            this.FiltersControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FiltersControl.Location = new System.Drawing.Point(0, 0);
            this.FiltersControl.Name = "FiltersControl";
            this.FiltersControl.Visible = true;
            this.FiltersControl.Size = new System.Drawing.Size(518, 258);
            this.FiltersControl.TabIndex = 0;
            this.FiltersControl.ExternalRowEditor = true;
            // 
            // FiltersControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FiltersControl);
            this.Name = "FiltersControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.FiltersControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
			#endregion
	}

    /// <summary>
    /// Inner control that shows a loading label until its FiltersRowControl is initialised, then
    /// swaps the label for the editor. It keeps its own loaded flag and optional background worker,
    /// in the same pattern as the outer control.
    /// </summary>
    public class FiltersControlOnTab : RowCollectionControlBase
    {
        public delegate void OnEndHandler();
        /// <summary>
        /// Starts hidden; OnEnd_Loading makes it visible and hides labelProcessInfo at the same
        /// time.
        /// </summary>
        private PieceRowControlBase rowControlFilters;
        private System.Windows.Forms.Label labelProcessInfo;

        public FiltersControlOnTab() : this(null, null)
        {
        }
        private BackgroundWorker init_worker = null;

        public FiltersControlOnTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl) : base(guiObjectManager)
        {
            documentControl_ = documentControl;
            if (!DesignMode)
            {
                if (guiObjectManager != null)
                {
                    Controls.Remove(rowControlFilters);
                    // 
                    // rowControlFilters
                    //
                    if (documentControl_ == null)
                        rowControlFilters = new FiltersRowControl(GUIObjectManager);
                    else
                    {
                        string f = documentControl_.Mode;

                        rowControlFilters = new FiltersRowControl(GUIObjectManager);
                    }
                    this.rowControlFilters.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.rowControlFilters.Location = new System.Drawing.Point(0, 0);
                    this.rowControlFilters.Name = "rowControlFilters";
                    this.rowControlFilters.Size = new System.Drawing.Size(663, 320);
                    this.rowControlFilters.TabIndex = 1;
                    this.rowControlFilters.Visible = false;
                    this.rowControlFilters.ShowClose = false;
                    this.rowControlFilters.ShowSave = true;
                    Controls.Add(this.rowControlFilters);

                    rowControlFilters.OnLanguageChanged += new GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                }
            }
            // InitializeComponent runs on every path, so the loading label and the
            // rowControlFilters field are set even for design-time and parameterless instances.
            InitializeComponent();
        }

        private void rowControl_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        bool loaded_ = false;
        public bool Loaded
        {
            get { return loaded_; }
        }

        public void ShowData()
        {
            ShowData(true);
        }
        public void ShowData(bool synchronized)
        {
            if (loaded_)
                return;
            if (synchronized)
            {
                // A background load that is still running is waited for rather than run twice.
                if (init_worker == null || !init_worker.IsBusy)
                    InitFDControls();
                else
                    while (!loaded_ && init_worker.IsBusy)
                        Application.DoEvents();
            }
            else
            {
                // At most one worker is started. The outer control calls the synchronous overload,
                // so this path runs only when a caller asks for it directly.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    init_worker.RunWorkerAsync();
                }
            }
        }


        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            
            // The row editor is initialised on the UI thread.
            if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }

        /// <summary>
        /// A failed load is reported and the worker released, so a later call can load again.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                init_worker = null;
                Application.OnThreadException(e.Error);
            }
        }

        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler c = new OnEndHandler(OnEnd_Loading);
                this.Invoke(c);
            }
            else
            {
                // Hiding the label and showing the editor together replaces the loading message
                // with the filters.
                labelProcessInfo.Visible = false;
                rowControlFilters.Visible = true;
                loaded_ = true;
                this.Refresh();
                if (Focused)
                {
                    Rise_OnItemSelect(new GUIEvents.ActiveItemArgument(GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
                }
            }
        }

        /// <summary>
        /// Requires at least one row, since rowCollection_[0] is passed as the editor's starting
        /// row.
        /// </summary>
        private void InitFDControls()
        {
            rowControlFilters.Init(guiManager_, rowCollection_[0], rowCollection_, documentControl_, readOnly_);
            ((IActiveItem)rowControlFilters).OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture,
                                                                        false,//interface,
                                                                        true,//objects,
                                                                        false,//grids,
                                                                        manager_.MultiLanguage_System));

            lock (this)
            {
                OnEnd_Loading();
            }
        }

        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
            }
        }

        /// <summary>
        /// The row goes to the editor with the current ReadOnly state; unlike the outer ChangeRow,
        /// the base implementation is not called.
        /// </summary>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            rowControlFilters.ChangeRow(row, ReadOnly);
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// labelProcessInfo shows Resource.MESSAGE_LOADING while the editor is created hidden, and
        /// the two swap visibility once loading ends.
        /// </summary>
        private void InitializeComponent()
        {
            this.rowControlFilters = new FiltersRowControl(GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();

            this.SuspendLayout();

            // 
            // rowControlFilters
            // 

            this.rowControlFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowControlFilters.Location = new System.Drawing.Point(0, 0);
            this.rowControlFilters.Name = "rowControlFilters";
            this.rowControlFilters.Size = new System.Drawing.Size(663, 320);
            this.rowControlFilters.TabIndex = 1;
            this.rowControlFilters.Visible = false;
            this.rowControlFilters.ShowClose = false;
            this.rowControlFilters.ShowSave = true;
            // 
            // labelProcessInfo
            // 
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(49, 13);
            this.labelProcessInfo.TabIndex = 2;
            this.labelProcessInfo.Text = Resource.MESSAGE_LOADING;
            // 
            // FiltersControlOnTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowControlFilters);
            this.Name = "FiltersControlOnTab";
            this.Size = new System.Drawing.Size(663, 320);

            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
