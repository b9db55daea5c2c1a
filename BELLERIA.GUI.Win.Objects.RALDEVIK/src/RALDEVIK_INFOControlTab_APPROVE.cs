/*
 * Wraps one RALDEVIK_INFOControlOnTab that fills this panel and relays its item-select and
 * language events. With a GUI object manager and outside design mode, the child is built once
 * through FDInitializeComponents. ShowData loads only once, either on the calling thread or on a
 * BackgroundWorker. Both routes go through InitFDControls, which resolves edit rights, sets the
 * layout file, initializes and shows the child, and finishes in OnEnd_Loading on the UI thread.
 * Localization requested before the child exists is stored and applied after creation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Objects.RALDEVIK;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Tab panel for the approval stage. It hosts one RALDEVIK_INFOControlOnTab docked to fill
    /// the panel and passes on that editor's item-select and language events.
    /// </summary>
    public class RALDEVIK_INFOControlTab_APPROVE : RowCollectionControlBase
    {
        /// <summary>
        /// The single hosted editor. Both constructor paths create it through InitializeComponent,
        /// so it exists before any other member uses it.
        /// </summary>
        private RALDEVIK_INFOControlOnTab RALDEVIK_INFOControl;

        public RALDEVIK_INFOControlTab_APPROVE()
            : this(null, null)
        {
        }

        public RALDEVIK_INFOControlTab_APPROVE(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // Only the manager path also localizes the child, hooks its language event and sets
            // components_created; the other path just builds the layout.
            if (!DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }

        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("RALDEVIK_INFOControlTab_APPROVE - controls created");
                InitializeComponent();

                // Applies a localization that doLocalize stored before the child existed.
                if (localizeParameters_in != null) laterDoLocalize();
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                RALDEVIK_INFOControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                // Set last, so until the child is wired doLocalize only records its parameters.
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
        /// With synchronized true the load runs on the caller's thread. With false a
        /// BackgroundWorker is started at most once, so repeated calls start nothing new.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            // если уже инициализированы, выходим
            if (loaded_) { return; }

            if (synchronized)
            { 
                InitFDControls(); 
            }
             else
            {
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += init_worker_DoWork;
                    init_worker.RunWorkerAsync();
                }
            }
        }

        private BackgroundWorker init_worker = null;
        private bool tabControlsInited_ = false;

        /// <summary>
        /// Copies the manager's interface culture onto the worker thread and the application before
        /// loading, so text localized on this thread uses that culture.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Application.CurrentCulture = base.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = base.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = base.Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        public delegate void OnEndHandler();

        /// <summary>
        /// Marks loading finished. When reached from the worker thread, it re-invokes itself
        /// through Invoke, which blocks until the UI thread has set loaded_ and refreshed.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler onEnd = new OnEndHandler(OnEnd_Loading);
                this.Invoke(onEnd, new System.Object[] { });
                return;
            }
            loaded_ = true;
            Refresh();
            if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }

        /// <summary>
        /// Latest known row: the collection's first row after loading, and later the row passed to
        /// ChangeRow.
        /// </summary>
        IRow last_row = null;
        private bool components_created = false;
        private LocalizeParameters localizeParameters_in = null;
        private bool loaded_ = false;
        GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// Reads the manager, session paths, document control and row collection, so all of them
        /// must be set before ShowData. checkAllows runs before the child's Init so that Init gets
        /// the final readOnly_.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();

            checkAllows();
            // For example, PathLayouts "C:\Layouts" and a Mode that prints as "View" give
            // "C:\Layouts\RALDEVIK.RALDEVIK_INFOTabControl_View_.xml". A trailing backslash is
            // not doubled.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "RALDEVIK" + ".RALDEVIK_INFOTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\RALDEVIK" + ".RALDEVIK_INFOTabControl_" + documentControl_.Mode + "_.xml";

            if (rowCollection_.Count > 0) last_row = rowCollection_[0];

            RALDEVIK_INFOControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_INFOControlTab_APPROVE));
            RALDEVIK_INFOControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);

            RALDEVIK_INFOControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            RALDEVIK_INFOControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }
        }

        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();
            checkAllows();

            if (rowCollection_.Count > 0) last_row = rowCollection_[0];
        }

        private void ChangeTabControls(IRow row)
        {
            last_row = row;
        }


        /// <summary>
        /// Returns whether access rights are known. After the first successful lookup the cached
        /// value is reused.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];

                        if (!readOnly_)
                        {
                            // readOnly_ can only go from false to true here. A panel that is
                            // already read-only stays so even when AllowEdit is true, while false
                            // becomes true when AllowEdit is false.
                            readOnly_ = !currentAllows.AllowEdit;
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
        /// Stores the parameters every time. They reach the child at once only after its controls
        /// are created; otherwise FDInitializeComponents applies them later.
        /// </summary>
        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_INFOControlTab));
            RALDEVIK_INFOControl.Localize(localizeParameters_in);
        }

        /// <summary>
        /// Takes the first row of the collection being replaced, before the base class switches to
        /// the new one. An empty collection leaves last_row unchanged.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            if (rowCollection_.Count > 0) last_row = rowCollection_[0];
            base.ChangeRowCollection(rowCollection);
        }

        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            last_row = row;
            RALDEVIK_INFOControl.ChangeRow(row);
        }

        private void RALDEVIK_INFORowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child editor with this panel's manager and document control, docks it to
        /// fill the panel and marks it as using an external row editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_INFOControlTab_APPROVE));
            this.RALDEVIK_INFOControl = new RALDEVIK_INFOControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.SuspendLayout();
            // 
            // RALDEVIK_INFOControl
            // 
            this.RALDEVIK_INFOControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_INFOControl.Location = new System.Drawing.Point(0, 0);
            this.RALDEVIK_INFOControl.Name = "RALDEVIK_INFOControl";
            this.RALDEVIK_INFOControl.Visible = true;
            this.RALDEVIK_INFOControl.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_INFOControl.TabIndex = 0;
            this.RALDEVIK_INFOControl.ExternalRowEditor = true;
            // 
            // RALDEVIK_INFOControlTab_APPROVE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIK_INFOControl);
            this.Name = "RALDEVIK_INFOControlTab_APPROVE";
            this.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_INFOControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
