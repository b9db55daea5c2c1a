/*
 * Hosts a row list and a one-page tab holding a row editor in the same area, showing one at a
 * time: the list by default and the editor while a row is added, edited or viewed. ShowData builds
 * and fills the list once, either on the calling thread or on a BackgroundWorker, and
 * OnEnd_Loading finishes on the UI thread by setting loaded_. The list's external add, edit and
 * view events open the editor, which is set up on the first row and reused for later rows. The
 * editor's save event reports back to the list through FinishAdd or FinishEdit, and its close
 * event swaps the list back in. Localization requests that arrive before the child controls exist
 * are stored and replayed once the controls are created.
 */
using System;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.ObjectRights;

using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    /// <summary>
    /// TabControl для контейнера Fieldmenurestrict
    /// </summary>
	public class FIELDMENURESTRICTControlTab : RowCollectionControlBase
	{
        /// <summary>
        /// List of rows; visible whenever tabControlMain is hidden, and the reverse.
        /// </summary>
        private FIELDMENURESTRICTControlOnTab FIELDMENURESTRICTControl;
        private TabControl tabControlMain;
        private TabPage tabPageFIELDMENURESTRICTControl;
        /// <summary>
        /// Row editor on the single tab page; wired by InitTabControls on the first opened row and
        /// then reused through ChangeTabControls.
        /// </summary>
        private FIELDMENURESTRICTRowControl FIELDMENURESTRICTRowControl_onTab;

        ///<summary>
        /// Открытие таба с конкретной строкой контейнера Fieldmenurestrict
        ///</summary>
        public FIELDMENURESTRICTControlTab()
            : this(null, null)
        {
        }

        /// <summary>
        /// Created at most once, so repeated asynchronous ShowData calls before loading ends do not
        /// start a second load.
        /// </summary>
        BackgroundWorker init_worker = null;
        
        /// <summary>
        /// False until InitTabControls has wired the row editor; after that, opening a row only
        /// calls ChangeTabControls.
        /// </summary>
        bool tabControlsInited_ = false;
        BELLERIA.BLL.Document.IRow last_row = null;

        /// <summary>
        /// Set by FDInitializeComponents so that InitializeComponent and the handler subscriptions
        /// run only once through that path.
        /// </summary>
        bool components_created = false;

        /// <summary>
        /// Last parameters given to doLocalize; replayed by laterDoLocalize once the child controls
        /// exist.
        /// </summary>
        LocalizeParameters localizeParameters_in = null;

        public FIELDMENURESTRICTControlTab(IGUIObjectManager guiObjectManager, BELLERIA.GUI.Win.IDocumentControl documentControl)
        {
            // The manager and document control are stored before any child control is built,
            // because InitializeComponent passes GUIObjectManager and DocumentControl to the child
            // constructors.
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            // In the designer, or without a manager, only the bare layout is built and
            // components_created stays false.
            if (!DesignMode && GUIObjectManager_ != null)
                FDInitializeComponents();
            else
                InitializeComponent();
        }

        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("FIELDMENURESTRICTControlTab - controls created");
                InitializeComponent();

                // Replays a localization request that arrived through doLocalize before the
                // controls existed.
                if (localizeParameters_in != null)
                    laterDoLocalize();
     
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

                // Language changes in either child are relayed to this control's own subscribers.
                FIELDMENURESTRICTControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                FIELDMENURESTRICTRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
               

                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Set by OnEnd_Loading; until then ShowData starts loading, and afterwards it only
        /// switches back to the list view.
        /// </summary>
        bool loaded_ = false;

        public bool Loaded
        {
            get { return loaded_; }
        }

        /// <summary>
        /// Инициализация данных объекта в режиме  BELLERIA.BLL.Document.DocumentControlMode.Edit
        /// </summary>
        public void ShowData()
        {
            ShowData( true );
        }

        public void ShowData(bool synchronized)
        {
            // Already loaded: hide the editor tab and show the list, without reloading data.
            if( loaded_ )
            {
                FIELDMENURESTRICTControl.Visible = true;
                this.tabControlMain.Visible = false;                
            }
            else
            {
                if( synchronized )
                    InitFDControls();
                else
                {
                    if( init_worker == null )
                    {
                        init_worker = new BackgroundWorker();
                        init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                        init_worker.RunWorkerAsync();
                    }
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Gives the worker thread the interface culture, so the resource lookups and Localize
            // calls in InitFDControls use it and not the thread's default culture.
            System.Windows.Forms.Application.CurrentCulture = base.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = base.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = base.Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        public delegate void OnEndHandler();
        
        private void OnEnd_Loading()
        {
            // When called from the worker thread, re-enters itself through a synchronous Invoke so
            // the control updates below run on the UI thread.
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler( OnEnd_Loading );
                this.Invoke(d, new object[]{ });
                return;
            }

            this.FIELDMENURESTRICTRowControl_onTab.Visible = true;
            loaded_ = true;
            this.Refresh();
            // Announces this control as the active item only when it has focus when loading ends.
            if (this.Focused)
                Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));

        }

        private void InitFDControls()
        {
            FDInitializeComponents();
            // Settles currentAllows and, if needed, readOnly_ before the list is initialized with
            // ReadOnly.
            checkAllows();

            // Appends a separator only when PathLayouts lacks a trailing backslash; for example
            // "Layouts" with Mode Edit gives
            // "Layouts\OBJECTTYPE.FIELDMENURESTRICTTabControl_Edit_.xml", and "Layouts\" gives the
            // same name.
            base.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
                ? manager_.SessionInfo.PathLayouts +
                  "OBJECTTYPE.FIELDMENURESTRICTTabControl_" +
                  documentControl_.Mode + "_.xml"
                : manager_.SessionInfo.PathLayouts +
                  @"\OBJECTTYPE.FIELDMENURESTRICTTabControl_" +
                  documentControl_.Mode + "_.xml";
            ((LocalizableControlBase)this.FIELDMENURESTRICTControl).InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.FIELDMENURESTRICTControlTab));
            this.FIELDMENURESTRICTControl.Init(guiManager_, rowCollection_, documentControl_, ReadOnly, true);
            this.FIELDMENURESTRICTControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            // The list's external add, edit and view events are what switch this control to the
            // editor tab.
            this.FIELDMENURESTRICTControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(FIELDMENURESTRICTControl_OnExternalStartAdd);
            this.FIELDMENURESTRICTControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(FIELDMENURESTRICTControl_OnExternalStartEdit);
            this.FIELDMENURESTRICTControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(FIELDMENURESTRICTControl_OnExternalStartView);

            ((BELLERIA.GUI.Win.IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
            this.FIELDMENURESTRICTControl.ShowData();

            // Loading is completed under a lock on this control; OnEnd_Loading then marshals to
            // the UI thread if needed.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// First-time setup of the row editor for the given row; it ends with OnEnd_Loading, which
        /// sets loaded_ again.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();
            checkAllows();
            this.FIELDMENURESTRICTRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.FIELDMENURESTRICTControlTab));
            this.FIELDMENURESTRICTRowControl_onTab.ParentRowCollectionControl = this;
            // Receives readOnly_, as possibly narrowed by checkAllows just above.
            this.FIELDMENURESTRICTRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            this.FIELDMENURESTRICTRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            this.FIELDMENURESTRICTRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(FIELDMENURESTRICTRowControl_onTab_OnLanguageChanged);
            this.FIELDMENURESTRICTRowControl_onTab.OnClose += new EventHandler(FIELDMENURESTRICTRowControl_onTab_OnClose);
            this.FIELDMENURESTRICTRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(FIELDMENURESTRICTRowControl_onTab_OnAfterSave);
            ((BELLERIA.GUI.Win.IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;
            OnEnd_Loading();        
        }

        /// <summary>
        /// Later rows reuse the wired editor and only reselect its page, so the handlers are not
        /// subscribed a second time.
        /// </summary>
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            this.FIELDMENURESTRICTRowControl_onTab.ChangeRow(row, this.ReadOnly);
            this.tabControlMain.SelectedTab = this.tabPageFIELDMENURESTRICTControl;            
        }

        /// <summary>
        /// Caches the collection rights from the document control on the first successful lookup,
        /// then returns whether rights are known. It only ever narrows access: a control that is
        /// already read-only stays so, and an editable one becomes read-only when AllowEdit is
        /// false.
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
            if (currentAllows != null)
                return true;
            return false;
        }

        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Rights for this collection; null until checkAllows finds an entry, which is then never
        /// looked up again.
        /// </summary>
        GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// Records whether the open row came from an add or from an edit or view, so OnAfterSave
        /// knows which finish call to make.
        /// </summary>
        bool is_new = false;
        bool is_edit = false;

        #region локализации

        /// <summary>
        /// Локализация
        /// </summary>
        /// <param name="localizeParameters"></param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {            
            // Always stored, but applied now only when the child controls exist; otherwise
            // FDInitializeComponents applies it after they are created.
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }

        /// <summary>
        /// Локализация
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.FIELDMENURESTRICTControlTab));
            this.FIELDMENURESTRICTControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageFIELDMENURESTRICTControl, "tabPageFIELDMENURESTRICTControl");
            this.FIELDMENURESTRICTRowControl_onTab.Localize(localizeParameters_in);
            
        }

        #endregion

        private void FIELDMENURESTRICTControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // Records the row as a new one, so the first save completes it with FinishAdd.
            last_row = e.Row;
            is_new = true;
            is_edit = false;

            // The editor is prepared before the list is hidden, so the tab shows the requested
            // row.
            if (tabControlsInited_)
            ChangeTabControls(e.Row); else InitTabControls(e.Row);
            FIELDMENURESTRICTControl.Visible = false;

            this.tabControlMain.Visible = true;
            this.FIELDMENURESTRICTRowControl_onTab.Focus();
        }

        private void FIELDMENURESTRICTControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
             
            if (tabControlsInited_)
            ChangeTabControls(e.Row); else InitTabControls(e.Row);
            FIELDMENURESTRICTControl.Visible = false;

            this.tabControlMain.Visible = true;
            this.FIELDMENURESTRICTRowControl_onTab.Focus();
        }

        private void FIELDMENURESTRICTControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            // Viewing sets the same flags as editing, so a save from this path ends in FinishEdit.
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row); else InitTabControls(e.Row);
            FIELDMENURESTRICTControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.FIELDMENURESTRICTRowControl_onTab.Focus();
        }

        private void FIELDMENURESTRICTRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // After the first save of a new row, is_new is cleared, so any further save of that
            // row ends in FinishEdit; for example add, save, save gives FinishAdd and then
            // FinishEdit.
            if (is_new)
            {
                FIELDMENURESTRICTControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
                is_new = false;
            }
            else
                FIELDMENURESTRICTControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Clears the add and edit state and returns to the list view.
        /// </summary>
        private void FIELDMENURESTRICTRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;

            FIELDMENURESTRICTControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        private void tabPageFIELDMENURESTRICTControl_Validating(object sender, CancelEventArgs e)
        {
            // Before loading ends, leaving the page is never blocked; afterwards it is cancelled
            // while the editor reports that it cannot change row.
            if(!loaded_) return;

            if (!this.FIELDMENURESTRICTRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }
                
        private void tabControlMain_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Заполняет контрол свойствами объекта BELLERIA.BLL.Document.IRowCollection
        /// </summary>
        /// <param name="rowCollection">
        /// Объект BELLERIA.BLL.Document.IRowCollection который будет объектом-источником для контрола
        /// </param>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // The base class takes the new collection first, then the list is switched to it and
            // brought back into view.
            base.ChangeRowCollection(rowCollection);
            this.FIELDMENURESTRICTControl.ChangeRowCollection(rowCollection);
            this.FIELDMENURESTRICTControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Заполняет контрол свойствами объекта BELLERIA.BLL.Document.IRow
        /// </summary>
        /// <param name="row">
        /// Объект BELLERIA.BLL.Document.IRow который будет объектом-источником для контрола
        /// </param>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            // Any open editor tab is hidden; the row is handed only to the base class.
            base.ChangeRow(row);
            this.FIELDMENURESTRICTControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        #region evnt handlers

        private void FIELDMENURESTRICTRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Clean up

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose releases the designer container; the base class runs in both
            // cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDMENURESTRICTControlTab));
            this.FIELDMENURESTRICTControl = new BELLERIA.GUI.Win.Objects.OBJECTTYPE.FIELDMENURESTRICTControlOnTab(GUIObjectManager, DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageFIELDMENURESTRICTControl = new System.Windows.Forms.TabPage();
            this.tabPageFIELDMENURESTRICTControl.SuspendLayout();
            this.FIELDMENURESTRICTRowControl_onTab = new BELLERIA.GUI.Win.Objects.OBJECTTYPE.FIELDMENURESTRICTRowControl(GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FIELDMENURESTRICTControl
            // 
            this.FIELDMENURESTRICTControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FIELDMENURESTRICTControl.ExternalRowEditor = true;
            this.FIELDMENURESTRICTControl.Location = new System.Drawing.Point(0, 0);
            this.FIELDMENURESTRICTControl.Name = "FIELDMENURESTRICTControl";
            this.FIELDMENURESTRICTControl.Visible = true;
            this.FIELDMENURESTRICTControl.Size = new System.Drawing.Size(518, 258);
            this.FIELDMENURESTRICTControl.TabIndex = 0;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            this.tabControlMain.Controls.Add(this.tabPageFIELDMENURESTRICTControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            // 
            // tabPageFIELDMENURESTRICTControl
            // 
            this.tabPageFIELDMENURESTRICTControl.Controls.Add(this.FIELDMENURESTRICTRowControl_onTab);
            this.tabPageFIELDMENURESTRICTControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageFIELDMENURESTRICTControl.Name = "tabPageFIELDMENURESTRICTControl";
            this.tabPageFIELDMENURESTRICTControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFIELDMENURESTRICTControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageFIELDMENURESTRICTControl.TabIndex = 0;
            this.tabPageFIELDMENURESTRICTControl.Text = "tabPageFIELDMENURESTRICTControl";
            this.tabPageFIELDMENURESTRICTControl.UseVisualStyleBackColor = true;
            this.tabPageFIELDMENURESTRICTControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFIELDMENURESTRICTControl_Validating);
            // 
            // FIELDMENURESTRICTRowControl_onTab
            // 
            this.FIELDMENURESTRICTRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FIELDMENURESTRICTRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FIELDMENURESTRICTRowControl_onTab.Name = "FIELDMENURESTRICTRowControl_onTab";
            this.FIELDMENURESTRICTRowControl_onTab.ShowClose = true;
            this.FIELDMENURESTRICTRowControl_onTab.ShowSave = true;
            this.FIELDMENURESTRICTRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FIELDMENURESTRICTRowControl_onTab.TabIndex = 0;

            // 
            // FIELDMENURESTRICTControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FIELDMENURESTRICTControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FIELDMENURESTRICTControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.FIELDMENURESTRICTControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageFIELDMENURESTRICTControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
