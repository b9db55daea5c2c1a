/*
 * Hosts a row grid and a one-page tab with a row editor in the same area, and shows only one of
 * them at a time. Because the grid has ExternalRowEditor set, its add, edit and view requests
 * arrive here as events; each one loads the row into the editor tab, hides the grid and shows the
 * tab control. Closing the editor swaps back to the grid, and saving calls the grid's FinishAdd or
 * FinishEdit depending on whether the session began as an add. FDInitializeComponents builds the
 * child controls once, ShowData loads the grid on the caller's thread or a background worker, and
 * the editor tab is set up on the first request and reused afterwards.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;

using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.STDPerson
{
    /// <summary>
    /// Contains a list of rows
    /// </summary>
    public partial class STDPersonPassportMeritalStatusControlTab : RowCollectionControlBase
    {

        // --- CONSTRUCTORS ---
        /// <summary>
        /// Constructor for designer
        /// </summary>
        public STDPersonPassportMeritalStatusControlTab()
            : this(null, null)
        {            
        }

        /// <summary>
        /// Created by the first asynchronous ShowData call and never reset, so the background load
        /// can start at most once for each instance.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;

        /// <summary>
        /// Set by InitTabControls, so later add, edit or view requests reuse the editor through
        /// ChangeTabControls instead of initializing and subscribing it again.
        /// </summary>
        private bool tabControlsInited_ = false;
        
       /// <summary>
        /// Current row
        /// </summary>
        BELLERIA.BLL.Document.IRow last_row = null; 

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="guiObjectManager">Application manager</param>
        /// <param name="documentControl">Corresponding document</param>
        public STDPersonPassportMeritalStatusControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            // These base fields must be set before FDInitializeComponents runs, because
            // InitializeComponent passes GUIObjectManager and DocumentControl to the constructors
            // of the child grid and editor.
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // With no manager, as in the designer, the controls are built directly, without the
            // startup localization or the language-change wiring.
            if (!DesignMode & GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else InitializeComponent();


        }

        /// <summary>
        /// Guards FDInitializeComponents so that InitializeComponent, localization and event
        /// subscriptions run only once, however many of the init paths call it.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Holds the last parameters given to doLocalize, so a localization requested before the
        /// children exist can be applied once they are created.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("STDPersonPassportMeritalStatusControlTab - controls created");
                InitializeComponent();

                // Replays a localization that was requested through doLocalize before the
                // components existed.
                if (localizeParameters_in != null)
                    laterDoLocalize();

                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                // Language changes in either child are passed on as this control's own
                // OnLanguageChanged event.
                STDPersonPassportMeritalStatusControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                STDPersonPassportMeritalStatusRowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Data was loaded
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// Gets the flag on data was loaded
        /// </summary>
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }


        /// <summary>
        /// Sync table parameters
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Async table parameters - for regular grid
        /// </summary>
        /// <param name="synchronized">Show data synchronize to this is &quot;Show&quot; function</param>
        public void ShowData(bool synchronized)
        {
            // Once loading has finished, showing the data only switches the view back to the grid
            // and leaves the editor tab hidden.
            if (loaded_)
            {
                STDPersonPassportMeritalStatusControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else
            {
                if (synchronized)
                {
                    InitFDControls();
                }
                else
                {
                    // A second asynchronous call while the worker exists starts nothing, so
                    // repeated calls never launch two loads.
                    if (init_worker == null)
                    {
                        init_worker = new System.ComponentModel.BackgroundWorker();

                        init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);

                        init_worker.RunWorkerAsync();
                    }
                }
            }
        }

        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Transfering local (control created) thread settings to async loading thread
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            // Application.CurrentCulture is set together with the thread cultures, so code that
            // reads either one sees the interface culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        private void OnEnd_Loading()
        {
            // When called from the worker thread, Invoke is synchronous, so the caller waits until
            // the UI thread has run this method.
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d, new Object[] { });
            }
            else
            {
                STDPersonPassportMeritalStatusRowControl_onTab.Visible = true;                

                // Setting loaded_ makes later ShowData calls only swap views, and it enables the
                // tab page's Validating check.
                loaded_ = true;
                this.Refresh();

                // Item selection is raised, with this control as the active row collection, only
                // when the control has focus.
                if (this.Focused) this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {
            FDInitializeComponents();

            checkAllows();
            
            // Adds a backslash only when PathLayouts lacks one, so a PathLayouts of "D:\Layouts"
            // and one of "D:\Layouts\" give the same path,
            // "D:\Layouts\STDPerson.STDPersonPassportMeritalStatusTabControl_" followed by the
            // document Mode and "_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                            manager_.SessionInfo.PathLayouts + "STDPerson.STDPersonPassportMeritalStatusTabControl_" + documentControl_.Mode + "_.xml"
                            : manager_.SessionInfo.PathLayouts + "\\STDPerson.STDPersonPassportMeritalStatusTabControl_" + documentControl_.Mode + "_.xml";



            STDPersonPassportMeritalStatusControl.InterfaceResourceSet = new ComponentResourceManager(typeof(STDPersonPassportMeritalStatusControlTab));
            // checkAllows must run first, because it can switch readOnly_ to true, and that value
            // is passed to the grid here.
            STDPersonPassportMeritalStatusControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            (STDPersonPassportMeritalStatusControl as IActiveItem).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            // These three subscriptions are what take the grid's add, edit and view requests to
            // the editor tab here.
            STDPersonPassportMeritalStatusControl.OnExternalStartAdd += new RowEventHandler(STDPersonPassportMeritalStatusControl_OnExternalStartAdd);
            STDPersonPassportMeritalStatusControl.OnExternalStartEdit += new RowEventHandler(STDPersonPassportMeritalStatusControl_OnExternalStartEdit);
            STDPersonPassportMeritalStatusControl.OnExternalStartView += new RowEventHandler(STDPersonPassportMeritalStatusControl_OnExternalStartView);

            (this as IControlLocalizable).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            STDPersonPassportMeritalStatusControl.ShowData();

            // OnEnd_Loading runs while this instance is locked, so it cannot overlap other code
            // that locks the same instance.
            lock (this)
            {
                OnEnd_Loading();
            }

        }        

        /// <summary>
        /// Runs on the first add, edit or view request and binds the editor to the requested row,
        /// the current collection and the access rights from checkAllows.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();

            checkAllows();

            STDPersonPassportMeritalStatusRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(STDPersonPassportMeritalStatusControlTab));
            STDPersonPassportMeritalStatusRowControl_onTab.ParentRowCollectionControl = this;
            STDPersonPassportMeritalStatusRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            (STDPersonPassportMeritalStatusRowControl_onTab as IActiveItem).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            STDPersonPassportMeritalStatusRowControl_onTab.OnLanguageChanged += new LanguageChanged(STDPersonPassportMeritalStatusRowControl_onTab_OnLanguageChanged);
            STDPersonPassportMeritalStatusRowControl_onTab.OnClose += new EventHandler(STDPersonPassportMeritalStatusRowControl_onTab_OnClose);
            STDPersonPassportMeritalStatusRowControl_onTab.OnAfterSave += new RowEventHandler(STDPersonPassportMeritalStatusRowControl_onTab_OnAfterSave);
                        
            (this as IControlLocalizable).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;      
            
            // Also marks the control loaded, which makes the tab page's Validating check take
            // effect.
            OnEnd_Loading();
        }

        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            // Reuses the editor that is already set up: only the row changes, using the current
            // ReadOnly value, and the single tab page is selected.
            STDPersonPassportMeritalStatusRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageSTDPersonPassportMeritalStatusControl;
        }

        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// Looks up the document's access entry for this collection only until one is found, then
        /// keeps it. The lookup is tested with typeName_ and read with rowCollection_.TypeName. It
        /// can only turn readOnly_ to true when AllowEdit is false and never turns it back to
        /// false. It returns whether an entry was found.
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

            if (currentAllows != null) return true;
            else return false;
        }

        /// <summary>
        /// Piece on item select handler
        /// </summary>
        /// <param name="sender">Sender control</param>
        /// <param name="e">Event parameters</param>
        void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            this.Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Localize values
        /// </summary>
        /// <param name="localizeParameters"></param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Always stores the parameters; if the children do not exist yet,
            // FDInitializeComponents applies them when it creates them.
            localizeParameters_in = localizeParameters;

            if(components_created)
            laterDoLocalize();
        }

        /// <summary>
        /// Applies the stored parameters to the grid and the editor, and reloads the tab page's
        /// resources, such as its caption, from this control's resource file.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportMeritalStatusControlTab));

            STDPersonPassportMeritalStatusControl.Localize(localizeParameters_in);

            resources.ApplyResources(this.tabPageSTDPersonPassportMeritalStatusControl, "tabPageSTDPersonPassportMeritalStatusControl");
            STDPersonPassportMeritalStatusRowControl_onTab.Localize(localizeParameters_in);

            
        }
        
        private bool is_new = false;
        private bool is_edit = false;

        /// <summary>
        /// Starting an add sets is_new, so the first save afterwards is reported to the grid as
        /// FinishAdd.
        /// </summary>
        private void STDPersonPassportMeritalStatusControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
                        
            if (tabControlsInited_)           
                ChangeTabControls(e.Row);
            
            else           
                InitTabControls(e.Row);
            
            STDPersonPassportMeritalStatusControl.Visible = false;
            tabControlMain.Visible = true;
            STDPersonPassportMeritalStatusRowControl_onTab.Focus();

        }

        /// <summary>
        /// Edit and view set the same flags, so the editor's own ReadOnly state decides what the
        /// user can change.
        /// </summary>
        private void STDPersonPassportMeritalStatusControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            
            if (tabControlsInited_)          
                ChangeTabControls(e.Row);
            
            else           
                InitTabControls(e.Row);
            
            STDPersonPassportMeritalStatusControl.Visible = false;
            tabControlMain.Visible = true;
            STDPersonPassportMeritalStatusRowControl_onTab.Focus();

        }

        private void STDPersonPassportMeritalStatusControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            
            if (tabControlsInited_)           
                ChangeTabControls(e.Row);
            
            else            
                InitTabControls(e.Row);

            
            STDPersonPassportMeritalStatusControl.Visible = false;
            tabControlMain.Visible = true;
            STDPersonPassportMeritalStatusRowControl_onTab.Focus();
            

        }

        /// <summary>
        /// is_new is cleared after FinishAdd, so any further save of the same row while the editor
        /// stays open reaches the grid as FinishEdit. A save does not close the editor.
        /// </summary>
        private void STDPersonPassportMeritalStatusRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            

            if (is_new)
            {
                STDPersonPassportMeritalStatusControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                STDPersonPassportMeritalStatusControl.FinishEdit(e.Row, DialogResult.OK);


           
        }


        /// <summary>
        /// Clears the row and the add or edit flags, then shows the grid again.
        /// </summary>
        private void STDPersonPassportMeritalStatusRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;

            STDPersonPassportMeritalStatusControl.Visible = true;
            tabControlMain.Visible = false;            
        }


       
                
        /// <summary>
        /// Before loading finishes the check is skipped; after that, focus stays on the editor tab
        /// while its editor reports that the row cannot be changed.
        /// </summary>
        private void tabPageSTDPersonPassportMeritalStatusControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_) return;
            if (!STDPersonPassportMeritalStatusRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Changing table
        /// </summary>
        /// <param name="rowCollection">New table</param>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            // Passes the new collection to the grid too, and always returns to the grid view, so
            // an open editor is hidden.
            base.ChangeRowCollection(rowCollection);
            STDPersonPassportMeritalStatusControl.ChangeRowCollection(rowCollection);

            STDPersonPassportMeritalStatusControl.Visible = true;
            tabControlMain.Visible = false;

        }

        /// <summary>
        /// Changing row
        /// </summary>
        /// <param name="row">New row</param>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            // Any row change from outside also returns to the grid view.
            base.ChangeRow(row);
            
                STDPersonPassportMeritalStatusControl.Visible = true;
                tabControlMain.Visible = false;            

        }

        /// <summary>
        /// Language changed in contained controls
        /// </summary>
        /// <param name="sender">Control that raises the event</param>
        /// <param name="e">Event parameters</param>
        private void STDPersonPassportMeritalStatusRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Created by InitializeComponent: the grid with its external row editor, the tab control
        /// that is hidden at first, its single page, and the row editor placed on that page.
        /// </summary>
        private STDPersonPassportMeritalStatusControlOnTab STDPersonPassportMeritalStatusControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageSTDPersonPassportMeritalStatusControl;
        private STDPersonPassportMeritalStatusRowControl STDPersonPassportMeritalStatusRowControl_onTab;
        
    }
}
