/*
 * Hosts one row editor for a journal-access document on a tab, showing a loading label until the
 * editor has been bound to data. The constructor swaps the designer-built editor for its own and
 * wires its language-change event. ShowData binds the editor once, either directly or through a
 * background worker that sets the thread culture and then marshals the binding back to the UI
 * thread with Invoke. Binding passes the first row and the whole row collection to the editor,
 * hooks its item-select event, localises, and finishes by hiding the label, showing the editor and
 * setting the loaded flag.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.Threading;
using System.ComponentModel;
using BELLERIA.GUI.GUIEvents;

using BELLERIA.BLL.Document;

using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.FDJournalsAccess
{
    /// <summary>
    /// Tab-level container whose row and item-select events come from the single editor it hosts.
    /// </summary>
    public class FDJournalAccessMainControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Holds the designer-built editor until the constructor replaces it when a GUI object
        /// manager is supplied.
        /// </summary>
        private BELLERIA.GUI.Win.Objects.FDJournalsAccess.FDJournalAccessMainRowControl rowControlFDJournalAccessMain;
        private Label labelProcessInfo;
        public FDJournalAccessMainControlOnTab()
            : this(null, null)
        {
        }
        #region Загрузка документа
        /// <summary>
        /// Created on the first asynchronous ShowData and never cleared, so at most one background
        /// load starts.
        /// </summary>
        private BackgroundWorker init_worker = null;

        /// <summary>
        /// Set only at the end of OnEnd_Loading, after the editor has been bound and made visible.
        /// </summary>
        private bool loaded_ = false;

        private IContainer components = null;

        public FDJournalAccessMainControlOnTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager)
        {
            InitializeComponent();
            documentControl_ = documentControl;
            #region Создание контролов
            if (!DesignMode)
            {
                #region Создание дочерних контролов
                // With a null manager, as from the parameterless constructor, the designer
                // instance stays and no language handler is attached.
                if (guiObjectManager != null)
                {
                    // InitializeComponent has already created a default row editor in the same
                    // field; it is removed and replaced by the instance built here, which stays
                    // on screen and is used by later calls.
                    this.Controls.Remove(rowControlFDJournalAccessMain);

                    #region Корневой контрол
                    if (documentControl_ == null)
                    {
                        rowControlFDJournalAccessMain = new
                            BELLERIA.GUI.Win.Objects.FDJournalsAccess.FDJournalAccessMainRowControl(
                            GUIObjectManager);
                    }
                    else
                    {
                        string documentMode;
                        string temp = documentControl_.Mode;
                        documentMode = temp;
                        rowControlFDJournalAccessMain = new
                            BELLERIA.GUI.Win.Objects.FDJournalsAccess.FDJournalAccessMainRowControl(
                            GUIObjectManager);
                    }
                    
                    rowControlFDJournalAccessMain.Dock = System.Windows.Forms.DockStyle.Fill;
                    rowControlFDJournalAccessMain.Location = new Point(0, 0);
                    rowControlFDJournalAccessMain.Name = "rowControlFDJournalAccessMain";
                    rowControlFDJournalAccessMain.Size = new System.Drawing.Size(663, 320);
                    rowControlFDJournalAccessMain.TabIndex = 1;
                    // Kept hidden so the loading label shows until OnEnd_Loading swaps the two.
                    rowControlFDJournalAccessMain.Visible = false;
                    rowControlFDJournalAccessMain.ShowClose = false;
                    rowControlFDJournalAccessMain.ShowSave = true;
                    this.Controls.Add(rowControlFDJournalAccessMain);
                    #endregion

                    // This subscription is attached to the instance created in the constructor,
                    // which is the one shown.
                    rowControlFDJournalAccessMain.OnLanguageChanged +=
                        new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);


                }
                #endregion
            }
            #endregion
        }

        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            // Passes the editor's language change on unchanged, keeping the original sender.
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
        public void ShowData(bool synchronized)
        {
            // Once loading has finished, further calls do nothing, so the editor is not rebound
            // and its item-select handler is not added twice.
            if (loaded_)
                return;

            if (synchronized)
            {
                // Runs on the calling thread, which must be the UI thread because it touches
                // controls directly.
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
            // The interface culture is set on the worker thread; the controls themselves are
            // initialised and localised on the UI thread through Invoke.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            // Invoke blocks the worker until binding, localisation and the end-of-load step have
            // finished on the UI thread.
            Invoke(new OnEndHandler(InitFDControls));
        }
        public delegate void OnEndHandler();

        /// <summary>
        /// Changes visibility and state on the UI thread; a call from another thread re-enters
        /// through Invoke.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler eh = new OnEndHandler(OnEnd_Loading);
                Invoke(eh, new object[] { });
            }
            else
            {
                this.labelProcessInfo.Visible = false;
                this.rowControlFDJournalAccessMain.Visible = true;
                loaded_ = true;
                Refresh();
                // The item-select notification is raised only when this control has focus, so a
                // background load does not make it the active item.
                if (Focused)
                {
                    Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(
                        BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
                }
            }
        }
        private void InitFDControls()
        {
            // The editor starts on the first row of the collection, so the collection must hold at
            // least one row before loading.
            rowControlFDJournalAccessMain.Init(guiManager_, rowCollection_[0], rowCollection_,
                             documentControl_, readOnly_);

            rowControlFDJournalAccessMain.OnItemSelect +=
                            new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            (this as IControlLocalizable).Localize(
                  new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
            // The lock covers the end-of-load step, which always runs on the UI thread.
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

        public override void ChangeRow(IRow row)
        {
            // Uses the current ReadOnly value each time, so a change to read-only takes effect on
            // the next row change.
            rowControlFDJournalAccessMain.ChangeRow(row, this.ReadOnly);
        }

        #endregion
        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Only the designer component container is disposed here; child controls are handled
            // by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the default editor and the loading label; the label is added first and the
        /// editor, though docked to fill, starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.rowControlFDJournalAccessMain = new BELLERIA.GUI.Win.Objects.FDJournalsAccess.FDJournalAccessMainRowControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowControlFDJournalAccessMain
            // 
            this.rowControlFDJournalAccessMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowControlFDJournalAccessMain.Location = new System.Drawing.Point(0, 0);
            this.rowControlFDJournalAccessMain.Name = "rowControlFDJournalAccessMain";
            this.rowControlFDJournalAccessMain.Size = new System.Drawing.Size(663, 320);
            this.rowControlFDJournalAccessMain.TabIndex = 1;
            this.rowControlFDJournalAccessMain.Visible = false;
            this.rowControlFDJournalAccessMain.ShowClose = false;
            this.rowControlFDJournalAccessMain.ShowSave = true;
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
            // FDJournalAccessMainControlOnTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowControlFDJournalAccessMain);
            this.Name = "FDJournalAccessMainControlOnTab";
            this.Size = new System.Drawing.Size(663, 320);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
