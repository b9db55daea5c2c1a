/*
 * A WinForms user control that shows one row collection as a list and, on request, swaps that list
 * for a tab page holding a single-row editor. The list is built either on the calling thread or on
 * a background worker through InitFDControls, which creates the child controls on demand, resolves
 * access rights and wires the list's events. It ends in OnEnd_Loading, which marshals to the UI
 * thread. An add, edit or view request from the list sets up the editor the first time and reuses
 * it afterwards, hiding the list and showing the tab. A save reports back to the list as FinishAdd
 * or FinishEdit, and closing the editor shows the list again. Localization requests are stored and
 * applied only once the child controls exist.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Diagnostics;
using BELLERIA.GUI.Win.Common;
using static BELLERIA.GUI.Win.RowCollectionControlBase;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.BLL.Objects.RALDEVIK;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Shows a collection of rows of one common type and edits its rows on a tab page.
    /// </summary>
    public class RALDEVIK_COMMENTSControlTab_EDIT : RowCollectionControlBase
    {
        /// <summary>
        /// Represents a event handler for the on_end event.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// List of the collection's rows; it fills this control and is hidden while the editor tab
        /// is shown.
        /// </summary>
        private RALDEVIK_COMMENTSControlOnTab RALDEVIK_COMMENTSControl;
        private TabControl tabControlMain;
        private TabPage tabPageRALDEVIK_COMMENTSControl;
        /// <summary>
        /// Row editor on the tab page, created in InitializeComponent and bound to a row by
        /// InitTabControls on the first add, edit or view request.
        /// </summary>
        private RALDEVIK_COMMENTSRowControl_EDIT RALDEVIK_COMMENTSRowControl_onTab;


        /// <summary>
        /// With a null manager the main constructor takes its else branch and calls
        /// InitializeComponent directly, leaving components_created false.
        /// </summary>
        public RALDEVIK_COMMENTSControlTab_EDIT() :
            this(null, null)
        {
        }

        /// <summary>
        /// Created by the asynchronous ShowData path only while it is still null, so a second
        /// ShowData(false) before loading ends starts no second worker.
        /// </summary>
        BackgroundWorker init_worker = null;
        /// <summary>
        /// Set by InitTabControls; once true, later requests go through ChangeTabControls instead.
        /// </summary>
        private bool tabControlsInited_ = false;
        private IRow last_row = null;
        private bool components_created = false;
        /// <summary>
        /// Kept by doLocalize so the parameters can be applied once the child controls exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        private bool loaded_ = false;

        /// <summary>
        /// Access rights for this collection type, cached by checkAllows after the first successful
        /// lookup.
        /// </summary>
        GUIRowCollectionAccess currentAllows=null;

        /// <summary>
        /// Chooses FinishAdd over FinishEdit when the editor reports a save.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Class constructor
        /// </summary>
        public RALDEVIK_COMMENTSControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            if(!DesignMode && GUIObjectManager_!=null)
            {
                // With a real manager outside the designer, creation also localizes the controls
                // and hooks the children's language events.
                FDInitializeComponents();
            }
            else
                InitializeComponent();
        }

        /// <summary>
        /// Guarded by components_created, so the calls from InitFDControls and InitTabControls do
        /// not rebuild controls that already exist.
        /// </summary>
        private void FDInitializeComponents()
        {
            if(!components_created)
            {
                Debug.WriteLine("RALDEVIK_COMMENTSControlTab_EDIT - controls created");
                InitializeComponent();
                // Applies localization that was requested through doLocalize before the controls
                // existed.
                if(localizeParameters_in!=null)
                    laterDoLocalize();
                Localize(new LocalizeParameters(Application.CurrentCulture,false,true,false));
                // Forwards language changes from both children to this control's own listeners.
                RALDEVIK_COMMENTSControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                RALDEVIK_COMMENTSRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender,e);
        }

        public bool Loaded
        {
            get{return loaded_;}
        }

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Three cases: if already loaded, show the list and hide the editor; if synchronized,
        /// build and fill on the calling thread; otherwise start one background worker.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                RALDEVIK_COMMENTSControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
                InitFDControls();
            else
            {
                if(init_worker==null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork+=new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sets the interface culture on the worker thread before InitFDControls runs there.
            Application.CurrentCulture =Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        /// <summary>
        /// Reached from the worker in the asynchronous path, so it re-enters itself through Invoke
        /// on the UI thread before touching any control.
        /// </summary>
        private void OnEnd_Loading()
        {
            if(InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading) ;
                Invoke(d, new object[] {});
                return;
            }
            RALDEVIK_COMMENTSRowControl_onTab.Visible = true;
            loaded_ = true;
            Refresh();

            if (Focused)
                Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }

        /// <summary>
        /// Order matters: controls must exist before they are configured, and checkAllows may
        /// switch readOnly_ on before that value is passed to the list's Init.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
            checkAllows();

            // Builds one layout file per document mode and adds a backslash only when the path
            // lacks one, e.g. "Layouts" and mode M give
            // "Layouts\RALDEVIK.RALDEVIK_COMMENTSTabControl_M_.xml".
            SettingsFile =(manager_.SessionInfo.PathLayouts.EndsWith(@"\")) ? manager_.SessionInfo.PathLayouts+"RALDEVIK.RALDEVIK_COMMENTSTabControl_"+DocumentControl.Mode+"_.xml": manager_.SessionInfo.PathLayouts+@"\RALDEVIK.RALDEVIK_COMMENTSTabControl_"+DocumentControl.Mode+"_.xml";

            // Resources are read from RALDEVIK_COMMENTSControlTab, not from this class, so the
            // list and the row page share that type's texts.
            RALDEVIK_COMMENTSControl.InterfaceResourceSet = new ComponentResourceManager(typeof(RALDEVIK_COMMENTSControlTab));
            // readOnly_ here already reflects the access rights resolved just above.
            RALDEVIK_COMMENTSControl.Init(guiManager_,rowCollection_,DocumentControl,readOnly_,true);
            ((IActiveItem)RALDEVIK_COMMENTSControl).OnItemSelect+=new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            // These three requests are what route add, edit and view to the tab editor instead of
            // the list.
            RALDEVIK_COMMENTSControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_COMMENTSControl_OnExternalStartAdd);
            RALDEVIK_COMMENTSControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_COMMENTSControl_OnExternalStartEdit);
            RALDEVIK_COMMENTSControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_COMMENTSControl_OnExternalStartView);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture,true,true,false,false));
            RALDEVIK_COMMENTSControl.ShowData();
            lock(this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Subscribes the editor's events; it runs only while tabControlsInited_ is false, so each
        /// handler is attached once.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();
            checkAllows();

            RALDEVIK_COMMENTSRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COMMENTSControlTab));
            RALDEVIK_COMMENTSRowControl_onTab.ParentRowCollectionControl = this;
            RALDEVIK_COMMENTSRowControl_onTab.Init(guiManager_,row,rowCollection_,DocumentControl,readOnly_);
            ((IActiveItem)RALDEVIK_COMMENTSRowControl_onTab).OnItemSelect+=new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            RALDEVIK_COMMENTSRowControl_onTab.OnLanguageChanged+=new BELLERIA.GUI.GUIEvents.LanguageChanged(RALDEVIK_COMMENTSRowControl_onTab_OnLanguageChanged);
            RALDEVIK_COMMENTSRowControl_onTab.OnClose +=new EventHandler(RALDEVIK_COMMENTSRowControl_onTab_OnClose);
            RALDEVIK_COMMENTSRowControl_onTab.OnAfterSave +=new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_COMMENTSRowControl_onTab_OnAfterSave);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture,false,true,false,true));
            tabControlsInited_ = true;

            // Marks loading finished and shows the editor, as at the end of InitFDControls.
            OnEnd_Loading();
        }

        /// <summary>
        /// Reuses the configured editor for a new row and brings its page to the front.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            RALDEVIK_COMMENTSRowControl_onTab.ChangeRow(row,ReadOnly);
            tabControlMain.SelectedTab=tabPageRALDEVIK_COMMENTSControl;
        }

        /// <summary>
        /// Looks the rights up only while none are cached. If they forbid editing, the control
        /// becomes read-only; a read-only flag is never cleared here. It returns false when
        /// documentControl_ is null or the type has no entry, and the lookup is retried on the next
        /// call.
        /// </summary>
        private bool checkAllows()
        {
            if(currentAllows==null)
                if(documentControl_!=null)
                    if(documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows=documentControl_.AllowedCollections[rowCollection_.TypeName];
                        if(!readOnly_)
                            readOnly_=!currentAllows.AllowEdit;
                    }


            if(currentAllows!=null)
                return true;
            return false;
        }

        /// <summary>
        /// Process onClick event of some piece of control.
        /// </summary>
        private void Piece_OnItemSelect(object sender,BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Stores the request and applies it now only if the child controls exist; otherwise
        /// FDInitializeComponents applies it after creating them.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if(components_created)
                laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            // Uses RALDEVIK_COMMENTSControlTab's resources, so the tab page takes its text from
            // that type.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COMMENTSControlTab));
            RALDEVIK_COMMENTSControl.Localize(localizeParameters_in);
            resources.ApplyResources(tabPageRALDEVIK_COMMENTSControl, "tabPageRALDEVIK_COMMENTSControl");

            RALDEVIK_COMMENTSRowControl_onTab.Localize(localizeParameters_in);
        }

        private void RALDEVIK_COMMENTSControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // Because is_new is set, the next save is reported to the list through FinishAdd.
            last_row = e.Row;

            is_new = true;
            is_edit = false;
            if(tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            // The list and the tab fill the same area, so only one of them is shown at a time.
            RALDEVIK_COMMENTSControl.Visible = false;
            tabControlMain.Visible = true;

            RALDEVIK_COMMENTSRowControl_onTab.Focus();
        }

        private void RALDEVIK_COMMENTSControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;

            is_new = false;
            is_edit = true;
            if(tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            RALDEVIK_COMMENTSControl.Visible = false;
            tabControlMain.Visible = true;

            RALDEVIK_COMMENTSRowControl_onTab.Focus();
        }

        /// <summary>
        /// The flags are set as for edit, so a save made from this view reaches FinishEdit.
        /// </summary>
        private void RALDEVIK_COMMENTSControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;

            is_new = false;
            is_edit = true;
            if(tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            RALDEVIK_COMMENTSControl.Visible = false;
            tabControlMain.Visible = true;

            RALDEVIK_COMMENTSRowControl_onTab.Focus();
        }

        /// <summary>
        /// is_new is cleared after the first save, so saving the same new row twice gives
        /// FinishAdd, then FinishEdit.
        /// </summary>
        private void RALDEVIK_COMMENTSRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            if(is_new)
            {
                RALDEVIK_COMMENTSControl.FinishAdd(e.Row,DialogResult.OK);
                is_new=false;
            }
            else
                RALDEVIK_COMMENTSControl.FinishEdit(e.Row,DialogResult.OK);
        }


        /// <summary>
        /// Clears the pending row and both flags, then returns to the list.
        /// </summary>
        private void RALDEVIK_COMMENTSRowControl_onTab_OnClose(object sender, System.EventArgs e)
        {
            last_row=null;

            is_new = false;
            is_edit = false;
            RALDEVIK_COMMENTSControl.Visible = true;
            tabControlMain.Visible=false;
        }

        /// <summary>
        /// Before loading ends every change is let through; afterwards focus cannot leave the page
        /// while the editor refuses to change the row.
        /// </summary>
        private void tabPageRALDEVIK_COMMENTSControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if(!loaded_)return;
            if(!RALDEVIK_COMMENTSRowControl_onTab.CanChangeRow())
                e.Cancel=true;
        }

        private void tabControlMain_Click(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Changes the row colection implemented by control.
        /// </summary>
        /// <param name="rowCollection">New current row collection.</param>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // Rebinds the list to the new collection and returns to list view, hiding any open
            // editor.
            base.ChangeRowCollection(rowCollection);

            RALDEVIK_COMMENTSControl.ChangeRowCollection(rowCollection);
            RALDEVIK_COMMENTSControl.Visible = true;
            tabControlMain.Visible = false;
        }


        /// <summary>
        /// A row change from outside also drops back to list view.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            RALDEVIK_COMMENTSControl.Visible = true;
            tabControlMain.Visible = false;
        }
        private void RALDEVIK_COMMENTSRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender,e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components!=null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both child controls fill the full 518 by 258 area. The list starts visible and the tab
        /// control hidden, and ExternalRowEditor is set on the list here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COMMENTSControlTab_EDIT));
            this.RALDEVIK_COMMENTSControl = new RALDEVIK_COMMENTSControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageRALDEVIK_COMMENTSControl = new System.Windows.Forms.TabPage();
            this.tabPageRALDEVIK_COMMENTSControl.SuspendLayout();
            this.RALDEVIK_COMMENTSRowControl_onTab = new RALDEVIK_COMMENTSRowControl_EDIT(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            //
            // RALDEVIK_COMMENTSControl
            //
            this.RALDEVIK_COMMENTSControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_COMMENTSControl.Location = new System.Drawing.Point(0, 0);
            this.RALDEVIK_COMMENTSControl.Name = "RALDEVIK_COMMENTSControl";
            this.RALDEVIK_COMMENTSControl.Visible = true;
            this.RALDEVIK_COMMENTSControl.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_COMMENTSControl.TabIndex = 0;
            this.RALDEVIK_COMMENTSControl.ExternalRowEditor = true;
            //
            // tabControlMain
            //
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_COMMENTSControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            //
            // tabPageRALDEVIK_COMMENTSControl
            //
            this.tabPageRALDEVIK_COMMENTSControl.Controls.Add(this.RALDEVIK_COMMENTSRowControl_onTab);
            this.tabPageRALDEVIK_COMMENTSControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_COMMENTSControl.Name = "tabPageRALDEVIK_COMMENTSControl";
            this.tabPageRALDEVIK_COMMENTSControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_COMMENTSControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_COMMENTSControl.TabIndex = 0;
            this.tabPageRALDEVIK_COMMENTSControl.Text = "tabPageRALDEVIK_COMMENTSControl";
            this.tabPageRALDEVIK_COMMENTSControl.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_COMMENTSControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageRALDEVIK_COMMENTSControl_Validating);
            //
            // RALDEVIK_COMMENTSRowControl_onTab
            //
            this.RALDEVIK_COMMENTSRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_COMMENTSRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_COMMENTSRowControl_onTab.Name = "RALDEVIK_COMMENTSRowControl_onTab";
            this.RALDEVIK_COMMENTSRowControl_onTab.ShowClose = true;
            this.RALDEVIK_COMMENTSRowControl_onTab.ShowSave = true;
            this.RALDEVIK_COMMENTSRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_COMMENTSRowControl_onTab.TabIndex = 0;
            //
            // RALDEVIK_COMMENTSControlTab_EDIT
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIK_COMMENTSControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "RALDEVIK_COMMENTSControlTab_EDIT";
            this.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_COMMENTSControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageRALDEVIK_COMMENTSControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
