/*
 * Hosts a row list and a one-page tab control holding a row editor in the same area, and shows
 * only one of them at a time. ShowData builds the list either directly or through a background
 * worker that hands the work to the UI thread, and OnEnd_Loading then marks the control as loaded.
 * When the list raises its external add, edit or view event, the row goes to the editor, which is
 * built on first use and reused after that, and the list is hidden. Saving reports the add or edit
 * back to the list, and closing the editor returns to the list. The handlers share the loaded_,
 * is_new and tab-init flags.
 */
namespace BELLERIA.GUI.Win.Objects.IXRIFEN_THERAPY_TYPE
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;

    using BELLERIA.BLL.Document;
    using BELLERIA.GUI.GUIEvents;
    using BELLERIA.GUI.Win.Common;

    /// <summary>
    /// The tab control for view/edit documents.
    /// </summary>
    public class IXRIFEN_THERAPY_TYPEControlTab_EDIT : RowCollectionControlBase
    {
        /// <summary>
        /// The IXRIFEN_THERAPY_TYPE control.
        /// </summary>
        private IXRIFEN_THERAPY_TYPEControlOnTab IXRIFEN_THERAPY_TYPEControl;

        /// <summary>
        /// The tab control.
        /// </summary>
        private TabControl tabControlMain;

        /// <summary>
        /// The tab page with IXRIFEN_THERAPY_TYPE control.
        /// </summary>
        private TabPage tabPageIXRIFEN_THERAPY_TYPEControl;

        /// <summary>
        /// The IXRIFEN_THERAPY_TYPE row control.
        /// </summary>
        private IXRIFEN_THERAPY_TYPERowControl_EDIT IXRIFEN_THERAPY_TYPERowControl_onTab;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public IXRIFEN_THERAPY_TYPEControlTab_EDIT()
            : this(null, null)
        { }

        /// <summary>
        /// Created by the first asynchronous ShowData call and never reset, so a later asynchronous
        /// call made before loading finishes starts no second worker.
        /// </summary>
        private BackgroundWorker
            init_worker = null;

        /// <summary>
        /// Becomes true once InitTabControls has built the row editor; after that, opening another
        /// row only calls ChangeTabControls.
        /// </summary>
        private bool
            tabControlsInited_ = false;

        /// <summary>
        /// Row last passed to the editor by an add, edit or view event; cleared when the editor
        /// closes.
        /// </summary>
        private IRow
            last_row = null;

        /// <summary>
        /// Guards FDInitializeComponents so the child controls and their language handlers are
        /// created once, whichever init path runs first.
        /// </summary>
        private bool
            components_created = false;

        /// <summary>
        /// Last parameters given to doLocalize, kept so they can be applied once the child controls
        /// exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Set by OnEnd_Loading on either init path; after that, ShowData only switches back to the
        /// list and tab page validation starts asking the editor.
        /// </summary>
        private bool
            loaded_ = false;

        /// <summary>
        /// Allowances for this collection, looked up by checkAllows and kept once found.
        /// </summary>
        private GUIRowCollectionAccess
            currentAllows = null;

        /// <summary>
        /// True between an add event and its first save, and tells OnAfterSave to finish an add
        /// rather than an edit.
        /// </summary>
        private bool
            is_new = false;

        /// <summary>
        /// Set by the edit and view events, cleared by the add event and by closing the editor.
        /// </summary>
        private bool
            is_edit = false;

        /// <summary>
        /// Constructor with parameters.
        /// </summary>
        /// <param name="guiObjectManager">
        /// The manager of the interface.
        /// </param>
        /// <param name="documentControl">
        /// The control with tab control for that allowed the IXRIFEN_THERAPY_TYPE .
        /// </param>
        public IXRIFEN_THERAPY_TYPEControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            // Assigned before either init call below, which constructs the child controls.
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            // In the designer, or with no manager, only the designer layout is built; otherwise
            // FDInitializeComponents builds it once and wires localization.
            if (!DesignMode && GUIObjectManager_ != null)
                FDInitializeComponents();
            else
                InitializeComponent();
        }

        /// <summary>
        /// Initializes the settings for FDCotrols.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("IXRIFEN_THERAPY_TYPEControlTab_EDIT - controls created");
                InitializeComponent();
                // Localization requested through doLocalize before the controls existed was only
                // stored, so it is applied here now that they do.
                if (localizeParameters_in != null)
                    laterDoLocalize();

                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                // Language changes from either child are passed on through this control's own
                // event.
                IXRIFEN_THERAPY_TYPEControl.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                IXRIFEN_THERAPY_TYPERowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }

        /// <summary>
        /// Rise Event OnLanguageChanged.
        /// </summary>
        /// <param name="sender">
        /// Object with the event.
        /// </param>
        /// <param name="e">
        /// Event Argument.
        /// </param>
        private void Control_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Returns true if FDControls or IXRIFEN_THERAPY_TYPERow_control_OnTab are inited.
        /// </summary>
        public bool Loaded => loaded_;

        /// <summary>
        /// Shows IXRIFEN_THERAPY_TYPE control.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Shows data for synchronized / non-synchronized initialisation.
        /// </summary>
        /// <param name="synchronized">
        /// Determines, whether the initialization will be made synchronously from the parameter <b>synchronized</b>.
        /// </param>
        public void ShowData(bool synchronized)
        {
            // Once loaded, a repeat call only brings the list back in front of the editor.
            if (loaded_)
            {
                IXRIFEN_THERAPY_TYPEControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else
            {
                // Before loading, a synchronous call builds everything now; an asynchronous one
                // starts a worker whose DoWork runs the build on the UI thread.
                if (synchronized)
                    InitFDControls();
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

        }

        /// <summary>
        /// Worker for run asynchronous initalizing.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread takes the interface culture, so InitFDControls runs under it when
            // no Invoke is needed.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            // The controls belong to the UI thread, so they are initialized there.
            if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }

        /// <summary>
        /// Delegate for run OnEnd_Loading method.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Makes some actions at the end of initialization.
        /// </summary>
        private void OnEnd_Loading()
        {
            // May be called from any thread; off the UI thread it re-invokes itself there and
            // waits.
            if (InvokeRequired)
            {
                OnEndHandler h = new OnEndHandler(OnEnd_Loading);
                Invoke(h, new object[] { });
            }
            else
            {
                // The editor sits inside the tab page, which stays hidden until a row is opened
                // because tabControlMain starts invisible.
                IXRIFEN_THERAPY_TYPERowControl_onTab.Visible = true;

                loaded_ = true;

                Refresh();

                // The control announces itself as the active row collection control only when it
                // has focus.
                if (Focused)
                    Rise_OnItemSelect(new GUI.GUIEvents.ActiveItemArgument(GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Makes all initialization.
        /// </summary>
        private void InitFDControls()
        {
            // checkAllows must run before the list's Init, because it can set readOnly_, and that
            // value is what the list receives.
            FDInitializeComponents();

            checkAllows();

            // The file name holds the document mode. For example, a PathLayouts of "L" or "L\"
            // with mode "Edit" both give
            // "L\IXRIFEN_THERAPY_TYPE.IXRIFEN_THERAPY_TYPETabControl_Edit_.xml". Checking for the trailing
            // backslash keeps it from being doubled.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
@"" + manager_.SessionInfo.PathLayouts + @"IXRIFEN_THERAPY_TYPE.IXRIFEN_THERAPY_TYPETabControl_" + documentControl_.Mode + @"_.xml" :
@"" + manager_.SessionInfo.PathLayouts + @"\IXRIFEN_THERAPY_TYPE.IXRIFEN_THERAPY_TYPETabControl_" + documentControl_.Mode + @"_.xml";

            // The list uses the resource set of IXRIFEN_THERAPY_TYPEControlTab, not that of this
            // class.
            IXRIFEN_THERAPY_TYPEControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_THERAPY_TYPEControlTab));
            
            IXRIFEN_THERAPY_TYPEControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            ((IActiveItem)IXRIFEN_THERAPY_TYPEControl).OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            // These three events hand a row to this control; their handlers open the editor on the
            // tab page and hide the list.
            IXRIFEN_THERAPY_TYPEControl.OnExternalStartAdd += new RowEventHandler(IXRIFEN_THERAPY_TYPEControl_OnExternalStartAdd);
            IXRIFEN_THERAPY_TYPEControl.OnExternalStartEdit += new RowEventHandler(IXRIFEN_THERAPY_TYPEControl_OnExternalStartEdit);
            IXRIFEN_THERAPY_TYPEControl.OnExternalStartView += new RowEventHandler(IXRIFEN_THERAPY_TYPEControl_OnExternalStartView);

            ((IControlLocalizable)this).Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            // The list shows its data before loading is marked finished.
            IXRIFEN_THERAPY_TYPEControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Makes all initialization for tab contols.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            // Builds the editor lazily for the first row opened, with the same readOnly_ value the
            // list got after checkAllows.
            FDInitializeComponents();

            checkAllows();

            IXRIFEN_THERAPY_TYPERowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_THERAPY_TYPEControlTab));
            // The editor gets this control as its parent collection control before its Init.
            IXRIFEN_THERAPY_TYPERowControl_onTab.ParentRowCollectionControl = this;

            IXRIFEN_THERAPY_TYPERowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);

            ((IActiveItem)IXRIFEN_THERAPY_TYPERowControl_onTab).OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            IXRIFEN_THERAPY_TYPERowControl_onTab.OnLanguageChanged +=
                new GUIEvents.LanguageChanged(IXRIFEN_THERAPY_TYPERowControl_onTab_OnLanguageChanged);

            // The close and save events drive the return to the list and the FinishAdd or
            // FinishEdit report.
            IXRIFEN_THERAPY_TYPERowControl_onTab.OnClose += new EventHandler(IXRIFEN_THERAPY_TYPERowControl_onTab_OnClose);
            IXRIFEN_THERAPY_TYPERowControl_onTab.OnAfterSave +=
                new GUIEvents.RowEventHandler(IXRIFEN_THERAPY_TYPERowControl_onTab_OnAfterSave);

            ((IControlLocalizable)this).Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;

            // OnEnd_Loading sets loaded_ here as well, so this path also satisfies the loaded_
            // checks.
            OnEnd_Loading();
        }

        /// <summary>
        /// Makes actions for change row in tab controls.
        /// </summary>
        /// <param name="row">
        /// Row for edit in tab controls.
        /// </param>
        private void ChangeTabControls(IRow row)
        {
            // Reuses the built editor with the new row and the current ReadOnly value, and brings
            // its page to the front.
            IXRIFEN_THERAPY_TYPERowControl_onTab.ChangeRow(row, ReadOnly);

            tabControlMain.SelectedTab = tabPageIXRIFEN_THERAPY_TYPEControl;
        }



        /// <summary>
        /// Check allowed.
        /// </summary>
        /// <returns>
        /// True if control contains AllowedCollection.
        /// </returns>
        private bool checkAllows()
        {
            // The lookup runs only while nothing is cached. With no document control or no
            // matching entry, currentAllows stays null, the method returns false, and the next
            // call tries again.
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        // Allowances can only make the control read-only: a true readOnly_ stays
                        // true, otherwise it becomes the negation of AllowEdit. For example,
                        // AllowEdit false turns an editable control read-only.
                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }
            if (currentAllows != null)
                return true;
            return false;
        }

        /// <summary>
        /// Rise event OnItemSelect.
        /// </summary>
        private void Piece_OnItemSelect(object sender, GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Stores the parameters and applies them at once only if the child controls exist;
        /// otherwise FDInitializeComponents applies them after creating them.
        /// </summary>
        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            // The tab page text comes from the IXRIFEN_THERAPY_TYPEControlTab resources and
            // replaces the placeholder text set in InitializeComponent.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IXRIFEN_THERAPY_TYPEControlTab));
            IXRIFEN_THERAPY_TYPEControl.Localize(localizeParameters_in);
            resources.ApplyResources(tabPageIXRIFEN_THERAPY_TYPEControl, "tabPageIXRIFEN_THERAPY_TYPEControl");
            IXRIFEN_THERAPY_TYPERowControl_onTab.Localize(localizeParameters_in);
        }

        /// <summary>
        /// Do some actions.
        /// </summary>
        private void IXRIFEN_THERAPY_TYPEControl_OnExternalStartAdd(object sender, GUIEvents.RowEventArgument e)
        {
            // Record the row and mark an add, then show the editor on it, building the editor on
            // first use.
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            // The list and the tab control share the same area, so exactly one of them is made
            // visible.
            IXRIFEN_THERAPY_TYPEControl.Visible = false;
            tabControlMain.Visible = true;

            IXRIFEN_THERAPY_TYPERowControl_onTab.Focus();
        }

        /// <summary>
        /// Do some actions.
        /// </summary>
        private void IXRIFEN_THERAPY_TYPEControl_OnExternalStartEdit(object sender, GUIEvents.RowEventArgument e)
        {
            // Same path as the add event, but marked as an edit, so a save ends in FinishEdit.
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            IXRIFEN_THERAPY_TYPEControl.Visible = false;
            tabControlMain.Visible = true;

            IXRIFEN_THERAPY_TYPERowControl_onTab.Focus();
        }

        /// <summary>
        /// Do some actions.
        /// </summary>
        private void IXRIFEN_THERAPY_TYPEControl_OnExternalStartView(object sender, GUIEvents.RowEventArgument e)
        {
            // View sets the same flags as the edit event, so a save made from here is also
            // reported through FinishEdit.
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            IXRIFEN_THERAPY_TYPEControl.Visible = false;
            tabControlMain.Visible = true;

            IXRIFEN_THERAPY_TYPERowControl_onTab.Focus();
        }

        private void IXRIFEN_THERAPY_TYPERowControl_onTab_OnAfterSave(object sender, GUIEvents.RowEventArgument e)
        {
            // Clearing is_new after the first FinishAdd means a later save of the same open row is
            // reported as an edit.
            if (is_new)
            {
                IXRIFEN_THERAPY_TYPEControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                IXRIFEN_THERAPY_TYPEControl.FinishEdit(e.Row, DialogResult.OK);
        }

        private void IXRIFEN_THERAPY_TYPERowControl_onTab_OnClose(object sender, System.EventArgs e)
        {
            // Forget the open row and its mode, then show the list again.
            last_row = null;
            is_new = false;
            is_edit = false;

            IXRIFEN_THERAPY_TYPEControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageIXRIFEN_THERAPY_TYPEControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Before loading, the page never blocks a focus change; afterwards the change is
            // cancelled when the editor says it cannot leave its current row.
            if (!loaded_)
                return;
            if (!IXRIFEN_THERAPY_TYPERowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Changes row collection.
        /// </summary>
        /// <param name="rowCollection">New row collection.</param>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // A new collection goes to both the base and the list, and the view returns to the
            // list; the editor gets nothing until another row is opened.
            base.ChangeRowCollection(rowCollection);
            IXRIFEN_THERAPY_TYPEControl.ChangeRowCollection(rowCollection);
            IXRIFEN_THERAPY_TYPEControl.Visible = true;
            tabControlMain.Visible = false;
        }

        public override void ChangeRow(IRow row)
        {
            // Only the base class and the visibility are updated here; neither the list nor the
            // editor is given the row.
            base.ChangeRow(row);
            IXRIFEN_THERAPY_TYPEControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Rise event OnLanguageChanged.
        /// </summary>
        private void IXRIFEN_THERAPY_TYPERowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resourses being used.
        /// </summary>
        /// <param name="disposing">Was called from Dispose</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when it exists; the child controls in Controls are
            // left to the base Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_THERAPY_TYPEControlTab_EDIT));
            this.IXRIFEN_THERAPY_TYPEControl = new IXRIFEN_THERAPY_TYPEControlOnTab(base.GUIObjectManager, base.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageIXRIFEN_THERAPY_TYPEControl = new System.Windows.Forms.TabPage();
            this.tabPageIXRIFEN_THERAPY_TYPEControl.SuspendLayout();
            this.IXRIFEN_THERAPY_TYPERowControl_onTab = new IXRIFEN_THERAPY_TYPERowControl_EDIT(base.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // IXRIFEN_THERAPY_TYPEControl
            // 
            this.IXRIFEN_THERAPY_TYPEControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IXRIFEN_THERAPY_TYPEControl.Location = new System.Drawing.Point(0, 0);
            this.IXRIFEN_THERAPY_TYPEControl.Name = "IXRIFEN_THERAPY_TYPEControl";
            this.IXRIFEN_THERAPY_TYPEControl.Visible = true;
            this.IXRIFEN_THERAPY_TYPEControl.Size = new System.Drawing.Size(518, 258);
            this.IXRIFEN_THERAPY_TYPEControl.TabIndex = 0;
            this.IXRIFEN_THERAPY_TYPEControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageIXRIFEN_THERAPY_TYPEControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageIXRIFEN_THERAPY_TYPEControl
            // 
            this.tabPageIXRIFEN_THERAPY_TYPEControl.Controls.Add(this.IXRIFEN_THERAPY_TYPERowControl_onTab);
            this.tabPageIXRIFEN_THERAPY_TYPEControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageIXRIFEN_THERAPY_TYPEControl.Name = "tabPageIXRIFEN_THERAPY_TYPEControl";
            this.tabPageIXRIFEN_THERAPY_TYPEControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIXRIFEN_THERAPY_TYPEControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageIXRIFEN_THERAPY_TYPEControl.TabIndex = 0;
            this.tabPageIXRIFEN_THERAPY_TYPEControl.Text = "tabPageIXRIFEN_THERAPY_TYPEControl";
            this.tabPageIXRIFEN_THERAPY_TYPEControl.UseVisualStyleBackColor = true;
            this.tabPageIXRIFEN_THERAPY_TYPEControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageIXRIFEN_THERAPY_TYPEControl_Validating);
            // 
            // IXRIFEN_THERAPY_TYPERowControl_onTab
            // 
            this.IXRIFEN_THERAPY_TYPERowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IXRIFEN_THERAPY_TYPERowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.IXRIFEN_THERAPY_TYPERowControl_onTab.Name = "IXRIFEN_THERAPY_TYPERowControl_onTab";
            this.IXRIFEN_THERAPY_TYPERowControl_onTab.ShowClose = true;
            this.IXRIFEN_THERAPY_TYPERowControl_onTab.ShowSave = true;
            this.IXRIFEN_THERAPY_TYPERowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.IXRIFEN_THERAPY_TYPERowControl_onTab.TabIndex = 0;
            // 
            // IXRIFEN_THERAPY_TYPEControlTab_EDIT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.IXRIFEN_THERAPY_TYPEControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "IXRIFEN_THERAPY_TYPEControlTab_EDIT";
            this.Size = new System.Drawing.Size(518, 258);
            this.IXRIFEN_THERAPY_TYPEControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageIXRIFEN_THERAPY_TYPEControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
