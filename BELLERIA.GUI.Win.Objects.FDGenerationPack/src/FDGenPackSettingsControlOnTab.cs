/*
 * Hosts one settings row editor behind a loading label. The constructor swaps the designer-made
 * row control for one bound to the manager. ShowData then runs InitFDControls either on the
 * calling thread or on a BackgroundWorker. InitFDControls initialises the row control with the
 * collection's first row and localizes. It then calls OnEnd_Loading, which on the UI thread hides
 * the label, shows the row control and sets loaded_. Item-selection and language events from the
 * row control are re-raised through the base class.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;
using ComponentResourceManager = System.ComponentModel.ComponentResourceManager;
using System.ComponentModel;

namespace BELLERIA.GUI.Win.Objects.FDGenerationPack
{
    /// <summary>
    /// Hosts a single settings row editor without tabs, showing a loading label until
    /// initialisation completes.
    /// </summary>
    public class FDGenPackSettingsControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Its signature matches OnEnd_Loading so that method can pass itself to Invoke.
        /// </summary>
        public delegate void OnEndHandler();
        /// <summary>
        /// Hidden until OnEnd_Loading, so the loading label is all that shows while initialisation
        /// runs.
        /// </summary>
        private PieceRowControlBase rowControlFDGenPackSettings;
        private Label labelProcessInfo;

        /// <summary>
        /// With a null manager the constructor's replacement branch is skipped, so only the
        /// designer-made row control exists and no language handler is attached.
        /// </summary>
        public FDGenPackSettingsControlOnTab() : this(null, null) { }

        /// <summary>
        /// Created lazily on the first asynchronous ShowData and cleared only when the worker
        /// reports an error.
        /// </summary>
        private BackgroundWorker init_worker = null;
        private bool loaded_ = false;
        private System.ComponentModel.IContainer components = null;
        //===========================================================================
        public FDGenPackSettingsControlOnTab(IGUIObjectManager guiObjectManager,
            IDocumentControl documentControl)
            : base(guiObjectManager)
        {
            // Stored before the row control is built because the replacement branch reads it.
            documentControl_ = documentControl;
            InitializeComponent();
            if (!DesignMode)
            {
                if (guiObjectManager != null)
                {
                    // The designer-made row control is replaced with one bound to the manager.
                    // InitializeComponent has already run, so the designer-made control is removed
                    // here before its replacement is added.
                    Controls.Remove(rowControlFDGenPackSettings);
                    if (documentControl_ == null)
                    {
                        rowControlFDGenPackSettings = new FDGenPackSettingsRowControl(this.GUIObjectManager);
                    }
                    else
                    {
                        // mode is read but does not change which control is created; both branches
                        // build the same row control.
                        string mode = documentControl_.Mode;
                        {
                            rowControlFDGenPackSettings = new FDGenPackSettingsRowControl(this.GUIObjectManager);
                        }
                    }
                    // These settings repeat the designer values because the new control takes the
                    // removed one's place in the layout.
                    rowControlFDGenPackSettings.Dock = DockStyle.Fill;
                    rowControlFDGenPackSettings.Location = new System.Drawing.Point(0, 0);
                    rowControlFDGenPackSettings.Name = "rowControlFDGenPackSettings";
                    rowControlFDGenPackSettings.Size = new System.Drawing.Size(663, 320);
                    rowControlFDGenPackSettings.TabIndex = 1;
                    rowControlFDGenPackSettings.Visible = false;
                    rowControlFDGenPackSettings.ShowClose = false;
                    rowControlFDGenPackSettings.ShowSave = true;
                    Controls.Add(rowControlFDGenPackSettings);
                    // Forwards the row control's language changes through
                    // rowControl_OnLanguageChanged.
                    rowControlFDGenPackSettings.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                }
            }

        }

        private void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            // The original sender is passed on, so listeners see the row control rather than this
            // host.
            Rise_OnLanguageChanged(sender, e);
        }

        public bool Loaded
        {
            get { return loaded_; }
        }

        //===========================================================================
        public void ShowData()
        {
            ShowData(true);
        }
        //===========================================================================
        public void ShowData(bool synchronized)
        {
            // Initialisation runs once; loaded_ is set only at the end of OnEnd_Loading.
            if (loaded_)
                return;
            // On the synchronous path InvokeRequired is normally false, so OnEnd_Loading updates
            // the UI directly.
            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // A second asynchronous request while a worker already exists starts nothing.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork +=
                        new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted +=
                        new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    init_worker.RunWorkerAsync();
                }
            }
        }
        //===========================================================================
        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread must carry the interface culture so text loaded there matches the
            // interface language.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            // The whole initialisation, including the row control's Init, runs on the worker
            // thread. Only OnEnd_Loading is marshalled back.
            InitFDControls();
        }
        //===========================================================================
        void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Success needs no handling here, because OnEnd_Loading has already run inside DoWork.
            if (e.Error != null)
            {
                // loaded_ is still false after a failure, so clearing the worker lets a later
                // ShowData(false) start a fresh one.
                init_worker = null;
                // Hands the worker's exception to the application's thread-exception handling.
                Application.OnThreadException(e.Error);
            }
        }

        //===========================================================================
        private void OnEnd_Loading()
        {
            // This method can be reached from the worker thread, so UI updates are marshalled onto
            // the control's thread with a blocking Invoke.
            if (this.InvokeRequired)
            {
                // Invoke re-enters this method on the UI thread, where InvokeRequired is false and
                // the else branch runs.
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d, new object[] { });
            }
            else
            {
                labelProcessInfo.Visible = false;
                rowControlFDGenPackSettings.Visible = true;
                loaded_ = true;
                this.Refresh();
                // Selection is reported as a row here, unlike the tabbed editor, which reports a
                // collection.
                if (this.Focused)
                {
                    Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(
						BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl,this));
                }
            }
        }
        //===========================================================================
        private void InitFDControls()
        {
            // Requires at least one row; with an empty collection, indexer 0 fails. No row is
            // created here.
            rowControlFDGenPackSettings.Init(guiManager_, rowCollection_[0], rowCollection_, documentControl_, readOnly_);
            // Subscribed after Init, so selections inside the row control reach listeners through
            // Piece_OnItemSelect.
            rowControlFDGenPackSettings.OnItemSelect +=
                        new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            // On the worker path Application.CurrentCulture was just set to the interface culture,
            // so localization uses it.
            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
            // The lock is held across the blocking Invoke; any UI-thread code locking this same
            // instance at that moment would wait on the worker.
            lock (this)
            {
                OnEnd_Loading();
            }
        }
        //===========================================================================
        private void Piece_OnItemSelect(object sender,
           BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            // The argument is forwarded unchanged, keeping the row control's own selection
            // details.
            Rise_OnItemSelect(e);
        }
        //===========================================================================
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // No text of this control is changed here, even when LocalizeInterface is set.
            if (localizeParameters.LocalizeInterface)
            {
            }
        }

        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            // ReadOnly is passed with each row so the row control keeps this host's editing state.
            rowControlFDGenPackSettings.ChangeRow(row, this.ReadOnly);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer layout puts the loading label at (15, 15) over a hidden row control filling
        /// a 663 by 320 area. The row control is built with whatever GUIObjectManager the base
        /// constructor received.
        /// </summary>
        private void InitializeComponent()
        {
            this.rowControlFDGenPackSettings = new FDGenPackSettingsRowControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowControlFDGenPackSettings
            // 
            this.rowControlFDGenPackSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowControlFDGenPackSettings.Location = new System.Drawing.Point(0, 0);
            this.rowControlFDGenPackSettings.Name = "rowControlFDGenPackSettings";
            this.rowControlFDGenPackSettings.Size = new System.Drawing.Size(663, 320);
            this.rowControlFDGenPackSettings.TabIndex = 1;
            this.rowControlFDGenPackSettings.Visible = false;
            this.rowControlFDGenPackSettings.ShowClose = false;
            this.rowControlFDGenPackSettings.ShowSave = true;
            // 
            // labelProcessInfo
            // 
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(49, 13);
            this.labelProcessInfo.TabIndex = 2;
            this.labelProcessInfo.Text = Resources.FD.GUI.Win.Objects.Resource.MESSAGE_LOADING;
            // 
            // FDGenPackSettingsControlOnTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowControlFDGenPackSettings);
            this.Name = "FDGenPackSettingsControlOnTab";
            this.Size = new System.Drawing.Size(663, 320);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
