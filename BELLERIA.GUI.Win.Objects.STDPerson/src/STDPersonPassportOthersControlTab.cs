/*
 * Hosts a person's passport-others row list and swaps it for an inline row editor whenever the
 * list asks for an external add, edit or view. The list is set up lazily by ShowData, either on
 * the calling thread or once on a BackgroundWorker, and OnEnd_Loading moves back to the UI thread
 * to mark the panel loaded. The editor is set up on the first start request and afterwards only
 * rebound to the new row. The start handlers and the editor's save and close handlers share
 * last_row, is_new and is_edit, so the first save after an add finishes the add and later saves
 * finish edits. Access rights from the document control are cached once and may force the panel
 * read-only.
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
	/// Passport-others panel that stacks a row list and a hidden tab holding an inline row editor
	/// in the same docked area. Exactly one of the two is shown at a time: the list by default, the
	/// editor while a row is being added, edited or viewed.
	/// </summary>
	public class STDPersonPassportOthersControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
	{
		private STDPersonPassportOthersControlOnTab STDPersonPassportOthersControl;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageSTDPersonPassportOthersControl;
		private STDPersonPassportOthersRowControl STDPersonPassportOthersRowControl_onTab;
        
        /// <summary>
        /// Passing nulls makes the main constructor only lay out the controls through
        /// InitializeComponent, without localization or language-change forwarding.
        /// </summary>
        public STDPersonPassportOthersControlTab() : this(null, null)
		{
		}
        /// <summary>
        /// Created at most once by ShowData(false); it runs InitFDControls off the UI thread.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Set by the first InitTabControls; later start requests only rebind the editor through
        /// ChangeTabControls.
        /// </summary>
        private bool tabControlsInited_ = false;
        private BELLERIA.BLL.Document.IRow last_row = null;
        /// <summary>
        /// Guards FDInitializeComponents so the child controls are built and wired once.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Last parameters given to doLocalize, kept so a localization requested before the
        /// controls exist is applied when FDInitializeComponents creates them.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        /// <summary>
        /// Set by OnEnd_Loading, after either the list or the editor has been initialized.
        /// </summary>
        private bool loaded_ = false;
        /// <summary>
        /// Cached by checkAllows; stays null until the document control lists allowances for this
        /// collection type.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// True from an add request until the first save or a close; decides whether OnAfterSave
        /// calls FinishAdd or FinishEdit.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;
        private System.ComponentModel.IContainer components = null;

        public delegate void OnEndHandler();

		public STDPersonPassportOthersControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
            // These are assigned before any component is created, since InitializeComponent passes
            // this.GUIObjectManager and this.DocumentControl to the child controls' constructors.
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            // At design time or without a manager the controls are only laid out;
            // FDInitializeComponents also localizes them and forwards child language-change
            // events.
            if ((!DesignMode) && (GUIObjectManager_ != null))
                FDInitializeComponents();
            else
                InitializeComponent();
        }

        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("STDPersonPassportOthersControlTab - controls created");
                InitializeComponent();
                // A localization requested before the controls existed is replayed now that they
                // do.
                if (localizeParameters_in != null) laterDoLocalize();
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                // Language changes in either child are re-raised from this panel.
                STDPersonPassportOthersControl.OnLanguageChanged +=new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                STDPersonPassportOthersRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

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

		public void ShowData(bool synchronized)
		{
            // Once loaded, ShowData only restores the list view, hiding any open editor.
            if (loaded_)
            {
                STDPersonPassportOthersControl.Visible = true;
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
                    // While a worker exists, an async request starts nothing new, so repeated
                    // calls before loading ends run InitFDControls once.
                    if (init_worker == null)
                    {
                        init_worker = new BackgroundWorker();
                        init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                        init_worker.RunWorkerAsync();
                    }
                }
            }
		}

        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread's cultures are set from the manager's interface culture before
            // InitFDControls builds any localized text.
            Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        private void OnEnd_Loading()
        {
            // Reached from the worker thread through InitFDControls, so it re-invokes itself on
            // the UI thread before touching controls.
            if (InvokeRequired)
            {
                STDPersonPassportOthersControlTab.OnEndHandler c = new OnEndHandler(OnEnd_Loading);
                Invoke(c);
            }
            else
            {
                STDPersonPassportOthersRowControl_onTab.Visible = true;

                loaded_ = true;

                this.Refresh();

                // Only a focused panel announces itself as the active document control.
                if (this.Focused) base.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IDocumentControl, this));
            }
        }

		private void InitFDControls()
		{
            FDInitializeComponents();

            // Runs before Init so readOnly_ already reflects the document's edit rights when the
            // list is set up.
            checkAllows();

            // The layout file name is built from PathLayouts and the document mode, and a
            // backslash is added only when PathLayouts lacks one. For example, "Layouts" with mode
            // M gives "Layouts\STDPerson.STDPersonPassportOthersTabControl_M_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "STDPerson.STDPersonPassportOthersTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\" + "STDPerson.STDPersonPassportOthersTabControl_" + documentControl_.Mode + "_.xml";

            this.STDPersonPassportOthersControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportOthersControlTab));

            this.STDPersonPassportOthersControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);

            this.STDPersonPassportOthersControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            // The list's external start requests are routed here and opened in the tab editor
            // instead of the list.
            this.STDPersonPassportOthersControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDPersonPassportOthersControl_OnExternalStartAdd);
            this.STDPersonPassportOthersControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDPersonPassportOthersControl_OnExternalStartEdit);
            this.STDPersonPassportOthersControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDPersonPassportOthersControl_OnExternalStartView);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            
            this.STDPersonPassportOthersControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }
		}

        /// <summary>
        /// Runs on the first add, edit or view request: binds the editor to the row, gives it this
        /// panel as parent collection control and wires its save and close events for reuse by
        /// later requests.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();

            checkAllows();

            this.STDPersonPassportOthersRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportOthersControlTab));

            this.STDPersonPassportOthersRowControl_onTab.ParentRowCollectionControl = this;

            this.STDPersonPassportOthersRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);

            this.STDPersonPassportOthersRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            this.STDPersonPassportOthersRowControl_onTab.OnLanguageChanged+=new BELLERIA.GUI.GUIEvents.LanguageChanged(STDPersonPassportOthersRowControl_onTab_OnLanguageChanged);

            this.STDPersonPassportOthersRowControl_onTab.OnClose += new EventHandler(STDPersonPassportOthersRowControl_onTab_OnClose);
            
            this.STDPersonPassportOthersRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDPersonPassportOthersRowControl_onTab_OnAfterSave);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            
            // Set so a further request rebinds the row instead of subscribing these handlers
            // again.
            tabControlsInited_=true;

            // Also marks the panel loaded, even if ShowData never ran.
            OnEnd_Loading();
        }

        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            // The editor gets the current ReadOnly state with each row, and the single editor page
            // is reselected.
            this.STDPersonPassportOthersRowControl_onTab.ChangeRow(row, ReadOnly);

            tabControlMain.SelectedTab=this.tabPageSTDPersonPassportOthersControl;
        }

        /// <summary>
        /// Caches the document's allowances for this collection the first time they are found and
        /// reports whether any are cached. Read-only can only be tightened: a read-only panel stays
        /// so, otherwise it becomes read-only when AllowEdit is false. Example: readOnly_ false
        /// with AllowEdit false gives true; readOnly_ true stays true whatever AllowEdit is.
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
        /// Stores the parameters; if the children are not built yet, FDInitializeComponents applies
        /// them later.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        /// <summary>
        /// Localizes the list, reapplies the tab page's resource texts, then localizes the editor.
        /// </summary>
        private void laterDoLocalize()
        {
            this.STDPersonPassportOthersControl.Localize(localizeParameters_in);

            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(STDPersonPassportOthersControlTab));
            resources.ApplyResources(this.tabPageSTDPersonPassportOthersControl, "tabPageSTDPersonPassportOthersControl");

            this.STDPersonPassportOthersRowControl_onTab.Localize(localizeParameters_in);

        }
        #endregion

        /// <summary>
        /// Opens the editor for a new row in place of the list; is_new makes the next save finish
        /// the add.
        /// </summary>
        private void STDPersonPassportOthersControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;

            is_new = true;
            is_edit = false;

            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);

            STDPersonPassportOthersControl.Visible = false;
            tabControlMain.Visible = true;

            STDPersonPassportOthersRowControl_onTab.Focus();
        }

        /// <summary>
        /// Opens the editor for an existing row; its saves finish edits on the list.
        /// </summary>
        private void STDPersonPassportOthersControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;

            is_new = false;
            is_edit = true;

            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);

            STDPersonPassportOthersControl.Visible = false;
            tabControlMain.Visible = true;

            STDPersonPassportOthersRowControl_onTab.Focus();
        }

        /// <summary>
        /// View requests take the same path and flags as edit requests; what may be changed is left
        /// to the editor's read-only state.
        /// </summary>
        private void STDPersonPassportOthersControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;

            is_new = false;
            is_edit = true;

            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);

            STDPersonPassportOthersControl.Visible = false;
            tabControlMain.Visible = true;

            STDPersonPassportOthersRowControl_onTab.Focus();
        }


        /// <summary>
        /// Routes the editor's save to the list: the first save after an add completes the add and
        /// clears is_new, so any further save of that row in the same session completes an edit.
        /// </summary>
        private void STDPersonPassportOthersRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            if (is_new)
            {
                STDPersonPassportOthersControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                STDPersonPassportOthersControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Closing the editor clears the current row and flags and shows the list again; the editor
        /// stays initialized for later requests.
        /// </summary>
        private void STDPersonPassportOthersRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;

            is_new = false;
            is_edit = false;

            STDPersonPassportOthersControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Before loading finishes no check runs; afterwards focus cannot leave the page while the
        /// editor reports it cannot change row.
        /// </summary>
        private void tabPageSTDPersonPassportOthersControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_) return;
            if (!STDPersonPassportOthersRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Switching collection returns to the list view, hiding any open editor.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);

            this.STDPersonPassportOthersControl.ChangeRowCollection(rowCollection);

            STDPersonPassportOthersControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Switching row likewise returns to the list view.
        /// </summary>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            base.ChangeRow(row);

            STDPersonPassportOthersControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void STDPersonPassportOthersRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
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
        /// Stacks the list and the tab control in the same fill-docked area, the list visible and
        /// the tab hidden; the list is set for an external row editor, whose start events this
        /// panel handles.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportOthersControlTab));
            this.STDPersonPassportOthersControl = new STDPersonPassportOthersControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageSTDPersonPassportOthersControl = new System.Windows.Forms.TabPage();
            this.tabPageSTDPersonPassportOthersControl.SuspendLayout();
            this.STDPersonPassportOthersRowControl_onTab = new STDPersonPassportOthersRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDPersonPassportOthersControl
            // 
            this.STDPersonPassportOthersControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDPersonPassportOthersControl.Location = new System.Drawing.Point(0, 0);
            this.STDPersonPassportOthersControl.Name = "STDPersonPassportOthersControl";
            this.STDPersonPassportOthersControl.Visible = true;
            this.STDPersonPassportOthersControl.Size = new System.Drawing.Size(518, 258);
            this.STDPersonPassportOthersControl.TabIndex = 0;
            this.STDPersonPassportOthersControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageSTDPersonPassportOthersControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageSTDPersonPassportOthersControl
            // 
            this.tabPageSTDPersonPassportOthersControl.Controls.Add(this.STDPersonPassportOthersRowControl_onTab);
            this.tabPageSTDPersonPassportOthersControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTDPersonPassportOthersControl.Name = "tabPageSTDPersonPassportOthersControl";
            this.tabPageSTDPersonPassportOthersControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTDPersonPassportOthersControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageSTDPersonPassportOthersControl.TabIndex = 0;
            this.tabPageSTDPersonPassportOthersControl.Text = "tabPageSTDPersonPassportOthersControl";
            this.tabPageSTDPersonPassportOthersControl.UseVisualStyleBackColor = true;
            this.tabPageSTDPersonPassportOthersControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDPersonPassportOthersControl_Validating);
            // 
            // STDPersonPassportOthersRowControl_onTab
            // 
            this.STDPersonPassportOthersRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDPersonPassportOthersRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.STDPersonPassportOthersRowControl_onTab.Name = "STDPersonPassportOthersRowControl_onTab";
            this.STDPersonPassportOthersRowControl_onTab.ShowClose = true;
            this.STDPersonPassportOthersRowControl_onTab.ShowSave = true;
            this.STDPersonPassportOthersRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.STDPersonPassportOthersRowControl_onTab.TabIndex = 0;
            // 
            // STDPersonPassportOthersControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDPersonPassportOthersControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "STDPersonPassportOthersControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.STDPersonPassportOthersControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageSTDPersonPassportOthersControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

	}
}
