/*
 * Shows a list of rows and, when a row is added, edited or viewed from that list, swaps the list
 * for a two-page tab control: one page edits the row itself and the other lists the row's code
 * collection. ShowData builds the list either at once or after a background worker sets the
 * interface culture, and both paths end in InitFDControls, which wires the list's events and calls
 * OnEnd_Loading. The tab pages are built on the first add, edit or view and are then reused
 * through ChangeTabControls, while the code page is built on its first entry. The fields last_row,
 * is_new and is_edit carry the current row and mode between the list's start events, the row
 * editor's save and close events, and the code page. Localization requests are stored and replayed
 * once the child controls exist.
 */
#define DEBUG
#region Using
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
#endregion
namespace BELLERIA.GUI.Win.Objects.FDCodeSample
{
	/// <summary>
	/// The list and tabControlMain fill the same area; the handlers below switch between them by
	/// setting one visible and the other hidden.
	/// </summary>
	public class FDCodeSampleTreeControlTab: RowCollectionControlBase
    {
        #region Fields
        /// <summary>
        /// The list of rows; because InitializeComponent sets ExternalRowEditor, its add, edit and
        /// view requests arrive as OnExternalStart events and open the tab control.
        /// </summary>
        private FDCodeSampleTreeControlOnTab FDCodeSampleTreeControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageFDCodeSampleTreeControl;
        /// <summary>
        /// Editor for the single current row on the first tab page; its save and close events end
        /// the add or edit mode.
        /// </summary>
        private FDCodeSampleTreeRowControl FDCodeSampleTreeRowControl_onTab;
        private System.Windows.Forms.TabPage tabPageFDCodeSampleCode;
        /// <summary>
        /// List of the current row's code collection on the second tab page; it is set up only when
        /// that page is first entered.
        /// </summary>
        private FDCodeSampleCodeControlTab FDCodeSampleCodeControl_onTab;
        #endregion

        #region Constructor
		/// <summary>
		/// With a null manager the constructor below takes the plain InitializeComponent branch,
		/// which leaves components_created false.
		/// </summary>
		public FDCodeSampleTreeControlTab():
			this(null, null)
		{
		}
		#endregion

		#region Private Vars
        /// <summary>
        /// Created on the first unsynchronized ShowData call and kept, so it is started at most
        /// once.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Once set, the add, edit and view handlers reuse the tab controls through
        /// ChangeTabControls instead of building them again.
        /// </summary>
        private volatile bool tabControlsInited_ = false;
        /// <summary>
        /// Row from the last add, edit or view event; the code page reads its collection, and
        /// closing the editor clears it.
        /// </summary>
        IRow last_row = null;
        /// <summary>
        /// Guards FDInitializeComponents so child controls are created and their language events
        /// subscribed once; doLocalize only stores its parameters until this is true.
        /// </summary>
        private bool components_created = false;

        /// <summary>
        /// Latest parameters given to doLocalize, replayed by laterDoLocalize once the child
        /// controls exist.
        /// </summary>
        LocalizeParameters localizeParameters_in = null;
        #endregion

        /// <summary>
        /// Together with the code control's own Initialized flag, decides on page entry between a
        /// full InitFDCodeSampleCodeTab and a cheaper ChangeFDCodeSampleCodeTab.
        /// </summary>
        private bool FDCodeSampleCodeTabInited = false;

        #region Public Vars
        /// <summary>
        /// Set by OnEnd_Loading; afterwards ShowData only switches back to the list, and tab
        /// validation runs only while it is true.
        /// </summary>
        private bool loaded_ = false;
		#endregion

        #region Private Vars
        /// <summary>
        /// Access rights for this collection, looked up once by checkAllows; stays null while the
        /// document control has no entry for the type.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        #endregion
        
        /// <summary>
        /// True from an add start until the first save, so the save handler finishes an add rather
        /// than an edit exactly once.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        #region Constructor
        /// <summary>
        /// Child controls are created through FDInitializeComponents, which also localizes them and
        /// wires their language events, only at run time with a manager; otherwise just the
        /// designer layout is built.
        /// </summary>
        public FDCodeSampleTreeControlTab(IGUIObjectManager guiObjectManager,
            IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager; // Менеджер интерфейса
            documentControl_ = documentControl;   // Управляющий окна
            if ((!DesignMode) && (GUIObjectManager_ != null))
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }
        #endregion

        #region Public Properties
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }
        #endregion
        #region FDInitializeControls

