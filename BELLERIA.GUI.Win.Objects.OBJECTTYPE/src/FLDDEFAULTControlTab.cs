/*
 * Shows a row collection either as a list or, one row at a time, as an editor on a tab page, and
 * switches between the two docked views by toggling their visibility. FDInitializeComponents
 * builds the child controls, and ShowData loads the list either directly or after a
 * BackgroundWorker has set the interface culture; OnEnd_Loading then marks the control loaded on
 * the UI thread. Add, edit and view requests from the list open the editor, which is set up on its
 * first use and afterwards only given the new row. The editor's save and close events report back
 * to the list and bring it back into view. Localization requested before the children exist is
 * stored and applied once they are built.
 */
using System;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.GUI;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.BLL.Document;
using BELLERIA.BLL;
using Microsoft.Reporting.WinForms;


namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	/// Summary description for BELLERIA.GUI.Win.Objects.OBJECTTYPE.FLDDEFAULT.
	/// </summary>
    public class FLDDEFAULTControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Sole page of tabControlMain; it hosts the single-row editor.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageFLDDEFAULTControl;
        private System.Windows.Forms.TabControl tabControlMain;
        /// <summary>
        /// List view of the collection, shown whenever the editor is hidden.
        /// </summary>
        private FLDDEFAULTControlOnTab FLDDEFAULTControl;
        private FLDDEFAULTRowControl FLDDEFAULTRowControl_onTab;

        public FLDDEFAULTControlTab()
            : this(null, null)
        {
        }

        public FLDDEFAULTControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            // Both are set before either build path runs, because InitializeComponent passes
            // GUIObjectManager and DocumentControl to the child constructors.
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            // Both branches build the child controls, but only FDInitializeComponents also
            // localizes them, wires their language events and sets components_created.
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
        /// Guarded by components_created, so InitFDControls and InitTabControls can call it every
        /// time without building the children twice.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("FLDDEFAULTControlTab - controls created");
                InitializeComponent();
                // Applies any localization that doLocalize stored while the children did not yet
                // exist.
                if (localizeParameters_in != null) laterDoLocalize();
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

                FLDDEFAULTControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                FLDDEFAULTRowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Created by the first asynchronous ShowData and never reset, so later asynchronous calls
        /// start no second worker.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// False until the editor has been set up by InitTabControls; after that, opening a row
        /// only swaps the row in ChangeTabControls.
        /// </summary>
        private bool tabControlsInited_ = false;
        private IRow last_row = null;
        private bool components_created = false;
        private LocalizeParameters localizeParameters_in = null;
        /// <summary>
        /// Set by OnEnd_Loading; once true, ShowData only brings the list back into view.
        /// </summary>
        private bool loaded_ = false;
        public bool Loaded
        {
            get { return loaded_;}
        }

        /// <summary>
        /// Access rights for this collection from the document control; null until checkAllows
        /// finds an entry.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Three cases: already loaded shows the list, synchronized loads now on the caller's
        /// thread, otherwise loading waits for the worker to finish.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {                
                FLDDEFAULTControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // An asynchronous call made while the worker is still running does nothing,
                // because loaded_ stays false until it completes.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    init_worker.RunWorkerAsync();
                }
            }
           
        }

        /// <summary>
        /// Runs on a worker thread, which does not inherit the interface culture, so both the
        /// application and thread cultures are set here. The controls are built and localized
        /// when the worker completes, on the thread that started it.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
           
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;

            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

        }

        /// <summary>
        /// InitFDControls is called here, not in DoWork, so the controls are built off the worker
        /// thread.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            InitFDControls();
        }

        

        public delegate void OnEndHandler();
        /// <summary>
        /// Marshals itself onto the control's thread with Invoke when called from another thread,
        /// then marks the control as loaded.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler handler = new OnEndHandler(OnEnd_Loading);
                this.Invoke(handler, new object[] { });
            }
            else
            {
				FLDDEFAULTRowControl_onTab.Visible = true;
               loaded_ = true;
               this.Refresh();
               // Raises the selection only if the control has focus, so loading in the background
               // does not make it the active item.
               if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Builds the children if needed, applies access rights, points the list at its layout
        /// file, hooks the list's events and then shows its data.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();

            checkAllows();
            

            

            // Adds a separator only when PathLayouts lacks a trailing backslash; both "Layouts"
            // and "Layouts\" give "Layouts\OBJECTTYPE.FLDDEFAULTTabControl_<Mode>_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? 
                                    manager_.SessionInfo.PathLayouts + "OBJECTTYPE.FLDDEFAULTTabControl_" + documentControl_.Mode + "_.xml" :
                                    manager_.SessionInfo.PathLayouts + "\\OBJECTTYPE.FLDDEFAULTTabControl_" + documentControl_.Mode + "_.xml";
            FLDDEFAULTControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FLDDEFAULTControlTab));

            FLDDEFAULTControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            FLDDEFAULTControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            // These three events open the editor on the tab page in place of the list.
            FLDDEFAULTControl.OnExternalStartAdd += new RowEventHandler(FLDDEFAULTControl_OnExternalStartAdd);
            FLDDEFAULTControl.OnExternalStartEdit += new RowEventHandler(FLDDEFAULTControl_OnExternalStartEdit);
            FLDDEFAULTControl.OnExternalStartView += new RowEventHandler(FLDDEFAULTControl_OnExternalStartView);
                    
            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));


            FLDDEFAULTControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }
        }
         
        /// <summary>
        /// Runs on the first add, edit or view; it passes the row to the editor and subscribes to
        /// its save, close and selection events.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();

            checkAllows();


            FLDDEFAULTRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FLDDEFAULTControlTab));
            FLDDEFAULTRowControl_onTab.ParentRowCollectionControl = this;
            FLDDEFAULTRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            FLDDEFAULTRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            FLDDEFAULTRowControl_onTab.OnLanguageChanged += new LanguageChanged(FLDDEFAULTRowControl_onTab_OnLanguageChanged);
            FLDDEFAULTRowControl_onTab.OnClose += new EventHandler(FLDDEFAULTRowControl_onTab_OnClose);
            FLDDEFAULTRowControl_onTab.OnAfterSave += new RowEventHandler(FLDDEFAULTRowControl_onTab_OnAfterSave);

            

            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));


            // Set here so that later requests go to ChangeTabControls and do not subscribe the
            // editor's events again.
            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        private void ChangeTabControls(IRow row)
        {
            FLDDEFAULTRowControl_onTab.ChangeRow(row, ReadOnly);           
          
            tabControlMain.SelectedTab = tabPageFLDDEFAULTControl;
        }

        /// <summary>
        /// Returns true once access rights are known. ReadOnly can only be tightened here: an
        /// already read-only control stays read-only, and an editable one becomes read-only when
        /// AllowEdit is false.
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
            else
                return false;
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        

        /// <summary>
        /// Called through Localize. It stores the parameters and applies them only if the children
        /// exist; otherwise FDInitializeComponents applies them later.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;

            if (components_created) laterDoLocalize();
        }

        /// <summary>
        /// Localizes the list, the tab page caption from this class's resources, and the editor,
        /// always with the last stored parameters.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLDDEFAULTControlTab));

            FLDDEFAULTControl.Localize(localizeParameters_in);

    	    resources.ApplyResources(this.tabPageFLDDEFAULTControl, "tabPageFLDDEFAULTControl");

			FLDDEFAULTRowControl_onTab.Localize(localizeParameters_in);
		
        }

        
        
        /// <summary>
        /// Marks the row as new, so that the editor's next save is finished as an add.
        /// </summary>
        private void FLDDEFAULTControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            FLDDEFAULTControl.Visible = false;
            tabControlMain.Visible = true;
                
            FLDDEFAULTRowControl_onTab.Focus();
        }

        private void FLDDEFAULTControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);
            
            FLDDEFAULTControl.Visible = false;
            tabControlMain.Visible = true;
                
            FLDDEFAULTRowControl_onTab.Focus();
        }

        /// <summary>
        /// View sets the same flags as edit, so a save from view is finished through FinishEdit.
        /// </summary>
        private void FLDDEFAULTControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);
            
            FLDDEFAULTControl.Visible = false;
            tabControlMain.Visible = true;
                
            FLDDEFAULTRowControl_onTab.Focus();
        }

        

        /// <summary>
        /// is_new is cleared after the first save, so later saves of the same row go to FinishEdit.
        /// </summary>
        private void FLDDEFAULTRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                FLDDEFAULTControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                FLDDEFAULTControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Forgets the current row and its mode, then shows the list again.
        /// </summary>
        private void FLDDEFAULTRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;

            FLDDEFAULTControl.Visible = true;
            tabControlMain.Visible = false;
        }

        

        
        private System.ComponentModel.Container components = null;


        private bool is_new = false;
        private bool is_edit = false;
        /// <summary>
        /// Validation is skipped before loading; afterwards the tab page keeps focus while the
        /// editor reports that it cannot leave its row.
        /// </summary>
        private void tabPageFLDDEFAULTControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_)return;
            if (!FLDDEFAULTRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }


        private void tabControlMain_Click(object sender, EventArgs e)
        {
        }

        

        /// <summary>
        /// Giving the control another collection also closes any open editor by bringing the list
        /// back into view.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            FLDDEFAULTControl.ChangeRowCollection(rowCollection);
            FLDDEFAULTControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// After the base row change, the list is shown again and the editor hidden.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            FLDDEFAULTControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void FLDDEFAULTRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        

        #region Windows.Forms Control Generated Code 
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both views are docked to fill the same area, and only the list starts visible; the
        /// editor's close and save buttons are enabled so it can return to the list.
        /// </summary>
        private void InitializeComponent()
        {
	        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLDDEFAULTControlTab));
            this.FLDDEFAULTControl = new FLDDEFAULTControlOnTab(GUIObjectManager, DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageFLDDEFAULTControl = new System.Windows.Forms.TabPage();
            this.FLDDEFAULTRowControl_onTab = new FLDDEFAULTRowControl(GUIObjectManager);

            this.tabPageFLDDEFAULTControl.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();

            // 
            // FLDDEFAULTControl
            // 
            this.FLDDEFAULTControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FLDDEFAULTControl.Location = new System.Drawing.Point(0, 0);
            this.FLDDEFAULTControl.Name = "FLDDEFAULTControl";
            this.FLDDEFAULTControl.Visible = true;
            this.FLDDEFAULTControl.Size = new System.Drawing.Size(518, 258);
            this.FLDDEFAULTControl.TabIndex = 0;
            this.FLDDEFAULTControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageFLDDEFAULTControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageFLDDEFAULTControl
            // 
            this.tabPageFLDDEFAULTControl.Controls.Add(this.FLDDEFAULTRowControl_onTab);
            this.tabPageFLDDEFAULTControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageFLDDEFAULTControl.Name = "tabPageFLDDEFAULTControl";
            this.tabPageFLDDEFAULTControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFLDDEFAULTControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageFLDDEFAULTControl.TabIndex = 0;
            this.tabPageFLDDEFAULTControl.Text = "tabPageFLDDEFAULTControl";
            this.tabPageFLDDEFAULTControl.UseVisualStyleBackColor = true;
            this.tabPageFLDDEFAULTControl.Validating += new CancelEventHandler(this.tabPageFLDDEFAULTControl_Validating);

            // 
            // FLDDEFAULTRowControl_onTab
            // 
            this.FLDDEFAULTRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FLDDEFAULTRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FLDDEFAULTRowControl_onTab.Name = "FLDDEFAULTRowControl_onTab";
            this.FLDDEFAULTRowControl_onTab.ShowClose = true;
            this.FLDDEFAULTRowControl_onTab.ShowSave = true;
            this.FLDDEFAULTRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FLDDEFAULTRowControl_onTab.TabIndex = 0;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FLDDEFAULTControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FLDDEFAULTControlTab";
            this.Size = new System.Drawing.Size(518, 258);


            this.FLDDEFAULTControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageFLDDEFAULTControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        
        #endregion

        
    }
}
