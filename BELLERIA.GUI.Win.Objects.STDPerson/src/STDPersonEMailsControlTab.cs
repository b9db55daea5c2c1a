/*
 * Shows a person's e-mail rows as a list, and swaps in a tabbed single-row editor when the list
 * asks to add, edit or view a row. The list and the tab control fill the same area, and the code
 * keeps one of them visible at a time. Loading runs either on the calling thread or once on a
 * BackgroundWorker, and it finishes on the UI thread in OnEnd_Loading. The row editor is set up
 * the first time the list requests it and is reused for every later row. After a save, the list is
 * told to finish the add or the edit, depending on is_new.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using System.Threading;

using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources;
using BELLERIA.GUI.GUIEvents;

using D = BELLERIA.BLL.Document;
using W = BELLERIA.GUI.Win;

using SD = System.Drawing;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.STDPerson
{
    /// <summary>
    /// <para title="ru">ƒл€ отображени€ колонки STDPersonEMails</para>
    /// <para title="en">Element for visualization of STDPersonEMails</para>
    /// </summary>
    public class STDPersonEMailsControlTab : W.RowCollectionControlBase
    {
        /// <summary>
        /// The list view; it is visible whenever the editor tab is not.
        /// </summary>
        private STDPersonEMailsControlOnTab STDPersonEMailsControl;
        private System.Windows.Forms.TabControl tabControlMain;
        /// <summary>
        /// The single tab page that hosts the row editor; its Validating handler can refuse a
        /// change of focus.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageSTDPersonEMailsControl;
        /// <summary>
        /// The row editor. It is created in InitializeComponent but only set up in InitTabControls,
        /// on the first add, edit or view request.
        /// </summary>
        private STDPersonEMailsRowControl STDPersonEMailsRowControl_onTab;

        /// <summary>
        /// Created on the first asynchronous ShowData call and never reset, so the background load
        /// starts at most once.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;
        /// <summary>
        /// False until InitTabControls has run. It decides whether a request sets up the editor or
        /// only switches its row.
        /// </summary>
        private bool tabControlsInited_ = false;
        /// <summary>
        /// The row most recently handed to the editor; it is cleared when the editor closes.
        /// </summary>
        private BELLERIA.BLL.Document.IRow last_row = null;

        /// <summary>
        /// Guards FDInitializeComponents so the child controls and their language handlers are
        /// created and attached only once.
        /// </summary>
        private bool components_created = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// <para title="ru">ƒл€ отображени€ колонки STDPersonEMails</para>
        /// <para title="en">Element for visualization of STDPersonEMails</para>
        /// </summary>
        public STDPersonEMailsControlTab()
            : this(null, null)
        {
        }

        /// <summary>
        /// <para title="ru">ѕолучить признак загруженности контрола с данными</para>
        /// <para title="en">Getting a sign control is loaded with data</para>
        /// </summary>
        public bool Loaded
        {
            // Becomes true only in OnEnd_Loading, which runs at the end of both InitFDControls and
            // InitTabControls.
            get
            {
                return loaded_;
            }
        }

        /// <summary>
        /// <para title="ru">ƒелегат дл€ асинхронной загрузки контрола</para>
        /// <para title="en">Delegate for asynchronous loading of control</para>
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Holds the last localization request. It is kept here because it can arrive before the
        /// child controls exist, and laterDoLocalize applies it later.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        private bool loaded_ = false;

        /// <summary>
        /// <para title="ru">»нициализация контрола</para>
        /// <para title="en">Init of the control</para>
        /// </summary>
        /// <param name="guiObjectManager">
        /// <para title="ru">ћенеджер объектов GUI</para>
        /// <para title="en">Manager of GUI objects</para>
        /// </param>
        /// <param name="documentControl">
        /// <para title="ru">ƒокумент, в состав которого входит данный контрола: STDPerson</para>
        /// <para title="en">Document included to this control: STDPerson</para>
        /// </param>
        public STDPersonEMailsControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // Without a GUI object manager, or in the designer, only the plain layout is built and
            // the BELLERIA set-up is left for a later call.
            if (!this.DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }

        /// <summary>
        /// Creates the child controls once, applies any localization that arrived earlier,
        /// localizes to the current culture and forwards the children's language changes.
        /// InitFDControls and InitTabControls both call it first, so it is a no-op after the first
        /// time.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("STDPersonEMailsControlTab - controls created");
                this.InitializeComponent();
                // doLocalize only stores its parameters while the controls are missing, so that
                // pending request is replayed here.
                if (localizeParameters_in != null) laterDoLocalize();
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                this.STDPersonEMailsControl.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                this.STDPersonEMailsRowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Cached access rights for this collection type; filled by checkAllows at most once.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        
        /// <summary>
        /// True between an add request and the first save, so the save finishes the add rather than
        /// an edit.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        /// <summary>
        /// <para title="ru">ѕоказать сами данные</para>
        /// <para title="en">Display data</para>
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// <para title="ru">ѕоказать сами данные</para>
        /// <para title="en">Display data</para>
        /// </summary>
        /// <param name="synchronized">
        /// <para title="ru">—инхронно?</para>
        /// <para title="en">Is synchronous?</para>
        /// </param>
        public void ShowData(bool synchronized)
        {
            // Once loaded, showing data only returns to the list view and hides the editor.
            if (this.loaded_)
            {
                STDPersonEMailsControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // A second asynchronous call while the worker is still running does nothing.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Culture is per thread, so the interface culture is copied onto the worker thread before
        /// the controls are initialized and their resources read.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        /// <summary>
        /// Completion can come from the worker thread, so this re-enters itself through Invoke and
        /// does its work on the control's own thread. It shows the editor inside the still-hidden
        /// tab control, marks the control loaded and, if it has focus, announces itself as the
        /// active row collection control.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OnEndHandler(OnEnd_Loading), new object[] { });
            }
            else
            {
                this.STDPersonEMailsRowControl_onTab.Visible = true;
                this.loaded_ = true;
                Refresh();
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// The order matters. checkAllows may turn readOnly_ on, so it must run before Init passes
        /// readOnly_ to the list, and the list's events must be subscribed before ShowData can
        /// raise them.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
            checkAllows();
            // The layout file name is built from the session's layout folder and the document
            // mode, and a separator is added only when the folder lacks one. For example, the
            // folder "layouts" and mode M give
            // "layouts\STDPerson.STDPersonEMailsTabControl_M_.xml".
            this.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + @"STDPerson.STDPersonEMailsTabControl_" + documentControl_.Mode + @"_.xml" : manager_.SessionInfo.PathLayouts + @"\STDPerson.STDPersonEMailsTabControl_" + documentControl_.Mode + @"_.xml";
            STDPersonEMailsControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonEMailsControlTab));
            STDPersonEMailsControl.Init(this.guiManager_, this.rowCollection_, this.documentControl_, this.readOnly_, true);
            (STDPersonEMailsControl as IActiveItem).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            STDPersonEMailsControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDPersonEMailsControl_OnExternalStartAdd);
            STDPersonEMailsControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDPersonEMailsControl_OnExternalStartEdit);
            STDPersonEMailsControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDPersonEMailsControl_OnExternalStartView);

            (this as IControlLocalizable).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            STDPersonEMailsControl.ShowData();

            // OnEnd_Loading runs while holding the lock on this control.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Sets up the editor with the first requested row and subscribes to its events. Because of
        /// tabControlsInited_ this runs once; later requests go through ChangeTabControls.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();
            checkAllows();
            STDPersonEMailsRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonEMailsControlTab));
            STDPersonEMailsRowControl_onTab.ParentRowCollectionControl = this;
            STDPersonEMailsRowControl_onTab.Init(this.guiManager_, row, this.rowCollection_, this.documentControl_, this.readOnly_);
            (STDPersonEMailsRowControl_onTab as IActiveItem).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            STDPersonEMailsRowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(STDPersonEMailsRowControl_onTab_OnLanguageChanged);
            STDPersonEMailsRowControl_onTab.OnClose += new EventHandler(STDPersonEMailsRowControl_onTab_OnClose);
            STDPersonEMailsRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDPersonEMailsRowControl_onTab_OnAfterSave);
            (this as IControlLocalizable).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        /// <summary>
        /// Reuses the already set-up editor for another row and brings its tab to the front.
        /// </summary>
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            STDPersonEMailsRowControl_onTab.ChangeRow(row, this.ReadOnly);
            tabControlMain.SelectedTab = tabPageSTDPersonEMailsControl;
        }

        /// <summary>
        /// Looks up the access rights for typeName_ in the document's allowed collections and
        /// caches them. It can only make the control read-only, never writable again. It returns
        /// false when there is no document control or no entry, and then readOnly_ is left
        /// unchanged.
        /// </summary>
        private bool checkAllows()
        {
            if (this.currentAllows == null)
            {
                if (this.documentControl_ != null)
                {
                    if (this.documentControl_.AllowedCollections.ContainsKey(this.typeName_))
                    {
                        this.currentAllows = this.documentControl_.AllowedCollections[this.typeName_];
                        if (!this.readOnly_)
                        {
                            this.readOnly_ = !this.currentAllows.AllowEdit;
                        }
                    }
                }
            }

            if (this.currentAllows != null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Forwards selections from the list or the editor as this control's own.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// <para title="ru">Ћокализовать сам контрол</para>
        /// <para title="en">Localize control self</para>
        /// </summary>
        /// <param name="localizeParameters">
        /// <para title="en">Localization parameters</para>
        /// </param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        /// <summary>
        /// Localizes both children with the stored parameters and reloads the tab page caption from
        /// this class's resources.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonEMailsControlTab));
            STDPersonEMailsControl.Localize(localizeParameters_in);
            res.ApplyResources(this.tabPageSTDPersonEMailsControl, "tabPageSTDPersonEMailsControl");
            STDPersonEMailsRowControl_onTab.Localize(localizeParameters_in);
        }

        /// <summary>
        /// An add request marks the editing session as new, loads the row into the editor and swaps
        /// the list out for the editor tab.
        /// </summary>
        private void STDPersonEMailsControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            this.last_row = e.Row;
            this.is_new = true;
            this.is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else InitTabControls(e.Row);
            STDPersonEMailsControl.Visible = false;
            tabControlMain.Visible = true;
            STDPersonEMailsRowControl_onTab.Focus();
        }

        /// <summary>
        /// Same view swap as for an add, but later saves of this row finish an edit.
        /// </summary>
        private void STDPersonEMailsControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            this.last_row = e.Row;
            this.is_new = false;
            this.is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else InitTabControls(e.Row);
            STDPersonEMailsControl.Visible = false;
            tabControlMain.Visible = true;
            STDPersonEMailsRowControl_onTab.Focus();
        }

        /// <summary>
        /// Handled the same way as an edit request; is_new is false, so a save is reported to the
        /// list as an edit.
        /// </summary>
        private void STDPersonEMailsControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            this.last_row = e.Row;
            this.is_new = false;
            this.is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else InitTabControls(e.Row);
            STDPersonEMailsControl.Visible = false;
            tabControlMain.Visible = true;
            STDPersonEMailsRowControl_onTab.Focus();
        }

        /// <summary>
        /// The first save after an add finishes the add. Clearing is_new means any further save
        /// from the same editor finishes an edit of that row.
        /// </summary>
        private void STDPersonEMailsRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            if (this.is_new)
            {
                STDPersonEMailsControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
                is_new = false;
            }
            else STDPersonEMailsControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
        }

        /// <summary>
        /// Ends the editing session and returns to the list.
        /// </summary>
        private void STDPersonEMailsRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            STDPersonEMailsControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Before loading completes, focus may always leave the tab page. After that, the editor
        /// can veto leaving, for example while its row cannot be changed.
        /// </summary>
        private void tabPageSTDPersonEMailsControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_) return;
            if (!STDPersonEMailsRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// <para title="ru">Ќачать работать с новой перечнем записей документа</para>
        /// <para title="en">Start work with new document record collection</para>
        /// </summary>
        /// <param name="rowCollection">
        /// <para title="ru">Ќовый перечень записей документа</para>
        /// <para title="en">New document record collection</para>
        /// </param>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            this.STDPersonEMailsControl.ChangeRowCollection(rowCollection);
            STDPersonEMailsControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// <para title="ru">Ќачать работать с новой записью документа</para>
        /// <para title="en">Start work with new document record</para>
        /// </summary>
        /// <param name="row">
        /// <para title="ru">Ќова€ запись документа</para>
        /// <para title="en">New document record</para>
        /// </param>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            base.ChangeRow(row);
            STDPersonEMailsControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void STDPersonEMailsRowControl_onTab_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Disposes the designer container when disposing, then the base control.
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
        /// Builds the layout. The list and the tab control are both docked to fill the same area;
        /// the list starts visible and the tab control hidden. The children are built from the
        /// GUIObjectManager and DocumentControl properties, which the constructor sets before
        /// calling this. The list is given ExternalRowEditor, and this control shows the editor
        /// from the list's OnExternalStart events.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonEMailsControlTab));
            this.STDPersonEMailsControl = new STDPersonEMailsControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageSTDPersonEMailsControl = new System.Windows.Forms.TabPage();
            this.tabPageSTDPersonEMailsControl.SuspendLayout();
            this.STDPersonEMailsRowControl_onTab = new STDPersonEMailsRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDPersonEMailsControl
            // 
            this.STDPersonEMailsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDPersonEMailsControl.Location = new System.Drawing.Point(0, 0);
            this.STDPersonEMailsControl.Name = "STDPersonEMailsControl";
            this.STDPersonEMailsControl.Visible = true;
            this.STDPersonEMailsControl.Size = new System.Drawing.Size(518, 258);
            this.STDPersonEMailsControl.TabIndex = 0;
            this.STDPersonEMailsControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageSTDPersonEMailsControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageSTDPersonEMailsControl
            // 
            this.tabPageSTDPersonEMailsControl.Controls.Add(this.STDPersonEMailsRowControl_onTab);
            this.tabPageSTDPersonEMailsControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTDPersonEMailsControl.Name = "tabPageSTDPersonEMailsControl";
            this.tabPageSTDPersonEMailsControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTDPersonEMailsControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageSTDPersonEMailsControl.TabIndex = 0;
            this.tabPageSTDPersonEMailsControl.Text = "tabPageSTDPersonEMailsControl";
            this.tabPageSTDPersonEMailsControl.UseVisualStyleBackColor = true;
            this.tabPageSTDPersonEMailsControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDPersonEMailsControl_Validating);
            // 
            // STDPersonEMailsRowControl_onTab
            // 
            this.STDPersonEMailsRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDPersonEMailsRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.STDPersonEMailsRowControl_onTab.Name = "STDPersonEMailsRowControl_onTab";
            this.STDPersonEMailsRowControl_onTab.ShowClose = true;
            this.STDPersonEMailsRowControl_onTab.ShowSave = true;
            this.STDPersonEMailsRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.STDPersonEMailsRowControl_onTab.TabIndex = 0;
            // 
            // STDPersonEMailsControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDPersonEMailsControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "STDPersonEMailsControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.STDPersonEMailsControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageSTDPersonEMailsControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
