/*
 * Hosts one FDJournalAccessDataRowControl that fills the tab, showing a loading label until that
 * editor has been initialised. The constructor swaps the designer-built editor for a new hidden
 * one and forwards its language-change event. ShowData loads only once, either on the calling
 * thread or on a BackgroundWorker. Both paths run InitFDControls, which binds the editor to the
 * first row of rowCollection_, forwards item selection and localizes. OnEnd_Loading then switches
 * the label for the editor on the UI thread and sets loaded_. ChangeRow later passes each new row
 * to the same editor.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.Threading;
using System.ComponentModel;
using BELLERIA.GUI.GUIEvents;

using BELLERIA.BLL.Document;

using BELLERIA.GUI.Win.Common;

// The list control of the FDJournalAccessData part, which FDJournalAccessDataControlTab hosts; written in the shape of FDJournalAccessMainControlOnTab.
namespace BELLERIA.GUI.Win.Objects.FDJournalsAccess
{
    public class FDJournalAccessDataControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Row editor that fills the tab; the constructor replaces this instance, and it is made
        /// visible only when loading ends.
        /// </summary>
        private BELLERIA.GUI.Win.Objects.FDJournalsAccess.FDJournalAccessDataRowControl rowControlFDJournalAccessData;
        /// <summary>
        /// Shows the loading message until OnEnd_Loading hides it.
        /// </summary>
        private Label labelProcessInfo;
        public FDJournalAccessDataControlOnTab()
            : this(null, null)
        {
        }
        #region Загрузка документа
        /// <summary>
        /// Created on the first asynchronous ShowData call and never reset, so later asynchronous
        /// calls start no second load.
        /// </summary>
        private BackgroundWorker init_worker = null;

        /// <summary>
        /// Set only in OnEnd_Loading on the UI thread; once true, ShowData returns at once.
        /// </summary>
        private bool loaded_ = false;

        private IContainer components = null;

        public FDJournalAccessDataControlOnTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager)
        {
            InitializeComponent();
            documentControl_ = documentControl;
            #region Создание контролов
            // In the designer the instance built by InitializeComponent is kept unchanged.
            if (!DesignMode)
            {
                #region Создание дочерних контролов
                // Without a manager the designer-built row editor stays in place, still hidden.
                if (guiObjectManager != null)
                {
                    // InitializeComponent has already created a default row editor in the same
                    // field; it is removed and replaced by the instance built here, which stays
                    // on screen and is used by later calls.
                    this.Controls.Remove(rowControlFDJournalAccessData);

                    #region Корневой контрол
                    if (documentControl_ == null)
                    {
                        rowControlFDJournalAccessData = new
                            BELLERIA.GUI.Win.Objects.FDJournalsAccess.FDJournalAccessDataRowControl(
                            GUIObjectManager);
                    }
                    else
                    {
                        string documentMode;
                        string temp = documentControl_.Mode;
                        documentMode = temp;
                        rowControlFDJournalAccessData = new
                            BELLERIA.GUI.Win.Objects.FDJournalsAccess.FDJournalAccessDataRowControl(
                            GUIObjectManager);
                    }
                    
                    // Repeats the layout from InitializeComponent; Visible stays false so the
                    // loading label shows until OnEnd_Loading.
                    rowControlFDJournalAccessData.Dock = System.Windows.Forms.DockStyle.Fill;
                    rowControlFDJournalAccessData.Location = new Point(0, 0);
                    rowControlFDJournalAccessData.Name = "rowControlFDJournalAccessData";
                    rowControlFDJournalAccessData.Size = new System.Drawing.Size(663, 320);
                    rowControlFDJournalAccessData.TabIndex = 1;
                    rowControlFDJournalAccessData.Visible = false;
                    rowControlFDJournalAccessData.ShowClose = false;
                    rowControlFDJournalAccessData.ShowSave = true;
                    this.Controls.Add(rowControlFDJournalAccessData);
                    #endregion

                    // This subscription is attached to the instance created in the constructor,
                    // which is the one shown.
                    rowControlFDJournalAccessData.OnLanguageChanged +=
                        new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);


                }
                #endregion
            }
            #endregion
        }

        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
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
        /// With synchronized true the load runs on the caller's thread; with false it runs on a
        /// BackgroundWorker, and the caller returns before loading ends.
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
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Runs on a pool thread, so it copies the interface culture there first; resource lookups
        /// and formatting during InitFDControls then use the interface language.
        /// </summary>
        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
        }
        public delegate void OnEndHandler();

        /// <summary>
        /// A call from the worker thread is marshalled to the UI thread with Invoke, which blocks
        /// the worker until the controls have been switched.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                Invoke(new OnEndHandler(OnEnd_Loading), new object[] { });
            }
            else
            {
                this.labelProcessInfo.Visible = false;
                this.rowControlFDJournalAccessData.Visible = true;
                loaded_ = true;
                Refresh();
                // Only when this control has focus does it announce itself as the active row
                // collection control once data is shown.
                if (Focused)
                {
                    Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(
                        BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
                }
            }
        }
        /// <summary>
        /// Binds the editor to rowCollection_[0], so the collection must already hold a row before
        /// ShowData runs; the selection handler is attached here, and a second run would attach it
        /// again.
        /// </summary>
        private void InitFDControls()
        {
            rowControlFDJournalAccessData.Init(guiManager_, rowCollection_[0], rowCollection_,
                             documentControl_, readOnly_);

            rowControlFDJournalAccessData.OnItemSelect +=
                            new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            (this as IControlLocalizable).Localize(
                  new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
            lock (this)
            {
                OnEnd_Loading();
            }
        }
        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
            }
        }

        /// <summary>
        /// The editor receives the new row together with this control's current ReadOnly value, so
        /// a change of read-only state applies from the next row on.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            rowControlFDJournalAccessData.ChangeRow(row, this.ReadOnly);
        }

        #endregion
        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a default row editor and the loading label, whose text comes from the
        /// MESSAGE_LOADING resource; the constructor later replaces the editor when a manager is
        /// given.
        /// </summary>
        private void InitializeComponent()
        {
            this.rowControlFDJournalAccessData = new BELLERIA.GUI.Win.Objects.FDJournalsAccess.FDJournalAccessDataRowControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowControlFDJournalAccessData
            // 
            this.rowControlFDJournalAccessData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowControlFDJournalAccessData.Location = new System.Drawing.Point(0, 0);
            this.rowControlFDJournalAccessData.Name = "rowControlFDJournalAccessData";
            this.rowControlFDJournalAccessData.Size = new System.Drawing.Size(663, 320);
            this.rowControlFDJournalAccessData.TabIndex = 1;
            this.rowControlFDJournalAccessData.Visible = false;
            this.rowControlFDJournalAccessData.ShowClose = false;
            this.rowControlFDJournalAccessData.ShowSave = true;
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
            // FDJournalAccessDataControlOnTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowControlFDJournalAccessData);
            this.Name = "FDJournalAccessDataControlOnTab";
            this.Size = new System.Drawing.Size(663, 320);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
