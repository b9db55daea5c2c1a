/*
 * Hosts the database-settings row editor inside a tab and shows a loading label until the editor
 * has been initialised, either on the calling thread or on a BackgroundWorker. ShowData chooses
 * the path, and both paths end in InitFDControls. That method initialises the editor with the
 * collection's first row, localizes it and calls OnEnd_Loading, which swaps the label for the
 * editor and sets loaded_. When OnEnd_Loading is reached from the worker, it marshals itself onto
 * the UI thread. Item-select and language-change events from the editor are re-raised from this
 * control.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Objects.FDDBSettings
{
    public partial class DBSettingsControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Chains to the main constructor with no manager and no document control, so the runtime
        /// replacement of the editor is skipped.
        /// </summary>
        public DBSettingsControlOnTab()
            : this(null, null)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="guiObjectManager"></param>
        /// <param name="documentControl"></param>
        public DBSettingsControlOnTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager)
        {
            this.documentControl_ = documentControl;

            InitializeComponent();

            if (!DesignMode)
            {
                if (guiObjectManager != null)
                {
                    // When a manager is present, the editor built by InitializeComponent is
                    // removed and a new DBSettingsRowControl is created with the same layout as
                    // the designer copy; it stays hidden until OnEnd_Loading shows it.
                    this.Controls.Remove(this.rowControlDBSettings);

                    if (documentControl_ == null)
                    {
                        this.rowControlDBSettings = new DBSettingsRowControl(this.GUIObjectManager);
                    }
                    else
                    {
                        this.rowControlDBSettings = new DBSettingsRowControl(this.GUIObjectManager);
                    }

                    this.rowControlDBSettings.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.rowControlDBSettings.Location = new System.Drawing.Point(0, 0);
                    this.rowControlDBSettings.Name = "rowControlDBSettings";
                    this.rowControlDBSettings.Size = new System.Drawing.Size(663, 320);
                    this.rowControlDBSettings.TabIndex = 1;
                    this.rowControlDBSettings.Visible = false;

                    this.rowControlDBSettings.ShowClose = false;
                    this.rowControlDBSettings.ShowSave = true;

                    this.Controls.Add(this.rowControlDBSettings);

                    // Only this runtime editor is subscribed, so its language changes are
                    // re-raised from this control.
                    this.rowControlDBSettings.OnLanguageChanged += new LanguageChanged(rowControl_OnLanguageChanged);
                }
            }
        }

        void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }

        #region ************* Public Properties, Methods, Interface functions ****************

        public bool Loaded
        {
            get { return loaded_; }
        }

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Returns at once after loading has finished. Synchronous mode initialises on the caller's
        /// thread. Otherwise the worker is created only on the first asynchronous call, so later
        /// calls made while it is still running do nothing.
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
        /// Sets the worker thread's culture to the interface culture before initialising, so text
        /// localized in InitFDControls uses that language.
        /// </summary>
        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        void OnEnd_Loading()
        {
            // When called from the worker thread, Invoke re-enters this method on the UI thread,
            // which then takes the else branch, and the worker waits until it finishes.
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d);
            }
            else
            {
                // Hides the loading message and shows the editor, then marks the control loaded so
                // later ShowData calls return immediately.
                this.labelProcessInfo.Visible = false;
                this.rowControlDBSettings.Visible = true;

                this.loaded_ = true;
                this.Refresh();
                // Selection is announced only if this control has focus when loading completes.
                if (this.Focused)
                {
                    this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
                }
            }
        }

        private void InitFDControls()
        {
            // Reads rowCollection_[0] with no count check, so the collection must hold at least
            // one row before ShowData runs.
            this.rowControlDBSettings.Init(this.guiManager_, this.rowCollection_[0], this.rowCollection_, this.documentControl_, this.readOnly_);
            this.rowControlDBSettings.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            // OnEnd_Loading runs while the lock on this instance is held.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            this.Rise_OnItemSelect(e);
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
            }
        }

        #endregion

        #region ************* Row work ****************
        /// <summary>
        /// Forwards the row to the editor together with this control's current ReadOnly value.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            this.rowControlDBSettings.ChangeRow(row, base.ReadOnly);
        }
        #endregion
    }
}
