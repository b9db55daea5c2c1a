/*
 * Hosts two views of the same data in one WinForms control, a row collection list
 * (JournalSrcControl) and a tab page holding a single-row editor (JournalSrcRowControl_onTab), and
 * switches between them by toggling Visible. ShowData loads the list either directly or through a
 * BackgroundWorker that hands InitFDControls back to the UI thread, and InitFDControls subscribes
 * to the list's external add, edit and view events. Those handlers build the editor on first use,
 * swap the views and record whether the row is new, so a later save reports FinishAdd or
 * FinishEdit back to the list. Closing the editor or changing the row or collection returns to the
 * list. Localization is deferred: doLocalize stores its parameters and applies them only after the
 * child controls exist. The DEBUG symbol keeps the Debug.WriteLine calls in this file compiled.
 */
#define DEBUG

using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using BELLERIA.GUI.GUIEvents;
using System.Resources;
using BELLERIA.GUI.Win.Common.ObjectRights;
using BELLERIA.BLL.Document;
using static BELLERIA.Common.ExecutionResult;


using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDJournal
{
    /// <summary>
    /// This class objectRowControl   class  maintains the creation/Edit/Viewing  of Control


    /// </summary>
    public class JournalSrcControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Signature of OnEnd_Loading, so that method can pass itself to Invoke when called off the
        /// UI thread.
        /// </summary>
        public delegate void OnEndHandler();

        #region private fields

        /// <summary>
        /// Created by the first asynchronous ShowData call and never reset, so later asynchronous
        /// calls do not start another load.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Set by InitTabControls; afterwards the add, edit and view handlers only swap the row
        /// through ChangeTabControls.
        /// </summary>
        private bool tabControlsInited_ = false;
        

        private BLL.Document.IRow last_row = null;
        /// <summary>
        /// Guards FDInitializeComponents so InitializeComponent and the language-change
        /// subscriptions run once, and tells doLocalize whether the child controls exist yet.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Latest parameters passed to doLocalize, kept so laterDoLocalize can apply them once the
        /// child controls exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        /// <summary>
        /// true if control was loaded
        /// </summary>
        private bool loaded_ = false;


        /// <summary>
        /// Permissions for this collection type, cached by checkAllows after the first successful
        /// lookup.
        /// </summary>
        GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// is_new picks FinishAdd over FinishEdit after a save; is_edit is set and cleared with it.
        /// </summary>
        bool is_new = false;
        bool is_edit = false;

        #endregion

        #region Constructor/Init/Localize

        /// <summary>
        /// Passes null for both arguments, so the constructor takes the plain InitializeComponent
        /// path.
        /// </summary>
        public JournalSrcControlTab()
            : this(null, null)
        {

        }

        /// <summary>
        /// This constructor sets the various objectRowControls those are available on the control
        /// </summary>

        public JournalSrcControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // In design mode or without a manager only InitializeComponent runs and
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

        /// <summary>
        /// Method initializes controls
        /// </summary>
        private void FDInitializeComponents()
        {
            // to save time at design time
            if (!components_created)
            {
                Debug.WriteLine("JournalSrcControlTab - controls created");
                // Required for Windows Form Designer support
                InitializeComponent();
                
                // Parameters stored by a doLocalize call made before the child controls existed
                // are applied now.
                if (localizeParameters_in != null) this.laterDoLocalize();
                this.Localize(
                    new LocalizeParameters
                        (
                        System.Windows.Forms.Application.CurrentCulture,
                        false,
                        true,
                        false   
                        )
                    );
                
                // Language changes from either child are re-raised by this control through
                // Control_OnLanguageChanged.
                JournalSrcControl.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                JournalSrcRowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                components_created = true;
                
            }
        }

        void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// shows if control is loaded
        /// </summary>
        public bool Loaded
        {
            get { return loaded_; }
        }

        /// <summary>
        /// Method loads data to the control
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Method loads data to the control
        /// </summary>
        /// <param name="synchronized"></param>
        public void ShowData(bool synchronized)
        {
            // Once loaded, showing data only brings the list back to front and hides the editor
            // tab.
            if (loaded_)
            {
                JournalSrcControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else
            {
                // The synchronous path initializes on the caller's thread and blocks until the
                // list is filled.
                if (synchronized)
                {
                    InitFDControls();
                }
                else
                {
                    // The worker is started only when none exists yet.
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

        /// <summary>
        /// Method start background worker
        /// Set culture from DefaultCulture to thread
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread does not take the UI thread's culture, so it is set here.
            // InitFDControls works with the controls, so it runs on the UI thread through Invoke
            // once the control has a window.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            if (this.InvokeRequired)
                this.Invoke(new MethodInvoker(InitFDControls));
            else
                InitFDControls();
        }

        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in DoWork arrives here as e.Error and is rethrown wrapped, so a
            // failed background load is not silently lost.
            if (e.Error != null)
                throw new InvalidOperationException("JournalSrcControlTab loading failed.", e.Error);
        }

        /// <summary>
        /// Метод обработки завершения работы init_worker
        /// </summary>
        private void OnEnd_Loading()
        {
            // If called from a thread other than the UI thread, the visibility and
            // refresh calls below must not touch controls from that thread, so the method
            // re-enters itself through Invoke on the UI thread.
            if (InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run this method again.
                JournalSrcControlTab.OnEndHandler c = new JournalSrcControlTab.OnEndHandler(this.OnEnd_Loading);
                this.Invoke(c);
            }
            else
            {
                // Marking the control loaded makes later ShowData calls only switch visibility
                // instead of initializing again.
                this.JournalSrcRowControl_onTab.Visible = true;
                this.loaded_ = true;
                this.Refresh();
                // Item selection is raised only when this control has focus, so background loading
                // does not steal the active item.
                if (this.Focused)
                    base.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this ));
            }
        }

        /// <summary>
        /// Method initializes control
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
            // Permissions are checked before Init so readOnly_ already reflects AllowEdit; the
            // settings path then joins PathLayouts with exactly one backslash, so "Layouts" and
            // "Layouts\" both give "Layouts\FDJournal.JournalSrcTabControl_{Mode}_.xml".
            checkAllows();

            // Load dependent controls setting file
            base.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                            manager_.SessionInfo.PathLayouts + "FDJournal.JournalSrcTabControl_" + documentControl_.Mode + "_.xml" :
                            manager_.SessionInfo.PathLayouts + "\\" + "FDJournal.JournalSrcTabControl_" + documentControl_.Mode + "_.xml";

            
            // here we create all the controls
            JournalSrcControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(JournalSrcControlTab));
            // The list receives the same row collection and document control as this control, with
            // readOnly_ as set by checkAllows.
            JournalSrcControl.Init(guiManager_, rowCollection_, documentControl_, this.readOnly_, true);
            JournalSrcControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            // These three events are the only way into the row editor; the list raises them
            // because ExternalRowEditor is set in InitializeComponent.
            JournalSrcControl.OnExternalStartAdd += new RowEventHandler(JournalSrcControl_OnExternalStartAdd);
            JournalSrcControl.OnExternalStartEdit += new RowEventHandler(JournalSrcControl_OnExternalStartEdit);
            JournalSrcControl.OnExternalStartView += new RowEventHandler(JournalSrcControl_OnExternalStartView);
            // localized
            ((IControlLocalizable)this).Localize(new LocalizeParameters
                (
                    System.Windows.Forms.Application.CurrentCulture,
                    true,
                    true,
                    false,
                    false
                ));
            // Data is loaded before OnEnd_Loading so the control is marked loaded only after the
            // list has been filled.
            JournalSrcControl.ShowData();

            // The lock only wraps the final step, so two callers finishing InitFDControls at once
            // still run OnEnd_Loading one after the other rather than interleaved; the background
            // load also runs InitFDControls on the UI thread, so the lock never waits on Invoke.
            lock (this)
            {
                OnEnd_Loading();
            }

        }
        /// <summary>
        /// Builds the row editor on the first add, edit or view for the given row; later rows go
        /// through ChangeTabControls.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();
            checkAllows();
            
            JournalSrcRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(JournalSrcControlTab));
            // Gives the editor a reference back to this control as its owning collection control.
            JournalSrcRowControl_onTab.ParentRowCollectionControl = this;
            JournalSrcRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, this.readOnly_);
            JournalSrcRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            JournalSrcRowControl_onTab.OnLanguageChanged += new LanguageChanged(JournalSrcRowControl_onTab_OnLanguageChanged);
            JournalSrcRowControl_onTab.OnClose += new EventHandler(JournalSrcRowControl_onTab_OnClose);
            JournalSrcRowControl_onTab.OnAfterSave += new RowEventHandler(JournalSrcRowControl_onTab_OnAfterSave);

            // localized
            ((IControlLocalizable)this).Localize(new LocalizeParameters
                (
                    System.Windows.Forms.Application.CurrentCulture,
                    false,
                    true,
                    false,
                    true
                ));
            // Set before OnEnd_Loading so any reentry during the final refresh already takes the
            // ChangeTabControls path.
            this.tabControlsInited_ = true;
            OnEnd_Loading();
        }

        /// <summary>
        /// Reuses the editor for another row with the current ReadOnly state and brings its tab to
        /// the front.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            JournalSrcRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageJournalSrcControl;
        }

        /// <summary>
        /// Looks up the collection's permissions only while none are cached; readOnly_ can only
        /// change from false to true here. Returns whether permissions are known, which the callers
        /// shown ignore.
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
            else return false;
        }

        void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            base.Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Called with new localize parameters; applies them at once only when the child controls
        /// exist, otherwise FDInitializeComponents applies them later.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (this.components_created) this.laterDoLocalize();
        }

        /// <summary>
        /// Localizes both child controls and the tab page caption from this control's resources.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalSrcControlTab));
            JournalSrcControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageJournalSrcControl, "tabPageJournalSrcControl");
            JournalSrcRowControl_onTab.Localize(localizeParameters_in);
        }
        #endregion


        #region External control Tab Events
        /// <summary>
        /// An add marks the row as new, so the first save reports FinishAdd to the list.
        /// </summary>
        private void JournalSrcControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (this.tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            JournalSrcControl.Visible = false;
            tabControlMain.Visible = true;
            JournalSrcRowControl_onTab.Focus();
        }

        /// <summary>
        /// An edit clears is_new, so a save reports FinishEdit.
        /// </summary>
        private void JournalSrcControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (this.tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            JournalSrcControl.Visible = false;
            tabControlMain.Visible = true;
            JournalSrcRowControl_onTab.Focus();
        }

        /// <summary>
        /// A view sets the same flags as an edit, so a save made from here also reports FinishEdit.
        /// </summary>
        private void JournalSrcControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (this.tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            JournalSrcControl.Visible = false;
            tabControlMain.Visible = true;
            JournalSrcRowControl_onTab.Focus();
        }

        /// <summary>
        /// is_new is cleared after the first save, so further saves of the same row report
        /// FinishEdit.
        /// </summary>
        void JournalSrcRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                JournalSrcControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                JournalSrcControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Resets the row state and shows the list again; the editor keeps its controls for the
        /// next row.
        /// </summary>
        void JournalSrcRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            JournalSrcControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Before loading completes there is no editor state to check; afterwards focus cannot
        /// leave the tab while the editor refuses to change rows.
        /// </summary>
        private void tabPageJournalSrcControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_)
                return;
            if (!JournalSrcRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }
        #endregion

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A new collection goes to the list as well, and the view returns to the list.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            JournalSrcControl.ChangeRowCollection(rowCollection);
            JournalSrcControl.Visible = true;
            tabControlMain.Visible = false;
        }
        /// <summary>
        /// Changing the row shows the list again, leaving any open editor hidden.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            JournalSrcControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Re-raises the editor's language change as this control's own event.
        /// </summary>
        void JournalSrcRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }


        
        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases only the designer container; child controls go through base.Dispose.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalSrcControlTab));
            this.JournalSrcControl = new JournalSrcControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageJournalSrcControl = new System.Windows.Forms.TabPage();
            this.tabPageJournalSrcControl.SuspendLayout();
            this.JournalSrcRowControl_onTab = new JournalSrcRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // JournalSrcControl
            // 
            this.JournalSrcControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.JournalSrcControl.ExternalRowEditor = true;
            this.JournalSrcControl.Location = new System.Drawing.Point(0, 0);
            this.JournalSrcControl.Name = "JournalSrcControl";
            this.JournalSrcControl.Visible = true;
            this.JournalSrcControl.Size = new System.Drawing.Size(518, 258);
            this.JournalSrcControl.TabIndex = 0;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageJournalSrcControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            //
            // tabPageJournalSrcControl
            //
            this.tabPageJournalSrcControl.Controls.Add(this.JournalSrcRowControl_onTab);
            this.tabPageJournalSrcControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageJournalSrcControl.Name = "tabPageJournalSrcControl";
            this.tabPageJournalSrcControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageJournalSrcControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageJournalSrcControl.TabIndex = 0;
            this.tabPageJournalSrcControl.Text = "tabPageJournalSrcControl";
            this.tabPageJournalSrcControl.UseVisualStyleBackColor = true;
            this.tabPageJournalSrcControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageJournalSrcControl_Validating);
            // 
            // JournalSrcRowControl_onTab
            // 
            this.JournalSrcRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.JournalSrcRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.JournalSrcRowControl_onTab.Name = "JournalSrcRowControl_onTab";
            this.JournalSrcRowControl_onTab.ShowClose = true;
            this.JournalSrcRowControl_onTab.ShowSave = true;
            this.JournalSrcRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.JournalSrcRowControl_onTab.TabIndex = 0;
            // 
            // JournalSrcControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.JournalSrcControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "JournalSrcControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.JournalSrcControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageJournalSrcControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// The list and tabControlMain both dock Fill in the same area, so Visible alone decides
        /// which one shows.
        /// </summary>
        private JournalSrcControlOnTab JournalSrcControl;
        private TabControl tabControlMain;
        private TabPage tabPageJournalSrcControl;
        /// <summary>
        /// Editor hosted on tabPageJournalSrcControl, with its own Save and Close buttons.
        /// </summary>
        private JournalSrcRowControl JournalSrcRowControl_onTab;
    }
}
