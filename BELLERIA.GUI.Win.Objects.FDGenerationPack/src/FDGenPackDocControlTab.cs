/*
 * Shows a grid of FDGenPackDoc rows and, in its place, a tab page holding a single-row editor; the
 * two are swapped by toggling visibility. The constructor builds the child controls unless it runs
 * in design mode or has no GUI object manager. ShowData fills the grid either on the calling
 * thread or on a BackgroundWorker, and OnEnd_Loading then marks the control loaded on the UI
 * thread. When the grid asks for an external add, edit or view, the editor is initialized on first
 * use or retargeted afterwards, and its save and close events feed the result back to the grid and
 * restore it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win.Objects.FDGenerationPack
{
    /// <summary>
    /// Контрол таблицы объектов FDGenPackDoc с закладкой
    /// </summary>
    public class FDGenPackDocControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
    {
        /// <summary>
        /// Контрол таблицы объектов FDGenPackDoc
        /// </summary>
        private FDGenPackDocControlOnTab FDGenPackDocControl;

        /// <summary>
        /// Created on the first unsynchronized ShowData and never reset, so a second asynchronous
        /// request while it exists starts nothing.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Set by InitTabControls so the editor's Init and event subscriptions run once; later rows
        /// go through ChangeTabControls.
        /// </summary>
        private bool tabControlsInited_ = false;
        /// <summary>
        /// Row most recently handed to the editor; cleared when the editor closes.
        /// </summary>
        private IRow last_row = null;
        private TabControl tabControlMain;
        private TabPage tabPageFDGenPackDocControl;

        public FDGenPackDocControlTab()
            :this(null, null)
        {
        }

        public delegate void OnEndHandler();

        private FDGenPackDocRowControl FDGenPackDocRowControl_onTab;       

        /// <summary>
        /// Guards FDInitializeComponents so InitializeComponent and the language subscriptions
        /// happen once, whichever of the constructor, InitFDControls or InitTabControls gets there
        /// first.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Holds the latest localization request so it can be replayed once child controls exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        private bool loaded_ = false;

        /// <summary>
        /// Контрол был инициализирован? (если данные не показывались, то нет)
        /// </summary>
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }

        /// <summary>
        /// Rights for this collection, cached on first successful lookup in checkAllows.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;

        public FDGenPackDocControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // With a manager outside design mode the full setup, including localization and event
            // wiring, runs; otherwise only the designer layout is built.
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
                System.Diagnostics.Debug.WriteLine("FDGenPackDocControlTab - controls created");
                InitializeComponent();
                // A localization request that arrived before the controls existed was only stored
                // by doLocalize; it is applied here.
                if (localizeParameters_in != null) laterDoLocalize();
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                FDGenPackDocControl.OnLanguageChanged += Control_OnLanguageChanged;
                FDGenPackDocRowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;
                
                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Показать таблицу FDGenPackDoc с закладками
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Показать таблицу FDGenPackDoc с закладками
        /// </summary>
        public void ShowData(bool synchronized)
        {
            // After loading, showing data just returns from the editor view to the grid.
            if (loaded_)
            {
                FDGenPackDocControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else
                if (synchronized)
                {
                    InitFDControls();
                }
                else
                {
                    if (init_worker == null)
                    {
                        init_worker = new System.ComponentModel.BackgroundWorker();
                        init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                        // The worker runs InitFDControls off the UI thread; OnEnd_Loading marshals
                        // the final step back.
                        init_worker.RunWorkerAsync();
                    }
                }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A worker thread does not take the UI culture, so it is copied from Manager before
            // anything is built or localized.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        private void OnEnd_Loading()
        {
            // When reached from the background worker, the method re-enters itself on the UI
            // thread through Invoke.
            if (InvokeRequired)
            {
                OnEndHandler c = new OnEndHandler(OnEnd_Loading);
                Invoke(c, null);
            }
            else
            {
                FDGenPackDocRowControl_onTab.Visible = true;
                
                // Setting this makes later ShowData calls skip initialization and makes the tab
                // page's Validating check active.
                loaded_ = true;
                this.Refresh();
                // Announces this control as the active item only if it already has focus.
                if (this.Focused) Rise_OnItemSelect(new GUIEvents.ActiveItemArgument(GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {
            FDInitializeComponents();
            // Runs before the grid is initialized because it may switch readOnly_ on, and
            // readOnly_ is passed to Init.
            checkAllows();
            // Adds a backslash only when PathLayouts lacks one, e.g. "D:\layouts" and Mode "M"
            // give "D:\layouts\FDGenerationPack.FDGenPackDocTabControl_M_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ? manager_.SessionInfo.PathLayouts + "FDGenerationPack.FDGenPackDocTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + @"\" + "FDGenerationPack.FDGenPackDocTabControl_" + documentControl_.Mode + "_.xml";

            FDGenPackDocControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDGenPackDocControlTab));
            // ExternalRowEditor is set in InitializeComponent, so the grid raises the
            // OnExternalStart events below instead of editing rows itself.
            FDGenPackDocControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            FDGenPackDocControl.OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            FDGenPackDocControl.OnExternalStartAdd += new GUIEvents.RowEventHandler(FDGenPackDocControl_OnExternalStartAdd);
            FDGenPackDocControl.OnExternalStartEdit += new GUIEvents.RowEventHandler(FDGenPackDocControl_OnExternalStartEdit);
            FDGenPackDocControl.OnExternalStartView += new GUIEvents.RowEventHandler(FDGenPackDocControl_OnExternalStartView);

            Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            FDGenPackDocControl.ShowData();

            // Locks on this instance around the completion step.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();
            checkAllows();

            FDGenPackDocRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDGenPackDocControlTab));
            // Gives the editor a reference back to this container before Init.
            FDGenPackDocRowControl_onTab.ParentRowCollectionControl = this;
            FDGenPackDocRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            FDGenPackDocRowControl_onTab.OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            FDGenPackDocRowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(FDGenPackDocRowControl_onTab_OnLanguageChanged);
            FDGenPackDocRowControl_onTab.OnClose += new EventHandler(FDGenPackDocRowControl_onTab_OnClose);
            FDGenPackDocRowControl_onTab.OnAfterSave += new GUIEvents.RowEventHandler(FDGenPackDocRowControl_onTab_OnAfterSave);

            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;
            // Also marks the control loaded, so opening the editor counts as initialization.
            OnEnd_Loading();
        }

        private void ChangeTabControls(IRow row)
        {
            FDGenPackDocRowControl_onTab.ChangeRow(row, ReadOnly);
            // Brings the editor page to the front for the new row.
            tabControlMain.SelectedTab = tabPageFDGenPackDocControl;
        }

        /// <summary>
        /// Проанализировать права на объекты
        /// </summary>
        /// <returns></returns>
        private bool checkAllows()
        {
            // The lookup runs only until rights are found; once cached, later calls return at
            // once.
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        // Rights can only make the control read-only; an explicit read-only
                        // setting is never lifted here.
                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
            }
            // True when rights for this collection were found.
            if (currentAllows != null) return true; else return false;
        }

        /// <summary>
        /// Tells OnAfterSave whether the editor was opened for a new row, choosing FinishAdd over
        /// FinishEdit.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        private void Piece_OnItemSelect(object sender, GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        #region ILocalizableControl Members

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The parameters are always stored, but applied immediately only when the child
            // controls exist.
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDGenPackDocControlTab));
            FDGenPackDocControl.Localize(localizeParameters_in);
            // Only the tab page caption comes from this class's resources; the grid and editor
            // localize themselves.
            resources.ApplyResources(tabPageFDGenPackDocControl, "tabPageFDGenPackDocControl");
            FDGenPackDocRowControl_onTab.Localize(localizeParameters_in);
        }

        #endregion

        private void FDGenPackDocControl_OnExternalStartAdd(object sender, GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            // The first request initializes the editor with this row; later ones swap the row in.
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            // Hides the grid and shows the tab control holding the editor.
            FDGenPackDocControl.Visible = false;
            tabControlMain.Visible = true;
            FDGenPackDocRowControl_onTab.Focus();
        }

        private void FDGenPackDocControl_OnExternalStartEdit(object sender, GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            FDGenPackDocControl.Visible = false;
            tabControlMain.Visible = true;
            FDGenPackDocRowControl_onTab.Focus();
        }

        private void FDGenPackDocControl_OnExternalStartView(object sender, GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            // Viewing sets the same flags as editing, so a save after viewing reaches FinishEdit.
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            FDGenPackDocControl.Visible = false;
            tabControlMain.Visible = true;
            FDGenPackDocRowControl_onTab.Focus();
        }

        private void FDGenPackDocRowControl_onTab_OnAfterSave(object sender, GUIEvents.RowEventArgument e)
        {
            // Any save after an add reports FinishAdd and then clears the flag, so a second save
            // of the same row reports FinishEdit.
            if (is_new)
            {
                FDGenPackDocControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                FDGenPackDocControl.FinishEdit(e.Row, DialogResult.OK);
        }

        private void FDGenPackDocRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Closing drops the row and flags and puts the grid back in view.
            last_row = null;
            is_new = false;
            is_edit = false;
            FDGenPackDocControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageFDGenPackDocControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_) return;
            // Keeps focus on the tab page when the editor refuses to let go of its current row.
            if (!FDGenPackDocRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }


        #region IRowCollectionControlBase interface members

        /// <summary>
        /// A new collection is passed to the grid and the view returns to it, leaving any open
        /// editor hidden.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            FDGenPackDocControl.ChangeRowCollection(rowCollection);
            FDGenPackDocControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Changing the row also returns to the grid view.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            FDGenPackDocControl.Visible = true;
            tabControlMain.Visible = false;
        }

        #endregion

        private IContainer components = null;

        private void FDGenPackDocRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; child controls are released by the
            // base Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDGenPackDocControlTab));
            this.FDGenPackDocControl = new FDGenPackDocControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new TabControl();
            this.tabPageFDGenPackDocControl = new TabPage();
            this.tabPageFDGenPackDocControl.SuspendLayout();
            this.FDGenPackDocRowControl_onTab = new FDGenPackDocRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDGenPackDocControl
            // 
            this.FDGenPackDocControl.Dock = DockStyle.Fill;
            this.FDGenPackDocControl.Location = new System.Drawing.Point(0, 0);
            this.FDGenPackDocControl.Name = "FDGenPackDocControl";
            this.FDGenPackDocControl.Visible = true;
            this.FDGenPackDocControl.Size = new System.Drawing.Size(518, 258);
            this.FDGenPackDocControl.TabIndex = 0;
            this.FDGenPackDocControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageFDGenPackDocControl);
            this.tabControlMain.Dock = DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageFDGenPackDocControl
            // 
            this.tabPageFDGenPackDocControl.Controls.Add(this.FDGenPackDocRowControl_onTab);
            this.tabPageFDGenPackDocControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageFDGenPackDocControl.Name = "tabPageFDGenPackDocControl";
            this.tabPageFDGenPackDocControl.Padding = new Padding(3);
            this.tabPageFDGenPackDocControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageFDGenPackDocControl.TabIndex = 0;
            this.tabPageFDGenPackDocControl.Text = "tabPageFDGenPackDocControl";
            this.tabPageFDGenPackDocControl.UseVisualStyleBackColor = true;
            this.tabPageFDGenPackDocControl.Validating += new CancelEventHandler(this.tabPageFDGenPackDocControl_Validating);
            // 
            // FDGenPackDocRowControl_onTab
            // 
            this.FDGenPackDocRowControl_onTab.Dock = DockStyle.Fill;
            this.FDGenPackDocRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FDGenPackDocRowControl_onTab.Name = "FDGenPackDocRowControl_onTab";
            this.FDGenPackDocRowControl_onTab.ShowClose = true;
            this.FDGenPackDocRowControl_onTab.ShowSave = true;
            this.FDGenPackDocRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FDGenPackDocRowControl_onTab.TabIndex = 0;
            // 
            // FDGenPackDocControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDGenPackDocControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FDGenPackDocControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.FDGenPackDocControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageFDGenPackDocControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
