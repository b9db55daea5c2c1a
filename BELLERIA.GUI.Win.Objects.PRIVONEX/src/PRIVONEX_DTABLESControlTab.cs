/*
 * Hosts a list of rows and, in the same area, a tab page with a single-row editor, showing only
 * one of them at a time by toggling their Visible flags. Child controls are built once, outside
 * design mode, through FDInitializeComponents. ShowData then runs InitFDControls either directly
 * or from a BackgroundWorker that marshals back to the UI thread. InitFDControls applies access
 * rights, sets the layout file path, initializes the list, subscribes to its add, edit and view
 * requests and loads data. A request sets up the editor on first use, or switches its row
 * afterwards, and hides the list. The editor's save and close events report back to the list and
 * bring it back into view.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX {
    using BELLERIA.GUI.GUIEvents;
    using BELLERIA.Resources;

    /// <summary>
    /// Relies on fields inherited from RowCollectionControlBase (guiManager_, rowCollection_,
    /// documentControl_, readOnly_, typeName_, manager_), which must be set before InitFDControls
    /// or InitTabControls run.
    /// </summary>
    public class PRIVONEX_DTABLESControlTab : RowCollectionControlBase {

        #region private controls
            /// <summary>
        /// DataView 
        /// </summary>
        PRIVONEX_DTABLESControlOnTab PRIVONEX_DTABLESControl;
        /// <summary>
        /// Container for list and details 
        /// </summary>
        TabControl tabControlMain;

        /// <summary>
        /// Container for list 
        /// </summary>
        TabPage tabPagePRIVONEX_DTABLESControl;

        /// <summary>
        /// Editor 
        /// </summary>
        PRIVONEX_DTABLESRowControl PRIVONEX_DTABLESRowControl_onTab;
        #endregion

        /// <summary>
        /// Default constructor
        /// </summary>
        public PRIVONEX_DTABLESControlTab() : this(null, null) { }

        /// <summary>
        /// Only one worker is created while this is non-null; it is reset to null on failure so a
        /// later ShowData(false) can start a fresh one.
        /// </summary>
        BackgroundWorker init_worker = null;
        /// <summary>
        /// False until InitTabControls first runs; afterwards the request handlers call
        /// ChangeTabControls, so the editor's Init and its event subscriptions happen only once.
        /// </summary>
        private bool tabControlsInited_ = false;
        /// <summary>
        /// Holds the row most recently handed to the editor by an add, edit or view request, and is
        /// cleared when the editor closes.
        /// </summary>
        BELLERIA.BLL.Document.IRow last_row = null;

        /// <summary>
        /// Guards FDInitializeComponents, which the constructor, InitFDControls and InitTabControls
        /// all call, so children are built and handlers subscribed a single time.
        /// </summary>
        bool components_created = false;

        /// <summary>
        /// Last parameters passed to doLocalize, kept so localization can be applied once the child
        /// controls exist.
        /// </summary>
        LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Mode of the current editor session; is_new decides whether a save is reported to the
        /// list as a finished add or a finished edit.
        /// </summary>
        bool is_new = false;
        bool is_edit = false;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="guiObjectManager">Managers of all GUI objects</param>
        /// <param name="documentControl">Form that contain control</param>
        public PRIVONEX_DTABLESControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            // InitializeComponent passes this.GUIObjectManager and this.DocumentControl to the
            // child constructors, so these assignments have to come before it.
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;


            // In design mode, or without a manager, only the designer layout is built and
            // components_created is left false.
            if (!DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }

        }
        /// <summary>
        /// Whenever controls are created from the IDE code editor, it will not work. This procedure must be used.
        /// </summary>
        private void FDInitializeComponents()
        {
            // Repeated calls return without doing anything once the first call has set
            // components_created.
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("PRIVONEX_DTABLESControlTab - controls created");
                InitializeComponent();
                // If doLocalize arrived before the children existed, its stored parameters are
                // applied here, now that there are controls to localize.
                if (localizeParameters_in != null) laterDoLocalize();
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                {
                    // Language changes from both children are forwarded through
                    // Control_OnLanguageChanged to this control's own subscribers.
                    PRIVONEX_DTABLESControl.OnLanguageChanged += Control_OnLanguageChanged;
                }
                {
                    PRIVONEX_DTABLESRowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;
                }

                
                // Set last, so the flag is true only after construction, localization and
                // subscriptions have all completed.
                components_created = true;
            }
        }
        
        /// <summary>
        /// Forwards the child's event unchanged, keeping the original sender.
        /// </summary>
        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Becomes true only in OnEnd_Loading, at the end of InitFDControls or InitTabControls.
        /// </summary>
        private bool loaded_ = false;
        /// <summary>
        /// Indicates if control is loaded
        /// </summary>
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
        /// Loads all linked object to a given row, labels and elements of other controls
        /// </summary>
        public void ShowData(bool synchronized)
        {
            // Once loaded, ShowData does not reload anything; it only returns to the list view by
            // showing the list and hiding the editor tab.
            if (loaded_)
            {
                PRIVONEX_DTABLESControl. Visible = true;
                tabControlMain.Visible = false;
            }            
            else if (synchronized)
            {
                // Synchronous path: the whole initialization runs on the calling thread before
                // ShowData returns.
                InitFDControls();
            }
            else
            {
                // The background path starts from a worker thread, which hands InitFDControls
                // back to the UI thread with Invoke once the control has a window handle.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += init_worker_DoWork;
                    init_worker.RunWorkerCompleted += init_worker_RunWorkerCompleted;
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Clearing init_worker only on error allows a retry, while a successful worker stays
        /// referenced so no second load is started.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                System.Diagnostics.Debug.WriteLine("PRIVONEX_DTABLESControlTab - loading failed: " + e.Error);
                init_worker = null;
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A worker thread does not take on the UI thread's culture, so the interface culture
            // is set here; it applies when InitFDControls runs directly on this thread.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            // InvokeRequired is false when no window handle exists yet, and in that case
            // InitFDControls runs on the worker thread itself.
            if (InvokeRequired)
                Invoke(new MethodInvoker(InitFDControls));
            else
                InitFDControls();
        }
        /// <summary>
        /// Delegate type, that used by OnEnd_Loading method
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Calls itself again through Invoke when on a foreign thread, so the visibility change,
        /// loaded_ and Refresh are always handled on the owning thread.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler f = OnEnd_Loading;
                Invoke(f);
            }
            else
            {
                PRIVONEX_DTABLESRowControl_onTab.Visible = true;
                loaded_ = true;
                Refresh();
                // The selection event is raised only when this control has focus, so a load that
                // finishes in the background does not announce itself as the active item.
                if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this)); // who clicked
            }

        }
        /// <summary>
        /// Order matters: components must exist, then rights may switch readOnly_, and only then is
        /// readOnly_ passed to the list's Init.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();           
                        
            // checkAllows can set readOnly_ to true, which the list receives through Init a few
            // lines below.
            checkAllows(); // get rights only for collection

            // Builds the layout file path so that a separator appears exactly once, whether or not
            // PathLayouts ends with a backslash. For example, a PathLayouts of C:\L and a Mode of
            // 1 give C:\L\PRIVONEX.PRIVONEX_DTABLESTabControl_1_.xml.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                manager_.SessionInfo.PathLayouts + "PRIVONEX" + ".PRIVONEX_DTABLESTabControl_" + documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + "\\PRIVONEX" + ".PRIVONEX_DTABLESTabControl_" + documentControl_.Mode + "_.xml";
                
                                            
            {
                // Gives the list this control's resource set, so its texts are resolved from the
                // same resources as the tab page.
                PRIVONEX_DTABLESControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_DTABLESControlTab));
                PRIVONEX_DTABLESControl.Init(guiManager_, rowCollection_, documentControl_,readOnly_,true);
                (PRIVONEX_DTABLESControl as IActiveItem).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
                PRIVONEX_DTABLESControl.OnExternalStartAdd += PRIVONEX_DTABLESControl_OnExternalStartAdd;
                PRIVONEX_DTABLESControl.OnExternalStartEdit += PRIVONEX_DTABLESControl_OnExternalStartEdit;
                PRIVONEX_DTABLESControl.OnExternalStartView += PRIVONEX_DTABLESControl_OnExternalStartView;
            }

            // overall localization
            (this as IControlLocalizable).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            // load the data
            PRIVONEX_DTABLESControl.ShowData();
             
            // OnEnd_Loading runs while holding a lock on this instance.
            lock (this)
            {
                OnEnd_Loading();   // initialization done
            }
        }

        /// <summary>
        /// First-time editor setup; it subscribes handlers each time it runs, which is why callers
        /// use tabControlsInited_ to reach it only once.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
                                                                
            FDInitializeComponents();
            
            checkAllows(); // get rights only for collection
            
            {
                PRIVONEX_DTABLESRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_DTABLESControlTab));
                // The editor is told its parent before Init, so it is already linked to this
                // control while it initializes.
                PRIVONEX_DTABLESRowControl_onTab.ParentRowCollectionControl = this;
                PRIVONEX_DTABLESRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_,readOnly_);
                ((IActiveItem)PRIVONEX_DTABLESRowControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
                PRIVONEX_DTABLESRowControl_onTab.OnLanguageChanged += PRIVONEX_DTABLESRowControl_onTab_OnLanguageChanged;
                PRIVONEX_DTABLESRowControl_onTab.OnClose += PRIVONEX_DTABLESRowControl_onTab_OnClose;
                PRIVONEX_DTABLESRowControl_onTab.OnAfterSave += PRIVONEX_DTABLESRowControl_onTab_OnAfterSave;
            }

            // overall localization
            (this as IControlLocalizable).Localize(new LocalizeParameters(Application.CurrentCulture,false, true, false, true));

            tabControlsInited_ = true;

            // Marks the control loaded and makes the editor visible, just as at the end of list
            // initialization.
            OnEnd_Loading();
        }

        /// <summary>
        /// Reuses the already initialized editor for another row and brings its tab to the front;
        /// read-only state comes from the ReadOnly property.
        /// </summary>
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            PRIVONEX_DTABLESRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPagePRIVONEX_DTABLESControl;
        }

        // check the rights, depending on the permission to edit the field can allow editing of the control
        GUIRowCollectionAccess currentAllows = null;

        // check permission for current user
        private bool checkAllows()
        {            
            // Rights are looked up once and cached; while documentControl_ is null or the type is
            // absent, the value stays null and the lookup is retried on the next call.
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        // Rights can only tighten read-only mode: with readOnly_ false and
                        // AllowEdit false it becomes true, but a true value is never reset to
                        // false.
                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }
            
            // Returns whether rights were found; the callers shown here ignore the result.
            if (currentAllows != null) return true; else return false;
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e); // cascade calls
        }


        /// Localization     ///

        /// <summary>
        /// Control localization
        /// </summary>
        /// <param name="localizeParameters">Localization parameters</param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Stores the parameters and applies them at once only if the children exist; otherwise
            // FDInitializeComponents applies them later.
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }
        
        private void laterDoLocalize()
        {
            //List of the nested tabs Localize                    
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_DTABLESControlTab));            

            //details           

            (PRIVONEX_DTABLESControl as LocalizableControlBase).Localize(localizeParameters_in);
            // The tab page caption is taken from the resource key matching the page name.
            resources.ApplyResources(tabPagePRIVONEX_DTABLESControl, "tabPagePRIVONEX_DTABLESControl");

            //editor + list                       
            PRIVONEX_DTABLESRowControl_onTab.Localize(localizeParameters_in);
        }
        #region EVENTS

        /// <summary>
        /// An add request sets is_new, so the next save reaches the list as FinishAdd.
        /// </summary>
        private void PRIVONEX_DTABLESControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            {
                is_new = true;
                is_edit = false;
                // The first request builds the editor; later requests only switch its row.
                if (tabControlsInited_)
                    ChangeTabControls(e.Row);
                else
                    InitTabControls(e.Row);
                // The list is hidden and the editor tab shown, so only one view occupies the
                // shared area.
                PRIVONEX_DTABLESControl.Visible = false;
                tabControlMain.Visible = true;
                PRIVONEX_DTABLESRowControl_onTab.Focus();
            }
        }

        private void PRIVONEX_DTABLESControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            {
                is_new = false;
                is_edit = true;
                if (tabControlsInited_)
                    ChangeTabControls(e.Row);
                else
                    InitTabControls(e.Row);
                PRIVONEX_DTABLESControl.Visible = false;
                tabControlMain.Visible = true;
                PRIVONEX_DTABLESRowControl_onTab.Focus();
            }
        }

        /// <summary>
        /// A view request sets the same flags as an edit request, so a save from the editor is
        /// reported through FinishEdit.
        /// </summary>
        private void PRIVONEX_DTABLESControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            {
                is_new = false;
                is_edit = true;
                if (tabControlsInited_)
                    ChangeTabControls(e.Row);
                else
                    InitTabControls(e.Row);
                PRIVONEX_DTABLESControl.Visible = false;
                tabControlMain.Visible = true;
                PRIVONEX_DTABLESRowControl_onTab.Focus();
            }
        }


        /// <summary>
        /// Event handler - After confirm button is clicked. And editing operation confirmed
        /// </summary>
        /// <param name="sender">Message source</param>
        /// <param name="e">Occured event parameters</param>
        private void PRIVONEX_DTABLESRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            // After a new row is saved, is_new is cleared; a second save in the same session, for
            // example after further changes, is reported as FinishEdit.
            if (is_new)
            {
                PRIVONEX_DTABLESControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                PRIVONEX_DTABLESControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Event handler - After close button is clicked
        /// </summary>
        /// <param name="sender">Message source</param>
        /// <param name="e">Occured event parameters</param>
        private void PRIVONEX_DTABLESRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Closing ends the session: the mode flags and the row are reset and the list is shown
            // again.
            last_row = null;
            is_new = false;
            is_edit = false;
            PRIVONEX_DTABLESControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Control the possibility of leaving the tab, about closing form
        /// </summary>
        /// <param name="sender">Message source</param>
        /// <param name="e">Occured event parameters</param>
        private void tabPagePRIVONEX_DTABLESControl_Validating(object sender, CancelEventArgs e)
        {
            // Before loading completes, leaving the tab is always allowed; afterwards the editor
            // can cancel the change.
            if (!loaded_) return;

            // Check the ability to change the control
            if (!PRIVONEX_DTABLESRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {
            
        }

        #endregion

        /// <summary>
        /// The list receives the new collection and is brought back into view, hiding any open
        /// editor.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            PRIVONEX_DTABLESControl.ChangeRowCollection(rowCollection);
            PRIVONEX_DTABLESControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// After the base changes the row, the list view is restored in place of the editor.
        /// </summary>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {            
            base.ChangeRow(row);
            PRIVONEX_DTABLESControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Event handler - Localize
        /// </summary>
        /// <param name="sender">Message source</param>
        /// <param name="e">Occured event parameters</param>
        private void PRIVONEX_DTABLESRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }        
        #region Component Designer generated code
        /// <summary>
        /// Required designer variable
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nulls all resources that are occupied by the control
        /// </summary>
        /// <param name="disposing">Flag of resources release of control</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the child controls in Controls are
            // disposed by the base Control.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Establishes the initial settings control
        /// </summary>
        
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_DTABLESControlTab));
            PRIVONEX_DTABLESControl = new PRIVONEX_DTABLESControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPagePRIVONEX_DTABLESControl = new System.Windows.Forms.TabPage();
            this.tabPagePRIVONEX_DTABLESControl.SuspendLayout();
            this.PRIVONEX_DTABLESRowControl_onTab = new PRIVONEX_DTABLESRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEX_DTABLESControl
            // 
            this.PRIVONEX_DTABLESControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEX_DTABLESControl.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEX_DTABLESControl.Name = "PRIVONEX_DTABLESControl";
            this.PRIVONEX_DTABLESControl.Visible = true;
            this.PRIVONEX_DTABLESControl.Size = new System.Drawing.Size(518, 258);
            this.PRIVONEX_DTABLESControl.TabIndex = 0;
            this.PRIVONEX_DTABLESControl.ExternalRowEditor = true;
            // 
            // TabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPagePRIVONEX_DTABLESControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPagePRIVONEX_DTABLESControl
            // 
            this.tabPagePRIVONEX_DTABLESControl.Controls.Add(this.PRIVONEX_DTABLESRowControl_onTab);
            this.tabPagePRIVONEX_DTABLESControl.Location = new System.Drawing.Point(4, 22);
            this.tabPagePRIVONEX_DTABLESControl.Name = "tabPagePRIVONEX_DTABLESControl";
            this.tabPagePRIVONEX_DTABLESControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePRIVONEX_DTABLESControl.Size = new System.Drawing.Size(510, 232);
            this.tabPagePRIVONEX_DTABLESControl.TabIndex = 0;
            this.tabPagePRIVONEX_DTABLESControl.Text = "tabPagePRIVONEX_DTABLESControl";
            this.tabPagePRIVONEX_DTABLESControl.UseVisualStyleBackColor = true;
            this.tabPagePRIVONEX_DTABLESControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPagePRIVONEX_DTABLESControl_Validating);
            // 
            // PRIVONEX_DTABLESRowControl
            // 
            this.PRIVONEX_DTABLESRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEX_DTABLESRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.PRIVONEX_DTABLESRowControl_onTab.Name = "PRIVONEX_DTABLESRowControl_onTab";
            this.PRIVONEX_DTABLESRowControl_onTab.ShowClose = true;
            this.PRIVONEX_DTABLESRowControl_onTab.ShowSave = true;
            this.PRIVONEX_DTABLESRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.PRIVONEX_DTABLESRowControl_onTab.TabIndex = 0;
            //
            //PRIVONEX_DTABLESControlTab
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEX_DTABLESControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "PRIVONEX_DTABLESControlTab";
            this.Size = new System.Drawing.Size(518, 258);

            this.PRIVONEX_DTABLESControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPagePRIVONEX_DTABLESControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
