/*
 * A user control that shows a row collection as a list and swaps it for a tab page holding a
 * single-row editor when a row is added, edited or viewed. Child controls are built once by
 * FDInitializeComponents; ShowData then sets up the list either on the calling thread or on a
 * BackgroundWorker, and OnEnd_Loading finishes on the UI thread and marks the control loaded. The
 * list's external add, edit and view events prepare the row editor, hide the list and show the
 * tab. Saving in the editor finishes the add or edit on the list, and closing it brings the list
 * back. Localization requested before the children exist is stored and applied once they are
 * created.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;


using System.Diagnostics;

using BELLERIA.BLL;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common;

using BELLERIA.GUI.GUIEvents;

using BELLERIA.Common;
namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	/// Summary description for PARTPARAMMAPControlTab.
	/// </summary>
    
	public class PARTPARAMMAPControlTab : RowCollectionControlBase
	{

        /// <summary>
        /// The list part; InitializeComponent sets ExternalRowEditor on it, and its OnExternalStart
        /// events are what switch this control to the tab page.
        /// </summary>
        private PARTPARAMMAPControlOnTab PARTPARAMMAPControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPagePARTPARAMMAPControl;

        /// <summary>
        /// Single-row editor on the tab page; OnEnd_Loading makes it visible.
        /// </summary>
        private PARTPARAMMAPRowControl PARTPARAMMAPRowControl_onTab;

        /// <summary>
        /// Passing two nulls sends construction down the plain InitializeComponent branch, which
        /// the designer relies on.
        /// </summary>
        public PARTPARAMMAPControlTab() : this(null, null) 
        {
        }

        public PARTPARAMMAPControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            // With a manager outside design mode the children are built through
            // FDInitializeComponents, which also localizes them, wires their language events and
            // sets components_created; the else branch does none of that.
            if (!base.DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }

        }
        /// <summary>
        /// Created at most once: the null check in ShowData keeps a repeated asynchronous call from
        /// starting a second initialization.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;

        /// <summary>
        /// Once true, later add, edit or view requests only switch the editor to the new row
        /// instead of initializing it again.
        /// </summary>
        private bool tabControlsInited_ = false;
        /// <summary>
        /// Guards FDInitializeComponents so the child controls are not rebuilt.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Last parameters given to doLocalize, kept so they can be applied after the children
        /// exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        /// <summary>
        /// Set only by OnEnd_Loading.
        /// </summary>
        private bool loaded_ = false;
        public bool Loaded
        {
            get { return loaded_; }
        }
        public void ShowData()
        {
            ShowData(true);
        }
        /// <summary>
        /// When already loaded this only restores the list view. Otherwise true runs InitFDControls
        /// on the calling thread and false hands it to the worker.
        /// </summary>
        public void ShowData(bool synchronized)
        {

            if (loaded_)
            {
                PARTPARAMMAPControl.Visible = true;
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

                        init_worker.DoWork += init_worker_DoWork;

                        init_worker.RunWorkerAsync();

                    }
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {

            // The worker thread gets the interface culture before initialization so the resources
            // loaded in InitFDControls use that language.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("PARTPARAMMAPControlTab - controls created");

                InitializeComponent();
                // Applies localization that doLocalize received before the children existed.
                if (localizeParameters_in != null) laterDoLocalize();

                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

                // Language changes from either child are re-raised to this control's subscribers.
                PARTPARAMMAPControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                PARTPARAMMAPRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        public delegate void OnEndHandler();
        /// <summary>
        /// When called off the UI thread it re-invokes itself through Invoke and waits for it. On
        /// the UI thread it shows the editor, sets loaded_ and refreshes. If this control has
        /// focus, it raises item-select so listeners learn it is the active collection control.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d, new object[] { });

            }
            else
            {
                PARTPARAMMAPRowControl_onTab.Visible = true;

                loaded_ = true;
                this.Refresh();

                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// The order matters: the children must exist before anything touches them, and checkAllows
        /// may switch readOnly_ on before Init receives it.
        /// </summary>
        private void InitFDControls()
        {
            {
                FDInitializeComponents();

                checkAllows();

                // A separator is added only when the layout path lacks a trailing backslash. For
                // example, "Layouts" with Mode rendering as Edit gives
                // "Layouts\OBJECTTYPE.PARTPARAMMAPTabControl_Edit_.xml", and "Layouts\" gives the
                // same result.
                SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                                                manager_.SessionInfo.PathLayouts + "OBJECTTYPE." +
                                               "PARTPARAMMAPTabControl_" + documentControl_.Mode + "_.xml" :
                                                manager_.SessionInfo.PathLayouts + "\\OBJECTTYPE." +
                                                "PARTPARAMMAPTabControl_" + documentControl_.Mode + "_.xml";
                PARTPARAMMAPControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PARTPARAMMAPControlTab));


                PARTPARAMMAPControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);

                PARTPARAMMAPControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
                PARTPARAMMAPControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(PARTPARAMMAPControl_OnExternalStartAdd);
                PARTPARAMMAPControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(PARTPARAMMAPControl_OnExternalStartEdit);
                PARTPARAMMAPControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(PARTPARAMMAPControl_OnExternalStartView);

                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
                PARTPARAMMAPControl.ShowData();


                // OnEnd_Loading runs inside a lock on this instance, so calls reaching it from
                // different threads run one at a time.
                lock (this)
                {
                    OnEnd_Loading();

                }
            }
        }
        /// <summary>
        /// Инициализация контролов на страницах таб-контрола
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            // Runs only for the first add, edit or view, so the editor's handlers below are
            // subscribed once. It ends in OnEnd_Loading again, which sets loaded_ and raises
            // item-select if focused.
            FDInitializeComponents();

            checkAllows();

            PARTPARAMMAPRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PARTPARAMMAPControlTab));
            PARTPARAMMAPRowControl_onTab.ParentRowCollectionControl = this;

            PARTPARAMMAPRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);

            PARTPARAMMAPRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            PARTPARAMMAPRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(PARTPARAMMAPRowControl_onTab_OnLanguageChanged);
            PARTPARAMMAPRowControl_onTab.OnClose += new EventHandler(PARTPARAMMAPRowControl_onTab_OnClose);

            PARTPARAMMAPRowControl_onTab.OnAfterSave += new RowEventHandler(PARTPARAMMAPRowControl_onTab_OnAfterSave);

            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;

            OnEnd_Loading();
        }
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            // Reuses the already initialized editor for the new row with the current ReadOnly
            // value and brings its page to the front.
            PARTPARAMMAPRowControl_onTab.ChangeRow(row, this.ReadOnly);
            tabControlMain.SelectedTab = tabPagePARTPARAMMAPControl;

        }
        BELLERIA.BLL.Document.IRow last_row = null;
        /// <summary>
        /// True from an add until the first save or close, so OnAfterSave knows whether to finish
        /// an add or an edit.
        /// </summary>
        bool is_new = false;
        bool is_edit = false;
        private void PARTPARAMMAPControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            PARTPARAMMAPControl.Visible = false;
            tabControlMain.Visible = true;
            PARTPARAMMAPRowControl_onTab.Focus();
        }

        private void PARTPARAMMAPControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            PARTPARAMMAPControl.Visible = false;
            tabControlMain.Visible = true;
            PARTPARAMMAPRowControl_onTab.Focus();
        }

        private void PARTPARAMMAPControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            // View sets the same flags as edit, so a save made during a view is finished as an
            // edit.
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            PARTPARAMMAPControl.Visible = false;
            tabControlMain.Visible = true;
            PARTPARAMMAPRowControl_onTab.Focus();
        }

        private void PARTPARAMMAPRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // The first save of a new row finishes the add. Clearing is_new makes any later save
            // in the same session finish as an edit of that row.
            if (is_new)
            {
                PARTPARAMMAPControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
                is_new = false;

            }
            else
                PARTPARAMMAPControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
        }

        /// <summary>
        /// Clears the session flags and returns to the list without calling FinishAdd or FinishEdit
        /// on it.
        /// </summary>
        private void PARTPARAMMAPRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;

            PARTPARAMMAPControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Cancelling keeps focus on the page while the editor reports that it cannot leave its
        /// row. Before loading there is no editor state to check.
        /// </summary>
        private void tabPagePARTPARAMMAPControl_Validating(object sender, CancelEventArgs e)
        {
            // если контролы еще не загружены просто выходим
            if (!loaded_)
                return;
            if (!PARTPARAMMAPRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The list gets the new collection, and the view returns to the list, hiding any open
        /// editor.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            PARTPARAMMAPControl.ChangeRowCollection(rowCollection);
            PARTPARAMMAPControl.Visible = true;
            tabControlMain.Visible = false;
        }
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            // Only the base handles the row; the view still returns to the list.
            base.ChangeRow(row);

            PARTPARAMMAPControl.Visible = true;
            tabControlMain.Visible = false;
        }
        bool checkAllows()
        {
            // Access rights are looked up only until an entry is found, then cached in
            // currentAllows. readOnly_ can only be turned on here: if it is already true it stays
            // true, otherwise it becomes the negation of AllowEdit.
            if (currentAllows == null)

                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(this.typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[this.rowCollection_.TypeName];
                        if (!readOnly_)
                        {
                            readOnly_ = !(currentAllows.AllowEdit);
                        }
                    }
                }
            if (currentAllows != null)
                return true;
            return false;
        }
        GUIRowCollectionAccess currentAllows = null;
        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            this.Rise_OnItemSelect(e);

        }

        private IContainer components = null;

        /// <summary>
        /// Applied at once only if the children exist; otherwise FDInitializeComponents applies the
        /// stored parameters after creating them.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }
        private void laterDoLocalize()
        {
            // Both children are localized, and the tab page's resources, including its caption,
            // are reloaded from this type's resources.
            System.ComponentModel.ComponentResourceManager resources =
              new System.ComponentModel.ComponentResourceManager(typeof(PARTPARAMMAPControlTab));
            PARTPARAMMAPControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPagePARTPARAMMAPControl, "tabPagePARTPARAMMAPControl");

            PARTPARAMMAPRowControl_onTab.Localize(localizeParameters_in);

        }

        /// <summary>
        /// Re-raises the editor's language change to this control's subscribers.
        /// </summary>
        private void PARTPARAMMAPRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
              new System.ComponentModel.ComponentResourceManager(typeof(PARTPARAMMAPControlTab));
            this.PARTPARAMMAPControl = new PARTPARAMMAPControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPagePARTPARAMMAPControl = new System.Windows.Forms.TabPage();
            this.tabPagePARTPARAMMAPControl.SuspendLayout();
            this.PARTPARAMMAPRowControl_onTab = new PARTPARAMMAPRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();

            this.SuspendLayout();
            // 
            // PARTPARAMMAPControl
            // 
            this.PARTPARAMMAPControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PARTPARAMMAPControl.Location = new System.Drawing.Point(0, 0);
            this.PARTPARAMMAPControl.Name = "PARTPARAMMAPControl";
            this.PARTPARAMMAPControl.Visible = true;
            this.PARTPARAMMAPControl.Size = new System.Drawing.Size(518, 258);
            this.PARTPARAMMAPControl.TabIndex = 0;
            this.PARTPARAMMAPControl.ExternalRowEditor = true;

            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPagePARTPARAMMAPControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPagePARTPARAMMAPControl
            // 
            this.tabPagePARTPARAMMAPControl.Controls.Add(this.PARTPARAMMAPRowControl_onTab);
            this.tabPagePARTPARAMMAPControl.Location = new System.Drawing.Point(4, 22);
            this.tabPagePARTPARAMMAPControl.Name = "tabPagePARTPARAMMAPControl";
            this.tabPagePARTPARAMMAPControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePARTPARAMMAPControl.Size = new System.Drawing.Size(510, 232);
            this.tabPagePARTPARAMMAPControl.TabIndex = 0;
            this.tabPagePARTPARAMMAPControl.Text = "tabPagePARTPARAMMAPControl";
            this.tabPagePARTPARAMMAPControl.UseVisualStyleBackColor = true;
            this.tabPagePARTPARAMMAPControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPagePARTPARAMMAPControl_Validating);
            // 
            // PARTPARAMMAPRowControl
            // 
            this.PARTPARAMMAPRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PARTPARAMMAPRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.PARTPARAMMAPRowControl_onTab.Name = "PARTPARAMMAPRowControl_onTab";
            this.PARTPARAMMAPRowControl_onTab.ShowClose = true;
            this.PARTPARAMMAPRowControl_onTab.ShowSave = true;
            this.PARTPARAMMAPRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.PARTPARAMMAPRowControl_onTab.TabIndex = 0;
            // 
            // PARTPARAMMAPControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.Controls.Add(this.PARTPARAMMAPControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "PARTPARAMMAPControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.PARTPARAMMAPControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPagePARTPARAMMAPControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
