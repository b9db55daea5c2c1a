/*
 * Shows a list of a piece's rows and, in its place, a tab page that edits one row. ShowData sets
 * up the list: it builds components on demand, applies the rights entry, picks a settings file by
 * piece and mode, and then marks the tab loaded. The list's external add, edit and view events
 * open the row page. The row control is created by reflection on the first open and reused
 * afterwards through ChangeTabControls. Saving on the row page finishes the pending add or edit on
 * the list. Closing it, or a row or collection change from outside, brings the list back. is_new
 * carries the kind of open row between these handlers.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of a PRIVONEX piece: the list of its rows, and a page that edits one row. The row page
    /// is the row control of the document mode, &lt;piece&gt;RowControl_&lt;Mode&gt; of this
    /// assembly, or &lt;piece&gt;RowControl when the mode has none; it is built on the first add,
    /// edit or view.
    /// </summary>
    public class PRIVONEXPieceControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Lets OnEnd_Loading call itself again through Invoke from the worker thread.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Used in control names, the settings file name, the row control type name and the tab
        /// page resource key.
        /// </summary>
        private readonly string pieceName_;
        /// <summary>
        /// The list; it is passed in or built by the constructor, and it must exist before
        /// InitializeComponent lays it out.
        /// </summary>
        private PRIVONEXPieceControlOnTab pieceControl;
        private TabControl tabControlMain;
        private TabPage tabPagePieceControl;
        /// <summary>
        /// Null until InitTabControls runs on the first add, edit or view; laterDoLocalize and the
        /// validating handler check for that.
        /// </summary>
        private PieceRowControlBase pieceRowControl_onTab;

        /// <summary>
        /// Created by the first asynchronous ShowData and kept, so no second worker starts.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Set by the first InitTabControls; later opens go through ChangeTabControls instead.
        /// </summary>
        private bool tabControlsInited_ = false;
        private IRow last_row = null;
        /// <summary>
        /// Makes sure that FDInitializeComponents builds the components only once, however many
        /// paths call it.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// The last parameters given to doLocalize; they are kept so that a localization asked for
        /// before the components exist can be applied once they are built.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        private bool loaded_ = false;
        /// <summary>
        /// Rights entry cached by checkAllows; once set, it is never looked up again.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// True from an external start add until the save or close; it decides between FinishAdd
        /// and FinishEdit.
        /// </summary>
        private bool is_new = false;

        /// <summary>
        /// Passes a null manager, so only the layout is built.
        /// </summary>
        public PRIVONEXPieceControlTab() : this(null, null, string.Empty, null)
        {
        }

        /// <summary>
        /// In design mode or without a manager only the layout is built, with no localization.
        /// </summary>
        public PRIVONEXPieceControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl, string pieceName, PRIVONEXPieceControlOnTab pieceControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            pieceName_ = pieceName;
            this.pieceControl = pieceControl ?? new PRIVONEXPieceControlOnTab(guiObjectManager, documentControl, pieceName);
            if (!DesignMode && GUIObjectManager_ != null)
                FDInitializeComponents();
            else
                InitializeComponent();
        }

        private void FDInitializeComponents()
        {
            // Every later caller returns here after the first build.
            if (components_created)
                return;
            Debug.WriteLine(GetType().Name + " - controls created");
            InitializeComponent();
            components_created = true;
            // Replays a localization that was asked for before the components existed, before the
            // tab's own Localize below.
            if (localizeParameters_in != null)
                laterDoLocalize();
            // components_created is already true, so this call is applied at once through
            // doLocalize.
            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            pieceControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
        }

        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        public bool Loaded
        {
            get { return loaded_; }
        }

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Once loaded, showing data only switches back to the list.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            // After loading, this only shows the list and hides the row page.
            if (loaded_)
            {
                pieceControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
                InitFDControls();
            else if (init_worker == null)
            {
                init_worker = new BackgroundWorker();
                init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                init_worker.RunWorkerAsync();
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread's culture is set to the interface culture before setup loads any
            // resources.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                Invoke(new OnEndHandler(OnEnd_Loading));
                return;
            }
            // loaded_ is set only here, on the UI thread; the list stays as InitializeComponent
            // left it.
            loaded_ = true;
            Refresh();
            if (Focused)
                Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }

        /// <summary>
        /// checkAllows runs before Init, because it may make the tab read-only.
        /// </summary>
        private void InitFDControls()
        {
            // Safe to call again, since the component build is guarded; checkAllows may set
            // readOnly_ before the list gets it.
            FDInitializeComponents();
            checkAllows();

            string path = manager_.SessionInfo.PathLayouts;
            // For example, path "Layouts", piece "Report" and mode "Edit" give
            // "Layouts\PRIVONEX.ReportTabControl_Edit_.xml"; a path that already ends in a
            // backslash gets no second one.
            SettingsFile = path + (path.EndsWith(@"\") ? string.Empty : @"\") + "PRIVONEX." + pieceName_ + "TabControl_" + DocumentControl.Mode + "_.xml";

            pieceControl.InterfaceResourceSet = new ComponentResourceManager(GetType());
            // The list is always initialized with immediate save on, whatever this tab's own flag
            // is.
            pieceControl.Init(guiManager_, rowCollection_, DocumentControl, readOnly_, true);
            ((IActiveItem)pieceControl).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            // View uses the edit handler, so a viewed row opens with is_new false.
            pieceControl.OnExternalStartAdd += new RowEventHandler(pieceControl_OnExternalStartAdd);
            pieceControl.OnExternalStartEdit += new RowEventHandler(pieceControl_OnExternalStartEdit);
            pieceControl.OnExternalStartView += new RowEventHandler(pieceControl_OnExternalStartEdit);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            // The list is filled on the calling thread, which is the worker thread on the
            // asynchronous path; its own OnEnd_Loading moves to the UI thread.
            pieceControl.ShowData();
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// The row control of the piece for the document mode, &lt;piece&gt;RowControl_&lt;Mode&gt;
        /// of this assembly, or &lt;piece&gt;RowControl; null when this assembly has neither.
        /// </summary>
        internal static PieceRowControlBase CreateRowControl(IGUIObjectManager guiObjectManager, IDocumentControl documentControl, string pieceName)
        {
            // For piece "Report" and mode "Edit", the lookup tries the type
            // "<namespace>.ReportRowControl_Edit" first and then "<namespace>.ReportRowControl"; a
            // blank mode skips the first lookup.
            string ns = typeof(PRIVONEXPieceControlTab).Namespace + ".";
            System.Reflection.Assembly assembly = typeof(PRIVONEXPieceControlTab).Assembly;
            Type type = null;
            if (documentControl != null && !string.IsNullOrWhiteSpace(documentControl.Mode))
                type = assembly.GetType(ns + pieceName + "RowControl_" + documentControl.Mode);
            if (type == null)
                type = assembly.GetType(ns + pieceName + "RowControl");
            if (type == null)
                return null;
            // The type needs a constructor that takes the manager as its only argument, and it
            // must derive from PieceRowControlBase, or the creation or the cast throws.
            return (PieceRowControlBase)Activator.CreateInstance(type, new object[] { guiObjectManager });
        }

        /// <summary>
        /// Runs for the first add, edit or view only; later rows go through ChangeTabControls.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            // Components and rights are ensured again, because this can run before ShowData has.
            FDInitializeComponents();
            checkAllows();

            pieceRowControl_onTab = CreateRowControl(GUIObjectManager, DocumentControl, pieceName_);
            pieceRowControl_onTab.Dock = DockStyle.Fill;
            pieceRowControl_onTab.Name = pieceName_ + "RowControl_onTab";
            // Close and Save are shown; their OnClose and OnAfterSave events are wired below.
            pieceRowControl_onTab.ShowClose = true;
            pieceRowControl_onTab.ShowSave = true;
            tabPagePieceControl.Controls.Add(pieceRowControl_onTab);

            pieceRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(GetType());
            // Gives the row control this tab as its parent list control.
            pieceRowControl_onTab.ParentRowCollectionControl = this;
            // Init receives readOnly_ as checkAllows has just left it.
            pieceRowControl_onTab.Init(guiManager_, row, rowCollection_, DocumentControl, readOnly_);
            ((IActiveItem)pieceRowControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            pieceRowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
            pieceRowControl_onTab.OnClose += new EventHandler(pieceRowControl_onTab_OnClose);
            pieceRowControl_onTab.OnAfterSave += new RowEventHandler(pieceRowControl_onTab_OnAfterSave);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            // Set only after the row control is built and localized, so a failure above makes the
            // next open try again.
            tabControlsInited_ = true;

            // Also marks the tab loaded if ShowData has not done so yet.
            OnEnd_Loading();
        }

        private void ChangeTabControls(IRow row)
        {
            // Reuses the row control built earlier for the new row and the current read-only
            // state.
            pieceRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPagePieceControl;
        }

        /// <summary>
        /// Caches the first rights entry found; it can only make the tab read-only.
        /// </summary>
        private bool checkAllows()
        {
            // The lookup runs only while nothing is cached and the document control is not null.
            if (currentAllows == null && documentControl_ != null && documentControl_.AllowedCollections.ContainsKey(typeName_))
            {
                currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                // Rights can only turn read-only on; they never clear it.
                if (!readOnly_)
                    readOnly_ = !currentAllows.AllowEdit;
            }
            return currentAllows != null;
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The parameters are always stored, but applied only once the components exist.
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            ComponentResourceManager resources = new ComponentResourceManager(GetType());
            pieceControl.Localize(localizeParameters_in);
            // A missing resource key keeps the current text, which is the piece name set in
            // InitializeComponent.
            tabPagePieceControl.Text = resources.GetString("tabPage" + pieceName_ + "Control.Text") ?? tabPagePieceControl.Text;
            // Before the first open there is no row control; InitTabControls localizes it when it
            // is built.
            if (pieceRowControl_onTab != null)
                pieceRowControl_onTab.Localize(localizeParameters_in);
        }

        private void pieceControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            // Marks the open row as new, so a later save finishes an add instead of an edit.
            is_new = true;
            openRowPage(e.Row);
        }

        private void pieceControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            is_new = false;
            openRowPage(e.Row);
        }

        /// <summary>
        /// Add, edit and view all open the row page in place of the list.
        /// </summary>
        private void openRowPage(IRow row)
        {
            // The row being shown on the page is remembered here.
            last_row = row;
            if (tabControlsInited_)
                ChangeTabControls(row);
            else
                InitTabControls(row);
            // The row page replaces the list until it is closed or the row or collection is
            // changed from outside.
            pieceControl.Visible = false;
            tabControlMain.Visible = true;
            pieceRowControl_onTab.Focus();
        }

        private void pieceRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            // A save of a new row finishes the add with OK and clears is_new, so later saves of
            // the same row finish edits.
            if (is_new)
            {
                pieceControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                pieceControl.FinishEdit(e.Row, DialogResult.OK);
        }

        private void pieceRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Only state and visibility are reset; no Finish call is made here.
            last_row = null;
            is_new = false;
            pieceControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPagePieceControl_Validating(object sender, CancelEventArgs e)
        {
            // Before loading, or before the first open, there is nothing to check.
            if (!loaded_ || pieceRowControl_onTab == null) return;
            // Cancelling keeps the page from losing focus while the row control refuses to change
            // rows.
            if (!pieceRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // The new collection goes to the base class and the list, and the list is shown again.
            base.ChangeRowCollection(rowCollection);
            pieceControl.ChangeRowCollection(rowCollection);
            pieceControl.Visible = true;
            tabControlMain.Visible = false;
        }

        public override void ChangeRow(IRow row)
        {
            // The row goes only to the base class; the list is shown and the row page hidden.
            base.ChangeRow(row);
            pieceControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Lays out the list, visible, and the row page tab control, hidden; the tab page name
        /// matches the resource key used in laterDoLocalize.
        /// </summary>
        private void InitializeComponent()
        {
            tabControlMain = new TabControl();
            tabPagePieceControl = new TabPage();
            tabControlMain.SuspendLayout();
            SuspendLayout();

            pieceControl.Dock = DockStyle.Fill;
            pieceControl.Location = new System.Drawing.Point(0, 0);
            pieceControl.Name = pieceName_ + "Control";
            pieceControl.Visible = true;
            pieceControl.Size = new System.Drawing.Size(518, 258);
            pieceControl.TabIndex = 0;
            pieceControl.ExternalRowEditor = true;

            tabControlMain.Controls.Add(tabPagePieceControl);
            tabControlMain.Dock = DockStyle.Fill;
            tabControlMain.Location = new System.Drawing.Point(0, 0);
            tabControlMain.Name = "tabControlMain";
            tabControlMain.SelectedIndex = 0;
            tabControlMain.Visible = false;
            tabControlMain.Size = new System.Drawing.Size(518, 258);
            tabControlMain.TabIndex = 0;

            tabPagePieceControl.Location = new System.Drawing.Point(4, 22);
            tabPagePieceControl.Name = "tabPage" + pieceName_ + "Control";
            tabPagePieceControl.Padding = new Padding(3);
            tabPagePieceControl.Size = new System.Drawing.Size(510, 232);
            tabPagePieceControl.TabIndex = 0;
            tabPagePieceControl.Text = pieceName_;
            tabPagePieceControl.UseVisualStyleBackColor = true;
            tabPagePieceControl.Validating += new CancelEventHandler(tabPagePieceControl_Validating);

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pieceControl);
            Controls.Add(tabControlMain);
            Name = GetType().Name;
            Size = new System.Drawing.Size(518, 258);
            tabControlMain.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
