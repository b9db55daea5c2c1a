/*
 * A user control that shows a list of journal columns and swaps it for a tab control when the list
 * asks to add, edit or view a row. The tab control holds a single-row editor and a tab with that
 * row's column sources. Child controls are built only when a GUI object manager is supplied, and
 * ShowData then initializes the list either on the calling thread or on a BackgroundWorker.
 * OnEnd_Loading marshals back to the UI thread to mark the control loaded. The editor and the
 * sources tab are set up on first use and afterwards only pointed at another row, with last_row,
 * is_new and is_edit as shared state.
 */
using System;
using System.ComponentModel;

using System.Diagnostics;
using System.Drawing;
using System.Threading;

using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.ObjectRights;
using BELLERIA.BLL.Objects.FDJournal;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDJournal
{
    public class JournalColumnControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Created once; a later asynchronous ShowData call while this field is set starts no
        /// second worker.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;
        /// <summary>
        /// Set by InitTabControls; afterwards the start-add, start-edit and start-view handlers
        /// only call ChangeTabControls, so the editor's events are wired once.
        /// </summary>
        private bool tabControlsInited_ = false;
        private JournalColumnControlOnTab JournalColumnControl;

        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageJournalColumnControl;
        private JournalColumnRowControl JournalColumnRowControl_onTab;
        private System.Windows.Forms.TabPage tabPageJColumnSource;
        private JColumnSourceControlTab JColumnSourceControl_onTab;

        /// <summary>
        /// Row currently open in the editor; read when the sources tab is entered and cleared when
        /// the editor closes.
        /// </summary>
        private IRow last_row = null;
        public delegate void OnEndHandler();

        public JournalColumnControlTab() : this(null, null)
        {
        }

        /// <summary>
        /// Outside design mode with a manager, controls are built through FDInitializeComponents
        /// with localization and event wiring; otherwise only the bare layout is created.
        /// </summary>
        public JournalColumnControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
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
        
        /// <summary>
        /// Guards against building child controls twice, since the constructor, InitFDControls and
        /// InitTabControls all call FDInitializeComponents.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Last parameters passed to doLocalize, kept until the child controls exist and can
        /// receive them.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("JournalColumnControlTab - controls created");

                // Create controls
                InitializeComponent();
                // Applies a localization that arrived through doLocalize before the child controls
                // existed.
                if (localizeParameters_in != null) laterDoLocalize();
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                // Language changes from all three child controls are re-raised as this control's
                // own event.
                JournalColumnControl.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                JournalColumnRowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                JColumnSourceControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }
        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        
        public bool Loaded {get {return loaded_;}}
        private bool loaded_ = false;

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Once loaded, a further call skips initialization and only switches back to the list
        /// view, hiding any open editor.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                JournalColumnControl.Visible = true;
                tabControlMain.Visible = false;
                return;
            }

            if (synchronized)
            {
                this.InitFDControls();
            } 
            else
            {
                if (this.init_worker == null)
                {
                    this.init_worker = new BackgroundWorker();
                    this.init_worker.DoWork += new DoWorkEventHandler(this.init_worker_DoWork);
                    this.init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread is given the interface culture before initialization, so resource
            // lookups and formatting match the UI thread.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        /// <summary>
        /// When called from the worker thread, it re-invokes itself synchronously on the UI thread
        /// through the OnEndHandler delegate before touching controls. It then reports this control
        /// as the active item if it has focus.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                JournalColumnControlTab.OnEndHandler c = new JournalColumnControlTab.OnEndHandler(OnEnd_Loading);
                this.Invoke(c, new object[] {});
                return;
            }
            JournalColumnRowControl_onTab.Visible = true;
            loaded_ = true;
            Refresh();
            if (Focused)    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }

        private void InitFDControls()
        {   
            FDInitializeComponents();   
            checkAllows();
            // A backslash is inserted only when PathLayouts lacks one, so both "C:\L" and "C:\L\"
            // give "C:\L\FDJournal.JournalColumnTabControl_<mode>_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
              manager_.SessionInfo.PathLayouts + "FDJournal.JournalColumnTabControl_" + documentControl_.Mode + "_.xml" :
              manager_.SessionInfo.PathLayouts + @"\FDJournal.JournalColumnTabControl_" + documentControl_.Mode + "_.xml";
            JournalColumnControl.InterfaceResourceSet = new ComponentResourceManager(typeof(JournalColumnControlTab));
            // checkAllows runs first so readOnly_ already reflects the edit right when it is
            // passed to the list.
            JournalColumnControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            JournalColumnControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            JournalColumnControl.OnExternalStartAdd += new RowEventHandler(JournalColumnControl_OnExternalStartAdd);
            JournalColumnControl.OnExternalStartEdit += new RowEventHandler(JournalColumnControl_OnExternalStartEdit);
            JournalColumnControl.OnExternalStartView += new RowEventHandler(JournalColumnControl_OnExternalStartView);
            this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            JournalColumnControl.ShowData();
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// First-time setup of the row editor for the given row. It wires the editor's select,
        /// language, close and after-save events and ends with OnEnd_Loading.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();
            checkAllows();
            JournalColumnRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(JournalColumnControlTab));
            JournalColumnRowControl_onTab.ParentRowCollectionControl = this;
            JournalColumnRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            JournalColumnRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            JournalColumnRowControl_onTab.OnLanguageChanged +=new LanguageChanged(JournalColumnRowControl_onTab_OnLanguageChanged);
            JournalColumnRowControl_onTab.OnClose += new EventHandler(JournalColumnRowControl_onTab_OnClose);
            JournalColumnRowControl_onTab.OnAfterSave += new RowEventHandler(JournalColumnRowControl_onTab_OnAfterSave);
            this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        private bool JColumnSourceTabInited = false;
        /// <summary>
        /// Sets up the sources list for the row's JColumnSourceCollection and gives it its own
        /// layout file, built the same way as in InitFDControls. The row must be a JournalColumn
        /// for the cast.
        /// </summary>
        private void InitJColumnSourceTab(IRow row)
        {
            JColumnSourceControl_onTab.SettingsFile = 
              manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
                manager_.SessionInfo.PathLayouts + "FDJournal.JColumnSourceOnTab_" + documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + @"\FDJournal.JColumnSourceOnTab_" + documentControl_.Mode + "_.xml";
            JColumnSourceControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(JColumnSourceControlTab));
            JColumnSourceControl_onTab.TypeName = "JColumnSource";
            JColumnSourceControl_onTab.Init(guiManager_, ((JournalColumn)row).JColumnSourceCollection, documentControl_, readOnly_, immediatelySave_);
            JColumnSourceControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            // For a new synthetic row, the tab's state follows whether the row returned by
            // GetLocalized is new. Any other row enables the tab only when it is not new, so
            // sources open only for a saved column.
            if (row.IsNew && row.IsSynthetic)
            {
                IRow new_row = row.GetLocalized(string.Empty);
                tabPageJColumnSource.Enabled = !new_row.IsNew;
            }
            else
                tabPageJColumnSource.Enabled = !row.IsNew;
            
            JColumnSourceTabInited = true;
        }
        /// <summary>
        /// Points an already initialized sources list at another row's collection without rewiring
        /// events, using the same enabling rule as InitJColumnSourceTab.
        /// </summary>
        private void ChangeJColumnSourceTab(IRow row)
        {
            JColumnSourceControl_onTab.ChangeRowCollection(((JournalColumn)row).JColumnSourceCollection);
            if (row.IsNew && row.IsSynthetic)
            {
                IRow new_row =row.GetLocalized(string.Empty);
                tabPageJColumnSource.Enabled = !new_row.IsNew;
            }
            else
                tabPageJColumnSource.Enabled = !row.IsNew;
        }

        /// <summary>
        /// Reuses the editor for another row and always reselects the first tab, so each opened row
        /// starts on its own fields.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            JournalColumnRowControl_onTab.ChangeRow(row, this.ReadOnly);
            tabControlMain.SelectedTab = tabPageJournalColumnControl;
        }

        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// Looks up access rights once and caches them. readOnly_ can be switched on here but never
        /// back off. With no document control or no entry it returns false, and the next call
        /// retries because the cache is still null.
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
                            readOnly_ =  !currentAllows.AllowEdit;
                        }
                    }
                }
            }
            if (currentAllows != null) return true;
            return false;
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Stores the parameters and applies them at once only if the child controls already exist;
        /// otherwise FDInitializeComponents applies them after creation.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }
        
        private void laterDoLocalize()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(JournalColumnControlTab));
            JournalColumnControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageJournalColumnControl, "tabPageJournalColumnControl");
            JournalColumnRowControl_onTab.Localize(localizeParameters_in);
            this.JColumnSourceControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageJColumnSource, "tabPageJColumnSource");
        }

        /// <summary>
        /// is_new decides whether a save finishes an add or an edit in the list; is_edit is set and
        /// cleared alongside it.
        /// </summary>
        bool is_new = false;
        bool is_edit = false;

        private void JournalColumnControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            JournalColumnControl.Visible = false;
            tabControlMain.Visible = true;
            JournalColumnRowControl_onTab.Focus();
        }

        private void JournalColumnControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            JournalColumnControl.Visible = false;
            tabControlMain.Visible = true;
            JournalColumnRowControl_onTab.Focus();
        }

        /// <summary>
        /// Viewing sets the same flags as editing, so a save made from a viewed row finishes as an
        /// edit.
        /// </summary>
        private void JournalColumnControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            JournalColumnControl.Visible = false;
            tabControlMain.Visible = true;
            JournalColumnRowControl_onTab.Focus();
        }

        /// <summary>
        /// The first save of a new row enables the sources tab and completes the list's pending
        /// add. Clearing is_new makes later saves of the same row finish as edits.
        /// </summary>
        private void JournalColumnRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                tabPageJColumnSource.Enabled = true;
                JournalColumnControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                JournalColumnControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Resets the shared row state and returns to the list; no FinishAdd or FinishEdit is sent
        /// from here.
        /// </summary>
        private void JournalColumnRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            JournalColumnControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// The first visit initializes the sources list and later visits retarget it to last_row.
        /// Either way it then loads its data and takes focus.
        /// </summary>
        private void tabPageJColumnSource_Enter(object sender, EventArgs e)
        {
            if (JColumnSourceTabInited && JColumnSourceControl_onTab.Initialized)
                ChangeJColumnSourceTab(last_row);
            else
                InitJColumnSourceTab(last_row);
            JColumnSourceControl_onTab.ShowData(true);
            JColumnSourceControl_onTab.Focus();
        }

        private void tabPageJournalColumnControl_Validating(object sender, CancelEventArgs e)
        {
            // Before loading finishes, validation is skipped. Afterwards, leaving the editor tab
            // is cancelled while the editor's CanChangeRow returns false.
            if (!loaded_) return;
            if (!JournalColumnRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        /// <summary>
        /// Clicking the already selected sources tab raises no Enter, so the enter logic is rerun
        /// here to reload the sources.
        /// </summary>
        private void tabControlMain_Click(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedTab.Equals(this.tabPageJColumnSource))
            {
                tabPageJColumnSource_Enter(sender, e);
            }
        }

        /// <summary>
        /// Passes the new collection to the list and closes the editor view; last_row and the
        /// add/edit flags keep their values.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            JournalColumnControl.ChangeRowCollection(rowCollection);
            JournalColumnControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// After the base class takes the row, the list view is shown again and any open editor is
        /// hidden.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);

            JournalColumnControl.Visible = true;
            tabControlMain.Visible = false;
        }
        
        private void JournalColumnRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
                        
        private IContainer components = null;
        /// <summary>
        /// The list and the tab control are both docked to fill the same parent, and their Visible
        /// flags decide which one shows; the tab control starts hidden. ExternalRowEditor is set on
        /// both lists, and the list's OnExternalStart events are what open the editor here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalColumnControlTab));
            this.JournalColumnControl = new JournalColumnControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageJournalColumnControl = new System.Windows.Forms.TabPage();
            this.tabPageJColumnSource = new System.Windows.Forms.TabPage();
            this.JColumnSourceControl_onTab = new JColumnSourceControlTab(this.GUIObjectManager, this.DocumentControl);
            this.JournalColumnRowControl_onTab = new JournalColumnRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.tabPageJournalColumnControl.SuspendLayout();
            this.tabPageJColumnSource.SuspendLayout();
            this.SuspendLayout();
            // 
            // JournalColumnControl
            // 
            
            this.JournalColumnControl.Dock = DockStyle.Fill;
            this.JournalColumnControl.Location = new System.Drawing.Point(0, 0);
            this.JournalColumnControl.Name = "JournalColumnControl";
            this.JournalColumnControl.Visible = true;
            this.JournalColumnControl.Size = new System.Drawing.Size(518, 258);
            this.JournalColumnControl.TabIndex = 0;
            this.JournalColumnControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageJournalColumnControl);
            this.tabControlMain.Controls.Add(this.tabPageJColumnSource);
            this.tabControlMain.Dock = DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageJournalColumnControl
            // 
            this.tabPageJournalColumnControl.Controls.Add(this.JournalColumnRowControl_onTab);
            this.tabPageJournalColumnControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageJournalColumnControl.Name = "tabPageJournalColumnControl";
            this.tabPageJournalColumnControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageJournalColumnControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageJournalColumnControl.TabIndex = 0;
            this.tabPageJournalColumnControl.Text = "tabPageJournalColumnControl";
            this.tabPageJournalColumnControl.UseVisualStyleBackColor = true;
            this.tabPageJournalColumnControl.Validating += new CancelEventHandler(tabPageJournalColumnControl_Validating);
            // 
            // tabPageJColumnSource
            // 
            this.tabPageJColumnSource.Controls.Add(this.JColumnSourceControl_onTab);
            this.tabPageJColumnSource.Location = new System.Drawing.Point(4, 22);
            this.tabPageJColumnSource.Name = "tabPageJColumnSource";
            this.tabPageJColumnSource.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageJColumnSource.Size = new System.Drawing.Size(510, 232);
            this.tabPageJColumnSource.TabIndex = 1;
            this.tabPageJColumnSource.Text = "tabPageJColumnSource";
            this.tabPageJColumnSource.UseVisualStyleBackColor = true;
            this.tabPageJColumnSource.Enter += new System.EventHandler(this.tabPageJColumnSource_Enter);
            // 
            // JournalColumnRowControl_onTab
            // 
            this.JournalColumnRowControl_onTab.Dock = DockStyle.Fill;
            this.JournalColumnRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.JournalColumnRowControl_onTab.Name = "JournalColumnRowControl_onTab";
            this.JournalColumnRowControl_onTab.ShowClose = true;
            this.JournalColumnRowControl_onTab.ShowSave = true;
            this.JournalColumnRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.JournalColumnRowControl_onTab.TabIndex = 0;
            // 
            // JColumnSourceControl_onTab
            // 
            this.JColumnSourceControl_onTab.Dock = DockStyle.Fill;
            this.JColumnSourceControl_onTab.ExternalRowEditor = true;
            this.JColumnSourceControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.JColumnSourceControl_onTab.Name = "JColumnSourceControl_onTab";
            this.JColumnSourceControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.JColumnSourceControl_onTab.TabIndex = 0;
            // 
            // JournalColumnControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.JournalColumnControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "JournalColumnControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.JournalColumnControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageJournalColumnControl.ResumeLayout(false);
            this.tabPageJColumnSource.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    } 
}
