/*
 * Hosts a row list and a one-page tab holding a row editor in the same docked area, and shows one
 * of them at a time. The list raises add, edit or view requests. The editor is built on the first
 * request and reused after that, and closing it brings the list back. After a save, the row goes
 * back to the list as a finished add or edit, chosen by the is_new flag set when the request came
 * in. Loading runs either on the calling thread or through a background worker that hands the
 * control work back to the UI thread. Edit permissions can switch the control to read-only before
 * its children are initialized.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.Resources;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    public class ViewColumnControlTab :  RowCollectionControlBase
    {      
        /// <summary>
        /// Lets OnEnd_Loading pass itself to Invoke when it is reached from a non-UI thread.
        /// </summary>
        public  delegate  void  OnEndHandler();

        ViewColumnControlOnTab  ViewColumnControl;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageViewColumnControl;
        private ViewColumnRowControl ViewColumnRowControl_onTab;

        /// <summary>
        /// Created on the first unsynchronized ShowData call while nothing is loaded; later such
        /// calls find it set and start no second load.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker  =  null;
        private bool tabControlsInited_  =  false;
        private IRow last_row = null;

        /// <summary>
        /// Passing a null manager makes the constructor take the plain InitializeComponent branch,
        /// which designers use.
        /// </summary>
        public ViewColumnControlTab( )  :  this(null,  null)  {}
        private  bool  components_created  =  false;
        private  LocalizeParameters  localizeParameters_in  =  null;

        private bool loaded_  =  false;
        /// <summary>
        /// is_new decides whether a save ends as FinishAdd or FinishEdit on the list.
        /// </summary>
        private bool is_new  =  false;
        private bool is_edit  =  false;

        public  ViewColumnControlTab (IGUIObjectManager  guiObjectManager,  IDocumentControl  documentControl)
        {               
            GUIObjectManager_  =  guiObjectManager;
            documentControl_  =  documentControl;
            if ((!DesignMode)  &&  (GUIObjectManager_ !=  null))
            {
                // Goes through the components_created guard, so the later InitFDControls and
                // InitTabControls calls do not build the controls a second time.
                FDInitializeComponents();	
            }
            else
            {	
                InitializeComponent();
            }
        }
        private void  FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("ViewColumnControlTab - controls created");
                InitializeComponent();

                // Parameters that doLocalize stored before the child controls existed are applied
                // here, now that the children can receive them.
                if (localizeParameters_in  !=  null)
                    laterDoLocalize();
                
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
                
                ViewColumnControl.OnLanguageChanged        +=  new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                ViewColumnRowControl_onTab.OnLanguageChanged        +=  new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                // Set last, so this block runs once. From here on, doLocalize applies new
                // parameters at once instead of only storing them.
                components_created  =  true;
            }
        }

        private  void  Control_OnLanguageChanged(object  sender,  LanguageChangedArgument  e)   {    base.Rise_OnLanguageChanged(sender, e);    }

        public bool Loaded 
        {
            get 
            {
                return loaded_;
            }
        }

        public void ShowData()             {  this.ShowData(true);  }
        /// <summary>
        /// Once loaded, this only brings the list back in front. Otherwise it loads inline when
        /// synchronized, or starts the background load a single time.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                ViewColumnControl.Visible    = true;
                tabControlMain.Visible       = false;
            }
            else if (synchronized)
            {
                this.InitFDControls();
            }
            else
            {   
                if (init_worker  ==  null)
                {
                    init_worker  =  new System.ComponentModel.BackgroundWorker();
                    init_worker.DoWork  +=  new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread, which does not inherit the interface culture, so it is set
        /// first; InitFDControls builds and fills controls and is therefore run on the UI thread
        /// once they have a handle.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture                  =  Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture             =  Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture           =  Manager.InterfaceCultureInfo;

            if (this.InvokeRequired)
                this.Invoke(new MethodInvoker(this.InitFDControls));
            else
                this.InitFDControls();
        }

        private void OnEnd_Loading()
        {
            // Calls from the worker path go back to the UI thread through Invoke. The else branch
            // then runs there.
            if (this.InvokeRequired)
            {
                OnEndHandler c  =  new OnEndHandler(OnEnd_Loading);
                this.Invoke(c);
            }
            else
            {
                ViewColumnRowControl_onTab.Visible = true; // Закладка

                this.loaded_ = true;
                this.Refresh();

                // The selection event is raised only when this control has focus, so a load in the
                // background does not take the active item.
                if (this.Focused)
                    this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {
            this.FDInitializeComponents();
            // Runs before ViewColumnControl.Init, so any read-only setting that checkAllows
            // applies is already in readOnly_ when it is passed on.
            this.checkAllows();

            // A separator is added only when PathLayouts lacks a trailing backslash. For example,
            // "D:\L" and "D:\L\" with default name N and mode M both give "D:\L\N_M_.xml".
            SettingsFile = ( ( (manager_.SessionInfo.PathLayouts.EndsWith("\\")) ? ( manager_.SessionInfo.PathLayouts + ViewColumnControlOnTab.GetDefaultFileName() )
                                                                                   :
                                                                                   ( manager_.SessionInfo.PathLayouts + "\\"  + ViewColumnControlOnTab.GetDefaultFileName() ) ) 
                             +
                             "_"  +  documentControl_.Mode  +  "_" + ".xml"  );

            ViewColumnControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(ViewColumnControlTab));
            ViewColumnControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            ViewColumnControl.OnItemSelect							      +=  new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            ViewColumnControl.OnExternalStartAdd                           +=  new RowEventHandler(ViewColumnControl_OnExternalStartAdd);
            ViewColumnControl.OnExternalStartEdit                          +=  new RowEventHandler(ViewColumnControl_OnExternalStartEdit);
            ViewColumnControl.OnExternalStartView                          += new RowEventHandler(ViewColumnControl_OnExternalStartView);

            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
            ViewColumnControl.ShowData();

            // The call that sets loaded_ runs under a lock on this control instance.
            lock (this)
            {
                this.OnEnd_Loading();
            }
        }

        /// <summary>
        /// Runs on the first add, edit or view request. checkAllows again comes before Init so the
        /// editor gets the narrowed readOnly_, and tabControlsInited_ sends later requests to
        /// ChangeTabControls.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            this.FDInitializeComponents();
            this.checkAllows();

            // init
			ViewColumnRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(ViewColumnControlTab));
            ViewColumnRowControl_onTab.ParentRowCollectionControl = this;
            ViewColumnRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            ViewColumnRowControl_onTab.OnItemSelect       +=  new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            ViewColumnRowControl_onTab.OnLanguageChanged  +=  new BELLERIA.GUI.GUIEvents.LanguageChanged(ViewColumnRowControl_onTab_OnLanguageChanged);
            ViewColumnRowControl_onTab.OnClose            +=  new EventHandler(ViewColumnRowControl_onTab_OnClose);
            ViewColumnRowControl_onTab.OnAfterSave        +=  new RowEventHandler(ViewColumnRowControl_onTab_OnAfterSave);
            
			this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
            tabControlsInited_  =  true;
            this.OnEnd_Loading();
        }
      
        private void ChangeTabControls(IRow row)
        {
            // Reuses the editor that already exists and loads the new row into it. The ReadOnly
            // property is passed instead of the field.
            ViewColumnRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab                            =  tabPageViewColumnControl;
        }

        private GUIRowCollectionAccess currentAllows  =  null;
        /// <summary>
        /// The permission entry is looked up once and cached. readOnly_ can only be tightened: a
        /// control that is already read-only stays so, and an editable one becomes read-only when
        /// AllowEdit is false. Returns whether an entry was found.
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
      
        private   void Piece_OnItemSelect(object  sender, ActiveItemArgument  e)   {  base.Rise_OnItemSelect(e);  }

        protected  override  void  doLocalize(LocalizeParameters  localizeParameters)   
        {
            // Always stored, so FDInitializeComponents can apply it later if the child controls do
            // not exist yet.
            localizeParameters_in  =  localizeParameters;

            if (components_created)
                laterDoLocalize();
        }

        private void  laterDoLocalize()
        {
            // Both children get the same stored parameters. The tab page text is taken from this
            // class's resources under its control name.
            ComponentResourceManager  resources  =  new ComponentResourceManager(typeof(ViewColumnControlTab));
            ViewColumnControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageViewColumnControl, "tabPageViewColumnControl");

            ViewColumnRowControl_onTab.Localize(localizeParameters_in);

        }

        private  void  ViewColumnControl_OnExternalStartAdd(object  sender,  RowEventArgument  e)
        {
            last_row = e.Row;
            // is_new makes the next save finish as an add on the list instead of an edit.
            is_new = true;
            is_edit = false;

            // The first request builds the editor, and each later request only changes its row.
            if (tabControlsInited_)
                this.ChangeTabControls(e.Row);
            else
                this.InitTabControls(e.Row);

			// Показ
			ViewColumnControl.Visible                  =  false;
            tabControlMain.Visible                                =  true;
            ViewColumnRowControl_onTab.Focus();
        }

        private  void  ViewColumnControl_OnExternalStartEdit(object  sender,  RowEventArgument  e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                this.ChangeTabControls(e.Row);
            else
                this.InitTabControls(e.Row);

			// The list and the tab fill the same area, so hiding one and showing the other swaps
			// the view.
			ViewColumnControl.Visible                  =  false;
            tabControlMain.Visible                                =  true;
            ViewColumnRowControl_onTab.Focus();

        }

        private  void  ViewColumnControl_OnExternalStartView(object  sender,  RowEventArgument  e)
        {
            last_row = e.Row;
            // The flags are set as for an edit, so a save from a view request is finished with
            // FinishEdit.
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                this.ChangeTabControls(e.Row);
            else
                this.InitTabControls(e.Row);

			ViewColumnControl.Visible                  =  false;
            tabControlMain.Visible                                =  true;

            ViewColumnRowControl_onTab.Focus();
		}

        private void  ViewColumnRowControl_onTab_OnAfterSave(object  sender,  RowEventArgument  e)
        {
            // is_new is cleared after the first save. Further saves in the same editor session are
            // then reported as edits of the row just added.
            if (is_new)
            {
                ViewColumnControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                ViewColumnControl.FinishEdit(e.Row, DialogResult.OK);
        }

        private void  ViewColumnRowControl_onTab_OnClose(object  sender,  EventArgs  e)
        {
            // Resets the request state so the next save cannot be taken for the earlier add or
            // edit, and shows the list again.
            last_row = null;
            is_new = false;
            is_edit = false;
            ViewColumnControl.Visible   =  true;
            tabControlMain.Visible      =  false;
        }

        private  void  tabPageViewColumnControl_Validating(object  sender,  System.ComponentModel.CancelEventArgs  e)
        {
            // Nothing is checked before loading has finished. After that, the page keeps focus
            // when the editor refuses to leave its current row.
            if (!loaded_)
                return;

            if (!ViewColumnRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }
        
        private void  tabControlMain_Click(object  sender,  EventArgs  e)   {}

        public  override  void  ChangeRowCollection  (IRowCollection  rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            // Any open editor is hidden, and the list shows the new collection.
            ViewColumnControl.ChangeRowCollection(rowCollection);
            ViewColumnControl.Visible = true;
            tabControlMain.Visible     = false;
        }

        public  override  void  ChangeRow  (IRow  row)
        {
            base.ChangeRow(row);
            // The view always returns to the list, even if the editor was open.
            ViewColumnControl.Visible = true;
            tabControlMain.Visible     = false;
        }

        private void ViewColumnRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

		#region Windows Form Designer generated code
        private  System.ComponentModel.IContainer  components  =  null;

        /// <summary>
        /// components is never assigned in InitializeComponent, so here only the base class
        /// disposes the child controls.
        /// </summary>
        protected  override  void  Dispose(bool  disposing)
        {
            if (disposing)
            {
                if (components  !=  null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list starts visible and the tab hidden, both docked Fill at the same spot. The
        /// visibility switches elsewhere in the class decide which one the user sees.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager  resources  =  new System.ComponentModel.ComponentResourceManager(typeof(ViewColumnControlTab));
            this.ViewColumnControl                                     =  new BELLERIA.GUI.Win.Objects.OBJECTTYPE.ViewColumnControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain                                        =  new System.Windows.Forms.TabControl();
			this.tabPageViewColumnControl                              =  new System.Windows.Forms.TabPage();
            this.ViewColumnRowControl_onTab                            =  new BELLERIA.GUI.Win.Objects.OBJECTTYPE.ViewColumnRowControl(GUIObjectManager);
			this.tabControlMain.SuspendLayout();
            this.tabPageViewColumnControl.SuspendLayout();
			this.SuspendLayout(); 
            // ViewColumnControl
            this.ViewColumnControl.Dock                = DockStyle.Fill;
            this.ViewColumnControl.Location            =  new System.Drawing.Point(0, 0);
            this.ViewColumnControl.Name                =  "ViewColumnControl";
            this.ViewColumnControl.Visible             =  true;
            this.ViewColumnControl.Size                =  new System.Drawing.Size(518, 258);
            this.ViewColumnControl.TabIndex            = 0;
            this.ViewColumnControl.ExternalRowEditor   =  true;
            // tabControlMain
            this.tabControlMain.Controls.Add(this.tabPageViewColumnControl);
			this.tabControlMain.Dock                  =  DockStyle.Fill;
			this.tabControlMain.Location              =  new System.Drawing.Point(0, 0);
            this.tabControlMain.Name                  = "tabControlMain";
            this.tabControlMain.SelectedIndex         = 0;
			this.tabControlMain.Visible               = false;
			this.tabControlMain.Size                  = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex              = 0;
			this.tabControlMain.Click                 +=  new EventHandler(this.tabControlMain_Click);           
            // tabPageViewColumnControl
            this.tabPageViewColumnControl.Controls.Add(this.ViewColumnRowControl_onTab);
			this.tabPageViewColumnControl.Location  = new System.Drawing.Point(4, 22);
            this.tabPageViewColumnControl.Name      = "tabPageViewColumnControl";
            this.tabPageViewColumnControl.Padding   = new System.Windows.Forms.Padding(3);
            this.tabPageViewColumnControl.Size      = new System.Drawing.Size(510, 232);
            this.tabPageViewColumnControl.TabIndex  = 0;
            this.tabPageViewColumnControl.Text      = "tabPageViewColumnControl";
            this.tabPageViewColumnControl.UseVisualStyleBackColor = true;
            this.tabPageViewColumnControl.Validating      +=  new System.ComponentModel.CancelEventHandler(this.tabPageViewColumnControl_Validating);
            // ViewColumnRowControl_onTab
            this.ViewColumnRowControl_onTab.Dock      = System.Windows.Forms.DockStyle.Fill;
            this.ViewColumnRowControl_onTab.Location  = new System.Drawing.Point(3, 3);
            this.ViewColumnRowControl_onTab.Name      = "ViewColumnRowControl_onTab";
            this.ViewColumnRowControl_onTab.ShowClose = true;
            this.ViewColumnRowControl_onTab.ShowSave  = true;
            this.ViewColumnRowControl_onTab.Size      = new System.Drawing.Size(504, 226);
            this.ViewColumnRowControl_onTab.TabIndex  = 0;
            this.AutoScaleDimensions  = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode        = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ViewColumnControl);
			this.Controls.Add(this.tabControlMain);
            this.Name                 = "ViewColumnControlTab";
            this.Size                 = new System.Drawing.Size(518, 258);
            this.ViewColumnControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
            this.tabPageViewColumnControl.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
