/*
 * A tabbed container shows one settings row on its first tab and that row's generators collection
 * on its second tab. Outside design mode, and only when a GUI object manager is given, the child
 * controls are created and wired once. A localization request that arrives before they exist is
 * stored and applied later. ShowData picks the first row of the collection, or a new row when it
 * is empty, either directly or through a BackgroundWorker that marshals back to the UI thread.
 * InitTabControls then binds the settings control, and OnEnd_Loading reveals the tabs and marks
 * the control loaded. The generators tab is bound lazily on first entry, using the row kept in
 * last_row.
 */
using System;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Objects;
using ComponentResourceManager = System.ComponentModel.ComponentResourceManager;
using System.Diagnostics;
using System.ComponentModel;

namespace BELLERIA.GUI.Win.Objects.FDGenerationPack
{
    public partial class FDGenPackSettingsControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Signature that OnEnd_Loading uses to invoke itself again on the UI thread.
        /// </summary>
        public delegate void OnEndHandler();
        private TabControl tabControlMain;
        private TabPage tabPageFDGenPackSettingsControl;
        private FDGenPackSettingsRowControl FDGenPackSettingsRowControl_onTab;
        private TabPage tabPageFDGenGenerators;
        private FDGenGeneratorsControlTab FDGenGeneratorsControl_onTab;

        /// <summary>
        /// With a null manager the constructor takes the plain InitializeComponent path, with no
        /// localization or event wiring.
        /// </summary>
        public FDGenPackSettingsControlTab() : this(null, null) { }

        /// <summary>
        /// Created by the first unsynchronized ShowData call and never cleared, so later
        /// unsynchronized calls do not start another worker.
        /// </summary>
        private BackgroundWorker init_worker = null;
        private bool tabControlsInited_ = false;
        /// <summary>
        /// Row currently shown; when the generators tab is entered, its generators collection is
        /// the one that gets bound.
        /// </summary>
        private BELLERIA.BLL.Document.IRow last_row = null;
        /// <summary>
        /// Guards FDInitializeComponents, so InitializeComponent and the event subscriptions run
        /// once even though several paths call it.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Latest parameters passed to doLocalize, kept so they can be applied once the child
        /// controls exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        /// <summary>
        /// Separates the first entry into the generators tab, which does a full Init, from later
        /// entries, which only swap the collection.
        /// </summary>
        private bool FDGenGeneratorsTabInited = false;
        /// <summary>
        /// Set only in OnEnd_Loading; afterwards ShowData does nothing and the settings tab's
        /// validation check becomes active.
        /// </summary>
        private bool loaded_ = false;
        /// <summary>
        /// Cached access rights; once found, checkAllows no longer looks them up.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;



        //===========================================================================
        public FDGenPackSettingsControlTab(IGUIObjectManager guiObjectManager,
            IDocumentControl documentControl)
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

