/*
 * Hosts a list of FDCodeSampleCode rows and, when that list asks for an external add, edit or
 * view, hides it and shows a tab control with a row editor page and a comment page for the chosen
 * row. Child controls are built lazily through FDInitializeComponents, and ShowData fills the list
 * either on the calling thread or from a BackgroundWorker that marshals back through Invoke.
 * Localization requests are stored and replayed once the controls exist. The fields last_row,
 * is_new and is_edit record the open row and how it was opened. Save, close and comment-tab
 * handlers read them to finish the add or edit and to bind comments.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDCodeSample;
using System.ComponentModel.Design;
using System.Resources;
using BELLERIA.GUI.Win.Objects.FDCodeSample;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.FDCodeSample
{
    /// <summary>
    /// Summary description for FDCodeSampleCodeControlTab.
    /// </summary>
    public class FDCodeSampleCodeControlTab : RowCollectionControlBase
	{
		#region Designer Controls
		/// <summary>
		/// List of rows, visible whenever no row is open. InitializeComponent gives it an external
		/// row editor, so its add, edit and view requests arrive as the OnExternalStart events
		/// handled below.
		/// </summary>
		private FDCodeSampleCodeControlOnTab FDCodeSampleCodeControl;

		/// <summary>
		/// Hidden until a row is opened. The handlers below toggle it against the list so that only
		/// one of the two is visible at a time.
		/// </summary>
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageFDCodeSampleCodeControl;
		#endregion Designer Controls
		/// <summary>
		/// Row editor on the first tab page; it is bound to a row the first time one is opened.
		/// </summary>
		private FDCodeSampleCodeRowControl FDCodeSampleCodeRowControl_onTab;
		private System.Windows.Forms.TabPage tabPageFDCodeSampleCodeComment;
		/// <summary>
		/// Comment collection control on the second tab page, bound to the open row's
		/// FDCodeSampleCodeCommentCollection.
		/// </summary>
		private BELLERIA.GUI.Win.Objects.FDCodeSample.FDCodeSampleCodeCommentControlTab FDCodeSampleCodeCommentControl_onTab;

        /// <summary>
        /// Default constructor
        /// </summary>
		public FDCodeSampleCodeControlTab():this(null, null) {}

        /// <summary>
        /// Created at most once by ShowData(false) and never reset, so later unsynchronized calls
        /// do not start a second worker.
        /// </summary>
        System.ComponentModel.BackgroundWorker init_worker = null;

        /// <summary>
        /// Set by InitTabControls, so later open requests only repoint the editor through
        /// ChangeTabControls instead of wiring its events again.
        /// </summary>
        private bool tabControlsInited_ = false;
        /// <summary>
        /// Row currently open in the tab control; the comment tab binds to it on entry, and closing
        /// the editor sets it back to null.
        /// </summary>
        private IRow last_row = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor for designer that need create or init only main control
        /// </summary>
        /// <param name="guiObjectManager"></param>
        /// <param name="documentControl"></param>
        public FDCodeSampleCodeControlTab(IGUIObjectManager guiObjectManager,
                    IDocumentControl documentControl)
        {
            // Assigned before any controls are built, because InitializeComponent passes
            // GUIObjectManager and DocumentControl to the child control constructors.
            this.GUIObjectManager_ = guiObjectManager;
            this.documentControl_ = documentControl;

            // With a manager outside design mode, the guarded path also localizes and wires
            // language events; otherwise only the bare layout is built.
            if (!this.DesignMode && this.GUIObjectManager_ != null)
                this.FDInitializeComponents();
            else
                this.InitializeComponent();
        }

		/// <summary>
		/// Guards FDInitializeComponents, which the constructor, InitFDControls and InitTabControls
		/// all call, so its body runs once.
		/// </summary>
		private bool components_created = false;

		/// <summary>
		/// Initialization of designer controls 
		/// </summary>
		private void FDInitializeComponents()
		{
            if (!this.components_created)
			{
				System.Diagnostics.Debug.WriteLine("FDCodeSampleCodeControlTab - controls created");
                //
                // Required for Windows Form Designer support
                //
                this.InitializeComponent();
                // Replays a localization request that doLocalize stored before the child controls
                // existed.
                if (this.localizeParameters_in != null) this.laterDoLocalize();
                this.Localize(
                    new BELLERIA.GUI.Win.LocalizeParameters(
                    System.Windows.Forms.Application.CurrentCulture, false, true, false));

                // Language changes from all three children are re-raised through this control's
                // own event.
                this.FDCodeSampleCodeControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                this.FDCodeSampleCodeRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                this.FDCodeSampleCodeCommentControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                // From here on, doLocalize applies resources immediately instead of only storing
                // the parameters.
                this.components_created = true;
			}
		}

		/// <summary>
		/// Parameterless delegate used to marshal InitFDControls and OnEnd_Loading onto the UI
		/// thread.
		/// </summary>
		public delegate void OnEndHandler();

        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Set by OnEnd_Loading, after the list (or the tab controls) finished initializing.
        /// </summary>
        private bool loaded_ = false;
        public bool Loaded
        {
            get { return loaded_; }
        }

        public void ShowData()
        {
            this.ShowData(true);
        }

        /// <summary>
        /// Once loaded, it only switches back to the list view; before that, it builds the controls
        /// either inline or on the background worker.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                this.FDCodeSampleCodeControl.Visible = true;
                this.tabControlMain.Visible = false;
                return;
            }

            if (synchronized)
            {
                this.InitFDControls();
            }
            else
            {
                // Only the first unsynchronized call starts the worker; calls made while it is
                // running or after it has finished do nothing here.
                if (init_worker == null)
                {
                    init_worker = new System.ComponentModel.BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on a worker thread. Culture is thread-local, so it is set here for the
            // worker; the controls are built on the UI thread once this control has a window
            // handle.
            Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
            // Invoke is synchronous, so the worker thread waits here until InitFDControls has
            // finished on the UI thread.
            if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls)); else this.InitFDControls();
        }

        /// <summary>
        /// When called off the UI thread, it re-invokes itself there and waits, so the visibility
        /// and flag changes below always run on the control's thread.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                base.Invoke(d, new object[] { });
            }
            else
            {
                this.FDCodeSampleCodeRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                // Announces this control as the active row collection control, but only if it has
                // focus when loading ends.
                if (this.Focused)
                    this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Order matters: controls must exist, access rights must be resolved into readOnly_, and
        /// the settings path must be set before the list is initialized and shown.
        /// </summary>
        private void InitFDControls()
        {
            this.FDInitializeComponents();
            // Must precede the Init call below, because it may switch readOnly_ to true when the
            // collection does not allow editing.
            this.checkAllows();
            // Builds the layout path. For example, PathLayouts "L" and Mode M give
            // "L\FDCodeSample.FDCodeSampleCodeTabControl_M_.xml"; "L\" gives the same name with no
            // doubled separator.
            this.SettingsFile = this.manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                this.manager_.SessionInfo.PathLayouts +
                "FDCodeSample.FDCodeSampleCodeTabControl_" + documentControl_.Mode + "_.xml" :
                this.manager_.SessionInfo.PathLayouts +
                "\\FDCodeSample.FDCodeSampleCodeTabControl_" + documentControl_.Mode + "_.xml";
            this.FDCodeSampleCodeControl.InterfaceResourceSet =
                new System.ComponentModel.ComponentResourceManager(typeof(FDCodeSampleCodeControlTab));

            this.FDCodeSampleCodeControl.Init(guiManager_, rowCollection_, documentControl_,
                                    readOnly_, true);
            // Add, edit and view on the list are routed to the handlers below, which open the tab
            // editor for the row.
            this.FDCodeSampleCodeControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            this.FDCodeSampleCodeControl.OnExternalStartAdd += new RowEventHandler(FDCodeSampleCodeControl_OnExternalStartAdd);
            this.FDCodeSampleCodeControl.OnExternalStartEdit += new RowEventHandler(FDCodeSampleCodeControl_OnExternalStartEdit);
            this.FDCodeSampleCodeControl.OnExternalStartView += new RowEventHandler(FDCodeSampleCodeControl_OnExternalStartView);

            // Localize control nested controls
            this.Localize(new LocalizeParameters(
                Application.CurrentCulture, true, true, false, false));


            this.FDCodeSampleCodeControl.ShowData();
            // OnEnd_Loading runs while this instance's monitor is held; if it has to Invoke, the
            // lock stays held until the UI thread completes it.
            lock (this)
            {
                this.OnEnd_Loading();
            }
        }

        /// <summary>
        /// Runs for the first opened row only: it binds the editor, wires its events once,
        /// localizes, and calls OnEnd_Loading again, which re-sets loaded_.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            this.FDInitializeComponents();
            this.checkAllows();

            this.FDCodeSampleCodeRowControl_onTab.InterfaceResourceSet =
                            new System.ComponentModel.ComponentResourceManager(typeof(FDCodeSampleCodeControlTab));
            // Gives the editor a reference back to this control as its parent collection control.
            this.FDCodeSampleCodeRowControl_onTab.ParentRowCollectionControl = this;
            this.FDCodeSampleCodeRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_,
                                    readOnly_);

            // Subscribed only here; because tabControlsInited_ routes later rows to
            // ChangeTabControls, each handler is attached once.
            this.FDCodeSampleCodeRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            this.FDCodeSampleCodeRowControl_onTab.OnLanguageChanged += new LanguageChanged(FDCodeSampleCodeRowControl_onTab_OnLanguageChanged);
            this.FDCodeSampleCodeRowControl_onTab.OnClose += new System.EventHandler(FDCodeSampleCodeRowControl_onTab_OnClose);
            this.FDCodeSampleCodeRowControl_onTab.OnAfterSave += new RowEventHandler(FDCodeSampleCodeRowControl_onTab_OnAfterSave);

            // Localize control nested controls
            this.Localize(new LocalizeParameters(
                Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;
            this.OnEnd_Loading();
        }

        private bool FDCodeSampleCodeCommentTabInited = false;
        /// <summary>
        /// The cast requires the row to be a FDCodeSampleCode; any other IRow type throws
        /// InvalidCastException.
        /// </summary>
        private void InitFDCodeSampleCodeCommentTab(IRow row)
        {
            // Same path rule as the list's settings file, with the FDCodeSampleCodeCommentOnTab_
            // prefix.
            this.FDCodeSampleCodeCommentControl_onTab.SettingsFile = this.manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
    this.manager_.SessionInfo.PathLayouts + "FDCodeSample.FDCodeSampleCodeCommentOnTab_" + documentControl_.Mode + "_.xml" :
    this.manager_.SessionInfo.PathLayouts + "\\FDCodeSample.FDCodeSampleCodeCommentOnTab_" + documentControl_.Mode + "_.xml";
            this.FDCodeSampleCodeCommentControl_onTab.InterfaceResourceSet =
                new System.ComponentModel.ComponentResourceManager(typeof(FDCodeSampleCodeCommentControlTab));
            this.FDCodeSampleCodeCommentControl_onTab.TypeName = "FDCodeSampleCodeComment";
            this.FDCodeSampleCodeCommentControl_onTab.Init(guiManager_, 
                ((BELLERIA.BLL.Objects.FDCodeSample.FDCodeSampleCode)row).FDCodeSampleCodeCommentCollection, documentControl_,
                                    readOnly_, immediatelySave_);
            this.FDCodeSampleCodeCommentControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            // Comments can only be used once the row has been stored. For a new synthetic row, the
            // decision uses the row returned by GetLocalized instead, so the tab stays disabled
            // while that row is still new.
            if (row.IsNew && row.IsSynthetic)
            {
                IRow original_row = row.GetLocalized("");

                tabPageFDCodeSampleCodeComment.Enabled = !original_row.IsNew;
            }
            else
                tabPageFDCodeSampleCodeComment.Enabled = !row.IsNew;

            FDCodeSampleCodeCommentTabInited = true;
        }

        /// <summary>
        /// Repoints the already initialized comment control to the new row's collection and
        /// reapplies the same enable rule as InitFDCodeSampleCodeCommentTab.
        /// </summary>
        private void ChangeFDCodeSampleCodeCommentTab(IRow row)
        {
            this.FDCodeSampleCodeCommentControl_onTab.ChangeRowCollection(
                                            ((BELLERIA.BLL.Objects.FDCodeSample.FDCodeSampleCode)row).FDCodeSampleCodeCommentCollection);

            if (row.IsNew && row.IsSynthetic)
            {
                IRow original_row = row.GetLocalized("");

                tabPageFDCodeSampleCodeComment.Enabled = !original_row.IsNew;
            }
            else
                tabPageFDCodeSampleCodeComment.Enabled = !row.IsNew;
        }

        private void ChangeTabControls(IRow row)
        {
            // Uses base.ReadOnly, whereas the first binding in InitTabControls used readOnly_.
            this.FDCodeSampleCodeRowControl_onTab.ChangeRow(row, base.ReadOnly);

            // Returns to the editor page, so a newly opened row never starts on the previous row's
            // comments.
            this.tabControlMain.SelectedTab = this.tabPageFDCodeSampleCodeControl;
        }

        /// <summary>
        /// Cached access entry; once found, it is never looked up again.
        /// </summary>
        private BELLERIA.GUI.Win.GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// Looks up typeName_ in AllowedCollections until an entry is found and returns whether one
        /// exists. It can only turn readOnly_ on: readOnly_ false with AllowEdit false becomes
        /// true, while a readOnly_ that is already true stays true.
        /// </summary>
        private bool checkAllows()
        {
            if (this.currentAllows == null)
            {
                if (this.documentControl_ != null)
                {
                    if (this.documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        this.currentAllows = (BELLERIA.GUI.Win.GUIRowCollectionAccess)
                            ((IDocumentControl)this.documentControl_).AllowedCollections[typeName_];
                        if (!readOnly_)
                        {
                            readOnly_ = !this.currentAllows.AllowEdit;
                        }
                    }
                }
            }
            if (this.currentAllows != null)
                return true;
            else
                return false;
        }

        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            this.Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Last parameters passed to doLocalize; laterDoLocalize reads them, so they must be set
        /// before it runs.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Performs interface localization
        /// </summary>
        /// <param name="localizeParameters"></param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            this.localizeParameters_in = localizeParameters;
            if (this.components_created) this.laterDoLocalize();
        }

        /// <summary>
        /// Localizes the three child controls and applies the tab page texts from this type's
        /// resources.
        /// </summary>
        private void laterDoLocalize()
        {
            ComponentResourceManager t_resources = new System.ComponentModel.ComponentResourceManager(typeof(FDCodeSampleCodeControlTab));

            this.FDCodeSampleCodeControl.Localize(this.localizeParameters_in);
            t_resources.ApplyResources(this.tabPageFDCodeSampleCodeControl, "tabPageFDCodeSampleCodeControl");
            this.FDCodeSampleCodeRowControl_onTab.Localize(this.localizeParameters_in);
            this.FDCodeSampleCodeCommentControl_onTab.Localize(this.localizeParameters_in);
            t_resources.ApplyResources(this.tabPageFDCodeSampleCodeComment, "tabPageFDCodeSampleCodeComment");
        }
        /// <summary>
        /// Sets is_new so the next save finishes an add. The first open builds the tab controls;
        /// later opens only rebind them. The list is then swapped for the editor, which receives
        /// focus.
        /// </summary>
        private void FDCodeSampleCodeControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            this.last_row = e.Row;
            this.is_new = true;
            this.is_edit = false;

            if (tabControlsInited_)
                this.ChangeTabControls(e.Row);
            else
                this.InitTabControls(e.Row);

            this.FDCodeSampleCodeControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.FDCodeSampleCodeRowControl_onTab.Focus();
        }

        private void FDCodeSampleCodeControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            this.last_row = e.Row;
            this.is_new = false;
            this.is_edit = true;

            if (tabControlsInited_)
                this.ChangeTabControls(e.Row);
            else
                this.InitTabControls(e.Row);

            this.FDCodeSampleCodeControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.FDCodeSampleCodeRowControl_onTab.Focus();
        }

        /// <summary>
        /// Sets the same flags as edit, so a save made after viewing finishes as an edit.
        /// </summary>
        private void FDCodeSampleCodeControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            this.last_row = e.Row;
            this.is_new = false;
            this.is_edit = true;

            if (tabControlsInited_)
                this.ChangeTabControls(e.Row);
            else
                this.InitTabControls(e.Row);

            this.FDCodeSampleCodeControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.FDCodeSampleCodeRowControl_onTab.Focus();
        }

        /// <summary>
        /// For a new row, the first save enables the comment tab and finishes the add. is_new is
        /// then cleared, so later saves of the same row go through FinishEdit.
        /// </summary>
        private void FDCodeSampleCodeRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (this.is_new)
            {
                this.tabPageFDCodeSampleCodeComment.Enabled = true;

                this.FDCodeSampleCodeControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
                this.is_new = false;
            }
            else
                this.FDCodeSampleCodeControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
        }

        /// <summary>
        /// Clears the open-row state and returns to the list; the comment control keeps its last
        /// binding until the tab is entered again.
        /// </summary>
        private void FDCodeSampleCodeRowControl_onTab_OnClose(object sender, System.EventArgs e)
        {
            this.last_row = null;
            this.is_new = false;
            this.is_edit = false;

            this.FDCodeSampleCodeControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Initializes the comment tab on first entry, or whenever its control reports it is not
        /// initialized; otherwise it rebinds to last_row. It then reloads and focuses the comments.
        /// </summary>
        private void tabPageFDCodeSampleCodeComment_Enter(object sender, System.EventArgs e)
        {
            if(FDCodeSampleCodeCommentTabInited && this.FDCodeSampleCodeCommentControl_onTab.Initialized)
                this.ChangeFDCodeSampleCodeCommentTab(this.last_row);
            else
                this.InitFDCodeSampleCodeCommentTab(this.last_row);

            this.FDCodeSampleCodeCommentControl_onTab.ShowData(true);
            this.FDCodeSampleCodeCommentControl_onTab.Focus();
        }

        private bool is_new = false;
        private bool is_edit = false;

        /// <summary>
        /// Ignored until loading ends; afterwards, leaving the editor page is cancelled while the
        /// editor refuses to change rows.
        /// </summary>
        private void tabPageFDCodeSampleCodeControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_)
                return;

            if (!this.FDCodeSampleCodeRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        /// <summary>
        /// Clicking the tab header while the comment page is selected reruns the same setup as that
        /// page's Enter event.
        /// </summary>
        private void tabControlMain_Click(object sender, System.EventArgs e)
        {
            if (this.tabControlMain.SelectedTab.Equals(this.tabPageFDCodeSampleCodeComment))
                this.tabPageFDCodeSampleCodeComment_Enter(sender, e);
        }

        /// <summary>
		/// Changes row collection 
		/// </summary>
		/// <param name="rowCollection">new row collection</param>
		public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // Retargets both the base and the list control, then shows the list. last_row and the
            // is_new and is_edit flags are not reset here.
            base.ChangeRowCollection(rowCollection);

            this.FDCodeSampleCodeControl.ChangeRowCollection(rowCollection);

            this.FDCodeSampleCodeControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Changes focused row
        /// </summary>
        /// <param name="row">row in a collection</param>
        public override void ChangeRow(IRow row)
        {
            // After the base changes the focused row, the view returns to the list, hiding any
            // open editor.
            base.ChangeRow(row);

            this.FDCodeSampleCodeControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        private void FDCodeSampleCodeRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Clean up all used resources. 
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when it was assigned and disposal is explicit,
            // then lets the base release the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDCodeSampleCodeControlTab));
            this.FDCodeSampleCodeControl = new FDCodeSampleCodeControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageFDCodeSampleCodeControl = new System.Windows.Forms.TabPage();
            this.tabPageFDCodeSampleCodeControl.SuspendLayout();
            this.tabPageFDCodeSampleCodeComment = new System.Windows.Forms.TabPage();
            this.tabPageFDCodeSampleCodeComment.SuspendLayout();
            this.FDCodeSampleCodeCommentControl_onTab = new BELLERIA.GUI.Win.Objects.FDCodeSample.FDCodeSampleCodeCommentControlTab(this.GUIObjectManager, this.DocumentControl);
            this.FDCodeSampleCodeRowControl_onTab = new BELLERIA.GUI.Win.Objects.FDCodeSample.FDCodeSampleCodeRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDCodeSampleCodeControl
            // 
            this.FDCodeSampleCodeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDCodeSampleCodeControl.Location = new System.Drawing.Point(0, 0);
            this.FDCodeSampleCodeControl.Name = "FDCodeSampleCodeControl";
            this.FDCodeSampleCodeControl.Visible = true;
            this.FDCodeSampleCodeControl.Size = new System.Drawing.Size(518, 258);
            this.FDCodeSampleCodeControl.TabIndex = 0;
            this.FDCodeSampleCodeControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageFDCodeSampleCodeControl);
            this.tabControlMain.Controls.Add(this.tabPageFDCodeSampleCodeComment);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageFDCodeSampleCodeControl
            // 
            this.tabPageFDCodeSampleCodeControl.Controls.Add(this.FDCodeSampleCodeRowControl_onTab);
            this.tabPageFDCodeSampleCodeControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageFDCodeSampleCodeControl.Name = "tabPageFDCodeSampleCodeControl";
            this.tabPageFDCodeSampleCodeControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFDCodeSampleCodeControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageFDCodeSampleCodeControl.TabIndex = 0;
            this.tabPageFDCodeSampleCodeControl.Text = "tabPageFDCodeSampleCodeControl";
            this.tabPageFDCodeSampleCodeControl.UseVisualStyleBackColor = true;
            this.tabPageFDCodeSampleCodeControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFDCodeSampleCodeControl_Validating);
            // 
            // tabPageFDCodeSampleCodeComment
            // 
            this.tabPageFDCodeSampleCodeComment.Controls.Add(this.FDCodeSampleCodeCommentControl_onTab);
            this.tabPageFDCodeSampleCodeComment.Location = new System.Drawing.Point(4, 22);
            this.tabPageFDCodeSampleCodeComment.Name = "tabPageFDCodeSampleCodeComment";
            this.tabPageFDCodeSampleCodeComment.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFDCodeSampleCodeComment.Size = new System.Drawing.Size(510, 232);
            this.tabPageFDCodeSampleCodeComment.TabIndex = 1;
            this.tabPageFDCodeSampleCodeComment.Text = "tabPageFDCodeSampleCodeComment";
            this.tabPageFDCodeSampleCodeComment.UseVisualStyleBackColor = true;
            this.tabPageFDCodeSampleCodeComment.Enter += new System.EventHandler(this.tabPageFDCodeSampleCodeComment_Enter);
            // 
            // FDCodeSampleCodeRowControl_onTab
            // 
            this.FDCodeSampleCodeRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDCodeSampleCodeRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FDCodeSampleCodeRowControl_onTab.Name = "FDCodeSampleCodeRowControl_onTab";
            this.FDCodeSampleCodeRowControl_onTab.ShowClose = true;
            this.FDCodeSampleCodeRowControl_onTab.ShowSave = true;
            this.FDCodeSampleCodeRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FDCodeSampleCodeRowControl_onTab.TabIndex = 0;
            // 
            // FDCodeSampleCodeCommentControl_onTab
            // 
            this.FDCodeSampleCodeCommentControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDCodeSampleCodeCommentControl_onTab.ExternalRowEditor = true;
            this.FDCodeSampleCodeCommentControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FDCodeSampleCodeCommentControl_onTab.Name = "FDCodeSampleCodeCommentControl_onTab";
            this.FDCodeSampleCodeCommentControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FDCodeSampleCodeCommentControl_onTab.TabIndex = 0;
            // 
            // FDCodeSampleCodeControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDCodeSampleCodeControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FDCodeSampleCodeControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.FDCodeSampleCodeControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageFDCodeSampleCodeControl.ResumeLayout(false);
            this.tabPageFDCodeSampleCodeComment.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion Designer generated code

    }
}
