/*
 * A WinForms user control for a collection of legal-entity address rows, which shows the rows in a
 * list control and switches to a tabbed single-row editor when the list asks to add, edit or view
 * a row. Built with a GUI object manager outside design mode, it creates its child controls
 * through FDInitializeComponents, which the components_created flag lets run only once. ShowData
 * then loads the list, either directly or through a BackgroundWorker that hands the work back to
 * the UI thread. The list's start events record the row and mode, set up the editor on first use
 * and hide the list; the editor's save and close events report back to the list and show it again.
 * Localization parameters are kept in localizeParameters_in and applied once the child controls
 * exist.
 */
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.STDLegalEntity
{
    public class STDLegalEntityAddressControlTab_WORK: RowCollectionControlBase
    {
        public STDLegalEntityAddressControlTab_WORK()
            : this(null, null)
        {
        }

        /// <summary>
        /// Used so OnEnd_Loading can pass itself to Invoke when it is called off the UI thread.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Created only on the first ShowData(false) call; while it is non-null, later asynchronous
        /// calls start no second worker.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;

        /// <summary>
        /// False until the first add, edit or view request runs InitTabControls; after that,
        /// requests only swap the editor's row through ChangeTabControls.
        /// </summary>
        private bool tabControlsInited_ = false;

        private BELLERIA.BLL.Document.IRow last_row = null;

        /// <summary>
        /// Guards FDInitializeComponents so controls are built and events subscribed once; also
        /// tells doLocalize whether it can apply parameters now or must wait.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Last parameters given to doLocalize, kept so laterDoLocalize can apply them after the
        /// controls are created.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;


        /// <summary>
        /// Set by OnEnd_Loading; after that ShowData only switches back to the list, and the tab
        /// page's Validating check takes effect.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// Permissions for this collection, cached by checkAllows once found; null until the
        /// document control supplies them.
        /// </summary>
        GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// is_new chooses between FinishAdd and FinishEdit when the editor saves.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        private System.ComponentModel.IContainer components = null;

        public STDLegalEntityAddressControlTab_WORK(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // Without a manager, or in the designer, controls are built directly and
            // components_created stays false.
            if (!DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
                InitializeComponent();
        }

        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("STDLegalEntityAddressControlTab_WORK - controls created");
                InitializeComponent();
                // Applies parameters that doLocalize stored before the controls existed.
                if (localizeParameters_in != null)
                    laterDoLocalize();

                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
                // Events
                STDLegalEntityAddressControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                
                // Language changes in either child control are passed on as this control's own
                // event.
                STDLegalEntityAddressRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                
                // Set last, so the block above runs only the first time.
                components_created = true;
            }
        }


        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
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

        public void ShowData(bool synchronized)
        {

            // Once loaded, a repeated ShowData only brings the list back in front of the editor.
            if (loaded_)
            {
                STDLegalEntityAddressControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else
                if (synchronized)
                InitFDControls();
            else
            {
                if (init_worker == null)
                {
                    init_worker = new System.ComponentModel.BackgroundWorker();
                    init_worker.DoWork += init_worker_DoWork;
                    init_worker.RunWorkerAsync();
                }
            }
        }
            

        /// <summary>
        /// The worker thread is given the interface culture, then InitFDControls is run on the UI
        /// thread through Invoke (once there is a handle) because it touches controls.
        /// </summary>
        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            // The worker thread takes on the interface culture before handing InitFDControls to
            // the UI thread.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            if (InvokeRequired)
                Invoke(new System.Windows.Forms.MethodInvoker(InitFDControls));
            else
                InitFDControls();
        }

        private void OnEnd_Loading()
        {

            // When called from another thread, the method runs itself again on the UI thread
            // through Invoke and does nothing here.
            if (InvokeRequired)
            {

                OnEndHandler OnEnd_LoadingH = OnEnd_Loading;
                Invoke(OnEnd_LoadingH);
            }
            else
            {
                STDLegalEntityAddressRowControl_onTab.Visible = true;
                

                loaded_ = true;

                this.Refresh();
                // Selection is reported only if this control has focus at the end of loading.
                if (this.Focused)
                    Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }


        private void InitFDControls()
        {
            FDInitializeComponents();


            // Must run before Init so that a read-only restriction from the permissions reaches
            // the list control.
            checkAllows();


            // Adds a backslash only when PathLayouts lacks one: "Layouts" and "Layouts\" both give
            // "Layouts\STDLegalEntity.STDLegalEntityAddressTabControl_" + Mode + "_.xml".
            SettingsFile = Manager.SessionInfo.PathLayouts.EndsWith("\\") ? Manager.SessionInfo.PathLayouts + "STDLegalEntity.STDLegalEntityAddressTabControl_" + DocumentControl.Mode + "_.xml" :
                Manager.SessionInfo.PathLayouts + "\\STDLegalEntity.STDLegalEntityAddressTabControl_" + DocumentControl.Mode + "_.xml";

            // Resources come from STDLegalEntityAddressControlTab, the same type laterDoLocalize
            // uses.
            STDLegalEntityAddressControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDLegalEntityAddressControlTab));
            
            STDLegalEntityAddressControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            ((IActiveItem)STDLegalEntityAddressControl).OnItemSelect +=new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            STDLegalEntityAddressControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDLegalEntityAddressControl_OnExternalStartAdd);
            STDLegalEntityAddressControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDLegalEntityAddressControl_OnExternalStartEdit); 
            STDLegalEntityAddressControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDLegalEntityAddressControl_OnExternalStartView); 
            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
            STDLegalEntityAddressControl.ShowData();
            lock (this)
                OnEnd_Loading();
        }
        /// <summary>
        /// First-time setup of the row editor, which subscribes its events; tabControlsInited_
        /// keeps later requests on ChangeTabControls so the handlers are not added again.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();

            checkAllows();


            STDLegalEntityAddressRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDLegalEntityAddressControlTab));

            STDLegalEntityAddressRowControl_onTab.ParentRowCollectionControl = this;
            STDLegalEntityAddressRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            ((IActiveItem)STDLegalEntityAddressRowControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);            
            
            STDLegalEntityAddressRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(STDLegalEntityAddressRowControl_onTab_OnLanguageChanged);
            STDLegalEntityAddressRowControl_onTab.OnClose += new System.EventHandler(STDLegalEntityAddressRowControl_onTab_OnClose);
            STDLegalEntityAddressRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDLegalEntityAddressRowControl_onTab_OnAfterSave);
          
            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;

            // Also marks the control loaded, so the tab page's Validating check applies from here
            // on.
            OnEnd_Loading();
        }

        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            // Loads the new row into the existing editor using the current read-only state and
            // brings its tab forward.
            STDLegalEntityAddressRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageSTDLegalEntityAddressControl;
            
        }

        /// <summary>
        /// Looks up the collection's permissions once and caches them; the result can only make the
        /// control read-only, never writable again, and is true only when permissions are known.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        if (!readOnly_)
                        {
                            // Only tightens: a control already read-only stays so even if editing
                            // is allowed.
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }

            if (currentAllows != null) return true; else return false;
        }



        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }


        #region Special methods
        /// <summary>
        /// Stores the parameters and applies them at once only when the child controls exist;
        /// otherwise FDInitializeComponents applies them after creating them.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDLegalEntityAddressControlTab));

            STDLegalEntityAddressControl.Localize(localizeParameters_in);
            resources.ApplyResources(tabPageSTDLegalEntityAddressControl, "tabPageSTDLegalEntityAddressControl");
            STDLegalEntityAddressRowControl_onTab.Localize(localizeParameters_in);

        }
        #endregion



        /// <summary>
        /// Add request from the list: records the row as new, prepares the editor and puts it in
        /// place of the list.
        /// </summary>
        private void STDLegalEntityAddressControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            // The first request of any kind initialises the editor; later ones only change its
            // row.
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            STDLegalEntityAddressControl.Visible = false;
            tabControlMain.Visible = true;
            STDLegalEntityAddressRowControl_onTab.Focus();

        }

        /// <summary>
        /// Edit request: same flow as add, but a later save finishes as an edit.
        /// </summary>
        private void STDLegalEntityAddressControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            STDLegalEntityAddressControl.Visible = false;
            tabControlMain.Visible = true;
            STDLegalEntityAddressRowControl_onTab.Focus();
        }

        /// <summary>
        /// View request sets the same flags as edit, so a save made from here is finished through
        /// FinishEdit.
        /// </summary>
        private void STDLegalEntityAddressControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            STDLegalEntityAddressControl.Visible = false;
            tabControlMain.Visible = true;
            STDLegalEntityAddressRowControl_onTab.Focus();

        }

        /// <summary>
        /// is_new is cleared after the first save, so further saves of the same row finish as
        /// edits.
        /// </summary>
        private void STDLegalEntityAddressRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            if (is_new)
            {
                STDLegalEntityAddressControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
                is_new = false;
            }
            else
                STDLegalEntityAddressControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
        }

        /// <summary>
        /// Closing the editor clears the row and mode and shows the list again.
        /// </summary>
        private void STDLegalEntityAddressRowControl_onTab_OnClose(object sender, System.EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            STDLegalEntityAddressControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Keeps focus on the tab page while the editor refuses to give up its row; does nothing
        /// before loading ends.
        /// </summary>
        private void tabPageSTDLegalEntityAddressControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_) return;
            if (!STDLegalEntityAddressRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }
        private void tabControlMain_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Passes the new collection to the list and always returns to the list view, leaving any
        /// open editor hidden.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
                STDLegalEntityAddressControl.ChangeRowCollection(rowCollection);
                STDLegalEntityAddressControl.Visible = true;
                tabControlMain.Visible = false;
       
        }

        /// <summary>
        /// Leaves the list control's data alone and only switches back to the list view.
        /// </summary>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            base.ChangeRow(row);
                STDLegalEntityAddressControl.Visible = true;
                tabControlMain.Visible = false;
       
        }

        private void STDLegalEntityAddressRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }



        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDLegalEntityAddressControlTab_WORK));
            this.STDLegalEntityAddressControl = new BELLERIA.GUI.Win.Objects.STDLegalEntity.STDLegalEntityAddressControlOnTab(base.GUIObjectManager, base.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageSTDLegalEntityAddressControl = new System.Windows.Forms.TabPage();
            this.STDLegalEntityAddressRowControl_onTab = new BELLERIA.GUI.Win.Objects.STDLegalEntity.STDLegalEntityAddressRowControl_WORK(base.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.tabPageSTDLegalEntityAddressControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDLegalEntityAddressControl
            // 
            this.STDLegalEntityAddressControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDLegalEntityAddressControl.Location = new System.Drawing.Point(0, 0);
            this.STDLegalEntityAddressControl.Name = "STDLegalEntityAddressControl";
            this.STDLegalEntityAddressControl.Visible = true;
            this.STDLegalEntityAddressControl.Size = new System.Drawing.Size(518, 258);
            this.STDLegalEntityAddressControl.TabIndex = 0;
            this.STDLegalEntityAddressControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageSTDLegalEntityAddressControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(tabControlMain_Click);
            // 
            // tabPageSTDLegalEntityAddressControl
            // 
            this.tabPageSTDLegalEntityAddressControl.Controls.Add(this.STDLegalEntityAddressRowControl_onTab);
            this.tabPageSTDLegalEntityAddressControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTDLegalEntityAddressControl.Name = "tabPageSTDLegalEntityAddressControl";
            this.tabPageSTDLegalEntityAddressControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTDLegalEntityAddressControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageSTDLegalEntityAddressControl.TabIndex = 0;
            this.tabPageSTDLegalEntityAddressControl.Text = "tabPageSTDLegalEntityAddressControl";
            this.tabPageSTDLegalEntityAddressControl.UseVisualStyleBackColor = true;
            this.tabPageSTDLegalEntityAddressControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDLegalEntityAddressControl_Validating);
            // 
            // STDLegalEntityAddressRowControl_onTab
            // 
            this.STDLegalEntityAddressRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDLegalEntityAddressRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.STDLegalEntityAddressRowControl_onTab.Name = "STDLegalEntityAddressRowControl_onTab";
            this.STDLegalEntityAddressRowControl_onTab.ShowClose = true;
            this.STDLegalEntityAddressRowControl_onTab.ShowSave = true;
            this.STDLegalEntityAddressRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.STDLegalEntityAddressRowControl_onTab.TabIndex = 0;
            // 
            // STDLegalEntityAddressControlTab_WORK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDLegalEntityAddressControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "STDLegalEntityAddressControlTab_WORK";
            this.Size = new System.Drawing.Size(518, 258);
            this.STDLegalEntityAddressControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageSTDLegalEntityAddressControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        /// <summary>
        /// The list and the tab control both fill this control at the same size; only one of them
        /// is visible at a time.
        /// </summary>
        private STDLegalEntityAddressControlOnTab STDLegalEntityAddressControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageSTDLegalEntityAddressControl;
        /// <summary>
        /// The single-row editor inside the tab page, with Save and Close buttons whose events
        /// drive FinishAdd, FinishEdit and the return to the list.
        /// </summary>
        private STDLegalEntityAddressRowControl_WORK STDLegalEntityAddressRowControl_onTab;
    }
}
