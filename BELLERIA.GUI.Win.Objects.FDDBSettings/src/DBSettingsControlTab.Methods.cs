/*
 * Wraps a DBSettingsControlOnTab as a tab page and drives its loading, localization, edit
 * permissions and row changes. The constructor builds the child either through
 * FDInitializeComponents, which creates it once and replays stored localization, or directly
 * through InitializeComponent. ShowData loads synchronously or on a BackgroundWorker, and both
 * paths run InitFDControls. That method resolves permissions, computes the layout file path,
 * initialises and localizes the child, has the child load its data, then marks this control
 * loaded. last_row follows the most recent row handed in. Localization requests that arrive before
 * the child exists are kept in localizeParameters_in.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.FDDBSettings
{
    public partial class DBSettingsControlTab : RowCollectionControlBase
    {
        #region Constructors
        /// <summary>
        /// Parameterless constructor
        /// </summary>
        public DBSettingsControlTab()
            : this(null, null)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="guiObjectManager"></param>
        /// <param name="documentControl"></param>
        public DBSettingsControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            // The manager is assigned here directly because this constructor does not pass it to a
            // base constructor, and it decides which creation path runs below.
            this.GUIObjectManager_ = guiObjectManager;

            this.documentControl_ = documentControl;

            // Outside design mode with a manager, creation goes through FDInitializeComponents;
            // otherwise InitializeComponent runs directly and components_created is not touched.
            if (!DesignMode && this.GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                this.InitializeComponent();
            }
        }

        /// <summary>
        /// Initialization function.
        /// </summary>
        private void FDInitializeComponents()
        {
            // The components_created guard keeps the constructor, InitFDControls and
            // InitTabControls from building the child more than once.
            if (!this.components_created)
            {
                System.Diagnostics.Debug.WriteLine("DBSettingsControlTab - controls created");
                this.InitializeComponent();
                // Applies parameters that doLocalize received before the child existed.
                if (this.localizeParameters_in != null)
                    laterDoLocalize();

                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

                this.DBSettingsControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);

                // Set last, after the child is built and subscribed; from then on doLocalize
                // forwards to the child immediately.
                this.components_created = true;
            }
        }

        void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }
        #endregion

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
        /// Returns at once after loading completes. The asynchronous worker is created only on the
        /// first such call, so repeated asynchronous calls never start a second load.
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
        /// Gives the worker thread the interface culture before initialising, so localization in
        /// InitFDControls uses it.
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
            // From the worker thread, Invoke re-enters this method on the UI thread and waits for
            // it to finish.
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d);
            }
            else
            {
                // No loading label is toggled here; this sets the loaded flag, repaints and, if
                // focused, raises a selection event.
                this.loaded_ = true;
                this.Refresh();
                if (this.Focused)
                    this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {
            FDInitializeComponents();
            // Must run before Init below, because it can switch readOnly_ to true and the child
            // receives the value of readOnly_ at that call.
            checkAllows();

            // Adds a backslash only when PathLayouts lacks one. For example, with Mode M, a
            // PathLayouts of either Layouts or Layouts\ gives
            // Layouts\FDDBSettings.DBSettingsTabControl_M_.xml. documentControl_ must be non-null
            // here.
            this.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
                                          ? (manager_.SessionInfo.PathLayouts + "FDDBSettings.DBSettingsTabControl_" + this.documentControl_.Mode + "_.xml")
                                          : (manager_.SessionInfo.PathLayouts + "\\FDDBSettings.DBSettingsTabControl_" + this.documentControl_.Mode + "_.xml");

            if (rowCollection_.Count > 0)
                last_row = rowCollection_[0];

            // The child gets a resource manager for this wrapper's type before Init is called.
            this.DBSettingsControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(DBSettingsControlTab));
            this.DBSettingsControl.Init(this.guiManager_, this.rowCollection_, this.documentControl_, this.readOnly_, true);
            this.DBSettingsControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
            // The child's parameterless ShowData loads synchronously, so when this code runs on
            // the worker thread the child also loads there.
            this.DBSettingsControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Runs the same creation and permission steps as InitFDControls and records the first row,
        /// but loads no data.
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

        /// <summary>
        /// Looks up the permissions once and caches them in currentAllows. If documentControl_ is
        /// null or no entry is found, currentAllows stays null and the next call looks again.
        /// Permissions can only make the control stricter: a readOnly_ that is already true stays
        /// true, otherwise it becomes the inverse of AllowEdit. Returns whether permissions are
        /// known.
        /// </summary>
        private bool checkAllows()
        {
            if (this.currentAllows == null)
            {
                if (this.documentControl_ != null)
                {
                    if (this.documentControl_.AllowedCollections.ContainsKey(this.typeName_))
                    {
                        this.currentAllows = this.documentControl_.AllowedCollections[this.rowCollection_.TypeName];

                        if (!this.readOnly_)
                        {
                            this.readOnly_ = !this.currentAllows.AllowEdit;
                        }
                    }
                }
            }

            if (this.currentAllows != null)
                return true;
            else
                return false;
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            this.Rise_OnItemSelect(e);
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Always stores the parameters; they reach the child now only if it exists, otherwise
            // FDInitializeComponents applies them after creating it.
            this.localizeParameters_in = localizeParameters;

            if (this.components_created)
                laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            this.DBSettingsControl.Localize(this.localizeParameters_in);
        }
        #endregion

        #region ************* Row work ****************
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // Records the first row of the collection held before base.ChangeRowCollection runs.
            if (rowCollection_.Count > 0)
                last_row = rowCollection_[0];

            base.ChangeRowCollection(rowCollection);
        }

        public override void ChangeRow(IRow row)
        {
            // The base handles the row first; then last_row is updated and the row goes to the
            // child, which passes it to its editor with its own ReadOnly value.
            base.ChangeRow(row);
            this.last_row = row;
            this.DBSettingsControl.ChangeRow(row);
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// Relays a language change with the original sender.
        /// </summary>
        private void DBSettingsRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }

        #endregion
    }
}
