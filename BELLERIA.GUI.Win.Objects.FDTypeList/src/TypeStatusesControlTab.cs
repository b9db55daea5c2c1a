/*
 * Shows a list of type-status rows and a one-tab row editor in the same area, and makes only one
 * of them visible at a time. The list shows when idle; the editor shows while a row is added,
 * edited or viewed. ShowData builds and fills the list, either at once or after a background
 * worker that only sets thread cultures, and OnEnd_Loading then marks the control loaded. The row
 * editor is built on the first add, edit or view and is then reused for later rows. Saves are
 * reported back to the list as a finished add or edit, and closing the editor brings the list
 * back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using static BELLERIA.GUI.Win.DocumentControl;
using static BELLERIA.GUI.Win.DocumentControlBase;
using static BELLERIA.GUI.Win.RowCollectionControlBase;
using System.Threading;
using BELLERIA.BLL.Common;
using BELLERIA.Resources;
using System.ComponentModel.Design;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    public class TypeStatusesControlTab : RowCollectionControlBase
    {
        #region Components

        private TypeStatusesControlOnTab TypeStatusesControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageTypeStatusesControl;
        private System.ComponentModel.IContainer components = null;

        private TypeStatusesRowControl TypeStatusesRowControl_onTab;

        #endregion

        /// <summary>
        /// Конструктор используется для отображения в конструкторе, не несет смысловой нагрузки
        /// </summary>
        public TypeStatusesControlTab() :this(null, null)
        {
        }

        #region Init Components
        /// <summary>
        /// The full control tree is built only outside design mode and only when a GUI object
        /// manager is given. Otherwise only InitializeComponent runs, so none of the event wiring
        /// or localization in FDInitializeComponents happens.
        /// </summary>
        public TypeStatusesControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            this.GUIObjectManager_ = guiObjectManager;
            
            this.documentControl_ = documentControl;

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
        /// Created at most once by ShowData(false), so later unsynchronized calls made before
        /// loading finishes start no second worker.
        /// </summary>
        private BackgroundWorker init_worker = null;

        /// <summary>
        /// Turns true after the first InitTabControls, so later add, edit and view requests reuse
        /// the editor through ChangeTabControls.
        /// </summary>
        bool tabControlsInited_ = false;

        BELLERIA.BLL.Document.IRow last_row = null;

        /// <summary>
        /// Guards FDInitializeComponents, which can be reached from both InitFDControls and
        /// InitTabControls, so the controls are built and wired only once.
        /// </summary>
        bool components_created = false;

        /// <summary>
        /// The latest parameters passed to doLocalize, kept so they can be applied after the child
        /// controls exist.
        /// </summary>
        LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Localization requested before the controls existed is applied first. Then the current
        /// application culture is applied, and the children's language-change events are forwarded
        /// through this control.
        /// </summary>
        private void FDInitializeComponents ()
        {
            if (components_created == false)
            {
                System.Diagnostics.Debug.WriteLine("TypeStatusesControlTab - controls created");
                InitializeComponent();

                if (localizeParameters_in != null)
                {
                    laterDoLocalize();
                }

                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                TypeStatusesControl.OnLanguageChanged += Control_OnLanguageChanged;
                TypeStatusesRowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;
                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Set only by OnEnd_Loading. It decides whether ShowData just switches back to the list or
        /// starts loading again.
        /// </summary>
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
        /// Once loaded, this only brings the list back and hides the editor. Before that, true
        /// loads on the calling thread and false defers loading to a background worker.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                TypeStatusesControl.Visible = true;
                tabControlMain.Visible = false;
                return;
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
                        init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                        init_worker.RunWorkerAsync();
                    }
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A worker thread does not take the UI thread's culture, so the interface culture is
            // set here. Controls are built and localized on the UI thread when the worker completes.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
        }

        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            InitFDControls();
        }

        public delegate void OnEndHandler();

        /// <summary>
        /// Calls itself again through Invoke when it is reached off the UI thread, so the
        /// visibility and flag changes below always happen on the control's own thread. Item
        /// selection is raised only if this control has focus.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d);
            }
            else
            {
                TypeStatusesRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                if (this.Focused)
                {
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));   
                }
            }
        }

        

        /// <summary>
        /// Builds the controls, works out permissions, then sets up the list, hooks its events,
        /// localizes and loads its data before marking the control loaded.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();

            checkAllows();
            // Adds a backslash only when PathLayouts lacks one. For example, PathLayouts "Layouts"
            // with Mode M gives "Layouts\FDTypeList.TypeStatusesTabControl_M_.xml", and "Layouts\"
            // gives the same path.
            SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith("\\")) ? manager_.SessionInfo.PathLayouts + "FDTypeList.TypeStatusesTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\" + "FDTypeList.TypeStatusesTabControl_" + documentControl_.Mode + "_.xml";
            TypeStatusesControl.InterfaceResourceSet = new ComponentResourceManager(typeof(TypeStatusesControlTab));
            TypeStatusesControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            ((IActiveItem)TypeStatusesControl).OnItemSelect += Piece_OnItemSelect;
            TypeStatusesControl.OnExternalStartAdd += TypeStatusesControl_OnExternalStartAdd;
            TypeStatusesControl.OnExternalStartEdit += TypeStatusesControl_OnExternalStartEdit;
            TypeStatusesControl.OnExternalStartView += TypeStatusesControl_OnExternalStartView;
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            
            TypeStatusesControl.ShowData();
            // OnEnd_Loading runs while holding this control's monitor. If it has to Invoke, the
            // lock stays held until the UI thread has finished the call.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// One-time setup of the row editor for the first row. It must run after checkAllows so
        /// that readOnly_ reflects edit permission when it is passed to Init.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();

            checkAllows();
            TypeStatusesRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(TypeStatusesControlTab));
            TypeStatusesRowControl_onTab.ParentRowCollectionControl = this;
            TypeStatusesRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            ((IActiveItem)TypeStatusesRowControl_onTab).OnItemSelect += Piece_OnItemSelect;
            TypeStatusesRowControl_onTab.OnLanguageChanged += TypeStatusesRowControl_onTab_OnLanguageChanged;
            TypeStatusesRowControl_onTab.OnClose += TypeStatusesRowControl_onTab_OnClose;
            TypeStatusesRowControl_onTab.OnAfterSave += TypeStatusesRowControl_onTab_OnAfterSave;
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;

            OnEnd_Loading();

        }

        /// <summary>
        /// Reuses the existing editor for another row with the current ReadOnly value, then selects
        /// its only tab page.
        /// </summary>
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            TypeStatusesRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageTypeStatusesControl;
        }

        /// <summary>
        /// Cached access rights for this collection. Once found, they are not looked up again.
        /// </summary>
        GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// readOnly_ can only become stricter here: an already read-only control stays read-only,
        /// and an editable one turns read-only when AllowEdit is false. Returns whether access
        /// rights were found.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[this.rowCollection_.TypeName];
                        if (readOnly_ == false)
                        {
                            readOnly_ = (currentAllows.AllowEdit == false);
                        }
                    }
                }
            }

            if (currentAllows != null) return true; else return false;
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        #endregion

        #region Localization

        /// <summary>
        /// Until the child controls exist, the parameters are only stored, and
        /// FDInitializeComponents applies them later.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created)
            {
                laterDoLocalize();
            }
        }

        /// <summary>
        /// Applies the stored parameters to the list and the editor, and takes the tab page's
        /// resources from this class's resource set.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(TypeStatusesControlTab));

            TypeStatusesControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageTypeStatusesControl, "tabPageTypeStatusesControl");
            TypeStatusesRowControl_onTab.Localize(localizeParameters_in);
        }
        #endregion

        /// <summary>
        /// is_new marks that the next save should finish an add. The editor replaces the list in
        /// the visible area.
        /// </summary>
        private void TypeStatusesControl_OnExternalStartAdd (object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;

            if (tabControlsInited_)
                this.ChangeTabControls(e.Row);
            else
                this.InitTabControls(e.Row);

            TypeStatusesControl.Visible = false;
            tabControlMain.Visible = true;

            TypeStatusesRowControl_onTab.Focus();
        }

        bool is_new = false, is_edit = false;

        private void TypeStatusesControl_OnExternalStartEdit (object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                this.ChangeTabControls(e.Row);
            else
                this.InitTabControls(e.Row);

            TypeStatusesControl.Visible = false;
            tabControlMain.Visible = true;

            TypeStatusesRowControl_onTab.Focus();
        }

        /// <summary>
        /// Sets the same flags as an edit, so a save made from a viewed row is reported to the list
        /// as a finished edit.
        /// </summary>
        private void TypeStatusesControl_OnExternalStartView (object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                this.ChangeTabControls(e.Row);
            else
                this.InitTabControls(e.Row);

            TypeStatusesControl.Visible = false;
            tabControlMain.Visible = true;

            TypeStatusesRowControl_onTab.Focus();
        }

        /// <summary>
        /// is_new is cleared after the first save, so later saves of the same row finish as edits.
        /// Any save without is_new goes to FinishEdit.
        /// </summary>
        private void TypeStatusesRowControl_onTab_OnAfterSave (object sender, RowEventArgument e)
        {
            if (is_new)
            {
                TypeStatusesControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                TypeStatusesControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Clears the add and edit state and brings the list back. The editor stays built for
        /// reuse.
        /// </summary>
        private void TypeStatusesRowControl_onTab_OnClose(object sender, System.EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            
            TypeStatusesControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Before loading finishes, leaving the tab page is never blocked. After that, it is
        /// cancelled whenever the editor reports that the current row cannot be changed.
        /// </summary>
        private void tabPageTypeStatusesControl_Validating(object sender, CancelEventArgs e)
        {
            if (loaded_ == false) return;
            if (TypeStatusesRowControl_onTab.CanChangeRow() == false)
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Passes the new collection on to the list and always switches back to the list, hiding
        /// any open editor.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            TypeStatusesControl.ChangeRowCollection(rowCollection);
            TypeStatusesControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Changes only the base row and brings the list back. The row editor is not given the new
        /// row here.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            TypeStatusesControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void TypeStatusesRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Освободить все задействованные ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list and the tab control both fill the whole control at the same size. The tab
        /// control starts hidden, so the list is what shows first.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(TypeStatusesControlTab));
            this.TypeStatusesControl = new BELLERIA.GUI.Win.Objects.FDTypeList.TypeStatusesControlOnTab(base.GUIObjectManager, base.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageTypeStatusesControl = new System.Windows.Forms.TabPage();

            tabPageTypeStatusesControl.SuspendLayout();
            this.TypeStatusesRowControl_onTab = new BELLERIA.GUI.Win.Objects.FDTypeList.TypeStatusesRowControl(base.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // TypeStatusesControl
            // 

            this.TypeStatusesControl.Dock = DockStyle.Fill;
            this.TypeStatusesControl.Location = new System.Drawing.Point(0, 0);
            this.TypeStatusesControl.Name = "TypeStatusesControl";
            this.TypeStatusesControl.Visible = true;
            this.TypeStatusesControl.Size = new System.Drawing.Size(518, 258);
            this.TypeStatusesControl.TabIndex = 0;
            TypeStatusesControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageTypeStatusesControl);
            this.tabControlMain.Dock = DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new EventHandler(tabControlMain_Click);
            // 
            // tabPageTypeStatusesControl
            // 

            this.tabPageTypeStatusesControl.Controls.Add(this.TypeStatusesRowControl_onTab);
            this.tabPageTypeStatusesControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageTypeStatusesControl.Name = "tabPageTypeStatusesControl";
            this.tabPageTypeStatusesControl.Padding = new Padding(3);
            this.tabPageTypeStatusesControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageTypeStatusesControl.TabIndex = 0;
            this.tabPageTypeStatusesControl.Text = "tabPageTypeStatusesControl";
            this.tabPageTypeStatusesControl.UseVisualStyleBackColor = true;
            this.tabPageTypeStatusesControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageTypeStatusesControl_Validating);
            // 
            // TypeStatusesRowControl_onTab
            // 
            this.TypeStatusesRowControl_onTab.Dock = DockStyle.Fill;
            this.TypeStatusesRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.TypeStatusesRowControl_onTab.Name = "TypeStatusesRowControl_onTab";
            this.TypeStatusesRowControl_onTab.ShowClose = true;
            this.TypeStatusesRowControl_onTab.ShowSave = true;
            this.TypeStatusesRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.TypeStatusesRowControl_onTab.TabIndex = 0;
            // 
            // TypeStatusesControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.TypeStatusesControl);
            this.Controls.Add(this.tabControlMain);

            this.Name = "TypeStatusesControlTab";
            this.Size = new Size(518,258);
            TypeStatusesControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            tabPageTypeStatusesControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
