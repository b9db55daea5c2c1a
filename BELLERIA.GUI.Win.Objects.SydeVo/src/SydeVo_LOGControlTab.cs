/*
 * A user control that shows a collection either as a list control or, swapped in its place, as a
 * one-page tab holding a single-row editor; only one of the two is visible at a time. ShowData
 * loads the list on the calling thread or on a background worker, and OnEnd_Loading moves the end
 * of loading onto the UI thread and sets loaded_. Add, edit and view requests raised by the list
 * open the row editor, which is built on first use and reused after that. Save and close events
 * from the editor are passed back to the list and switch the view back. Localization requests that
 * arrive before the child controls exist are stored and replayed once the controls are created.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using BELLERIA.Common;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common;


namespace BELLERIA.GUI.Win.Objects.SydeVo
{
	/// <summary>
	/// Works on state it inherits from RowCollectionControlBase: guiManager_, rowCollection_,
	/// documentControl_, readOnly_ and typeName_.
	/// </summary>
	public class SydeVo_LOGControlTab: RowCollectionControlBase
	{
        /// <summary>
        /// The list view, shown while tabControlMain is hidden and hidden while the row editor is
        /// open.
        /// </summary>
        private SydeVo_LOGControlOnTab SydeVo_LOGControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageSydeVo_LOGControl;
        /// <summary>
        /// The single-row editor on the only tab page; after the first use the same instance is
        /// pointed at each new row.
        /// </summary>
        private SydeVo_LOGRowControl SydeVo_LOGRowControl_onTab;
		#region Constructors

        public SydeVo_LOGControlTab()
			:this(null, null)
		{
		}

        /// <summary>
        /// Created at most once, so repeated ShowData(false) calls before loading ends start no
        /// second load.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;

        /// <summary>
        /// Set by InitTabControls, so later rows go through ChangeTabControls instead of a second
        /// Init and a second set of event subscriptions.
        /// </summary>
        private bool tabControlsInited_ = false;
        /// <summary>
        /// Guards FDInitializeComponents so the child controls and their language handlers are
        /// created once.
        /// </summary>
        private bool components_created = false;
        private IRow last_row = null;
        /// <summary>
        /// The last parameters given to doLocalize, replayed by laterDoLocalize once the child
        /// controls exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        private bool loaded_ = false;
		/// <summary>
		/// Cached permissions for this collection; once it is set, checkAllows no longer reads
		/// documentControl_ or changes readOnly_.
		/// </summary>
		private GUIRowCollectionAccess currentAllows=null;
        /// <summary>
        /// is_new picks FinishAdd or FinishEdit after a save; both flags are reset when the editor
        /// closes.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;
        
        public SydeVo_LOGControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
            this.GUIObjectManager_ = guiObjectManager;
            this.documentControl_ = documentControl;

            // In design mode, or without a manager, the controls are built without the guard, the
            // language handlers or localization.
            if (!this.DesignMode && this.GUIObjectManager_ != null)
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
                System.Diagnostics.Debug.WriteLine("SydeVo_LOGControlTab - controls created");
                InitializeComponent();

                // Applies a localization that was requested before the controls existed.
                if (localizeParameters_in != null) laterDoLocalize();

                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

                // Both child controls report language changes through this control's own event.
                this.SydeVo_LOGControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                this.SydeVo_LOGRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                components_created = true;
            }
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
        /// Once loaded, this only brings the list back to the front. Otherwise true loads on the
        /// caller's thread and false loads on a worker, which is started only if none exists yet.
        /// </summary>
        public void ShowData(bool synchronized)
        {

            if (loaded_)
            {
                this.SydeVo_LOGControl.Visible = true;
                this.tabControlMain.Visible = false;
            }
            else
            {
                if (synchronized)
                    InitFDControls();
                else
                {
                    if (init_worker == null)
                    {
                        init_worker = new System.ComponentModel.BackgroundWorker();
                        init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                        init_worker.RunWorkerAsync();
                    }
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A worker thread does not take the UI thread's culture, so the interface culture is
            // set here before any resources are loaded.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            // Runs the whole load on the worker thread; only the end of it is moved to the UI
            // thread, by OnEnd_Loading.
            this.InitFDControls();
        }
        public delegate void OnEndHandler();

        void OnEnd_Loading()
        {
            // Invoke blocks the worker until the UI thread has run the visible changes and set
            // loaded_.
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d, new object[] { });
            }
            else
            {
                this.SydeVo_LOGRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                // The item-select event is raised only when this control has focus.
                if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }
     
        private void InitFDControls()
        {
            // Создание компонент
            FDInitializeComponents();
            // checkAllows must run before Init because it can set readOnly_, which Init receives.
            // The layout path then gets one separator, e.g. PathLayouts "D:\lay" and mode M give
            // D:\lay\SydeVo.SydeVo_LOGTabControl_M_.xml.
            checkAllows();
                        
            //Первый таб
            this.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + @"SydeVo.SydeVo_LOGTabControl_" + documentControl_.Mode + @"_.xml" : manager_.SessionInfo.PathLayouts + @"\IXRIFEN_DRAROLIO_Type.SydeVo_LOGTabControl_" + documentControl_.Mode + @"_.xml";
            ((LocalizableControlBase)this.SydeVo_LOGControl).InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(SydeVo_LOGControlTab));
            // Receives readOnly_ as checkAllows left it, so a collection without edit rights opens
            // read-only.
            this.SydeVo_LOGControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);            
            this.SydeVo_LOGControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            // These events send add, edit and view requests to the tab editor instead of an editor
            // inside the list; ExternalRowEditor is set to true in InitializeComponent.
            this.SydeVo_LOGControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(SydeVo_LOGControl_OnExternalStartAdd);
            this.SydeVo_LOGControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(SydeVo_LOGControl_OnExternalStartEdit);
            this.SydeVo_LOGControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(SydeVo_LOGControl_OnExternalStartView);

            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));

            // Fills the list before loading is marked as done.
            this.SydeVo_LOGControl.ShowData();
            lock (this) {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Sets up the row editor the first time a row is opened, then marks it as set up so these
        /// subscriptions are made only once.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();
            checkAllows();
            
            //Второй таб
            this.SydeVo_LOGRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(SydeVo_LOGControlTab));
            this.SydeVo_LOGRowControl_onTab.ParentRowCollectionControl = this;
            // The editor takes the current readOnly_, which checkAllows may have just set.
            this.SydeVo_LOGRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            this.SydeVo_LOGRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            this.SydeVo_LOGRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(SydeVo_LOGRowControl_onTab_OnLanguageChanged);
            this.SydeVo_LOGRowControl_onTab.OnClose += new EventHandler(SydeVo_LOGRowControl_onTab_OnClose);
            this.SydeVo_LOGRowControl_onTab.OnAfterSave +=new BELLERIA.GUI.GUIEvents.RowEventHandler(SydeVo_LOGRowControl_onTab_OnAfterSave);
            
            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;

            OnEnd_Loading();
        }

        private void ChangeTabControls( IRow row)
        {
            // Later rows reuse the editor that is already set up; only the row and the read-only
            // flag change.
            this.SydeVo_LOGRowControl_onTab.ChangeRow(row, ReadOnly);
            this.tabControlMain.SelectedTab = tabPageSydeVo_LOGControl;
        }

     	/// <summary>
     	/// Returns true once permissions are found. For example, if readOnly_ is false and
     	/// AllowEdit is false, readOnly_ becomes true; if readOnly_ is already true, it stays true
     	/// whatever AllowEdit says.
     	/// </summary>
     	private bool checkAllows()
		{
			if (currentAllows==null)
			{
				if (documentControl_!=null)
				{
					if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
					    if (!readOnly_)
					    {
						    // Can only turn read-only on, never off.
						    readOnly_=!currentAllows.AllowEdit;
					    } 
                    }			        
				}
			}
			// The callers in this class ignore the result.
			if (currentAllows!=null) return true;
			return false;
		}

        void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
		// Общее для объекта
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
            // Always stored, so a request that comes before the controls exist is applied later by
            // FDInitializeComponents.
            localizeParameters_in = localizeParameters;
            if(components_created) laterDoLocalize();
        }

        private void laterDoLocalize()
        {
           
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SydeVo_LOGControlTab));
            //Первый таб
            ((LocalizableControlBase)this.SydeVo_LOGControl).Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageSydeVo_LOGControl, "tabPageSydeVo_LOGControl");            
            //Второй таб
            this.SydeVo_LOGRowControl_onTab.Localize(localizeParameters_in);
            
        }
              

        private void SydeVo_LOGControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // last_row and the flags record which mode the editor was opened in, for the save and
            // close handlers.
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            // The first request builds the editor, and later ones only switch its row.
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            // Hides the list and shows the tab, which holds the editor.
            this.SydeVo_LOGControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.SydeVo_LOGRowControl_onTab.Focus();
        }

        private void SydeVo_LOGControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            this.SydeVo_LOGControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.SydeVo_LOGRowControl_onTab.Focus();
        }

        private void SydeVo_LOGControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            // View sets the same flags as edit, so a save after viewing goes to FinishEdit.
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            this.SydeVo_LOGControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.SydeVo_LOGRowControl_onTab.Focus();
        }


        private void SydeVo_LOGRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // is_new is cleared after the first save, so saving the same row again calls
            // FinishEdit instead of a second FinishAdd.
            if (is_new)
            {
                this.SydeVo_LOGControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
                is_new = false;
            }
            else
                this.SydeVo_LOGControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
        }

        private void SydeVo_LOGRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Clears the editor state, so the next request starts from its own handler's flags.
            last_row = null;
            is_new = false;
            is_edit = false;
            // Переключить вкладки
            this.SydeVo_LOGControl.Visible = true;
            this.tabControlMain.Visible = false;
        }


        private void tabPageSydeVo_LOGControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Before loading has finished there is no row to check, so leaving the tab page is
            // allowed.
            if (!loaded_) return;
            // Cancelling Validating keeps focus on the page while the editor refuses to leave its
            // row.
            if (!this.SydeVo_LOGRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, System.EventArgs e)
        {
        }



        /// <summary>
        /// The new collection goes only to the list; the row editor keeps its current row, and the
        /// view switches back to the list.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);

            //На первой закладке
            this.SydeVo_LOGControl.ChangeRowCollection(rowCollection);

            //На второй закладке изменять ничего не надо           

            //переключаемся на первую закладку
            this.SydeVo_LOGControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Passes the row to the base class only, then shows the list.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            //На второй закладке изменять ничего не надо
            //переключаемся на первую закладку
            this.SydeVo_LOGControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        private void SydeVo_LOGRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the container field; the child controls are disposed by the base class
            // as members of Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Stays null in this class, so the Dispose branch above does not run.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SydeVo_LOGControlTab));
            this.SydeVo_LOGControl = new SydeVo_LOGControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageSydeVo_LOGControl = new System.Windows.Forms.TabPage();
            this.tabPageSydeVo_LOGControl.SuspendLayout();
            this.SydeVo_LOGRowControl_onTab = new BELLERIA.GUI.Win.Objects.SydeVo.SydeVo_LOGRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // SydeVo_LOGControl
            // 
            this.SydeVo_LOGControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SydeVo_LOGControl.Location = new System.Drawing.Point(0, 0);

            this.SydeVo_LOGControl.Name = "SydeVo_LOGControl";
            this.SydeVo_LOGControl.Visible = true;
            this.SydeVo_LOGControl.Size = new System.Drawing.Size(518, 258);
            this.SydeVo_LOGControl.TabIndex = 0;
            this.SydeVo_LOGControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageSydeVo_LOGControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageSydeVo_LOGControl
            // 
            this.tabPageSydeVo_LOGControl.Controls.Add(this.SydeVo_LOGRowControl_onTab);
            this.tabPageSydeVo_LOGControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageSydeVo_LOGControl.Name = "tabPageSydeVo_LOGControl";
            this.tabPageSydeVo_LOGControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSydeVo_LOGControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageSydeVo_LOGControl.TabIndex = 0;
            this.tabPageSydeVo_LOGControl.Text = "tabPageSydeVo_LOGControl";
            this.tabPageSydeVo_LOGControl.UseVisualStyleBackColor = true;
            this.tabPageSydeVo_LOGControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSydeVo_LOGControl_Validating);
            // 
            // SydeVo_LOGRowControl_onTab
            // 
            this.SydeVo_LOGRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SydeVo_LOGRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.SydeVo_LOGRowControl_onTab.Name = "SydeVo_LOGRowControl_onTab";
            this.SydeVo_LOGRowControl_onTab.ShowClose = true;
            this.SydeVo_LOGRowControl_onTab.ShowSave = true;
            this.SydeVo_LOGRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.SydeVo_LOGRowControl_onTab.TabIndex = 0;
            // 
            // SydeVo_LOGControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SydeVo_LOGControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "SydeVo_LOGControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.SydeVo_LOGControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageSydeVo_LOGControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
	}
}
