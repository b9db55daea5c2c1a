/*
 * A WinForms control that shows a list of child rows and, in the same area, a tab page holding an
 * editor for a single row. ShowData loads the list either on the calling thread or on a
 * BackgroundWorker. Both paths run InitFDControls, which builds the child controls once, applies
 * access rights, initializes the list and subscribes to its external add, edit and view events. It
 * then ends in OnEnd_Loading on the UI thread. A start event hides the list and shows the editor
 * for that row, building the editor on first use. Saving reports back to the list, and closing the
 * editor shows the list again.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using System.Threading;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.STDPerson
{
	/// <summary>
	/// Both views are docked to fill the same area, so the visibility swaps below decide which one
	/// the user sees.
	/// </summary>
	public class STDPersonPassportPassportChildrenControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
	{
		private STDPersonPassportPassportChildrenControlOnTab STDPersonPassportPassportChildrenControl;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageSTDPersonPassportPassportChildrenControl;
		private STDPersonPassportPassportChildrenRowControl STDPersonPassportPassportChildrenRowControl_onTab;
        
        /// <summary>
        /// With a null manager the main constructor only runs the plain designer layout, and
        /// components_created stays false.
        /// </summary>
        public STDPersonPassportPassportChildrenControlTab() : this(null, null)
		{
		}
        /// <summary>
        /// Created at most once, so a second asynchronous ShowData while loading is pending starts
        /// no further worker.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Set by the first InitTabControls; after that, start events only switch the editor to the
        /// new row through ChangeTabControls.
        /// </summary>
        private bool tabControlsInited_ = false;
        private BELLERIA.BLL.Document.IRow last_row = null;
        /// <summary>
        /// Guards FDInitializeComponents so the child controls and the language-change
        /// subscriptions are created only once.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// The last parameters given to doLocalize, kept so they can be applied once the child
        /// controls exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        private bool loaded_ = false;
        /// <summary>
        /// Cached by checkAllows after the first successful lookup, so later calls do not query the
        /// document control again.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// When true, OnAfterSave reports the saved row through FinishAdd rather than FinishEdit.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;
        private System.ComponentModel.IContainer components = null;

        public delegate void OnEndHandler();

		/// <summary>
		/// Outside design mode and with a manager present, the control goes through
		/// FDInitializeComponents so that pending localization and language-change forwarding are
		/// set up too.
		/// </summary>
		public STDPersonPassportPassportChildrenControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            if ((!DesignMode) && (GUIObjectManager_ != null))
                FDInitializeComponents();
            else
                InitializeComponent();
        }

        /// <summary>
        /// Called from the constructor, InitFDControls and InitTabControls. The flag is set only at
        /// the end, so it is still false while the localization calls inside run.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("STDPersonPassportPassportChildrenControlTab - controls created");
                InitializeComponent();
                if (localizeParameters_in != null) laterDoLocalize();
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                // Re-raises language changes from both child controls as this control's own event.
                STDPersonPassportPassportChildrenControl.OnLanguageChanged +=new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                STDPersonPassportPassportChildrenRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }

        #region Properties
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }
        #endregion

        #region Methods

        public void ShowData()
        {
            ShowData(true);
        }

		/// <summary>
		/// Once loaded, this only switches back to the list view. Otherwise, true loads on the
		/// calling thread and false loads on a background worker.
		/// </summary>
		public void ShowData(bool synchronized)
		{
            if (loaded_)
            {
                STDPersonPassportPassportChildrenControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else
            {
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
		}

        /// <summary>
        /// Runs on the worker thread. It first copies the manager's interface culture onto that
        /// thread so loading formats and looks up resources in the interface language.
        /// </summary>
        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        /// <summary>
        /// When called from the worker it calls itself again through Invoke, so the visibility,
        /// flag and refresh changes happen on the UI thread. The item-select event is raised only
        /// if this control has focus.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                STDPersonPassportPassportChildrenControlTab.OnEndHandler c = new OnEndHandler(OnEnd_Loading);
                Invoke(c);
            }
            else
            {
                STDPersonPassportPassportChildrenRowControl_onTab.Visible = true;

                loaded_ = true;

                this.Refresh();

                if (this.Focused) base.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IDocumentControl, this));
            }
        }

		/// <summary>
		/// The order matters: checkAllows may set readOnly_ to true before the list's Init receives
		/// it, and events are subscribed before ShowData.
		/// </summary>
		private void InitFDControls()
		{
            FDInitializeComponents();

            checkAllows();

            // Example: PathLayouts "Layouts" and Mode M give
            // "Layouts\STDPerson.STDPersonPassportPassportChildrenTabControl_M_.xml". A path that
            // already ends in a backslash gets no second one.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "STDPerson.STDPersonPassportPassportChildrenTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\" + "STDPerson.STDPersonPassportPassportChildrenTabControl_" + documentControl_.Mode + "_.xml";

            this.STDPersonPassportPassportChildrenControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportPassportChildrenControlTab));

            this.STDPersonPassportPassportChildrenControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);

            this.STDPersonPassportPassportChildrenControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            this.STDPersonPassportPassportChildrenControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDPersonPassportPassportChildrenControl_OnExternalStartAdd);
            this.STDPersonPassportPassportChildrenControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDPersonPassportPassportChildrenControl_OnExternalStartEdit);
            this.STDPersonPassportPassportChildrenControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDPersonPassportPassportChildrenControl_OnExternalStartView);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            
            this.STDPersonPassportPassportChildrenControl.ShowData();

            // On the worker path the Invoke inside OnEnd_Loading blocks here until the UI thread
            // has finished it.
            lock (this)
            {
                OnEnd_Loading();
            }
		}

        /// <summary>
        /// Runs once per instance, on the first add, edit or view. The editor is bound to the row
        /// and to this control as its parent collection control before its events are subscribed.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();

            checkAllows();

            this.STDPersonPassportPassportChildrenRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportPassportChildrenControlTab));

            this.STDPersonPassportPassportChildrenRowControl_onTab.ParentRowCollectionControl = this;

            this.STDPersonPassportPassportChildrenRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);

            this.STDPersonPassportPassportChildrenRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            this.STDPersonPassportPassportChildrenRowControl_onTab.OnLanguageChanged+=new BELLERIA.GUI.GUIEvents.LanguageChanged(STDPersonPassportPassportChildrenRowControl_onTab_OnLanguageChanged);

            this.STDPersonPassportPassportChildrenRowControl_onTab.OnClose += new EventHandler(STDPersonPassportPassportChildrenRowControl_onTab_OnClose);
            
            this.STDPersonPassportPassportChildrenRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDPersonPassportPassportChildrenRowControl_onTab_OnAfterSave);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            
            tabControlsInited_=true;

            OnEnd_Loading();
        }

        /// <summary>
        /// Reuses the editor already built, passing the current ReadOnly state, and selects its
        /// only tab page.
        /// </summary>
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            this.STDPersonPassportPassportChildrenRowControl_onTab.ChangeRow(row, ReadOnly);

            tabControlMain.SelectedTab=this.tabPageSTDPersonPassportPassportChildrenControl;
        }

        /// <summary>
        /// The rights lookup can only tighten readOnly_: with readOnly_ false and AllowEdit false
        /// it becomes true, but it never turns true into false. It returns whether any rights were
        /// found.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
                if (documentControl_ != null)
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        if (!readOnly_)
                        {
                            readOnly_ = !(currentAllows.AllowEdit);
                        }
                    }

            if (currentAllows != null) return true;

            return false;
        }

        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            base.Rise_OnItemSelect(e);
        }
        #endregion

        #region IControlLocalizable Members

        /// <summary>
        /// Before the child controls exist, the parameters are only stored; FDInitializeComponents
        /// applies them once the controls are created.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        /// <summary>
        /// Localizes the list, the tab page caption from this type's resources and the row editor,
        /// in that order.
        /// </summary>
        private void laterDoLocalize()
        {
            this.STDPersonPassportPassportChildrenControl.Localize(localizeParameters_in);

            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(STDPersonPassportPassportChildrenControlTab));
            resources.ApplyResources(this.tabPageSTDPersonPassportPassportChildrenControl, "tabPageSTDPersonPassportPassportChildrenControl");

            this.STDPersonPassportPassportChildrenRowControl_onTab.Localize(localizeParameters_in);

        }
        #endregion

        /// <summary>
        /// Marks the start of an add, so the next save goes through FinishAdd. It then prepares the
        /// editor for the new row, shows it instead of the list and focuses it.
        /// </summary>
        private void STDPersonPassportPassportChildrenControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;

            is_new = true;
            is_edit = false;

            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);

            STDPersonPassportPassportChildrenControl.Visible = false;
            tabControlMain.Visible = true;

            STDPersonPassportPassportChildrenRowControl_onTab.Focus();
        }

        /// <summary>
        /// Same view switch as for an add, but saves are reported through FinishEdit.
        /// </summary>
        private void STDPersonPassportPassportChildrenControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;

            is_new = false;
            is_edit = true;

            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);

            STDPersonPassportPassportChildrenControl.Visible = false;
            tabControlMain.Visible = true;

            STDPersonPassportPassportChildrenRowControl_onTab.Focus();
        }

        /// <summary>
        /// Uses the same flags as an edit, so a save made from this view is reported through
        /// FinishEdit.
        /// </summary>
        private void STDPersonPassportPassportChildrenControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;

            is_new = false;
            is_edit = true;

            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);

            STDPersonPassportPassportChildrenControl.Visible = false;
            tabControlMain.Visible = true;

            STDPersonPassportPassportChildrenRowControl_onTab.Focus();
        }


        /// <summary>
        /// is_new is cleared after the first save, so saving the same new row again in the editor
        /// reports through FinishEdit instead of adding it twice.
        /// </summary>
        private void STDPersonPassportPassportChildrenRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            if (is_new)
            {
                STDPersonPassportPassportChildrenControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                STDPersonPassportPassportChildrenControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Resets the add and edit state and returns to the list view.
        /// </summary>
        private void STDPersonPassportPassportChildrenRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;

            is_new = false;
            is_edit = false;

            STDPersonPassportPassportChildrenControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Keeps focus on the tab page while the editor refuses to give up its row. This check is
        /// skipped until loading has finished.
        /// </summary>
        private void tabPageSTDPersonPassportPassportChildrenControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_) return;
            if (!STDPersonPassportPassportChildrenRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The new collection goes to both the base class and the list, and the view returns to the
        /// list, hiding any open editor.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);

            this.STDPersonPassportPassportChildrenControl.ChangeRowCollection(rowCollection);

            STDPersonPassportPassportChildrenControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Like ChangeRowCollection, this returns to the list view even if the editor was open.
        /// </summary>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            base.ChangeRow(row);

            STDPersonPassportPassportChildrenControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void STDPersonPassportPassportChildrenRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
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
        /// The list starts visible with ExternalRowEditor set, so its add, edit and view actions
        /// arrive here as events. The tab control starts hidden, and the editor shows Save and
        /// Close buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportPassportChildrenControlTab));
            this.STDPersonPassportPassportChildrenControl = new STDPersonPassportPassportChildrenControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageSTDPersonPassportPassportChildrenControl = new System.Windows.Forms.TabPage();
            this.tabPageSTDPersonPassportPassportChildrenControl.SuspendLayout();
            this.STDPersonPassportPassportChildrenRowControl_onTab = new STDPersonPassportPassportChildrenRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDPersonPassportPassportChildrenControl
            // 
            this.STDPersonPassportPassportChildrenControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDPersonPassportPassportChildrenControl.Location = new System.Drawing.Point(0, 0);
            this.STDPersonPassportPassportChildrenControl.Name = "STDPersonPassportPassportChildrenControl";
            this.STDPersonPassportPassportChildrenControl.Visible = true;
            this.STDPersonPassportPassportChildrenControl.Size = new System.Drawing.Size(518, 258);
            this.STDPersonPassportPassportChildrenControl.TabIndex = 0;
            this.STDPersonPassportPassportChildrenControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageSTDPersonPassportPassportChildrenControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageSTDPersonPassportPassportChildrenControl
            // 
            this.tabPageSTDPersonPassportPassportChildrenControl.Controls.Add(this.STDPersonPassportPassportChildrenRowControl_onTab);
            this.tabPageSTDPersonPassportPassportChildrenControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTDPersonPassportPassportChildrenControl.Name = "tabPageSTDPersonPassportPassportChildrenControl";
            this.tabPageSTDPersonPassportPassportChildrenControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTDPersonPassportPassportChildrenControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageSTDPersonPassportPassportChildrenControl.TabIndex = 0;
            this.tabPageSTDPersonPassportPassportChildrenControl.Text = "tabPageSTDPersonPassportPassportChildrenControl";
            this.tabPageSTDPersonPassportPassportChildrenControl.UseVisualStyleBackColor = true;
            this.tabPageSTDPersonPassportPassportChildrenControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDPersonPassportPassportChildrenControl_Validating);
            // 
            // STDPersonPassportPassportChildrenRowControl_onTab
            // 
            this.STDPersonPassportPassportChildrenRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDPersonPassportPassportChildrenRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.STDPersonPassportPassportChildrenRowControl_onTab.Name = "STDPersonPassportPassportChildrenRowControl_onTab";
            this.STDPersonPassportPassportChildrenRowControl_onTab.ShowClose = true;
            this.STDPersonPassportPassportChildrenRowControl_onTab.ShowSave = true;
            this.STDPersonPassportPassportChildrenRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.STDPersonPassportPassportChildrenRowControl_onTab.TabIndex = 0;
            // 
            // STDPersonPassportPassportChildrenControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDPersonPassportPassportChildrenControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "STDPersonPassportPassportChildrenControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.STDPersonPassportPassportChildrenControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageSTDPersonPassportPassportChildrenControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

	}
}