        /// <summary>
        /// InitializeComponent must run before laterDoLocalize, because that method localizes the
        /// child controls it creates; stored parameters from an earlier doLocalize are applied
        /// first, then the current application culture.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("FDCodeSampleTreeControlTab - controls created");
                InitializeComponent();
                if (localizeParameters_in != null) laterDoLocalize();
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
                // события передачи смены языка
                FDCodeSampleTreeControl.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                FDCodeSampleTreeRowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                FDCodeSampleCodeControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                components_created = true;
            }

        }
        #endregion

        #region Control_OnLanguageChanged
        /// <summary>
        /// Re-raises a child's language change as this control's own event, so the owner sees a
        /// single source.
        /// </summary>
        private void Control_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }
        #endregion

        #region Public Methods
        public void ShowData()
        {
            ShowData(true);
        }
        /// <summary>
        /// Three cases: already loaded, so only show the list; synchronized, so build everything
        /// now on the calling thread; otherwise defer to the background worker.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                FDCodeSampleTreeControl.Visible = true;
                tabControlMain.Visible = false;
                return;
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
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    // The worker is created only once, so later unsynchronized calls while it is
                    // still loading do nothing. Its completion handler builds the controls on the
                    // UI thread.
                    init_worker.RunWorkerAsync();
                }
            }
        }
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A worker thread does not take the interface culture from the UI thread, so it is set
            // here for the worker. The controls are built on the UI thread when the worker completes.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo; 
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
        }
        /// <summary>
        /// Both loading paths converge here, so the controls are built by the same InitFDControls
        /// code in either case.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Init Controls
            // Отображение свойств
            InitFDControls();
        }
        #endregion

        #region OnEnd_Loading Delegate
        /// <summary>
        /// Signature matches OnEnd_Loading so the method can be passed to Invoke and re-entered on
        /// the owning thread.
        /// </summary>
        public delegate void OnEndHandler();
        /// <summary>
        /// Marks the control as loaded and shows the row editor; an item-select event is raised
        /// only if this control holds focus at that moment.
        /// </summary>
        private void OnEnd_Loading()
        {
            // Setting Visible, Refresh and focus checks must run on the thread that owns the
            // control, so a call from any other thread is re-posted through Invoke.
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d, new object[] { });
            }
            else
            {
                FDCodeSampleTreeRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                if (this.Focused) base.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }
        #endregion
        #region InitFDControl
        /// <summary>
        /// Components must exist before handlers attach to them, and checkAllows runs before Init
        /// so the readOnly_ passed down already reflects AllowEdit. For the settings file, a layout
        /// path "Layouts" with Mode "X" gives
        /// "Layouts\FDCodeSample.FDCodeSampleTreeTabControl_X_.xml", and a path already ending in a
        /// backslash gets no second one.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
            checkAllows();  // сначала я проверяю только разрешения для всего объекта
            // Init dialog files
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                manager_.SessionInfo.PathLayouts + "FDCodeSample.FDCodeSampleTreeTabControl_" + documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + "\\FDCodeSample.FDCodeSampleTreeTabControl_" + documentControl_.Mode + "_.xml";
            FDCodeSampleTreeControl.InterfaceResourceSet = new ComponentResourceManager(typeof(FDCodeSampleTreeControlTab));
            FDCodeSampleTreeControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_,true);
            FDCodeSampleTreeControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            FDCodeSampleTreeControl.OnExternalStartAdd += new RowEventHandler(FDCodeSampleTreeControl_OnExternalStartAdd);
            FDCodeSampleTreeControl.OnExternalStartEdit += new RowEventHandler(FDCodeSampleTreeControl_OnExternalStartEdit);
            FDCodeSampleTreeControl.OnExternalStartView += new RowEventHandler(FDCodeSampleTreeControl_OnExternalStartView);
            // need to set correct culture before accessing to resources
            LocalizeParameters localizeParameters =
            new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false);
            Localize(localizeParameters);
            FDCodeSampleTreeControl.ShowData();
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Runs only on the first add, edit or view (see tabControlsInited_), so the row editor's
        /// event handlers below are attached once.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();

            checkAllows();  // сначала я проверяю только разрешения для всего объекта

            FDCodeSampleTreeRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(FDCodeSampleTreeControlTab));
            FDCodeSampleTreeRowControl_onTab.ParentRowCollectionControl = this;
            FDCodeSampleTreeRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);

            FDCodeSampleTreeRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            FDCodeSampleTreeRowControl_onTab.OnLanguageChanged += new LanguageChanged(FDCodeSampleTreeRowControl_onTab_OnLanguageChanged);

            FDCodeSampleTreeRowControl_onTab.OnClose += new EventHandler(FDCodeSampleTreeRowControl_onTab_OnClose);
            FDCodeSampleTreeRowControl_onTab.OnAfterSave += new RowEventHandler(FDCodeSampleTreeRowControl_onTab_OnAfterSave);
 
            LocalizeParameters localizeParameters =
            new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true);
            Localize(localizeParameters);

            tabControlsInited_ = true;

            // Makes the row editor visible and keeps loaded_ set for the tab view as well.
            OnEnd_Loading();
        }

        /// <summary>
        /// Builds the settings file path as InitFDControls does and binds the code list to the
        /// row's code collection; the row must be an FDCodeSampleTree or the cast throws. The page
        /// is enabled only for rows that are not new: for example IsNew true and IsSynthetic false
        /// disables it, while for a new synthetic row the row returned by GetLocalized decides
        /// instead.
        /// </summary>
        private void InitFDCodeSampleCodeTab(IRow row)
        {
            FDCodeSampleCodeControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                manager_.SessionInfo.PathLayouts + "FDCodeSample.FDCodeSampleCodeOnTab_" + documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + "\\FDCodeSample.FDCodeSampleCodeOnTab_" + documentControl_.Mode + "_.xml";
            FDCodeSampleCodeControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(FDCodeSampleCodeControlTab));
            FDCodeSampleCodeControl_onTab.TypeName = "FDCodeSampleCode";
            FDCodeSampleCodeControl_onTab.Init(guiManager_, ((BELLERIA.BLL.Objects.FDCodeSample.FDCodeSampleTree)row).FDCodeSampleCodeCollection, documentControl_, readOnly_,immediatelySave_);
            FDCodeSampleCodeControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            if ((row.IsNew) && (row.IsSynthetic))
            {
                BELLERIA.BLL.Document.IRow local = row.GetLocalized(string.Empty);
                tabPageFDCodeSampleCode.Enabled = !(local.IsNew);
            }
            else
                tabPageFDCodeSampleCode.Enabled = !(row.IsNew);

            FDCodeSampleCodeTabInited = true;
        }


        #endregion
        #region Event handlers

        #region ExternalRowMenu

        /// <summary>
        /// Applies the same enabling rule as InitFDCodeSampleCodeTab but only swaps the collection
        /// of the existing code control.
        /// </summary>
        private void ChangeFDCodeSampleCodeTab(IRow row)
        {

            FDCodeSampleCodeControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.FDCodeSample.FDCodeSampleTree)row).FDCodeSampleCodeCollection);

            if ((row.IsNew) && (row.IsSynthetic))
            {
                BELLERIA.BLL.Document.IRow local = row.GetLocalized(string.Empty);
                tabPageFDCodeSampleCode.Enabled = !(local.IsNew);
            }
            else
                tabPageFDCodeSampleCode.Enabled = !(row.IsNew);
        }

        /// <summary>
        /// Reuses the row editor for the new row and returns to the first page, so a previous row's
        /// code page is not left in front.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            FDCodeSampleTreeRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = this.tabPageFDCodeSampleTreeControl;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Returns whether rights were found. readOnly_ can only be switched on here, never off:
        /// for example readOnly_ false and AllowEdit false leave readOnly_ true, and a cached
        /// result skips the lookup on later calls.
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
                            readOnly_ = (!currentAllows.AllowEdit);
                        }
                    }  
                }
            }
            if (currentAllows != null)
                return true;
            else
                return false;
        }
        #endregion

        #region Piece_OnItemSelect

        /// <summary>
        /// Forwards selection from any child to this control's own listeners.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
        #endregion
        #endregion
        /// <summary>
        /// Always stores the parameters, but applies them now only if the child controls exist;
        /// otherwise FDInitializeComponents replays them.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }


        /// <summary>
        /// Child controls localize themselves with the stored parameters, while the two tab
        /// captions are read from this type's resources.
        /// </summary>
        private void laterDoLocalize()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FDCodeSampleTreeControlTab));
            FDCodeSampleTreeControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageFDCodeSampleTreeControl, "tabPageFDCodeSampleTreeControl");
            FDCodeSampleTreeRowControl_onTab.Localize(localizeParameters_in);
            FDCodeSampleCodeControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageFDCodeSampleCode, "tabPageFDCodeSampleCode");

        }

        #region FDCodeSampleTreeControl_OnExternalEvents

        #region ExternalEvents
        #region FDCodeSampleTreeControl_OnExternalStartAdd

        /// <summary>
        /// Records the row and add mode, builds or reuses the tab controls, then hides the list and
        /// moves focus to the row editor.
        /// </summary>
        private void FDCodeSampleTreeControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            FDCodeSampleTreeControl.Visible = false;
            tabControlMain.Visible = true;
            this.FDCodeSampleTreeRowControl_onTab.Focus();
        }
        #endregion
        #region FDCodeSampleTreeControl_OnExternalStartEdit

        /// <summary>
        /// Same flow as the add handler, with the flags set for editing so a save finishes as an
        /// edit.
        /// </summary>
        private void FDCodeSampleTreeControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            FDCodeSampleTreeControl.Visible = false;
            tabControlMain.Visible = true;
            this.FDCodeSampleTreeRowControl_onTab.Focus();
        }
        #endregion
        #region FDCodeSampleTreeControl_OnExternalStartView

        /// <summary>
        /// Viewing sets the same flags as editing, so a save made from the view finishes through
        /// FinishEdit.
        /// </summary>
        private void FDCodeSampleTreeControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            FDCodeSampleTreeControl.Visible = false;
            tabControlMain.Visible = true;
            this.FDCodeSampleTreeRowControl_onTab.Focus();
        }
        #endregion
        #endregion

        #endregion

        #region FDCodeSampleTreeRowControl_onTab event handlers


        /// <summary>
        /// After the first save of an added row the row is stored, so the code page is enabled and
        /// the list finishes the add; clearing is_new makes later saves finish as edits.
        /// </summary>
        private void FDCodeSampleTreeRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                this.tabPageFDCodeSampleCode.Enabled = true;
                FDCodeSampleTreeControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else

                FDCodeSampleTreeControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Leaves editing mode and returns to the list; the tab controls stay built for reuse by
        /// the next add, edit or view.
        /// </summary>
        private void FDCodeSampleTreeRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            FDCodeSampleTreeControl.Visible = true;
            tabControlMain.Visible = false;
        }

        #endregion

        #region CollectionControl based methods

        /// <summary>
        /// Passes the new collection to the list and always returns to the list view, hiding any
        /// open editor.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            FDCodeSampleTreeControl.ChangeRowCollection(rowCollection);
            FDCodeSampleTreeControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Returns to the list view after the base class takes the new row.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            FDCodeSampleTreeControl.Visible = true;
            tabControlMain.Visible = false;
        }
        #endregion



        #region FDCodeSampleTreeRowControl_onTab_OnLanguageChanged
       
        /// <summary>
        /// Forwards the row editor's language change like Control_OnLanguageChanged does.
        /// </summary>
        private void FDCodeSampleTreeRowControl_onTab_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        #endregion

        #region disposing
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region FDCodeSampleTreeControlTab Windows Form Designer generated code

        #region InitializeComponent
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FDCodeSampleTreeControlTab));
            this.FDCodeSampleTreeControl = new FDCodeSampleTreeControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageFDCodeSampleTreeControl = new System.Windows.Forms.TabPage();
            this.tabPageFDCodeSampleTreeControl.SuspendLayout();
            this.tabPageFDCodeSampleCode = new System.Windows.Forms.TabPage();
            this.tabPageFDCodeSampleCode.SuspendLayout();
            this.FDCodeSampleCodeControl_onTab = new FDCodeSampleCodeControlTab(this.GUIObjectManager, this.DocumentControl);
            this.FDCodeSampleTreeRowControl_onTab = new FDCodeSampleTreeRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDCodeSampleTreeControl
            // 
            this.FDCodeSampleTreeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDCodeSampleTreeControl.Location = new System.Drawing.Point(0, 0);
            this.FDCodeSampleTreeControl.Name = "FDCodeSampleTreeControl";
            this.FDCodeSampleTreeControl.Visible = true;
            this.FDCodeSampleTreeControl.Size = new System.Drawing.Size(518, 258);
            this.FDCodeSampleTreeControl.TabIndex = 0;
            this.FDCodeSampleTreeControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageFDCodeSampleTreeControl);
            this.tabControlMain.Controls.Add(this.tabPageFDCodeSampleCode);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageFDCodeSampleTreeControl
            // 
            this.tabPageFDCodeSampleTreeControl.Controls.Add(this.FDCodeSampleTreeRowControl_onTab);
            this.tabPageFDCodeSampleTreeControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageFDCodeSampleTreeControl.Name = "tabPageFDCodeSampleTreeControl";
            this.tabPageFDCodeSampleTreeControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFDCodeSampleTreeControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageFDCodeSampleTreeControl.TabIndex = 0;
            this.tabPageFDCodeSampleTreeControl.Text = "tabPageFDCodeSampleTreeControl";
            this.tabPageFDCodeSampleTreeControl.UseVisualStyleBackColor = true;
            this.tabPageFDCodeSampleTreeControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFDCodeSampleTreeControl_Validating);
            // 
            // tabPageFDCodeSampleCode
            // 
            this.tabPageFDCodeSampleCode.Controls.Add(this.FDCodeSampleCodeControl_onTab);
            this.tabPageFDCodeSampleCode.Location = new System.Drawing.Point(4, 22);
            this.tabPageFDCodeSampleCode.Name = "tabPageFDCodeSampleCode";
            this.tabPageFDCodeSampleCode.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFDCodeSampleCode.Size = new System.Drawing.Size(510, 232);
            this.tabPageFDCodeSampleCode.TabIndex = 1;
            this.tabPageFDCodeSampleCode.Text = "tabPageFDCodeSampleCode";
            this.tabPageFDCodeSampleCode.UseVisualStyleBackColor = true;
            this.tabPageFDCodeSampleCode.Enter += new System.EventHandler(this.tabPageFDCodeSampleCode_Enter);
            // 
            // FDCodeSampleTreeRowControl_onTab
            // 
            this.FDCodeSampleTreeRowControl_onTab.Dock = DockStyle.Fill;
            this.FDCodeSampleTreeRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FDCodeSampleTreeRowControl_onTab.Name = "FDCodeSampleTreeRowControl_onTab";
            this.FDCodeSampleTreeRowControl_onTab.ShowClose = true;
            this.FDCodeSampleTreeRowControl_onTab.ShowSave = true;
            this.FDCodeSampleTreeRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FDCodeSampleTreeRowControl_onTab.TabIndex = 0;
            // 
            // FDCodeSampleCodeControl_onTab
            // 
            
            this.FDCodeSampleCodeControl_onTab.Dock = DockStyle.Fill;
            this.FDCodeSampleCodeControl_onTab.ExternalRowEditor = true;
            this.FDCodeSampleCodeControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FDCodeSampleCodeControl_onTab.Name = "FDCodeSampleCodeControl_onTab";
            this.FDCodeSampleCodeControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FDCodeSampleCodeControl_onTab.TabIndex = 0;
            // 
            // FDCodeSampleTreeControlTab            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDCodeSampleTreeControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FDCodeSampleTreeControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.FDCodeSampleTreeControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageFDCodeSampleTreeControl.ResumeLayout(false);
            this.tabPageFDCodeSampleCode.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #endregion

        /// <summary>
        /// last_row is set by the start handlers before the tabs become visible, so it names the
        /// row whose codes are shown. The page is rebuilt unless both this control and the code
        /// control report it initialized, and it is then filled synchronously and focused.
        /// </summary>
        private void tabPageFDCodeSampleCode_Enter(object sender, System.EventArgs e)
        {
            if (FDCodeSampleCodeTabInited && FDCodeSampleCodeControl_onTab.Initialized)
                ChangeFDCodeSampleCodeTab(last_row);
            else
                InitFDCodeSampleCodeTab(last_row);

            FDCodeSampleCodeControl_onTab.ShowData(true);
            this.FDCodeSampleCodeControl_onTab.Focus();
        }

        /// <summary>
        /// Cancelling keeps focus on the first page while the row editor refuses a row change;
        /// before loading completes nothing is checked.
        /// </summary>
        private void tabPageFDCodeSampleTreeControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_) return;
           if (!FDCodeSampleTreeRowControl_onTab.CanChangeRow())
            {
                e.Cancel = true;
            }

        }

        /// <summary>
        /// Clicking the tab control while the code page is selected repeats the Enter handling,
        /// reloading the code list for last_row.
        /// </summary>
        private void tabControlMain_Click(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedTab.Equals(tabPageFDCodeSampleCode))
            {
                tabPageFDCodeSampleCode_Enter(sender, e);
            }

        }
	}
}
