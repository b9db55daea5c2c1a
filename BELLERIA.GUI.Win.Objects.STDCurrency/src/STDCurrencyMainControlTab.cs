/*
 * Shows a collection list and a one-page tab holding a row editor in the same area, one at a time.
 * The list stays visible until it asks for an external add, edit or view; closing the editor, or
 * changing the collection or row, brings the list back. Loading runs on the calling thread or once
 * on a BackgroundWorker. It checks access rights, initializes and fills the list, then marks the
 * control loaded on the UI thread. The editor is initialized on the first request and only handed
 * new rows afterwards, and its saves are reported back to the list as a finished add or edit.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.Resources;
using BELLERIA.GUI.Win.Common.ObjectRights;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using Microsoft.Reporting.WinForms;

namespace BELLERIA.GUI.Win.Objects.STDCurrency
{
    /// <summary>
    /// 
    /// Стандартный класс вывода коллекции документов на закладке.
    /// </summary>
    public class STDCurrencyMainControlTab : RowCollectionControlBase
    {
        
        /// <summary>
        /// Конструктор
        /// </summary>
		public STDCurrencyMainControlTab() : this(null, null) { }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="guiObjectManager">менеджер GUI</param>
        public STDCurrencyMainControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;

            documentControl_ = documentControl;

            // Without a GUI manager (designer or parameterless constructor) only the designer
            // layout is built; otherwise the guarded initialization also localizes and hooks
            // language events.
            if (!DesignMode && GUIObjectManager_ != null)
                FDInitializeComponents();
            else 
                InitializeComponent();
        }

        /// <summary>
        /// Created on the first asynchronous ShowData and never cleared, so asynchronous loading
        /// starts at most once per instance.
        /// </summary>
        BackgroundWorker init_worker = null;

        /// <summary>
        /// Set after the row editor's first initialization; later add, edit or view requests only
        /// swap its row.
        /// </summary>
        bool tabControlsInited_ = false;
        BELLERIA.BLL.Document.IRow last_row = null;

        #region Инициализация !!! НЕ ИЗМЕНЯЕМО !!!


        /// <summary>
        /// Guards FDInitializeComponents so components are built and language handlers subscribed
        /// once, although the constructor, InitFDControls and InitTabControls all call it.
        /// </summary>
        bool components_created = false;

        void FDInitializeComponents()
        {
            // Выполняет всякую хрень, которую не надо выполнять в дизайнере.
            if (!components_created)
            {
                Debug.WriteLine("STDCurrencyMainControlTab - controls created");
                InitializeComponent();

                // A doLocalize that arrived before the controls existed only stored its
                // parameters; they are applied now that the children exist.
                if (localizeParameters_in != null)
                    laterDoLocalize();

                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                STDCurrencyMainControl.OnLanguageChanged += Control_OnLanguageChanged;
                STDCurrencyMainRowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;

                components_created = true;
            }
        }

        void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        bool loaded_ = false;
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
        /// When already loaded, this only switches back to the list. Otherwise it loads on the
        /// caller's thread if synchronized is true, or starts a worker on the first asynchronous
        /// call; later asynchronous calls do nothing.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                STDCurrencyMainControl.Visible = true;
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

        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread is given the interface culture before controls and resources are
            // created on it.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        public delegate void OnEndHandler();

        /// <summary>
        /// Called from the worker, it re-enters itself on the UI thread through Invoke. It then
        /// makes the editor visible inside the still hidden tab control, sets loaded_, and
        /// announces this control as active if it has focus.
        /// </summary>
        void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler handler = new OnEndHandler(OnEnd_Loading);
                Invoke(handler);
            }
            else
            {
                STDCurrencyMainRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        void InitFDControls()
        {
            FDInitializeComponents();

            // Rights are checked before Init so that readOnly_ already reflects AllowEdit when it
            // is passed to the list.
            checkAllows();

            // Joins folder and file name with exactly one backslash: PathLayouts "Layouts" or
            // "Layouts\" with Mode M both give
            // Layouts\STDCurrency.STDCurrencyMainTabControl_M_.xml.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ? manager_.SessionInfo.PathLayouts + "STDCurrency.STDCurrencyMainTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + @"\STDCurrency.STDCurrencyMainTabControl_" + documentControl_.Mode + "_.xml";

            STDCurrencyMainControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDCurrencyMainControlTab));
            STDCurrencyMainControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            STDCurrencyMainControl.OnItemSelect += Piece_OnItemSelect;
            // With ExternalRowEditor set in InitializeComponent, the list raises these events
            // instead of editing rows itself.
            STDCurrencyMainControl.OnExternalStartAdd += STDCurrencyMainControl_OnExternalStartAdd;
            STDCurrencyMainControl.OnExternalStartEdit += STDCurrencyMainControl_OnExternalStartEdit;
			STDCurrencyMainControl.OnExternalStartView += STDCurrencyMainControl_OnExternalStartView;


            Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            STDCurrencyMainControl.ShowData();

            // Invoke is synchronous, so the lock is held until the UI thread has finished
            // OnEnd_Loading.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Runs only for the first add, edit or view. It wires the editor to this control and to
        /// its save, close and language events, localizes it and calls OnEnd_Loading again.
        /// </summary>
        void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();

            checkAllows();
            
            STDCurrencyMainRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDCurrencyMainControlTab));
		    STDCurrencyMainRowControl_onTab.ParentRowCollectionControl = this;
            STDCurrencyMainRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
	        STDCurrencyMainRowControl_onTab.OnItemSelect += Piece_OnItemSelect;	

            STDCurrencyMainRowControl_onTab.OnLanguageChanged += new LanguageChanged(STDCurrencyMainRowControl_onTab_OnLanguageChanged);


            STDCurrencyMainRowControl_onTab.OnClose += new EventHandler(STDCurrencyMainRowControl_onTab_OnClose);
            STDCurrencyMainRowControl_onTab.OnAfterSave += new RowEventHandler(STDCurrencyMainRowControl_onTab_OnAfterSave);

            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;

            OnEnd_Loading();            
        }

        /// <summary>
        /// Reuses the initialized editor for another row with the current ReadOnly value and
        /// selects its page.
        /// </summary>
        void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            STDCurrencyMainRowControl_onTab.ChangeRow(row, ReadOnly);

            tabControlMain.SelectedTab = tabPageSTDCurrencyMainControl;
        }

        #endregion


        GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// Looks up this collection's access rules once, caches them and returns whether they were
        /// found. Denied editing turns readOnly_ on, but nothing turns it off. Without a document
        /// control or a matching entry, it returns false and readOnly_ is unchanged.
        /// </summary>
        bool checkAllows()
        {
            // Это нормальный способ доступа, потому что checkAllows вызывается в Init
            // Вызов базового бессмыслен, потому что вернет false, т. к. ссылка еще будет null
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    // Для удобства доступа вводим ссылку на объект текущего описания прав на коллекцию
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

        /// <summary>
        /// Whether the open editor session began as an add or as an edit; OnAfterSave uses is_new
        /// to choose FinishAdd or FinishEdit.
        /// </summary>
        bool is_new = false;
        bool is_edit = false;

        void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Parameters are stored and applied only once the children exist; until then
        /// FDInitializeComponents applies the stored set after creating them.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }

        LocalizeParameters localizeParameters_in = null;


        void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDCurrencyMainControlTab));
            STDCurrencyMainControl.Localize(localizeParameters_in);

            resources.ApplyResources(this.tabPageSTDCurrencyMainControl, "tabPageSTDCurrencyMainControl");
            STDCurrencyMainRowControl_onTab.Localize(localizeParameters_in);
        }



        /// <summary>
        /// Remembers the row, marks an add, prepares the editor and swaps the list for the tab
        /// control.
        /// </summary>
        private void STDCurrencyMainControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            STDCurrencyMainControl.Visible = false;
            this.tabControlMain.Visible = true;
            STDCurrencyMainRowControl_onTab.Focus();            
        }

        /// <summary>
        /// Same switch as an add, but marked as an edit, so a save is reported through FinishEdit.
        /// </summary>
        private void STDCurrencyMainControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            STDCurrencyMainControl.Visible = false;
            this.tabControlMain.Visible = true;
            STDCurrencyMainRowControl_onTab.Focus();            
        }

		/// <summary>
		/// Sets the same flags as an edit, so a save started here is also reported through
		/// FinishEdit.
		/// </summary>
		private void STDCurrencyMainControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            STDCurrencyMainControl.Visible = false;
            this.tabControlMain.Visible = true;
            STDCurrencyMainRowControl_onTab.Focus();            
        }

        /// <summary>
        /// Completes the list's pending operation with OK. is_new is cleared after the first save,
        /// so later saves in the same session go to FinishEdit.
        /// </summary>
        private void STDCurrencyMainRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                STDCurrencyMainControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                STDCurrencyMainControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Resets the session state and shows the list again; the editor stays initialized for
        /// reuse.
        /// </summary>
        private void STDCurrencyMainRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;

            STDCurrencyMainControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Before loading finishes, leaving the page is always allowed; afterwards the editor
        /// decides through CanChangeRow.
        /// </summary>
        private void tabPageSTDCurrencyMainControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_)
                return;
            if (!STDCurrencyMainRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Hands the collection to the list and returns to the list view without the close handler,
        /// so is_new, is_edit and last_row keep their values.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            STDCurrencyMainControl.ChangeRowCollection(rowCollection);

            STDCurrencyMainControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Only the base class receives the row; the view switches back to the list.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            STDCurrencyMainControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        private void STDCurrencyMainRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }


        #region STDCurrencyMainControlTab - КОМПОНЕНТЫ - НЕ ИЗМЕНЯЕМО!!!

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer support - do not modify!!!
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDCurrencyMainControlTab));
            this.STDCurrencyMainControl = new STDCurrencyMainControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageSTDCurrencyMainControl = new System.Windows.Forms.TabPage();
            this.tabPageSTDCurrencyMainControl.SuspendLayout();
            this.STDCurrencyMainRowControl_onTab = new BELLERIA.GUI.Win.Objects.STDCurrency.STDCurrencyMainRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDCurrencyMainControl
            // 
            this.STDCurrencyMainControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDCurrencyMainControl.ExternalRowEditor = true;
            this.STDCurrencyMainControl.Location = new System.Drawing.Point(0, 0);
            this.STDCurrencyMainControl.Name = "STDCurrencyMainControl";
            this.STDCurrencyMainControl.Size = new System.Drawing.Size(518, 258);
            this.STDCurrencyMainControl.TabIndex = 0;
            this.STDCurrencyMainControl.Visible = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageSTDCurrencyMainControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageSTDCurrencyMainControl
            // 
            this.tabPageSTDCurrencyMainControl.Controls.Add(this.STDCurrencyMainRowControl_onTab);
            this.tabPageSTDCurrencyMainControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTDCurrencyMainControl.Name = "tabPageSTDCurrencyMainControl";
            this.tabPageSTDCurrencyMainControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTDCurrencyMainControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageSTDCurrencyMainControl.TabIndex = 0;
            this.tabPageSTDCurrencyMainControl.Text = "tabPageSTDCurrencyMainControl";
            this.tabPageSTDCurrencyMainControl.UseVisualStyleBackColor = true;
            this.tabPageSTDCurrencyMainControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDCurrencyMainControl_Validating);
            // 
            // STDCurrencyMainRowControl_onTab
            // 
            this.STDCurrencyMainRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDCurrencyMainRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.STDCurrencyMainRowControl_onTab.Name = "STDCurrencyMainRowControl_onTab";
            this.STDCurrencyMainRowControl_onTab.ShowClose = true;
            this.STDCurrencyMainRowControl_onTab.ShowSave = true;
            this.STDCurrencyMainRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.STDCurrencyMainRowControl_onTab.TabIndex = 0;
            // 
            // STDCurrencyMainControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDCurrencyMainControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "STDCurrencyMainControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.STDCurrencyMainControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageSTDCurrencyMainControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Created in InitializeComponent with the manager and document control that are set when
        /// it runs.
        /// </summary>
        STDCurrencyMainControlOnTab STDCurrencyMainControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageSTDCurrencyMainControl;
        private STDCurrencyMainRowControl STDCurrencyMainRowControl_onTab;
    }
}
