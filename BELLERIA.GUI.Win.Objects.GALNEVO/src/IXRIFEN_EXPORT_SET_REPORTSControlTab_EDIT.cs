/*
 * Shows one collection either as a list control or as a single-row editor on a tab page, and
 * switches between the two in the same area. The constructor builds the child controls when a
 * manager is given, and ShowData then initializes the list control, either on the calling thread
 * or on a BackgroundWorker. OnEnd_Loading finishes loading on the UI thread. Add, edit and view
 * requests from the list hide it and open the row editor, which is set up on the first request and
 * reused after that. Saving in the editor reports back to the list through FinishAdd or
 * FinishEdit, and closing the editor shows the list again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using System.Diagnostics;


namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
    /// <summary>
    /// Представление коллекции IXRIFEN_EXPORT_SET_REPORTS
    /// </summary>
    public class IXRIFEN_EXPORT_SET_REPORTSControlTab_EDIT : RowCollectionControlBase
    {
        /// <summary>
        /// The list control. It is hidden while the row editor is open and shown again on close, on
        /// ChangeRow and on ChangeRowCollection.
        /// </summary>
        private IXRIFEN_EXPORT_SET_REPORTSControlOnTab IXRIFEN_EXPORT_SET_REPORTSControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageIXRIFEN_EXPORT_SET_REPORTSControl;
        /// <summary>
        /// The row editor on the tab page. Init runs on it once, in InitTabControls, and later rows
        /// are passed through ChangeRow.
        /// </summary>
        private IXRIFEN_EXPORT_SET_REPORTSRowControl_EDIT IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab;


        /// <summary>
        /// With a null manager the main constructor takes the else branch, so only the designer
        /// layout is built, without localization or event wiring.
        /// </summary>
        public IXRIFEN_EXPORT_SET_REPORTSControlTab_EDIT()
            : this(null, null)
        {
        }

        /// <summary>
        /// Created by the first asynchronous ShowData and set back to null only when its work
        /// fails, so that a later call can retry.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;


        /// <summary>
        /// Set at the end of InitTabControls. After that, add, edit and view requests reuse the
        /// editor through ChangeTabControls.
        /// </summary>
        private bool tabControlsInited_ = false;

        private BELLERIA.BLL.Document.IRow last_row = null;

        /// <summary>
        /// Guards FDInitializeComponents. It is set only after all wiring succeeds, so a call that
        /// throws before that point is repeated in full next time.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// The latest parameters given to doLocalize. They are kept so they can be applied once the
        /// child controls exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Set by OnEnd_Loading. Once it is true, ShowData only toggles visibility, and tab page
        /// validation becomes active.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// The cached permission entry. It stays null, and is looked up again on each checkAllows
        /// call, until documentControl_ contains an entry.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// is_new decides whether a save is reported as FinishAdd or as FinishEdit.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Представление коллекции IXRIFEN_EXPORT_SET_REPORTS
        /// </summary>
        public IXRIFEN_EXPORT_SET_REPORTSControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // A live manager outside the designer takes the full path. This creates the children,
            // localizes them and forwards their language events.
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
                Debug.WriteLine("IXRIFEN_EXPORT_SET_REPORTSControlTab_EDIT - controls created");

                InitializeComponent();
                // Applies localization that was requested through doLocalize before the child
                // controls existed.
                if (localizeParameters_in != null) laterDoLocalize();



                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));


                // Language changes from both children are passed on as this control's own event.
                IXRIFEN_EXPORT_SET_REPORTSControl.OnLanguageChanged += Control_OnLanguageChanged;
                IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;

                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }


        public bool Loaded { get { return loaded_; } }


        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Has three cases: already loaded, synchronous first load, and asynchronous first load.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            // Already loaded. This returns to the list view and hides any open row editor.
            if (loaded_)
            {
                IXRIFEN_EXPORT_SET_REPORTSControl.Visible = true;
                tabControlMain.Visible = false;

            }
            else if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // Only one worker is created, unless a load fails. A later asynchronous call,
                // during loading or after a finished load, starts nothing.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        
        /// <summary>
        /// Runs on a worker thread. The interface culture is set on that thread first, so that work
        /// done by InitFDControls there runs under the same culture as the UI.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure the worker is cleared so that a new one can start, and the exception is
            // passed to Application.OnThreadException.
            if (e.Error != null)
            {
                init_worker = null;
                Application.OnThreadException(e.Error);
            }
        }

        public delegate void OnEndHandler();

        /// <summary>
        /// When called from another thread, this re-enters itself through Invoke and blocks until
        /// the UI thread has run it.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                Invoke(d, new object[] { });
            }
            else
            {
                IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Visible = true;
                loaded_ = true;

                Refresh();

                // Only a focused control reports itself as the active item once loading ends.
                if (Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }

        }

        /// <summary>
        /// Order matters here. checkAllows can turn readOnly_ on, and it must run before readOnly_
        /// is passed to Init.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();

            checkAllows();

            // The layout file name depends on the document mode. For example, PathLayouts
            // "Layouts" and mode M give
            // "Layouts\GALNEVO.IXRIFEN_EXPORT_SET_REPORTSTabControl_M_.xml", and the separator is
            // added only when it is missing.
            SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith("\\"))
                ? manager_.SessionInfo.PathLayouts + "GALNEVO.IXRIFEN_EXPORT_SET_REPORTSTabControl_" + documentControl_.Mode + "_.xml"
                : manager_.SessionInfo.PathLayouts + "\\" + "GALNEVO.IXRIFEN_EXPORT_SET_REPORTSTabControl_" + documentControl_.Mode + "_.xml";

            // Resources come from IXRIFEN_EXPORT_SET_REPORTSControlTab, not from this class, so
            // both share one resource set.
            IXRIFEN_EXPORT_SET_REPORTSControl.InterfaceResourceSet =
                new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_SET_REPORTSControlTab));

            IXRIFEN_EXPORT_SET_REPORTSControl.Init(
                this.guiManager_,
                this.rowCollection_,
                this.documentControl_,
                this.readOnly_,
                true
            );

            ((IActiveItem)IXRIFEN_EXPORT_SET_REPORTSControl).OnItemSelect +=
                new ActiveItemHandler(Piece_OnItemSelect);

            // These three events send the list's row editing to this control's handlers below.
            IXRIFEN_EXPORT_SET_REPORTSControl.OnExternalStartAdd +=
                new RowEventHandler(IXRIFEN_EXPORT_SET_REPORTSControl_OnExternalStartAdd);

            IXRIFEN_EXPORT_SET_REPORTSControl.OnExternalStartEdit +=
                new RowEventHandler(IXRIFEN_EXPORT_SET_REPORTSControl_OnExternalStartEdit);

            IXRIFEN_EXPORT_SET_REPORTSControl.OnExternalStartView +=
                new RowEventHandler(IXRIFEN_EXPORT_SET_REPORTSControl_OnExternalStartView);



            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            // Loads the list data after the localization above.
            IXRIFEN_EXPORT_SET_REPORTSControl.ShowData();

            // The final loading step runs while holding a lock on this instance.
            lock (this)
            {
                OnEnd_Loading();
            }


        }

        /// <summary>
        /// Runs on the first add, edit or view. It sets up the row editor for the given row, makes
        /// this control its parent collection control, subscribes to its events, and then runs
        /// OnEnd_Loading again, which makes the editor visible.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();

            checkAllows();

            IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.InterfaceResourceSet =
                new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_SET_REPORTSControlTab));

            IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.ParentRowCollectionControl = this;

            IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Init(
                guiManager_,
                row,
                rowCollection_,
                documentControl_,
                readOnly_
            );

            ((IActiveItem)IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab).OnItemSelect +=
                new ActiveItemHandler(Piece_OnItemSelect);

            IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.OnLanguageChanged +=
                new LanguageChanged(IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab_OnLanguageChanged);

            IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.OnClose +=
                new EventHandler(IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab_OnClose);

            IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.OnAfterSave +=
                new RowEventHandler(IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab_OnAfterSave);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;

            OnEnd_Loading();
        }

        /// <summary>
        /// Reuses the already initialized editor for another row, with the current ReadOnly value,
        /// and selects its tab page.
        /// </summary>
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageIXRIFEN_EXPORT_SET_REPORTSControl;
        }

        /// <summary>
        /// readOnly_ can only change from false to true here. For example, readOnly_ false with
        /// AllowEdit false gives readOnly_ true, while a read-only mode set by the caller is never
        /// lifted. Returns whether an entry is cached.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.
                            ContainsKey(typeName_))
                    {
                        currentAllows =
                            documentControl_.AllowedCollections[rowCollection_.TypeName];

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

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Локализация компонента
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        /// <summary>
        /// Resources come from IXRIFEN_EXPORT_SET_REPORTSControlTab. Both children are localized
        /// with the stored parameters, and the tab page takes its text from the resource key of its
        /// own name.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                    typeof(IXRIFEN_EXPORT_SET_REPORTSControlTab)
                );

            IXRIFEN_EXPORT_SET_REPORTSControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl, "tabPageIXRIFEN_EXPORT_SET_REPORTSControl");

            IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Localize(localizeParameters_in);
        }


        #region IXRIFEN_EXPORT_SET_REPORTSControl

        /// <summary>
        /// Add marks the session as new, so the first save is reported as FinishAdd. The editor is
        /// prepared before the views are swapped and focus moves to it.
        /// </summary>
        private void IXRIFEN_EXPORT_SET_REPORTSControl_OnExternalStartAdd(object sender,
            RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;

            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            IXRIFEN_EXPORT_SET_REPORTSControl.Visible = false;
            tabControlMain.Visible = true;

            IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Focus();
        }

        private void IXRIFEN_EXPORT_SET_REPORTSControl_OnExternalStartEdit(object sender,
            RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            IXRIFEN_EXPORT_SET_REPORTSControl.Visible = false;
            tabControlMain.Visible = true;

            IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Focus();
        }

        /// <summary>
        /// View sets the same flags as edit, so a save made after a view request is reported
        /// through FinishEdit.
        /// </summary>
        private void IXRIFEN_EXPORT_SET_REPORTSControl_OnExternalStartView(object sender,
            RowEventArgument e)
        {
            last_row = e.Row;

            is_new = false;
            is_edit = true;

            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            IXRIFEN_EXPORT_SET_REPORTSControl.Visible = false;
            tabControlMain.Visible = true;

            IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Focus();
        }

        #endregion IXRIFEN_EXPORT_SET_REPORTSControl


        #region IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab

        private void IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab_OnAfterSave(object sender,
            RowEventArgument e)
        {
            // is_new is cleared after the first save. A second save of the same open row therefore
            // goes through FinishEdit.
            if (is_new)
            {
                IXRIFEN_EXPORT_SET_REPORTSControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else IXRIFEN_EXPORT_SET_REPORTSControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Clears the session state and shows the list again. The editor keeps its row until the
        /// next request.
        /// </summary>
        private void IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab_OnClose(object sender,
            EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;


            IXRIFEN_EXPORT_SET_REPORTSControl.Visible = true;
            tabControlMain.Visible = false;

        }

        #endregion IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab


        #region tabControlMain

        /// <summary>
        /// Before loading ends nothing is checked. After that, leaving the tab page is cancelled
        /// whenever the editor refuses to change its row.
        /// </summary>
        private void tabPageIXRIFEN_EXPORT_SET_REPORTSControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_) return;

            if (!IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.CanChangeRow()) e.Cancel = true;

        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        #endregion tabControlMain

        /// <summary>
        /// The new collection is also passed to the list, and the list view is restored. The row
        /// editor is left as it is.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);

            IXRIFEN_EXPORT_SET_REPORTSControl.ChangeRowCollection(rowCollection);
            IXRIFEN_EXPORT_SET_REPORTSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            base.ChangeRow(row);

            IXRIFEN_EXPORT_SET_REPORTSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Disposes the designer container when it is set, and then lets the base class dispose the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list and the tab control both fill the same 518 by 258 area. The list starts visible
        /// and the tab control hidden, and the handlers above always keep just one of them shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_SET_REPORTSControlTab_EDIT));
            this.IXRIFEN_EXPORT_SET_REPORTSControl = new IXRIFEN_EXPORT_SET_REPORTSControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl = new System.Windows.Forms.TabPage();
            this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.SuspendLayout();
            this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab = new IXRIFEN_EXPORT_SET_REPORTSRowControl_EDIT(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // IXRIFEN_EXPORT_SET_REPORTSControl
            // 
            this.IXRIFEN_EXPORT_SET_REPORTSControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IXRIFEN_EXPORT_SET_REPORTSControl.Location = new System.Drawing.Point(0, 0);
            this.IXRIFEN_EXPORT_SET_REPORTSControl.Name = "IXRIFEN_EXPORT_SET_REPORTSControl";
            this.IXRIFEN_EXPORT_SET_REPORTSControl.Visible = true;
            this.IXRIFEN_EXPORT_SET_REPORTSControl.Size = new System.Drawing.Size(518, 258);
            this.IXRIFEN_EXPORT_SET_REPORTSControl.TabIndex = 0;
            this.IXRIFEN_EXPORT_SET_REPORTSControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageIXRIFEN_EXPORT_SET_REPORTSControl
            // 
            this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.Controls.Add(this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab);
            this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.Name = "tabPageIXRIFEN_EXPORT_SET_REPORTSControl";
            this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.TabIndex = 0;
            this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.Text = "tabPageIXRIFEN_EXPORT_SET_REPORTSControl";
            this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.UseVisualStyleBackColor = true;
            this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl_Validating);
            // 
            // IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab
            // 
            this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Name = "IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab";
            this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.ShowClose = true;
            this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.ShowSave = true;
            this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.TabIndex = 0;
            // 
            // IXRIFEN_EXPORT_SET_REPORTSControlTab_EDIT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.IXRIFEN_EXPORT_SET_REPORTSControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "IXRIFEN_EXPORT_SET_REPORTSControlTab_EDIT";
            this.Size = new System.Drawing.Size(518, 258);
            this.IXRIFEN_EXPORT_SET_REPORTSControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
