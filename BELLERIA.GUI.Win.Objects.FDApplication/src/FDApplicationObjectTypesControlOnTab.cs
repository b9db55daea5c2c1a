/*
 * Shows, on a tab, a journal of object-type records limited to those whose Package_ID equals the
 * current document's ID, loading it lazily through a journal control. ShowData builds the journal
 * at once or through a background worker that sets the culture and marshals the build to the UI
 * thread. While that worker is pending, in_load blocks any re-entry. InitFDControls sets the
 * layout, the permissions and the mandatory filter before initialising the journal and hooking its
 * events. When the row collection switches to another document, the filter is rebuilt and the
 * journal refreshed. Each new record created from the journal gets its Package field set to this
 * document.
 */
using System;
using System.Windows.Forms;

using System.Drawing;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win;

using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Journal.journal_viewOBJECTTYPE;
using BELLERIA.BLL.Document;
using System.ComponentModel;
using System.Threading;
using BELLERIA.Common;
namespace BELLERIA.GUI.Win.Objects.FDApplication
{
    public class FDApplicationObjectTypesControlOnTab : RowCollectionControlBase
    {
        private JournalUserControl journalControlFDApplicationObjectTypes;
        private System.Windows.Forms.Label labelProcessInfo;
        private System.ComponentModel.IContainer components = null;

        BackgroundWorker init_worker = null;
        /// <summary>
        /// Created lazily by whichever of InitFDControls or doLocalize runs first and then shared,
        /// so the journal and the label use one resource set.
        /// </summary>
        ComponentResourceManager resources_ = null;
        protected LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// True from the start of an asynchronous load until the worker finishes, even if the build
        /// throws; while it is set, every ShowData call returns.
        /// </summary>
        bool in_load = false;
        bool loaded_ = false;
        protected string active_filter_id = Guid.NewGuid().ToString();
        /// <summary>
        /// A fresh ID per instance, used as the key of the filter group this tab owns inside the
        /// journal's mandatory filter.
        /// </summary>
        protected string active_extended_filter_id = Guid.NewGuid().ToString();
        /// <summary>
        /// ID of the document the current filter was built for; ChangeRowCollection compares
        /// against it to skip rebuilding when the document has not changed.
        /// </summary>
        protected Guid last_parent_id = Guid.Empty;
        public FDApplicationObjectTypesControlOnTab()
            : this(null, null)
        {
        }

        public FDApplicationObjectTypesControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            documentControl_ = documentControl;
            InitializeComponent();
            // In design mode with a manager neither branch runs and the journal stays hidden; with
            // no manager the journal is shown at once.
            if (!DesignMode && manager != null)
            {
                journalControlFDApplicationObjectTypes.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                journalControlFDApplicationObjectTypes.Visible = true;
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
        public void ShowData()
        {
            ShowData(true);
        }

        public void ShowData(bool synchronized)
        {
            if (in_load)
                return;
            if (loaded_)
                return;
            if (synchronized)
            {
                // The synchronous path does not set in_load, so it is guarded only by loaded_ and
                // by a pending worker.
                InitFDControls();
            }
            else
            {
                if (init_worker == null)
                {
                    // Set before the worker starts, so a ShowData call arriving before DoWork runs
                    // already sees the load in progress.
                    in_load = true;
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread does not inherit the interface culture, so it is set here; the
            // controls are then built on the UI thread.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            // Invoke waits for InitFDControls on the UI thread, so the finally clears in_load only
            // after the build has finished or failed.
            try { if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls(); }
            finally { in_load = false; }
        }

        public delegate void OnEndHandler();
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler MyDelegate1 = OnEnd_Loading;
                this.Invoke(MyDelegate1);
            }
            else
            {
                this.labelProcessInfo.Visible = false;
                journalControlFDApplicationObjectTypes.Visible = true;
                loaded_ = true;
                Refresh();
                // The host is told this tab is the active item only if the tab has focus when
                // loading completes.
                if (Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {
            typeName_ = "FDApplicationObjectTypes";
            // Needs documentControl_ and manager_ set; the layout file is chosen by type name,
            // document mode, language code and the session's layouts path.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            SettingsFile = layoutHelper_.FileName;

            if (resources_ == null)
                resources_ = new ComponentResourceManager(typeof(FDApplicationObjectTypesControlOnTab));
            journalControlFDApplicationObjectTypes.InterfaceResourceSet = resources_;

            journalControlFDApplicationObjectTypes.JournalManager = new BELLERIA.GUI.Win.Journal.journal_viewOBJECTTYPE.JournalManager(manager_, guiManager_);
            IFDJournalParametersContainer journalParametersContainer_ = journalControlFDApplicationObjectTypes.JournalManager.JournalParametersContainer;
            journalParametersContainer_.AllowAction = true;
            
            // Add and delete follow the tab's read-only flag; every other journal action is
            // enabled whatever that flag is.
            journalParametersContainer_.AllowAdd = !readOnly_;
            journalParametersContainer_.AllowDelete = !readOnly_;

            journalParametersContainer_.AllowDrop = true;
            journalParametersContainer_.AllowEdit = true;
            journalParametersContainer_.AllowFilter = true;
            journalParametersContainer_.AllowJournal = true;
            journalParametersContainer_.AllowOpen = true;
            journalParametersContainer_.AllowReport = true;
            journalParametersContainer_.AllowSearch = true;
            journalParametersContainer_.AllowSettings = true;
            journalParametersContainer_.AllowRefresh = true;
            // The mandatory filter is built before Init, so it is already set on the journal when
            // the journal is initialised with its manager.
            activateFilter();
            journalControlFDApplicationObjectTypes.Init(journalControlFDApplicationObjectTypes.JournalManager);

            // The cast throws if the document's form host is not a Form.
            journalControlFDApplicationObjectTypes.ParentDockForm = (Form)documentControl_.IFormHost;

            journalControlFDApplicationObjectTypes.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(journalControlFDApplicationObjectTypes_OnLanguageChanged);
            journalControlFDApplicationObjectTypes.IJournal.OnAfterDeleteJournalRow += new JournalRowEventHandler(IJournal_OnAfterDeleteJournalRow);
            journalControlFDApplicationObjectTypes.IJournal.OnAfterNewJournalRow += new JournalRowEventHandler(IJournal_OnAfterNewJournalRow);
            journalControlFDApplicationObjectTypes.IJournal.OnAfterNewBeforeShowJournalRow += new DocumentCancelEventHandler(IJournal_OnAfterNewBeforeShowJournalRow);
            //localize
            Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
            // The end-of-load call is serialized on this instance.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Change rows
        /// </summary>
        /// <param name="rowCollection"></param>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // The base call runs first, so rowCollection_ refers to the new collection when its
            // document ID is compared.
            base.ChangeRowCollection(rowCollection);
            if (rowCollection != null)
            {
                // Example: moving to a collection whose document has a different ID rebuilds the
                // filter and refreshes the journal; a new collection for the same document changes
                // nothing here.
                if (last_parent_id != rowCollection_.Document.DocumentID)
                {
                    activateFilter();
                    journalControlFDApplicationObjectTypes.IJournal.RefreshJournal();
                }
            }
        }

        /// <summary>
        /// Activate filter
        /// </summary>
        private void activateFilter()
        {
            last_parent_id = rowCollection_.Document.DocumentID;
            // The root AND filter is created only once and reused on every later activation.
            if (journalControlFDApplicationObjectTypes.MandatoryFilter == null)
            {
                journalControlFDApplicationObjectTypes.MandatoryFilter = new FDFilter(FDFilterGroup_operand.AND);
            }
            IFDFilterGroup extendedFilters = journalControlFDApplicationObjectTypes.MandatoryFilter.GetGroup(active_extended_filter_id, FDFilterGroup_operand.AND, true);
            // Clearing the group's children first makes each activation replace the previous
            // document's condition. Without this a second condition would be added, and under AND
            // two different IDs would match nothing.
            extendedFilters.ChildGroups.Clear();

            IFDFilterGroup activeFilter =
               extendedFilters.AddFilterGroup(FDFilterGroup_operand.AND, 1, string.Empty, "bb47fc59c7d6430e9eec4eede3452dea");

             // The single condition keeps only journal rows whose Package_ID equals this tab's
             // document ID.
             activeFilter.AddFilter("Package_ID", FDFilter_operand.equal, Document.DocumentID);
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        private void IJournal_OnAfterNewBeforeShowJournalRow(object sender, DocumentCancelEventArgument e)
        {
            if (e.Document == null)
                return;
            IDocument doc = e.Document;
            // Without an OBJECTTYPE piece the handler leaves the new document unchanged.
            IRowCollection rorColl = (doc as IPieceCollection).PieceByKey("OBJECTTYPE");

            if (rorColl == null)
                return;

            IRow row = null;
            // Example: an empty piece, or one allowing several rows, gets a new row; a single-row
            // piece that already has a row reuses row 0 instead of adding another.
            if (rorColl.UnfilteredCount == 0)
            {
                row = rorColl.NewRow();
            }
            else
            {
                if (rorColl.AllowMultiRows)
                {
                    row = rorColl.NewRow();
                }
                else
                {
                    row = rorColl[0, true];
                }
            }
            IField field = row.FieldByName("Package");
            // If the row has no Package field nothing is assigned; otherwise the new record is
            // linked to this tab's document, matching the journal filter.
            field?.AssignValue(this.Document);
        }
        private void IJournal_OnAfterNewJournalRow(object sender, JournalRowEventArgument e)
        {

        }

        private void IJournal_OnAfterDeleteJournalRow(object sender, JournalRowEventArgument e)
        {

        }

        private void journalControlFDApplicationObjectTypes_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (resources_ == null)
                resources_ = new ComponentResourceManager(typeof(FDApplicationObjectTypesControlOnTab));
            // Only the loading label takes its text from resources, and only when interface
            // localization is requested; the journal gets the same resource set and is localized
            // every time.
            if (localizeParameters.LocalizeInterface)
            {
                this.resources_.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
            ((LocalizableControlBase)journalControlFDApplicationObjectTypes).InterfaceResourceSet = resources_;
            ((LocalizableControlBase)journalControlFDApplicationObjectTypes).Localize(localizeParameters);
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
        /// Builds the journal hidden and the loading label shown. The label's text is set after its
        /// resources are applied, so this fixed text holds until doLocalize applies the label's
        /// resources again.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDApplicationObjectTypesControlOnTab));
            this.journalControlFDApplicationObjectTypes = new BELLERIA.GUI.Win.Journal.journal_viewOBJECTTYPE.JournalUserControl();
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // journalControlFDApplicationObjectTypes
            // 
            resources.ApplyResources(this.journalControlFDApplicationObjectTypes, "journalControlFDApplicationObjectTypes");
            this.journalControlFDApplicationObjectTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.journalControlFDApplicationObjectTypes.Location = new System.Drawing.Point(0, 0);
            this.journalControlFDApplicationObjectTypes.Name = "journalControlFDApplicationObjectTypes";
            this.journalControlFDApplicationObjectTypes.Size = new System.Drawing.Size(639, 362);
            this.journalControlFDApplicationObjectTypes.TabIndex = 1;
            this.journalControlFDApplicationObjectTypes.Visible = false;
            // 
            // labelProcessInfo
            // 
            resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
            this.labelProcessInfo.TabIndex = 3;
            this.labelProcessInfo.Text = "Loading...";
            // 
            // FDApplicationObjectTypesControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.journalControlFDApplicationObjectTypes);
            this.Name = "FDApplicationObjectTypes";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
