/*
 * Shows a collection of dependent table rows as a list, and swaps the list for a single-row editor
 * on a tab page when the list asks to add, edit or view a row. Both children fill the same area
 * and only one is visible at a time. The list's start events open the editor, the editor's close
 * event brings the list back, and its after-save event reports to the list as a finished add or
 * edit. Loading runs on the calling thread or on a background worker, and in both cases ends on
 * the UI thread, where the loaded flag is set. Localization requests that arrive before the
 * children exist are stored and applied once they are created.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Common.Utils;

using System.Diagnostics;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
/// <summary>
/// Элемент выбора строк коллекции - был вынесен в отдельный компонент
///   для отдельного размещения на форме или панели
/// </summary>
    public class RALDEVIK_TABLE_DEPENDEDControlTab_RO : RowCollectionControlBase
    {
        private RALDEVIK_TABLE_DEPENDEDControlOnTab RALDEVIK_TABLE_DEPENDEDControl;
        private TabControl tabControlMain;
        private TabPage tabPageRALDEVIK_TABLE_DEPENDEDControl;
        private RALDEVIK_TABLE_DEPENDEDRowControl_RO RALDEVIK_TABLE_DEPENDEDRowControl_onTab;

        /// <summary>
        /// Passes nulls, so construction takes the direct InitializeComponent branch of the main
        /// constructor.
        /// </summary>
        public RALDEVIK_TABLE_DEPENDEDControlTab_RO()
        : this(null, null)
        {
        }


        #region Delegates for asynch calls

        /// <summary>
        /// Lets OnEnd_Loading re-enter itself on the UI thread through Invoke.
        /// </summary>
        public delegate void OnEndHandler();

        #endregion

        /// <summary>
        /// Created at most once, so repeated asynchronous ShowData calls during a load do not start
        /// a second worker.
        /// </summary>
        private BackgroundWorker init_worker = null;

        /// <summary>
        /// False until the first add, edit or view opens the editor; later opens only switch the
        /// row.
        /// </summary>
        private bool tabControlsInited_ = false;
        private IRow last_row = null;
        /// <summary>
        /// Guards FDInitializeComponents, so children are created and language handlers attached
        /// once per instance.
        /// </summary>
        private bool components_created = false;

        /// <summary>
        /// Latest localization request, kept so it can be applied when the children exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        private bool loaded_ = false;

        /// <summary>
        /// Access rights for this collection, cached by checkAllows once found.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// Tells the after-save handler whether to finish an add (is_new) or an edit.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        private System.ComponentModel.IContainer components = null;

        public RALDEVIK_TABLE_DEPENDEDControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            // Stored first because the component setup below builds the child controls from
            // GUIObjectManager and DocumentControl.
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // In the designer or without an object manager, controls are built directly and
            // components_created stays false.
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
                System.Diagnostics.Debug.WriteLine("RALDEVIK_TABLE_DEPENDEDControlTab_RO - controls created");
                InitializeComponent();
                // Applies parameters that doLocalize stored before the children existed.
                if (localizeParameters_in != null) laterDoLocalize();

                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
                RALDEVIK_TABLE_DEPENDEDControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				
                RALDEVIK_TABLE_DEPENDEDRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        public bool Loaded { get { return loaded_; } }

        public void ShowData()
        {
            ShowData(true);
        }

        public void ShowData(bool synchronized)
        {
            // Once loaded, showing data only switches back to the list view and does not reload.
            if (loaded_)
            {
                RALDEVIK_TABLE_DEPENDEDControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // While the worker exists, an asynchronous call returns without doing anything.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += init_worker_DoWork;
                    init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sets the interface culture on the worker thread so that resources loaded during
            // initialisation use it rather than the thread's default.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                // From another thread, Invoke runs this method on the UI thread and waits for it.
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                Invoke(d, new object[] { });
            }
            else
            {
                // все слили, разрешили пользоваться
                RALDEVIK_TABLE_DEPENDEDRowControl_onTab.Visible = true;
                loaded_ = true;

                Refresh();

                // Announces this control as the active item, but only if it already has focus.
                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {
            FDInitializeComponents();

            checkAllows();

            // Adds a backslash only when PathLayouts lacks one: "layouts" and "layouts\" both give
            // "layouts\PRIVONEX.RALDEVIK_TABLE_DEPENDEDTabControl_" + Mode + "_.xml".
            SettingsFile =
             (manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_TABLE_DEPENDEDTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\" + "PRIVONEX.RALDEVIK_TABLE_DEPENDEDTabControl_" + documentControl_.Mode + "_.xml");

            RALDEVIK_TABLE_DEPENDEDControl.InterfaceResourceSet = new ComponentResourceManager(typeof(RALDEVIK_TABLE_DEPENDEDControlTab));
            // readOnly_ is passed after checkAllows, so a collection without edit rights opens
            // read-only.
            RALDEVIK_TABLE_DEPENDEDControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);


            RALDEVIK_TABLE_DEPENDEDControl.OnItemSelect += Piece_OnItemSelect;

            RALDEVIK_TABLE_DEPENDEDControl.OnExternalStartAdd += new RowEventHandler(RALDEVIK_TABLE_DEPENDEDControl_OnExternalStartAdd);
            RALDEVIK_TABLE_DEPENDEDControl.OnExternalStartEdit += new RowEventHandler(RALDEVIK_TABLE_DEPENDEDControl_OnExternalStartEdit);
            RALDEVIK_TABLE_DEPENDEDControl.OnExternalStartView += new RowEventHandler(RALDEVIK_TABLE_DEPENDEDControl_OnExternalStartView);


            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));

            // Fills the list before loading is marked as finished.
            RALDEVIK_TABLE_DEPENDEDControl.ShowData();
            // On the UI thread, locks on this instance while loading is finished; from the worker
            // the UI part runs on the UI thread through Invoke without holding the lock.
            if (InvokeRequired) OnEnd_Loading();
            else lock (this)
            {
                OnEnd_Loading();
            }
        }

        private void InitTabControls(IRow row)
        {
            // Runs only for the first opened row, so the editor's handlers below are attached
            // once.
            FDInitializeComponents();

            checkAllows();

            RALDEVIK_TABLE_DEPENDEDRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(RALDEVIK_TABLE_DEPENDEDControlTab));
            RALDEVIK_TABLE_DEPENDEDRowControl_onTab.ParentRowCollectionControl = this;
            
            RALDEVIK_TABLE_DEPENDEDRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_); 

            RALDEVIK_TABLE_DEPENDEDRowControl_onTab.OnItemSelect += Piece_OnItemSelect;

            RALDEVIK_TABLE_DEPENDEDRowControl_onTab.OnLanguageChanged += new LanguageChanged(RALDEVIK_TABLE_DEPENDEDRowControl_onTab_OnLanguageChanged);

            RALDEVIK_TABLE_DEPENDEDRowControl_onTab.OnClose += new EventHandler(RALDEVIK_TABLE_DEPENDEDRowControl_onTab_OnClose);
            RALDEVIK_TABLE_DEPENDEDRowControl_onTab.OnAfterSave += new RowEventHandler(RALDEVIK_TABLE_DEPENDEDRowControl_onTab_OnAfterSave);

            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;

            // Also marks loading finished and shows the editor.
            OnEnd_Loading();
        }

        private void ChangeTabControls(IRow row)
        {
            // Reuses the initialised editor for another row and brings its tab to the front.
            RALDEVIK_TABLE_DEPENDEDRowControl_onTab.ChangeRow(row, ReadOnly);           

            tabControlMain.SelectedTab = tabPageRALDEVIK_TABLE_DEPENDEDControl;
        }

        /// <summary>
        /// Looks up the rights once and returns whether they were found. readOnly_ can only be
        /// tightened: a control that is already read-only stays so, otherwise it becomes read-only
        /// when AllowEdit is false.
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
            if (currentAllows != null) return true;
            else return false;
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }



        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Only stores the request until the children exist; FDInitializeComponents applies it
            // after creating them.
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIK_TABLE_DEPENDEDControlTab));
            RALDEVIK_TABLE_DEPENDEDControl.Localize(localizeParameters_in);
					
            resources.ApplyResources(tabPageRALDEVIK_TABLE_DEPENDEDControl, "tabPageRALDEVIK_TABLE_DEPENDEDControl");
            RALDEVIK_TABLE_DEPENDEDRowControl_onTab.Localize(localizeParameters_in);
        }

        private void RALDEVIK_TABLE_DEPENDEDControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            // Remembers that the row is new, so the first save is reported as a finished add.
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            // The first open fully initialises the editor; later opens just load the row into it.
            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            // Hides the list and shows the editor in its place.
            RALDEVIK_TABLE_DEPENDEDControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_TABLE_DEPENDEDRowControl_onTab.Focus();
        }

        private void RALDEVIK_TABLE_DEPENDEDControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            RALDEVIK_TABLE_DEPENDEDControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_TABLE_DEPENDEDRowControl_onTab.Focus();
        }

        private void RALDEVIK_TABLE_DEPENDEDControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            // View sets the same flags as edit, so a save after viewing is reported through
            // FinishEdit.
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            RALDEVIK_TABLE_DEPENDEDControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_TABLE_DEPENDEDRowControl_onTab.Focus();
        }
        private void RALDEVIK_TABLE_DEPENDEDRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            // если операция прошла успешно
            if (is_new)
            {
                // is_new is cleared afterwards, so further saves of the same open row are reported
                // as edits.
                RALDEVIK_TABLE_DEPENDEDControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else RALDEVIK_TABLE_DEPENDEDControl.FinishEdit(e.Row, DialogResult.OK);
        }

        private void RALDEVIK_TABLE_DEPENDEDRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Clears the open-row state and returns to the list view.
            last_row = null;
            is_new = false;
            is_edit = false;

            RALDEVIK_TABLE_DEPENDEDControl.Visible = true;
            tabControlMain.Visible = false;
        }



        private void tabPageRALDEVIK_TABLE_DEPENDEDControl_Validating(object sender, CancelEventArgs e)
        {
            // Validation is skipped until loading has finished.
            if (!loaded_) return;
            // Keeps focus on the editor tab while the editor refuses to change rows.
            if (!RALDEVIK_TABLE_DEPENDEDRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Hands the new collection to the list and returns to the list view; the editor is only
        /// hidden.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            RALDEVIK_TABLE_DEPENDEDControl.ChangeRowCollection(rowCollection);
            RALDEVIK_TABLE_DEPENDEDControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Only returns to the list view; the editor keeps its row.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            RALDEVIK_TABLE_DEPENDEDControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void RALDEVIK_TABLE_DEPENDEDRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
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
        /// Docks the list and the tab control to fill the same parent; the tab control starts
        /// hidden, so the list shows first. The row editor is created with ShowClose and ShowSave
        /// set, and its tab page's Validating event is wired to the row-change check.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_DEPENDEDControlTab_RO));
            this.RALDEVIK_TABLE_DEPENDEDControl = new RALDEVIK_TABLE_DEPENDEDControlOnTab(GUIObjectManager, DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageRALDEVIK_TABLE_DEPENDEDControl = new System.Windows.Forms.TabPage();
            this.tabPageRALDEVIK_TABLE_DEPENDEDControl.SuspendLayout();
            this.RALDEVIK_TABLE_DEPENDEDRowControl_onTab = new RALDEVIK_TABLE_DEPENDEDRowControl_RO(GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // RALDEVIK_TABLE_DEPENDEDControl
            // 
            this.RALDEVIK_TABLE_DEPENDEDControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_TABLE_DEPENDEDControl.Location = new System.Drawing.Point(0, 0);
            this.RALDEVIK_TABLE_DEPENDEDControl.Name = "RALDEVIK_TABLE_DEPENDEDControl";
            this.RALDEVIK_TABLE_DEPENDEDControl.Visible = true;
            this.RALDEVIK_TABLE_DEPENDEDControl.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_TABLE_DEPENDEDControl.TabIndex = 0;
            this.RALDEVIK_TABLE_DEPENDEDControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_TABLE_DEPENDEDControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageRALDEVIK_TABLE_DEPENDEDControl
            // 
            this.tabPageRALDEVIK_TABLE_DEPENDEDControl.Controls.Add(this.RALDEVIK_TABLE_DEPENDEDRowControl_onTab);
            this.tabPageRALDEVIK_TABLE_DEPENDEDControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_TABLE_DEPENDEDControl.Name = "tabPageRALDEVIK_TABLE_DEPENDEDControl";
            this.tabPageRALDEVIK_TABLE_DEPENDEDControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_TABLE_DEPENDEDControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_TABLE_DEPENDEDControl.TabIndex = 0;
            this.tabPageRALDEVIK_TABLE_DEPENDEDControl.Text = "tabPageRALDEVIK_TABLE_DEPENDEDControl";
            this.tabPageRALDEVIK_TABLE_DEPENDEDControl.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_TABLE_DEPENDEDControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageRALDEVIK_TABLE_DEPENDEDControl_Validating);
            // 
            // RALDEVIK_TABLE_DEPENDEDRowControl_onTab
            // 
            this.RALDEVIK_TABLE_DEPENDEDRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_TABLE_DEPENDEDRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_TABLE_DEPENDEDRowControl_onTab.Name = "RALDEVIK_TABLE_DEPENDEDRowControl_onTab";
            this.RALDEVIK_TABLE_DEPENDEDRowControl_onTab.ShowClose = true;
            this.RALDEVIK_TABLE_DEPENDEDRowControl_onTab.ShowSave = true;
            this.RALDEVIK_TABLE_DEPENDEDRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_TABLE_DEPENDEDRowControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_TABLE_DEPENDEDControlTab_RO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIK_TABLE_DEPENDEDControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "RALDEVIK_TABLE_DEPENDEDControlTab_RO";
            this.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_TABLE_DEPENDEDControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageRALDEVIK_TABLE_DEPENDEDControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
