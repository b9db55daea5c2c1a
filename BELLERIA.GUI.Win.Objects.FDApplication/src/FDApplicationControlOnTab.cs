/*
 * Shows the first row of a row collection in a single row control on a tab, building that control
 * lazily so the tab can appear before its data. ShowData either builds it at once or starts a
 * background worker that sets the interface culture and hands the build back to the UI thread.
 * InitFDControls initialises and localises the row control. OnEnd_Loading then swaps the loading
 * label for the row control and sets the loaded flag that blocks any later load. Selection and
 * language events from the row control are raised again from the tab.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using System.Drawing;

using BELLERIA.BLL;
using BELLERIA.GUI.Win;

using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using System.ComponentModel;
using System.Threading;
using BELLERIA.Common;

namespace BELLERIA.GUI.Win.Objects.FDApplication
{
    public class FDApplicationControlOnTab : RowCollectionControlBase
    {
        private PieceRowControlBase rowControlFDApplication;
        private System.Windows.Forms.Label labelProcessInfo;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Created by the first asynchronous ShowData call and kept afterwards, so a second
        /// asynchronous call never starts another load.
        /// </summary>
        BackgroundWorker init_worker = null;
        /// <summary>
        /// Set only by OnEnd_Loading on the UI thread; once true, every ShowData call returns at
        /// once, which also keeps the item-select handler from being subscribed twice.
        /// </summary>
        bool loaded_ = false;

        public FDApplicationControlOnTab()
            : this(null, null)
        {
        }

        public FDApplicationControlOnTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager)
        {
            documentControl_ = documentControl;

            InitializeComponent();

            // At run time the designer's row control is replaced with one built for the real
            // manager and set up the same way.
            if (!DesignMode)
            {
                if (guiObjectManager != null)
                {
                    // The designer copy leaves Controls before the new control is added, so only
                    // one row control is in the tree.
                    Controls.Remove(rowControlFDApplication);
                    if (documentControl_ == null)
                        rowControlFDApplication = new FDApplicationRowControl(base.GUIObjectManager);
                    else
                    {
                        string mode;
                        string mode_tmp = documentControl_.Mode;
                        mode = mode_tmp;

                        rowControlFDApplication = new FDApplicationRowControl(base.GUIObjectManager);
                    }
                    // 
                    // rowControlFDApplication
                    // 
                    this.rowControlFDApplication.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.rowControlFDApplication.Location = new System.Drawing.Point(0, 0);
                    this.rowControlFDApplication.Name = "rowControlFDApplication";
                    this.rowControlFDApplication.Size = new System.Drawing.Size(663, 320);
                    this.rowControlFDApplication.TabIndex = 1;
                    // Hidden until OnEnd_Loading, so the loading label is what the user sees until
                    // the row control is initialised.
                    this.rowControlFDApplication.Visible = false;
                    this.rowControlFDApplication.ShowClose = false;
                    this.rowControlFDApplication.ShowSave = true;
                    this.Controls.Add(this.rowControlFDApplication);
                    // Language changes in the row control are raised again from this tab with the
                    // original sender.
                    rowControlFDApplication.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                }
            }
        }

        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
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
        /// <summary>
        /// Defaults to the synchronous path, building the controls on the calling thread.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// A synchronous call made while the worker is still running does nothing; the worker's
        /// load shows the data.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
                return;
            if (synchronized)
            {
                if (init_worker == null || !init_worker.IsBusy)
                    InitFDControls();
            }
            else
            {
                // Only the first asynchronous call creates the worker; later asynchronous calls
                // return without doing anything, even after the worker has finished.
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
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            // Invoke blocks the worker until InitFDControls has run on the UI thread; when no
            // marshalling is required the build runs directly on the worker thread.
            if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }

        public delegate void OnEndHandler();
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                // Re-posts itself to the UI thread so the visibility changes and the loaded flag
                // are applied there.
                OnEndHandler MyDelegate1 = OnEnd_Loading;
                this.Invoke(MyDelegate1);
            }
            else
            {
                this.labelProcessInfo.Visible = false;
                rowControlFDApplication.Visible = true;
                loaded_ = true;
                Refresh();
                // The item-select event is raised only if the tab has focus at the moment loading
                // ends.
                if (Focused)
                { Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this)); }
            }
        }

        private void InitFDControls()
        {
            // Needs a non-empty rowCollection_, since row 0 is passed as the row to show, together
            // with the whole collection and the read-only flag.
            rowControlFDApplication.Init(guiManager_, rowCollection_[0], rowCollection_, documentControl_, readOnly_);
            rowControlFDApplication.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            //localize
            Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
            lock (this)
            {
                OnEnd_Loading();
            }
        }


        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
            }
        }

        public override void ChangeRow(IRow row)
        {
            // The new row is shown with the tab's current ReadOnly setting.
            rowControlFDApplication.ChangeRow(row, base.ReadOnly);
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
        /// The label is added before the row control, so it stays first in z-order, in front of the
        /// fill-docked row control.
        /// </summary>
        private void InitializeComponent()
        {
            this.rowControlFDApplication = new FDApplicationRowControl(base.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowControlFDApplication
            // 
            this.rowControlFDApplication.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowControlFDApplication.Location = new System.Drawing.Point(0, 0);
            this.rowControlFDApplication.Name = "rowControlFDApplication";
            this.rowControlFDApplication.Size = new System.Drawing.Size(663, 320);
            this.rowControlFDApplication.TabIndex = 1;
            this.rowControlFDApplication.Visible = false;
            this.rowControlFDApplication.ShowClose = false;
            this.rowControlFDApplication.ShowSave = true;
            // 
            // labelProcessInfo
            // 
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(49, 13);
            this.labelProcessInfo.TabIndex = 2;
            this.labelProcessInfo.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.MESSAGE_LOADING;
            // 
            // FDApplicationControlOnTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowControlFDApplication);
            this.Name = "FDApplicationControlOnTab";
            this.Size = new System.Drawing.Size(663, 320);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
