/*
 * Hosts a single STDMail_InfoRowControl on a tab and shows a loading label until that control has
 * been initialized with the first row of the collection. With a GUI object manager, the
 * constructor builds and docks the row control; otherwise InitializeComponent creates it, then
 * adds the label. ShowData initializes either on the calling thread or once on a BackgroundWorker,
 * and both paths end in OnEnd_Loading, which moves to the UI thread, hides the label, shows the
 * row control and sets Loaded. Language-change and item-select events from the row control are
 * passed on through the base class.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Common;
using System.Resources;
using BELLERIA.Common;
using System.ComponentModel;

namespace BELLERIA.GUI.Win.Objects.STDMail
{
    public class STDMail_InfoControlOnTab : RowCollectionControlBase
    {
        private PieceRowControlBase rowControlSTDMail_Info;
        private System.ComponentModel.IContainer components = null;
        public STDMail_InfoControlOnTab()
          : this(null, null)
        { }

        public STDMail_InfoControlOnTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
          : base(guiObjectManager)
        {
            documentControl_ = documentControl;

            if (!base.DesignMode)
            {
                if (guiObjectManager != null)
                {
                    this.Controls.Remove(rowControlSTDMail_Info);

                    if (documentControl_ == null)
                        rowControlSTDMail_Info = new STDMail_InfoRowControl(base.GUIObjectManager); 
                    else
                    {
                        string mode_ = documentControl_.Mode;
                        rowControlSTDMail_Info = new STDMail_InfoRowControl(base.GUIObjectManager); 
                    }

                    rowControlSTDMail_Info.Dock = DockStyle.Top;
                    rowControlSTDMail_Info.Location = new Point(0, 0);
                    rowControlSTDMail_Info.Name = "rowControlSTDMail_Info";
                    rowControlSTDMail_Info.Size = new Size(663, 320);
                    rowControlSTDMail_Info.TabIndex = 1;
                    // Stays hidden behind the loading label until OnEnd_Loading reveals it.
                    rowControlSTDMail_Info.Visible = false;
                    rowControlSTDMail_Info.ShowClose = false;
                    rowControlSTDMail_Info.ShowSave = true;

                    this.Controls.Add(rowControlSTDMail_Info);

                    // Forwarding this event lets listeners on the tab control react to language
                    // changes made inside the row control.
                    rowControlSTDMail_Info.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                }
            }

            // Runs after the block above, so when a manager was given the row control already
            // exists and is not recreated; only its layout properties are set again and the label
            // is added.
            InitializeComponent();
        }

        private void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        private bool loaded_ = false;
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
        BackgroundWorker init_worker = null;
        /// <summary>
        /// Once loaded_ is set, every call returns at once. The asynchronous path creates its
        /// worker only once, so repeated calls during loading do not start a second initialization.
        /// </summary>
        public  void ShowData(bool synchronized)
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
                    init_worker.RunWorkerAsync();
                }
            }
        }
        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread starts with default cultures, so the interface culture is set here
            // for the localization done in InitFDControls.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
        }
        public delegate void OnEndHandler();
        /// <summary>
        /// May be reached from the worker thread; Invoke re-enters on the UI thread and blocks the
        /// worker until the control updates are done.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler of = new OnEndHandler(OnEnd_Loading);
                this.Invoke(of);
                return;
            }

            labelProcessInfo.Visible = false;
            rowControlSTDMail_Info.Visible = true;
            this.loaded_ = true;

            this.Refresh();

            // Selection is raised only if the control already has focus, so a tab loading in the
            // background does not take the active item.
            if (this.Focused)
            {
                this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {
            // Needs rowCollection_ to hold at least one row, because the row control is always
            // bound to index 0.
            rowControlSTDMail_Info.Init(guiManager_, this.rowCollection_[0], rowCollection_, documentControl_, this.readOnly_);
            ((IActiveItem)rowControlSTDMail_Info).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            lock (this)
            {
                OnEnd_Loading();
            }
        }

        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            base.Rise_OnItemSelect(e);
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
            }
        }

        /// <summary>
        /// The current read-only state of this control is passed along with each new row.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            rowControlSTDMail_Info.ChangeRow(row, base.ReadOnly);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
         
        private void InitializeComponent()
        {
            if (rowControlSTDMail_Info == null)
                rowControlSTDMail_Info = new STDMail_InfoRowControl(base.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowControlSTDMail_Info
            // 
            this.rowControlSTDMail_Info.Dock = System.Windows.Forms.DockStyle.Top;
            this.rowControlSTDMail_Info.Location = new System.Drawing.Point(0, 0);
            this.rowControlSTDMail_Info.Name = "rowControlSTDMail_Info";
            this.rowControlSTDMail_Info.Size = new System.Drawing.Size(663, 320);
            this.rowControlSTDMail_Info.TabIndex = 1;
            this.rowControlSTDMail_Info.Visible = false;
            this.rowControlSTDMail_Info.ShowClose = false;
            this.rowControlSTDMail_Info.ShowSave = true;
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
            // STDMail_InfoControlOnTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowControlSTDMail_Info);
            this.Name = "STDMail_InfoControlOnTab";
            this.Size = new System.Drawing.Size(663, 320);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Shows the loading message until OnEnd_Loading hides it.
        /// </summary>
        private System.Windows.Forms.Label labelProcessInfo;
    }
}
