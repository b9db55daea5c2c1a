/*
 * Shows a collection of Num_zones rows in a list and, on request, swaps that list for a tabbed
 * editor of one row plus a second tab holding the row's Num_Values child grid. Child controls are
 * built lazily and only once by FDInitializeComponents. ShowData loads the list either on the
 * calling thread or on a background worker. Both routes run InitFDControls, which ends in
 * OnEnd_Loading; that method marshals itself onto the UI thread and sets loaded_. The list's
 * external add, edit and view events record last_row and show the tab editor: the first request
 * initializes it, later requests only rebind it. The values tab is bound to last_row's child
 * collection when it is entered. Localization requested before the children exist is stored in
 * localizeParameters_in and applied after they are created.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.STDNumerator;

namespace BELLERIA.GUI.Win.Objects.STDNumerator
{
    /// <summary>
    /// Represents the graphical  editor control for the StdNumerator.Num_zones data table.
    /// </summary>
    public class Num_zonesControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// List of the whole collection. The handlers in this class set its visibility and
        /// tabControlMain's as an opposite pair, so only one of the two is shown.
        /// </summary>
        private Num_zonesControlOnTab     Num_zonesControl;
        private TabControl                tabControlMain;
        private TabPage                   tabPageNum_zonesControl;
        /// <summary>
        /// Row editor on the first tab. Its OnAfterSave and OnClose events drive is_new and the
        /// return to the list view.
        /// </summary>
        private Num_zonesRowControl       Num_zonesRowControl_onTab;
        private TabPage                   tabPageNum_Values;
        /// <summary>
        /// Grid for the Num_Values child collection of last_row. It is bound only when its tab is
        /// entered.
        /// </summary>
        private Num_ValuesControlTab    Num_ValuesControl_onTab;

        /// <summary>
        /// Used by OnEnd_Loading to re-enter itself through Invoke when it is called from the
        /// worker thread.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Passes null for the manager, so the main constructor takes the plain InitializeComponent
        /// branch.
        /// </summary>
        public Num_zonesControlTab()
            : this(null, null)
        {}

        /// <summary>
        /// Created by the first ShowData(false) call and never reset, so later asynchronous
        /// requests do not start a second load.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Set by InitTabControls. It makes later edit requests use ChangeTabControls, which does
        /// not subscribe the editor's events again.
        /// </summary>
        private bool tabControlsInited_ = false;
        /// <summary>
        /// Row from the latest add, edit or view request. It is cleared on close, and the values
        /// tab reads its child collection.
        /// </summary>
        private IRow last_row = null;
        /// <summary>
        /// Guards FDInitializeComponents so it runs once, and tells doLocalize whether the child
        /// controls exist yet.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Last parameters passed to doLocalize, kept so laterDoLocalize can apply them once the
        /// controls exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        private bool Num_ValuesTabInited = false;
        /// <summary>
        /// Rights entry cached by checkAllows. After it has been found, it is not looked up again.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// True from an add request until the first save or close. OnAfterSave uses it to choose
        /// FinishAdd over FinishEdit.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructs a new instance of the <see cref="Num_zonesControlTab"/> class.
        /// </summary>
        /// <param name="guiObjectManager">GUI object manager</param>
        /// <param name="documentControl">Document control.</param>
        public Num_zonesControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            this.GUIObjectManager_ = guiObjectManager;
            this.documentControl_ = documentControl;

            // With a manager and outside design mode, creation goes through the guarded path,
            // which also localizes and wires language forwarding. Otherwise only the designer
            // layout is built.
            if (!DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                this.InitializeComponent();
            }
        }

        /// <summary>
        /// Does controls creation.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("Num_zonesControlTab " + "- controls created");

                this.InitializeComponent();
                // A non-null value means doLocalize ran before the controls existed, so the stored
                // request is applied now.
                if (localizeParameters_in != null)
                    laterDoLocalize();

                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

                // Language changes in each child are passed up through Control_OnLanguageChanged.
                this.Num_zonesControl.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                this.Num_zonesRowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                this.Num_ValuesControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                // Set at the end, after creation and wiring, so the block runs only once.
                components_created = true;
            }
        }

        /// <summary>
        /// Raises the <see cref="RowCollectionControlBase.OnLanguageChanged"/> event.
        /// </summary>
        /// <param name="sender">The object from which the function sees a call.</param>
        /// <param name="e">Event parameters.</param>
        private void Control_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
        {
            // Forwards the child's event unchanged and keeps the original sender.
            this.Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Has all data been loaded.
        /// </summary>
        public bool Loaded
        {
            // Becomes true once OnEnd_Loading has run on the UI thread.
            get { return this.loaded_; }
        }

        /// <summary>
        /// Shows data.
        /// </summary>
        public void ShowData()
        {
            // Defaults to loading on the calling thread.
            ShowData(true);
        }

        /// <summary>
        /// Shows data.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            // Once loaded, the call only restores the list view and does not reload anything.
            if (loaded_)
            {
                this.Num_zonesControl.Visible = true;
                this.tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // Only the first asynchronous call starts a worker. While it runs, further calls
                // do nothing.
                if (this.init_worker == null)
                {
                    this.init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    this.init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Handles the start of the worker process.
        /// </summary>
        /// <param name="sender">The object from which the function sees a call.</param>
        /// <param name="e">Event parameters.</param>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread takes the interface culture, so the resources and localization
            // done in InitFDControls on that thread use it.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        /// <summary>
        /// Raises the OnEnd event.
        /// </summary>
        private void OnEnd_Loading()
        {
            // When this runs off the UI thread, Invoke calls it again on the owning thread and
            // waits. The else branch therefore runs only on the UI thread.
            if (InvokeRequired)
            {
                OnEndHandler handler = new OnEndHandler(OnEnd_Loading);
                this.Invoke(handler, new object[] { });
            }
            else
            {
                this.Num_zonesRowControl_onTab.Visible = true;
                // Read by ShowData, Loaded and the first tab's Validating handler.
                loaded_ = true;
                Refresh();
                // The selection event is raised only when this control has focus.
                if (Focused) this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Initializes controls.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();

            // Runs before the children are initialized, so readOnly_ already reflects the
            // AllowEdit right when it is passed to them.
            this.checkAllows();

            // A backslash is added only when PathLayouts lacks one. For example, "Layouts" and
            // "Layouts\" both give "Layouts\STDNumerator.Num_zonesTabControl_M_.xml" when Mode
            // renders as "M", so each document mode gets its own layout file.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "STDNumerator.Num_zonesTabControl_" + documentControl_.Mode + "_.xml"   : manager_.SessionInfo.PathLayouts + @"\STDNumerator.Num_zonesTabControl_" + documentControl_.Mode + "_.xml";

            (this.Num_zonesControl as BELLERIA.GUI.Win.Common.LocalizableControlBase).InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(Num_zonesControlTab));
            // Binds the list to rowCollection_, with readOnly_ as adjusted by checkAllows.
            this.Num_zonesControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            (this.Num_zonesControl as IActiveItem).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            // InitializeComponent sets ExternalRowEditor on the list, so add, edit and view are
            // handed here through these events instead of being edited inside the list.
            this.Num_zonesControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(Num_zonesControl_OnExternalStartAdd);
            this.Num_zonesControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(Num_zonesControl_OnExternalStartEdit);
            this.Num_zonesControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(Num_zonesControl_OnExternalStartView);

            (this as BELLERIA.GUI.Win.IControlLocalizable).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));

            // OnEnd_Loading switches to the UI thread by itself when this method runs on the
            // worker.
            this.Num_zonesControl.ShowData();

            lock (this) { OnEnd_Loading(); }
        }

        /// <summary>
        /// Initializes controls on the Num_zones row editor tab. 
        /// </summary>
        /// <param name="row">The row of the Num_zones for the editor.</param>
        private void InitTabControls(IRow row)
        {
            // Makes sure the children exist even when an edit request arrives before ShowData has
            // run.
            FDInitializeComponents();

            this.checkAllows();

            this.Num_zonesRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(Num_zonesControlTab));
            this.Num_zonesRowControl_onTab.ParentRowCollectionControl = this;
            // Binds the editor to the requested row and its owning collection.
            this.Num_zonesRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            (this.Num_zonesRowControl_onTab as IActiveItem).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            this.Num_zonesRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Num_zonesRowControl_onTab_OnLanguageChanged);
            // Close returns to the list view. After-save reports the result back to the list.
            this.Num_zonesRowControl_onTab.OnClose += new EventHandler(Num_zonesRowControl_onTab_OnClose);
            this.Num_zonesRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(Num_zonesRowControl_onTab_OnAfterSave);

            (this as BELLERIA.GUI.Win.IControlLocalizable).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

            // From now on, requests only rebind the editor, so the subscriptions above happen only
            // once.
            tabControlsInited_ = true;
            // Sets loaded_ and makes the row editor visible.
            OnEnd_Loading();
        }

        /// <summary>
        /// Инициализация закладки с объектами Num_ValuesControlTab
        /// </summary>
        /// <param name="row">Строка редактируемой коллекции.</param>
        private void InitNum_ValuesTab(IRow row)
        {
            // Uses the same path scheme as the list's layout file, with a separate file for each
            // mode.
            Num_ValuesControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "STDNumerator.Num_ValuesOnTab_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + @"\STDNumerator.Num_ValuesOnTab_" + documentControl_.Mode + "_.xml";
            (this.Num_ValuesControl_onTab as BELLERIA.GUI.Win.Common.LocalizableControlBase).InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(Num_ValuesControlTab));
            Num_ValuesControl_onTab.TypeName = "Num_Values";
            // The row is cast to Num_zones to reach its child collection, so last_row must be of
            // that type here.
            Num_ValuesControl_onTab.Init(guiManager_, (IRowCollection)((Num_zones)row).Num_ValuesCollection, documentControl_, readOnly_, immediatelySave_); 
            (this.Num_ValuesControl_onTab as IActiveItem).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            // For a row that is both new and synthetic, the decision uses the row returned by
            // GetLocalized instead of the row itself. A new row keeps the values tab disabled
            // until OnAfterSave enables it.
            if ((row.IsNew) && (row.IsSynthetic)) 
            {
                IRow tmpRow = row.GetLocalized(string.Empty);
                this.tabPageNum_Values.Enabled = (!tmpRow.IsNew);
            }
            else 
            this.tabPageNum_Values.Enabled = (!row.IsNew);

            Num_ValuesTabInited = true;
        }

        /// <summary>
        /// Rebinds the existing grid to another row's child collection without subscribing its
        /// events again, and applies the same enable rule as InitNum_ValuesTab.
        /// </summary>
        private void ChangeNum_ValuesTab(IRow row)
        {
            Num_ValuesControl_onTab.ChangeRowCollection((IRowCollection)((Num_zones)row).Num_ValuesCollection);

            if (row.IsNew && row.IsSynthetic)
            {
                IRow tmpRow = row.GetLocalized(string.Empty);
                this.tabPageNum_Values.Enabled = (!tmpRow.IsNew);
            }
            else
                this.tabPageNum_Values.Enabled = (!row.IsNew);
        }

        /// <summary>
        /// change row into Num_zones row editor tab. 
        /// </summary>
        /// <param name="row">The row of the Num_zones for the editor.</param>
        private void ChangeTabControls(IRow row)
        {
            // The editor is switched to the new row. The first tab is then selected so a reused
            // editor never opens on the values tab left over from the previous row.
            Num_zonesRowControl_onTab.ChangeRow(row, ReadOnly);

            tabControlMain.SelectedTab = tabPageNum_zonesControl;
        }

        /// <summary>
        /// Rights checking. 
        /// </summary>
        /// <returns>True, if Rights is Ok.</returns>
        private bool checkAllows()
        {
            // The rights are looked up only once. readOnly_ can be turned on by a missing
            // AllowEdit right but is never turned off here.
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

            // Reports whether a rights entry was found. The callers in this class ignore the
            // result.
            if (currentAllows != null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Handles the <see cref="IActiveItem.OnItemSelect"/> of the <paramref name="internal control"/>.
        /// </summary>
        /// <param name="sender">The object from which the function sees a call.</param>
        /// <param name="e">Event parameters.</param>
        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            // Passes a child's selection to this control's own listeners.
            this.Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Localizes the GUI.
        /// </summary>
        /// <param name="localizeParameters">Localization parameters.</param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The parameters are always stored, and applied at once only when the child controls
            // exist.
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();   
        }

        /// <summary>
        /// After controls creation localizes GUI.
        /// </summary>
        private void laterDoLocalize()
        {	
            // The children localize themselves. The two tab pages get their captions from this
            // type's resources by name.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Num_zonesControlTab));
            ((BELLERIA.GUI.Win.Common.LocalizableControlBase)this.Num_zonesControl).Localize(this.localizeParameters_in);
            resources.ApplyResources(this.tabPageNum_zonesControl, "tabPageNum_zonesControl");
            this.Num_zonesRowControl_onTab.Localize(this.localizeParameters_in);
            ((BELLERIA.GUI.Win.Common.LocalizableControlBase)this.Num_ValuesControl_onTab).Localize(this.localizeParameters_in);
            resources.ApplyResources(this.tabPageNum_Values, "tabPageNum_Values");
        }

        #region Реакция на вызов из Row

        /// <summary>
        /// Marks an add, so the first save goes to FinishAdd.
        /// </summary>
        private void Num_zonesControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;

            // The first request builds the editor, and later ones reuse it with the new row.
            if (!tabControlsInited_)
                InitTabControls(e.Row);
            else
                ChangeTabControls(last_row);

            // Swaps the list for the tabbed editor.
            this.Num_zonesControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.Num_zonesRowControl_onTab.Focus();
        }

        /// <summary>
        /// Marks an edit, so saves go to FinishEdit.
        /// </summary>
        private void Num_zonesControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (!tabControlsInited_)
                InitTabControls(e.Row);
            else
                ChangeTabControls(last_row);

            this.Num_zonesControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.Num_zonesRowControl_onTab.Focus();
        }

        /// <summary>
        /// Uses the same flags and steps as the edit path. The editor's read-only state is not
        /// changed here.
        /// </summary>
        private void Num_zonesControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (!tabControlsInited_)
                InitTabControls(e.Row);
            else
                ChangeTabControls(last_row);

            this.Num_zonesControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.Num_zonesRowControl_onTab.Focus();
        }

        /// <summary>
        /// After the first save of a new row, the values tab is enabled and is_new is cleared, so
        /// later saves of the same row go to FinishEdit.
        /// </summary>
        private void Num_zonesRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            if (is_new)
            {
                this.tabPageNum_Values.Enabled = true;
                Num_zonesControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                Num_zonesControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Clears the request state and returns to the list view. last_row is null until the next
        /// request.
        /// </summary>
        private void Num_zonesRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;

            this.Num_zonesControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Handles entering the tabPageNum_Values tabbed page.
        /// </summary>
        /// <param name="sender">The object from which the function sees a call.</param>
        /// <param name="e">Event parameters.</param>
        private void tabPageNum_Values_Enter(object sender, EventArgs e)
        {            
            // The grid gets a full initialization the first time, and again if it reports that it
            // is not initialized. Otherwise it is only rebound to last_row. Its data is then shown
            // synchronously.
            if (!Num_ValuesTabInited)
                InitNum_ValuesTab(last_row);
            else if (Num_ValuesControl_onTab.Initialized)
                ChangeNum_ValuesTab(last_row);
            else 
                InitNum_ValuesTab(last_row);
                 
            Num_ValuesControl_onTab.ShowData(true);
            Num_ValuesControl_onTab.Focus();
        }

        /// <summary>
        /// Before loading there is nothing to check. Afterwards, leaving the first tab is cancelled
        /// when the row editor refuses a row change.
        /// </summary>
        private void tabPageNum_zonesControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_) return;
            if (!Num_zonesRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        /// <summary>
        /// Clicking the values tab runs the same binding as entering it, so clicking that tab when
        /// it is already selected also rebinds it to last_row.
        /// </summary>
        private void tabControlMain_Click(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedTab.Equals(tabPageNum_Values))
            {
                tabPageNum_Values_Enter(sender, e);
            }
        }

        /// <summary>
        /// Rebinds both this control and its list, then returns to the list view, leaving any open
        /// editor view.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            this.Num_zonesControl.ChangeRowCollection(rowCollection);
            this.Num_zonesControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Returns to the list view. The list itself is not rebound here.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            this.Num_zonesControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        private void Num_zonesRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
            {
                // Forwards the editor's language change with the original sender.
                this.Rise_OnLanguageChanged(sender, e);
            }
        #endregion Реакция на вызов из Row

        #region Component Designer generated code

        /// <summary>
        /// Освобождает все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. Child controls are handled by the base
            // disposal.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private bool loaded_ = false;

        #region Component Создание компонентов

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Num_zonesControlTab));
            this.Num_zonesControl = new Num_zonesControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageNum_zonesControl = new System.Windows.Forms.TabPage();
            this.tabPageNum_Values = new System.Windows.Forms.TabPage();
            this.Num_ValuesControl_onTab = new Num_ValuesControlTab(this.GUIObjectManager, this.DocumentControl);
            this.Num_zonesRowControl_onTab = new Num_zonesRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.tabPageNum_zonesControl.SuspendLayout();
            this.tabPageNum_Values.SuspendLayout();
            this.SuspendLayout();
            
            // 
            // Num_zonesControl
            // 
            this.Num_zonesControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Num_zonesControl.Location = new System.Drawing.Point(0, 0);
            this.Num_zonesControl.Name = "Num_zonesControl";
            this.Num_zonesControl.Visible = true;
            this.Num_zonesControl.Size = new System.Drawing.Size(518, 258);
            this.Num_zonesControl.TabIndex = 0;
            this.Num_zonesControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageNum_zonesControl);
            this.tabControlMain.Controls.Add(this.tabPageNum_Values);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageNum_zonesControl
            // 
            this.tabPageNum_zonesControl.Controls.Add(this.Num_zonesRowControl_onTab);
            this.tabPageNum_zonesControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageNum_zonesControl.Name = "tabPageNum_zonesControl";
            this.tabPageNum_zonesControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNum_zonesControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageNum_zonesControl.TabIndex = 0;
            this.tabPageNum_zonesControl.Text = "tabPageNum_zonesControl";
            this.tabPageNum_zonesControl.UseVisualStyleBackColor = true;
            this.tabPageNum_zonesControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageNum_zonesControl_Validating);
            // 
            // tabPageNum_Values
            // 
            this.tabPageNum_Values.Controls.Add(this.Num_ValuesControl_onTab);
            this.tabPageNum_Values.Location = new System.Drawing.Point(4, 22);
            this.tabPageNum_Values.Name = "tabPageNum_Values";
            this.tabPageNum_Values.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNum_Values.Size = new System.Drawing.Size(510, 232);
            this.tabPageNum_Values.TabIndex = 1;
            this.tabPageNum_Values.Text = "tabPageNum_Values";
            this.tabPageNum_Values.UseVisualStyleBackColor = true;
            this.tabPageNum_Values.Enter += new System.EventHandler(this.tabPageNum_Values_Enter);
            // 
            // Num_zonesRowControl_onTab
            // 
            this.Num_zonesRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Num_zonesRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.Num_zonesRowControl_onTab.Name = "Num_zonesRowControl_onTab";
            this.Num_zonesRowControl_onTab.ShowClose = true;
            this.Num_zonesRowControl_onTab.ShowSave = true;
            this.Num_zonesRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.Num_zonesRowControl_onTab.TabIndex = 0;
            // 
            // Num_ValuesControl_onTab
            // 
            this.Num_ValuesControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Num_ValuesControl_onTab.ExternalRowEditor = true;
            this.Num_ValuesControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.Num_ValuesControl_onTab.Name = "Num_ValuesControl_onTab";
            this.Num_ValuesControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.Num_ValuesControl_onTab.TabIndex = 0;
            // 
            // Num_zonesControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Num_zonesControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "Num_zonesControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.Num_zonesControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageNum_zonesControl.ResumeLayout(false);
            this.tabPageNum_Values.ResumeLayout(false);

            this.ResumeLayout(false);
        }
        #endregion Component Создание компонентов
    
        #endregion Component Designer generated code
    }
}
