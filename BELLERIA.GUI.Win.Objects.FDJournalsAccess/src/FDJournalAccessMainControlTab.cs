/*
 * Hosts one docked journal-access child control and drives its setup, localization and row changes
 * for a document's row collection. The child is created lazily through FDInitializeComponents,
 * guarded by a flag, so that the constructor, the loaders and localization calls can all request
 * it without building it twice. ShowData loads either on the calling thread or on a one-time
 * background worker. Both paths end in OnEnd_Loading, which returns to the UI thread to mark the
 * tab loaded. Localization requests that arrive before the child exists are stored and replayed
 * once it is built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDJournalsAccess;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using System.ComponentModel;
using System.Threading;

namespace BELLERIA.GUI.Win.Objects.FDJournalsAccess
{
    public class FDJournalAccessMainControlTab : RowCollectionControlBase
    {
        public delegate void OnEndHandler();
        private FDJournalAccessMainControlOnTab FDJournalAccessMainControl;

        #region Constructors
        public FDJournalAccessMainControlTab()
            : this(null, null)
        {
        }
        #endregion

        private System.ComponentModel.BackgroundWorker init_worker = null;
        private bool tabControlsInited_ = false;
        private IRow last_row = null;
        private System.ComponentModel.IContainer components = null;



        #region Constructors
        /// <summary>
        /// With a manager outside design mode, the full path builds, localizes and wires the child.
        /// Otherwise only the designer layout is built. The fields are assigned first because
        /// InitializeComponent passes them to the child's constructor.
        /// </summary>
        public FDJournalAccessMainControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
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
            }
        }
        #endregion

        bool components_created = false;
        LocalizeParameters localizeParameters_in = null;
        /// <summary>
        /// Runs its body at most once per instance. Parameters stored earlier by doLocalize are
        /// applied right after the child exists. The tab is then localized with the current
        /// application culture, and the child's language event is forwarded to this control's
        /// listeners.
        /// </summary>
        void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("FDJournalAccessMainControlTab - controls created");
                InitializeComponent();
                if (localizeParameters_in != null)
                    laterDoLocalize();

                this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, false, true, false));

                this.FDJournalAccessMainControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                components_created = true;
            }
        }

        void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #region Show, Hide, InitData

        #region Loaded
        private bool loaded_ = false;
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }
        #endregion

        public void ShowData()
        {
            ShowData(true);
        }

        #region InitData
        /// <summary>
        /// Does nothing once loaded_ is set. When not synchronized, the worker is created only on
        /// the first call, so repeated calls before loading finishes start no second load.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
            }
            else if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // start worker thread
                if (null == init_worker)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Worker threads do not inherit the interface culture, so it is set here before any
        /// resources are read during initialization.
        /// </summary>
        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        /// <summary>
        /// May be reached from the worker thread, so it re-invokes itself on the creating thread
        /// before touching loaded_ or repainting. The selection event is raised only when the tab
        /// currently has focus.
        /// </summary>
        private void OnEnd_Loading()
        {
            // Check if creating thread is different from the 
            // thread that is actually running this code. 
            if (this.InvokeRequired)
            {
                //start this code from creator thread
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d, new object[] { });
            }
            else
            {
                loaded_ = true;
                this.Refresh();
                if (this.Focused)
                    Rise_OnItemSelect(new GUIEvents.ActiveItemArgument(GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// The order matters: checkAllows may turn readOnly_ on, and it runs before readOnly_ is
        /// passed to the child's Init, so permissions decide editability.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
            checkAllows();
            // Adds a backslash only when PathLayouts lacks one. For PathLayouts "L" the result is
            // "L\FDJournalsAccess.FDJournalAccessMainTabControl_" + Mode + "_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDJournalsAccess.FDJournalAccessMainTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\FDJournalsAccess.FDJournalAccessMainTabControl_" + documentControl_.Mode + "_.xml";
            if (rowCollection_.Count > 0)
                last_row = rowCollection_[0];

            this.FDJournalAccessMainControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDJournalAccessMainControlTab));
            FDJournalAccessMainControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            FDJournalAccessMainControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            // показать контролы;
            FDJournalAccessMainControl.ShowData();
            // On the worker thread, OnEnd_Loading marshals itself. On the UI thread it runs under
            // a lock on this instance.
            if (this.InvokeRequired)
            {
                OnEnd_Loading();
            }
            else
            {
                lock (this)
                {
                    OnEnd_Loading();
                }
            }
        }

        /// <summary>
        /// Shares the lazy-creation and permission steps of InitFDControls. It remembers the first
        /// row of the collection, not the row that was passed in.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();
            checkAllows();
            if (rowCollection_.Count > 0)
                last_row = rowCollection_[0];
        }

        private void ChangeTabControls(IRow row)
        {
            last_row = row;
        }
        #endregion


        #region инициализация списка прав;
        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// Looks up permissions until a set is found, then keeps that cached set. readOnly_ can
        /// only move from false to true here, never back. The method returns whether a permission
        /// set is available.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(this.typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        if (!this.readOnly_)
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
        #endregion


        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Stores the parameters in every case and applies them at once only when the child already
        /// exists. Otherwise FDInitializeComponents applies them later.
        /// </summary>
        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }

        void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FDJournalAccessMainControlTab));

            this.FDJournalAccessMainControl.Localize(localizeParameters_in);
        }

        /// <summary>
        /// last_row is read from the collection held before the base call replaces it.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            if (rowCollection_.Count > 0)
                last_row = rowCollection_[0];
            base.ChangeRowCollection(rowCollection);
        }

        /// <summary>
        /// The base row change runs before the child is told, so both hold the same row.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            last_row = row;
            FDJournalAccessMainControl.ChangeRow(row);
        }

        private void FDJournalAccessMainRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. Child controls are disposed by the
            // base Control disposal through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child from the current GUIObjectManager and DocumentControl. The child fills
        /// the tab and is set to use an external row editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDJournalAccessMainControlTab));
            this.FDJournalAccessMainControl = new FDJournalAccessMainControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.SuspendLayout();
            // 
            // FDJournalAccessMainControl
            // 
            this.FDJournalAccessMainControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDJournalAccessMainControl.Location = new System.Drawing.Point(0, 0);
            this.FDJournalAccessMainControl.Name = "FDJournalAccessMainControl";
            this.FDJournalAccessMainControl.Visible = true;
            this.FDJournalAccessMainControl.TabIndex = 0;
            this.FDJournalAccessMainControl.Size = new System.Drawing.Size(518, 258);
            this.FDJournalAccessMainControl.ExternalRowEditor = true;

            // 
            // FDJournalAccessMainControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.Controls.Add(this.FDJournalAccessMainControl);
            this.Name = "FDJournalAccessMainControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.FDJournalAccessMainControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }

}
