/*
 * Hosts a row list and a single-row editor in the same area and shows one at a time: the list by
 * default, and the editor on a tab page while a row is being added, edited or viewed. ShowData
 * loads the list either on the calling thread or once on a BackgroundWorker, and OnEnd_Loading
 * marks the control as loaded on the UI thread. The list's OnExternalStartAdd, Edit and View
 * events open the editor, building it on first use and reusing it afterwards. The editor's
 * OnAfterSave event reports the result back to the list as FinishAdd or FinishEdit, and its
 * OnClose event switches back to the list. Localization requested before the child controls exist
 * is stored and applied once they are created.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
    public class IXRIFEN_WORK_DISTRICTControlTab_EDIT : RowCollectionControlBase
    {
        private IXRIFEN_WORK_DISTRICTControlOnTab IXRIFEN_WORK_DISTRICTControl;
        private TabControl tabControlMain;
        private TabPage tabPageIXRIFEN_WORK_DISTRICTControl;
        private IXRIFEN_WORK_DISTRICTRowControl_EDIT IXRIFEN_WORK_DISTRICTRowControl_onTab;
        
        public IXRIFEN_WORK_DISTRICTControlTab_EDIT()
            : this(null, null)
        {
        }
        /// <summary>
        /// Created only on the first unsynchronized ShowData call, so later calls while loading is
        /// still running do not start a second worker.
        /// </summary>
        BackgroundWorker init_worker = null;
        /// <summary>
        /// Becomes true after the editor is first set up by InitTabControls, so later add, edit or
        /// view requests only swap the row through ChangeTabControls.
        /// </summary>
        bool tabControlsInited_ = false;
        /// <summary>
        /// Holds the row last sent to the editor by a start handler and is cleared when the editor
        /// closes.
        /// </summary>
        BELLERIA.BLL.Document.IRow last_row = null;

        /// <summary>
        /// Guards FDInitializeComponents so that controls are built and language events are
        /// subscribed only once.
        /// </summary>
        bool components_created = false;

        private System.ComponentModel.IContainer components = null;

        public IXRIFEN_WORK_DISTRICTControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base()
        {
            // Both fields must be set before FDInitializeComponents, because InitializeComponent
            // passes them to the child controls through the base properties.
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // Without a GUI object manager, or in the designer, only the bare layout is built,
            // with no localization or event wiring.
            if (!this.DesignMode && GUIObjectManager_ != null)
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
                Debug.WriteLine(String.Concat("IXRIFEN_WORK_DISTRICTControlTab_EDIT - controls created"));
                InitializeComponent();
                // Applies any localization that doLocalize stored before the child controls
                // existed.
                if (localizeParameters_in != null)
                    laterDoLocalize();
                
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                // Language changes from either child are passed on as this control's own event.
                IXRIFEN_WORK_DISTRICTControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                
                IXRIFEN_WORK_DISTRICTRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                
                components_created = true;
            }
        }

        void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        bool loaded_ = false;
        public bool Loaded { get { return loaded_; } }

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// When synchronized is true, the list is initialized on the calling thread before the
        /// method returns. When it is false, initialization runs on a BackgroundWorker and the
        /// method returns at once. Once loaded, a call only shows the list again and hides the
        /// editor.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                IXRIFEN_WORK_DISTRICTControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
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
        /// Delegate of method which will be called whan the control is loaded
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// A worker thread does not take on the UI thread's culture, so the interface culture is
        /// set here first; otherwise text and formats loaded by InitFDControls could differ from
        /// the rest of the interface.
        /// </summary>
        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        /// <summary>
        /// May be called from the background loader, so it re-invokes itself on the UI thread
        /// through Invoke, which waits until that call has run, before it touches controls or sets
        /// loaded_.
        /// </summary>
        void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                IXRIFEN_WORK_DISTRICTControlTab_EDIT.OnEndHandler b = new IXRIFEN_WORK_DISTRICTControlTab_EDIT.OnEndHandler(OnEnd_Loading);
                this.Invoke(b, new object[] { });
            }
            else
            {
                IXRIFEN_WORK_DISTRICTRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                // Raises the item-select event only when this control has focus, so a load that
                // finishes in the background does not change the active item.
                if (this.Focused) Rise_OnItemSelect(new GUIEvents.ActiveItemArgument(GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Order matters here. The controls must exist and access rights must be resolved before
        /// the list is initialized with readOnly_. Events must be hooked before ShowData fills the
        /// list. Loading is marked finished last.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
            checkAllows();
            // PathLayouts may or may not end in a backslash; both "Layouts" and "Layouts\" give
            // "Layouts\QUAVEVIA.IXRIFEN_WORK_DISTRICTTabControl_<Mode>_.xml", so the separator is
            // never doubled or missing.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "QUAVEVIA." + "IXRIFEN_WORK_DISTRICTTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + @"\" + "QUAVEVIA." + "IXRIFEN_WORK_DISTRICTTabControl_" + documentControl_.Mode + "_.xml";
            // The list takes its interface texts from the resources of
            // IXRIFEN_WORK_DISTRICTControlTab, not from those of this class.
            IXRIFEN_WORK_DISTRICTControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_WORK_DISTRICTControlTab));
            IXRIFEN_WORK_DISTRICTControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            ((IActiveItem)IXRIFEN_WORK_DISTRICTControl).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            IXRIFEN_WORK_DISTRICTControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(IXRIFEN_WORK_DISTRICTControl_OnExternalStartAdd);
            IXRIFEN_WORK_DISTRICTControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(IXRIFEN_WORK_DISTRICTControl_OnExternalStartEdit);
            IXRIFEN_WORK_DISTRICTControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(IXRIFEN_WORK_DISTRICTControl_OnExternalStartView);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            IXRIFEN_WORK_DISTRICTControl.ShowData();
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Runs on the first add, edit or view request. It binds the editor to the row and
        /// subscribes to its select, language, close and save events before marking
        /// tabControlsInited_.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();
            checkAllows();
            IXRIFEN_WORK_DISTRICTRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_WORK_DISTRICTControlTab));
            IXRIFEN_WORK_DISTRICTRowControl_onTab.ParentRowCollectionControl = this;
            IXRIFEN_WORK_DISTRICTRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            ((IActiveItem)IXRIFEN_WORK_DISTRICTRowControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            IXRIFEN_WORK_DISTRICTRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(IXRIFEN_WORK_DISTRICTRowControl_onTab_OnLanguageChanged);
            IXRIFEN_WORK_DISTRICTRowControl_onTab.OnClose += new EventHandler(IXRIFEN_WORK_DISTRICTRowControl_onTab_OnClose);
            IXRIFEN_WORK_DISTRICTRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(IXRIFEN_WORK_DISTRICTRowControl_onTab_OnAfterSave);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        /// <summary>
        /// Reuses the editor that is already set up for another row, taking the read-only state
        /// from the base property, and brings its tab page to the front.
        /// </summary>
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            IXRIFEN_WORK_DISTRICTRowControl_onTab.ChangeRow(row, base.ReadOnly);
            tabControlMain.SelectedTab = tabPageIXRIFEN_WORK_DISTRICTControl;
        }

        /// <summary>
        /// Looks up the access entry only while currentAllows is still null, and keeps it once it
        /// is found. A collection without edit rights turns readOnly_ on, but an entry can never
        /// turn an existing read-only state off. Returns whether an entry is now known.
        /// </summary>
        bool checkAllows()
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
            else
                return false;
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// The parameters are always stored. They are applied at once only if the child controls
        /// already exist; otherwise FDInitializeComponents applies them later.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {            
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }

        /// <summary>
        /// Reads localizeParameters_in, so it must be called only after that field has been set.
        /// </summary>
        void laterDoLocalize()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IXRIFEN_WORK_DISTRICTControlTab));
            IXRIFEN_WORK_DISTRICTControl.Localize(localizeParameters_in);
            // The tab page caption comes from the IXRIFEN_WORK_DISTRICTControlTab resources under
            // the page's own name.
            resources.ApplyResources(tabPageIXRIFEN_WORK_DISTRICTControl, "tabPageIXRIFEN_WORK_DISTRICTControl");
            IXRIFEN_WORK_DISTRICTRowControl_onTab.Localize(localizeParameters_in);
        }

        /// <summary>
        /// Mark whether the editor is showing a row being added or an existing one, which decides
        /// how a save is reported back to the list.
        /// </summary>
        bool is_new = false;
        bool is_edit = false;

        private void IXRIFEN_WORK_DISTRICTControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            IXRIFEN_WORK_DISTRICTControl.Visible = false;
            tabControlMain.Visible = true;
            IXRIFEN_WORK_DISTRICTRowControl_onTab.Focus();
        }

        private void IXRIFEN_WORK_DISTRICTControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            IXRIFEN_WORK_DISTRICTControl.Visible = false;
            tabControlMain.Visible = true;
            IXRIFEN_WORK_DISTRICTRowControl_onTab.Focus();
        }

        /// <summary>
        /// Sets the same flags as an edit request, so saving a viewed row is reported to the list
        /// as FinishEdit.
        /// </summary>
        private void IXRIFEN_WORK_DISTRICTControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            IXRIFEN_WORK_DISTRICTControl.Visible = false;
            tabControlMain.Visible = true;
            IXRIFEN_WORK_DISTRICTRowControl_onTab.Focus();
        }

        /// <summary>
        /// A new row is reported once through FinishAdd, and is_new is then cleared. For example,
        /// if a new row is saved twice, the first save calls FinishAdd and the second calls
        /// FinishEdit.
        /// </summary>
        private void IXRIFEN_WORK_DISTRICTRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            if (is_new)
            {
                IXRIFEN_WORK_DISTRICTControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
                is_new = false;
            }
            else
                IXRIFEN_WORK_DISTRICTControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
        }

        /// <summary>
        /// Clears the editing state and switches back to the list. The editor stays set up for
        /// reuse.
        /// </summary>
        private void IXRIFEN_WORK_DISTRICTRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            IXRIFEN_WORK_DISTRICTControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Before loading finishes, leaving the tab page is never blocked. After that, it is
        /// cancelled whenever the editor reports that its current row cannot be left.
        /// </summary>
        private void tabPageIXRIFEN_WORK_DISTRICTControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_)
                return;
            if (!IXRIFEN_WORK_DISTRICTRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// A new collection always brings the list back into view, hiding any open editor.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            IXRIFEN_WORK_DISTRICTControl.ChangeRowCollection(rowCollection);
            IXRIFEN_WORK_DISTRICTControl.Visible = true;
            tabControlMain.Visible = false;
        }
        /// <summary>
        /// Only the base row changes here; the editor's row is left as it is, and the list is shown
        /// again.
        /// </summary>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            base.ChangeRow(row);
            IXRIFEN_WORK_DISTRICTControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void IXRIFEN_WORK_DISTRICTRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vynucene posunuty komponent

        /// <summary>
        /// Both children fill the same area: the list starts visible and the tab control starts
        /// hidden, and the two are switched by toggling Visible. ExternalRowEditor is set on the
        /// list, and this class handles its OnExternalStart events.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_WORK_DISTRICTControlTab_EDIT));
            this.IXRIFEN_WORK_DISTRICTControl = new BELLERIA.GUI.Win.Objects.QUAVEVIA.IXRIFEN_WORK_DISTRICTControlOnTab(base.GUIObjectManager, base.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageIXRIFEN_WORK_DISTRICTControl = new System.Windows.Forms.TabPage();
            this.tabPageIXRIFEN_WORK_DISTRICTControl.SuspendLayout();
            this.IXRIFEN_WORK_DISTRICTRowControl_onTab = new BELLERIA.GUI.Win.Objects.QUAVEVIA.IXRIFEN_WORK_DISTRICTRowControl_EDIT(base.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            this.IXRIFEN_WORK_DISTRICTControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IXRIFEN_WORK_DISTRICTControl.Location = new System.Drawing.Point(0, 0);
            this.IXRIFEN_WORK_DISTRICTControl.Name = "IXRIFEN_WORK_DISTRICTControl";
            this.IXRIFEN_WORK_DISTRICTControl.Visible = true;
            this.IXRIFEN_WORK_DISTRICTControl.Size = new System.Drawing.Size(518, 258);
            this.IXRIFEN_WORK_DISTRICTControl.TabIndex = 0;
            this.IXRIFEN_WORK_DISTRICTControl.ExternalRowEditor = true;
            this.tabControlMain.Controls.Add(this.tabPageIXRIFEN_WORK_DISTRICTControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            this.tabPageIXRIFEN_WORK_DISTRICTControl.Controls.Add(this.IXRIFEN_WORK_DISTRICTRowControl_onTab);
            this.tabPageIXRIFEN_WORK_DISTRICTControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageIXRIFEN_WORK_DISTRICTControl.Name = "tabPageIXRIFEN_WORK_DISTRICTControl";
            this.tabPageIXRIFEN_WORK_DISTRICTControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIXRIFEN_WORK_DISTRICTControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageIXRIFEN_WORK_DISTRICTControl.TabIndex = 0;
            this.tabPageIXRIFEN_WORK_DISTRICTControl.Text = "tabPageIXRIFEN_WORK_DISTRICTControl";
            this.tabPageIXRIFEN_WORK_DISTRICTControl.UseVisualStyleBackColor = true;
            this.tabPageIXRIFEN_WORK_DISTRICTControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageIXRIFEN_WORK_DISTRICTControl_Validating);
            this.IXRIFEN_WORK_DISTRICTRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IXRIFEN_WORK_DISTRICTRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.IXRIFEN_WORK_DISTRICTRowControl_onTab.Name = "IXRIFEN_WORK_DISTRICTRowControl_onTab";
            this.IXRIFEN_WORK_DISTRICTRowControl_onTab.ShowClose = true;
            this.IXRIFEN_WORK_DISTRICTRowControl_onTab.ShowSave = true;
            this.IXRIFEN_WORK_DISTRICTRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.IXRIFEN_WORK_DISTRICTRowControl_onTab.TabIndex = 0;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.IXRIFEN_WORK_DISTRICTControl);
            base.Controls.Add(this.tabControlMain);
            base.Name = "IXRIFEN_WORK_DISTRICTControlTab_EDIT";
            base.Size = new System.Drawing.Size(518, 258);
            this.IXRIFEN_WORK_DISTRICTControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageIXRIFEN_WORK_DISTRICTControl.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        #endregion Vynucene posunuty komponent
        /// <summary>
        /// Access entry for this collection, resolved lazily by checkAllows and kept once found.
        /// </summary>
        GUIRowCollectionAccess currentAllows = null;
    }
}
