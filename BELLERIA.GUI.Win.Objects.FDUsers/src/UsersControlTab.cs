/*
 * A user control that shows a users row collection in a list control and, on a tab page behind it,
 * a single-row editor, with only one of the two visible at a time. Construction with a GUI manager
 * builds the child controls at once. ShowData then prepares the list either on the calling thread
 * or on a BackgroundWorker, and OnEnd_Loading finishes on the UI thread and sets Loaded. Add, edit
 * and view requests raised by the list swap to the editor, which is wired on first use and reused
 * afterwards. Saves report back to the list, and closing the editor swaps back.
 */
using System;
using System.Windows.Forms;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Objects.FDUsers
{
    public class UsersControlTab : RowCollectionControlBase
    {
        private UsersControlOnTab UsersControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageUsersControl;
        private UsersRowControl UsersRowControl_onTab;
        private System.ComponentModel.BackgroundWorker init_worker = null;
        /// <summary>
        /// Set once InitTabControls has wired the editor; later requests go through
        /// ChangeTabControls so the editor's handlers are not subscribed a second time.
        /// </summary>
        private bool tabControlsInited_ = false;
        private BELLERIA.BLL.Document.IRow last_row = null;
        /// <summary>
        /// Guards FDInitializeComponents so the layout and the language-change subscriptions are
        /// made once, although InitFDControls and InitTabControls both call it.
        /// </summary>
        bool components_created = false;
        /// <summary>
        /// Last parameters given to doLocalize, kept so that a request arriving before the child
        /// controls exist can be applied when they are created.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        bool loaded_ = false;
        /// <summary>
        /// Mode of the current editor session; is_new decides whether a save is reported to the
        /// list as a finished add or a finished edit.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;
        private System.ComponentModel.IContainer components = null;
        public bool Loaded
        {
            get { return loaded_; }
        }
        /// <summary>
        /// Passes nulls, so the other constructor takes its else branch and only builds the
        /// designer layout.
        /// </summary>
        public UsersControlTab() : this((IGUIObjectManager)null, (IDocumentControl)null) {}
        public UsersControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // Without a manager, or in design mode, only InitializeComponent runs and
            // components_created is left false.
            if (!DesignMode && GUIObjectManager_ != null)
            { FDInitializeComponents(); }
            else 
                InitializeComponent();
        }

         private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("UsersControlTab - controls created");
                this.InitializeComponent();
                // Applies a localization requested before the controls existed, ahead of the
                // control's own culture-based Localize call below.
                if (localizeParameters_in != null)
                    laterDoLocalize();
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false)); 
                UsersControl.OnLanguageChanged += Control_OnLanguageChanged;
                UsersRowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;
                components_created = true;
            }
        }

        void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Once loaded, this only brings the list to the front. Otherwise true initialises on the
        /// caller's thread, and false starts a worker; the worker is created only once, so repeated
        /// asynchronous calls start nothing new.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if(loaded_ )
            {
                UsersControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else
            if (synchronized)
                InitFDControls();
            else
            {
                if(init_worker==null)
                {
                    init_worker = new System.ComponentModel.BackgroundWorker();
                    init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The worker thread gets the interface culture before InitFDControls runs, so that
            // resources loaded during initialisation match Manager.InterfaceCultureInfo.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }
        public delegate void OnEndHandler();
        void OnEnd_Loading()
        {
            // When reached from the worker, Invoke re-enters this method on the UI thread and
            // waits for it, so the lines below always touch controls on the UI thread.
            if (this.InvokeRequired)
            {
                OnEndHandler end_deledate = new OnEndHandler(OnEnd_Loading);
                this.Invoke(end_deledate, new object[] { });
                return;
            }
            UsersRowControl_onTab.Visible = true;
            loaded_ = true;
            this.Refresh();
            // The selection event is raised only if this control has focus when loading ends.
            if(this.Focused)
            this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }

        void InitFDControls()
        {
            FDInitializeComponents();
            // Runs before UsersControl.Init so that readOnly_, possibly forced true here, is the
            // value handed to the list.
            checkAllows();
            
          
            // Avoids a doubled separator: with PathLayouts "Layouts" or "Layouts\" and Mode X,
            // both give "Layouts\FDUsers.UsersTabControl_X_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDUsers.UsersTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\FDUsers.UsersTabControl_" + documentControl_.Mode + "_.xml";
            UsersControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(UsersControlTab));
            UsersControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            UsersControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            UsersControl.OnExternalStartAdd +=new RowEventHandler(UsersControl_OnExternalStartAdd);
            UsersControl.OnExternalStartEdit += new RowEventHandler(UsersControl_OnExternalStartEdit);
            UsersControl.OnExternalStartView += new RowEventHandler(UsersControl_OnExternalStartView);


            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            UsersControl.ShowData();

            // Holds this instance's monitor while completion runs; on the worker path the lock
            // stays held until the UI-thread Invoke returns.
            lock (this)
            {
                OnEnd_Loading();
            }

        }

        void InitTabControls(BELLERIA.BLL.Document.IRow row) 
        {
            FDInitializeComponents();
            checkAllows();
            // The handlers below are attached here only, because after this call
            // tabControlsInited_ routes later requests to ChangeTabControls.
            this.UsersRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(UsersControlTab));
            this.UsersRowControl_onTab.ParentRowCollectionControl = this;
            this.UsersRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);

            this.UsersRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);
            this.UsersRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(UsersRowControl_onTab_OnLanguageChanged);
            this.UsersRowControl_onTab.OnClose += new EventHandler(UsersRowControl_onTab_OnClose);
            this.UsersRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(UsersRowControl_onTab_OnAfterSave);


            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false,true));
            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        void ChangeTabControls(BELLERIA.BLL.Document.IRow row) 
        {
            // Reuses the already wired editor for the new row and brings its page forward.
            UsersRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageUsersControl;
        }

        GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// Looks up and caches the access entry for this collection type. An entry that forbids
        /// editing turns readOnly_ on; the method never turns it off. With no document control or
        /// no entry it returns false and retries on the next call.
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
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }
            if (currentAllows != null)
                return true;
            return false;

        }
        void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
        /// <summary>
        /// Stores the request and applies it at once only when the child controls exist; otherwise
        /// FDInitializeComponents applies it later.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize(); 
        }

        void laterDoLocalize()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsersControlTab));
            UsersControl.Localize(localizeParameters_in); 
            resources.ApplyResources(this.tabPageUsersControl, "tabPageUsersControl");
            UsersRowControl_onTab.Localize(localizeParameters_in); 
        }

        /// <summary>
        /// Remembers the row, marks the session as new, and prepares the editor before hiding the
        /// list and focusing the editor.
        /// </summary>
        void UsersControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                this.ChangeTabControls(e.Row);
            else
                this.InitTabControls(e.Row);
            UsersControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.UsersRowControl_onTab.Focus();

        }
        void UsersControl_OnExternalStartEdit(object sender,  RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                this.ChangeTabControls(e.Row);
            else
                this.InitTabControls(e.Row);
            UsersControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.UsersRowControl_onTab.Focus();
        }

        /// <summary>
        /// View sets the same flags as edit, so a save made from a view session is reported with
        /// FinishEdit.
        /// </summary>
        void UsersControl_OnExternalStartView(object sender, RowEventArgument e) 
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                this.ChangeTabControls(e.Row);
            else
                this.InitTabControls(e.Row);
            UsersControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.UsersRowControl_onTab.Focus();
        }
        /// <summary>
        /// After a new row's first save, is_new is cleared, so any further save in the same session
        /// is reported as an edit.
        /// </summary>
        void UsersRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                UsersControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                UsersControl.FinishEdit(e.Row, DialogResult.OK);
 
        }

        /// <summary>
        /// Ends the session, clearing the remembered row and flags, and shows the list again.
        /// </summary>
        void UsersRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            UsersControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Keeps focus on the page while the editor says its row cannot be left; the check is
        /// skipped until loading has finished.
        /// </summary>
        private void tabPageUsersControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_)
                return;
           if ( !UsersRowControl_onTab.CanChangeRow())
            e.Cancel = true;

           
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Gives the new collection to the list and returns to the list view, hiding any open
        /// editor.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            UsersControl.ChangeRowCollection(rowCollection);
            UsersControl.Visible = true;
            this.tabControlMain.Visible = false;
        }
        /// <summary>
        /// Returns to the list view after the base class takes the row; the editor session flags
        /// are not reset here.
        /// </summary>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            base.ChangeRow(row);
            UsersControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        void UsersRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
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
        /// Both children fill the same area; the tab control starts hidden so the list is what
        /// shows first. The list is set with ExternalRowEditor, and its OnExternalStart events are
        /// what this control handles to open the editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsersControlTab));
            this.UsersControl = new UsersControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageUsersControl = new System.Windows.Forms.TabPage();
            this.tabPageUsersControl.SuspendLayout();
            this.UsersRowControl_onTab = new UsersRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // UsersControl
            // 
            this.UsersControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UsersControl.Location = new System.Drawing.Point(0, 0);
            this.UsersControl.Name = "UsersControl";
            this.UsersControl.Visible = true;
            this.UsersControl.Size = new System.Drawing.Size(518, 258);
            this.UsersControl.TabIndex = 0;
            this.UsersControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageUsersControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageUsersControl
            // 
            this.tabPageUsersControl.Controls.Add(this.UsersRowControl_onTab);
            this.tabPageUsersControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageUsersControl.Name = "tabPageUsersControl";
            this.tabPageUsersControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUsersControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageUsersControl.TabIndex = 0;
            this.tabPageUsersControl.Text = "tabPageUsersControl";
            this.tabPageUsersControl.UseVisualStyleBackColor = true;
            this.tabPageUsersControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageUsersControl_Validating);
            // 
            // UsersRowControl_onTab
            // 
            this.UsersRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UsersRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.UsersRowControl_onTab.Name = "UsersRowControl_onTab";
            this.UsersRowControl_onTab.ShowClose = true;
            this.UsersRowControl_onTab.ShowSave = true;
            this.UsersRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.UsersRowControl_onTab.TabIndex = 0;
            // 
            // UsersControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UsersControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "UsersControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.UsersControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageUsersControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