        //===========================================================================
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("FDGenPackSettingsControlTab - controls created");
                InitializeComponent();
                // A doLocalize call that came before the controls existed is applied now, and the
                // control is then localized again for the application's current culture.
                if (localizeParameters_in != null)
                    laterDoLocalize();
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                // Language changes in either child control are raised again from this control.
                this.FDGenPackSettingsRowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(control_OnLanguageChanged);
                this.FDGenGeneratorsControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(control_OnLanguageChanged);
                components_created = true;
            }
        }

        private void control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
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
            // Once loaded, repeated calls return at once; a new collection has to come in through
            // ChangeRowCollection.
            if (loaded_)
                return;
            if (synchronized)
            {
                BELLERIA.BLL.Document.IRow row = null;

                // An empty collection gets a new row, so the settings control always has a row to
                // bind; with several rows only the first is shown.
                if (rowCollection_.Count == 0)
                {
                    row = rowCollection_.NewRow();
                }
                else row = rowCollection_[0];

                 InitTabControls(row);
            }
            else
            {
                // Only the first asynchronous call starts the worker, and no completion handler is
                // attached.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork +=
                        new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }
        //===========================================================================
        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The interface culture is set on the worker thread before rows are read or created,
            // so culture-dependent work there matches the UI.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            BELLERIA.BLL.Document.IRow row = null;
            if (rowCollection_.Count == 0)
            {
                row = rowCollection_.NewRow();
            }
            else row = rowCollection_[0];

            // Controls may only be touched on the thread that created them, so InitTabControls is
            // marshalled with Invoke, which blocks the worker until it returns.
            if (this.InvokeRequired) this.Invoke(new MethodInvoker(delegate { InitTabControls(row); })); else InitTabControls(row);
        }

        //===========================================================================
        private void OnEnd_Loading()
        {
            // When called off the UI thread, the method invokes itself there and does its work on
            // that second pass.
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d, new object[] { });
            }
            else
            {
                tabControlMain.Visible = true;
                FDGenPackSettingsRowControl_onTab.Visible = true;

                loaded_ = true;
                this.Refresh();
                // The item-select event is raised only if this control has focus when loading
                // ends.
                if (this.Focused)
                Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(
                        BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }
        //===========================================================================
        private void InitFDControls()
        {
            FDInitializeComponents();
            checkAllows();
            // The layout path gets a backslash only when the folder lacks one; for example, "C:\L"
            // with Mode M gives "C:\L\FDGenerationPack.FDGenPackSettingsTabControl_M_.xml".
            this.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                manager_.SessionInfo.PathLayouts + "FDGenerationPack.FDGenPackSettingsTabControl_" + documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + "\\FDGenerationPack.FDGenPackSettingsTabControl_" + documentControl_.Mode + "_.xml";
        }
        //===========================================================================

        //===========================================================================
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();
            checkAllows();
            // last_row comes from the collection and not from the row parameter, so a new row
            // created for an empty collection is not stored in it here.
            if (rowCollection_.Count > 0)
                last_row = rowCollection_[0];

            // Gives the row control this type's resources for its interface strings.
            FDGenPackSettingsRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(FDGenPackSettingsControlTab));
            FDGenPackSettingsRowControl_onTab.ParentRowCollectionControl = this;
            // readOnly_ may have just been set by checkAllows, so the rights check has to come
            // before Init.
            FDGenPackSettingsRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            FDGenPackSettingsRowControl_onTab.OnItemSelect +=
                        new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            FDGenPackSettingsRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(FDGenPackSettingsRowControl_onTab_OnLanguageChanged);
            FDGenPackSettingsRowControl_onTab.OnClose += new EventHandler(FDGenPackSettingsRowControl_onTab_OnClose);
            FDGenPackSettingsRowControl_onTab.OnAfterSave += new GUIEvents.RowEventHandler(FDGenPackSettingsRowControl_onTab_OnAfterSave);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        /// <summary>
        /// Does the first binding of the generators tab; the row is cast to FDGenPackSettings, so a
        /// row of another type throws InvalidCastException.
        /// </summary>
        private void InitFDGenGeneratorsTab(BELLERIA.BLL.Document.IRow row)
        {
            // Same path rule as for this control's settings file, with a generators-specific file
            // name.
            FDGenGeneratorsControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                manager_.SessionInfo.PathLayouts + "FDGenerationPack.FDGenGeneratorsOnTab_" + documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + "\\FDGenerationPack.FDGenGeneratorsOnTab_" + documentControl_.Mode + "_.xml";
            FDGenGeneratorsControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(FDGenGeneratorsControlTab));
            FDGenGeneratorsControl_onTab.TypeName = "FDGenGenerators";
            FDGenGeneratorsControl_onTab.Init(guiManager_, ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings)row).FDGenGeneratorsCollection, documentControl_, readOnly_, immediatelySave_);
            FDGenGeneratorsControl_onTab.OnItemSelect +=
                        new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            // For a row that is both new and synthetic, the tab follows the row returned by
            // GetLocalized(string.Empty); otherwise it is enabled only for a row that is not new.
            if (row.IsNew && row.IsSynthetic)
            {
                BELLERIA.BLL.Document.IRow local_row = row.GetLocalized(string.Empty);
                tabPageFDGenGenerators.Enabled = !local_row.IsNew;
            }
            else
                tabPageFDGenGenerators.Enabled = !row.IsNew;

            FDGenGeneratorsTabInited = true;
        }

        private void ChangeFDGenGeneratorsTab(BELLERIA.BLL.Document.IRow row)
        {
            // Later entries only swap in the row's generators collection; the enabling rule is the
            // same as in InitFDGenGeneratorsTab.
            FDGenGeneratorsControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings)row).FDGenGeneratorsCollection);

            if (row.IsNew && row.IsSynthetic)
            {
                BELLERIA.BLL.Document.IRow local_row = row.GetLocalized(string.Empty);
                tabPageFDGenGenerators.Enabled = !local_row.IsNew;
            }
            else
                tabPageFDGenGenerators.Enabled = !row.IsNew;
        }

        /// <summary>
        /// Stores the row, rebinds the settings control with the current read-only state, and
        /// switches back to the settings tab.
        /// </summary>
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            last_row = row;
            FDGenPackSettingsRowControl_onTab.ChangeRow(row, ReadOnly);

            tabControlMain.SelectedTab = this.tabPageFDGenPackSettingsControl;
        }

        /// <summary>
        /// Looks up access rights for this collection type once; if they are found and the control
        /// is not already read-only, read-only becomes the inverse of AllowEdit. It never turns
        /// read-only off, and it returns whether rights are known.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows=
                            documentControl_.AllowedCollections[rowCollection_.TypeName] as GUIRowCollectionAccess;
                        if (!readOnly_)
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

        private void Piece_OnItemSelect(object sender,
           BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
        //===========================================================================
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Parameters are always stored; they are applied at once only if the child controls
            // exist, otherwise FDInitializeComponents applies them later.
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            // Tab captions come from this type's resources, and both child controls are localized
            // with the same parameters.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FDGenPackSettingsControlTab));
            resources.ApplyResources(this.tabPageFDGenPackSettingsControl, "tabPageFDGenPackSettingsControl");
            FDGenPackSettingsRowControl_onTab.Localize(localizeParameters_in);
            FDGenGeneratorsControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageFDGenGenerators, "tabPageFDGenGenerators");
        }

        private void tabPageFDGenGenerators_Enter(object sender, EventArgs e)
        {
            // The first entry, or an entry after the child reports it is no longer initialized,
            // does a full Init; otherwise only the collection is swapped. Data is then shown and
            // focus moves into the child.
            if (FDGenGeneratorsTabInited && FDGenGeneratorsControl_onTab.Initialized)
                ChangeFDGenGeneratorsTab(last_row);
            else
                InitFDGenGeneratorsTab(last_row);
            FDGenGeneratorsControl_onTab.ShowData(true);
            FDGenGeneratorsControl_onTab.Focus();
        }
        private void tabPageFDGenPackSettingsControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Before loading, leaving the tab is never blocked; after loading, the row control
            // decides whether the current row may be left.
            if (!loaded_)
                return;
            if (!FDGenPackSettingsRowControl_onTab.CanChangeRow())
                e.Cancel = true;
            
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {
            // Clicking the tab strip while the generators tab is selected runs the entry logic
            // again, rebinding it to last_row.
            if (tabControlMain.SelectedTab.Equals(tabPageFDGenGenerators))
            {
                this.tabPageFDGenGenerators_Enter(sender, e);
            }
        }

        private void FDGenPackSettingsRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // Once the settings row has been saved, the generators tab is enabled whatever its
            // earlier state.
            tabPageFDGenGenerators.Enabled = true;
        }

        private void FDGenPackSettingsRowControl_onTab_OnClose(object sender, EventArgs e)
        {
        }

        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            // The incoming collection replaces the current one, and last_row follows its first
            // row so the generators tab shows the new record.
            base.ChangeRowCollection(rowCollection);
            if (rowCollection_.Count > 0)
                last_row = rowCollection_[0];
            // An empty collection clears the settings control by passing a null row.
            if (rowCollection.Count > 0)
                FDGenPackSettingsRowControl_onTab.ChangeRow(rowCollection[0], this.ReadOnly);
            else FDGenPackSettingsRowControl_onTab.ChangeRow(null, this.ReadOnly);
        }

        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            // Keeps last_row in step, so the generators tab later binds to the generators of the
            // row now shown.
            last_row = row;
            FDGenPackSettingsRowControl_onTab.ChangeRow(row, this.ReadOnly);
        }

        private void FDGenPackSettingsRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
    }
}
