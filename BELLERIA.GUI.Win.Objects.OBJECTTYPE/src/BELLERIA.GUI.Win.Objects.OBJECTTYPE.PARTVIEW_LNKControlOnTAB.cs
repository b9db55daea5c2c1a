/*
 * Hosts one row collection grid on a tab and loads it on demand, showing only a loading label
 * until the load finishes. ShowData either runs InitFDControls straight away or starts a
 * BackgroundWorker. That worker's pool thread sets the interface culture and then hands
 * InitFDControls back to the UI thread with Invoke. InitFDControls picks a layout file,
 * initialises the child grid from base-class state and subscribes to its events. It ends in
 * OnEnd_Loading, which swaps the label for the grid and sets loaded_. After that, the child's
 * events are relayed through the base class's Rise_ methods, and Finish and ChangeRowCollection
 * calls are passed down to the child.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Objects.OBJECTTYPE;


namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    public class PARTVIEW_LNKControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// A parameterless signature, so InitFDControls and OnEnd_Loading can be handed to
        /// Control.Invoke.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Chains with a null manager and document control, so it always takes the manager == null
        /// branch below: the grid is disabled and visible, and no localization runs.
        /// </summary>
        public PARTVIEW_LNKControlOnTab() : this(null, null)
        {} 


        /// <summary>
        /// Set when an asynchronous load starts and cleared only when that load fails. Both
        /// ShowData paths check it, so a synchronous ShowData during a running asynchronous load
        /// does nothing.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Rebuilt on each InitFDControls; its FileName becomes the settings file of both this
        /// control and the child grid.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// Set only by OnEnd_Loading and never cleared here, so once loading has completed every
        /// later ShowData call returns at once.
        /// </summary>
        private bool loaded_ = false;
        private RowCollectionControl rowCollectionControlPARTVIEW_LNK;
        private Label labelProcessInfo;

        public PARTVIEW_LNKControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
        : base(manager)
        {
            // Stored before InitializeComponent because InitFDControls later reads its Mode to
            // pick the layout file.
            documentControl_ = documentControl;

            InitializeComponent(); 
            

            if (!base.DesignMode && manager != null)
            {
                // Language changes reported by the child are re-raised from this control through
                // Rise_OnLanguageChanged.
                rowCollectionControlPARTVIEW_LNK.OnLanguageChanged += new LanguageChanged(rowControl_OnLanguageChanged);
                // Localizing here gives the loading label its interface-language text before any
                // data is loaded.
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
            }
            else if(manager == null)
            {
                // With no manager there is nothing to load, so the grid is shown disabled and the
                // hidden-until-loaded state set by InitializeComponent is overridden.
                rowCollectionControlPARTVIEW_LNK.Enabled = false;
                rowCollectionControlPARTVIEW_LNK.Visible = true;
            }
        }

       

        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #region open-close modes
         public bool Loaded
         {
             get { return loaded_; }
         }

        public void ShowData()
        {
            ShowData(true);
        }
        /// <summary>
        /// With synchronized true, the grid is built on the calling thread before this returns.
        /// With false, this returns at once and the label stays visible until the worker's Invoke
        /// has finished InitFDControls.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_) return;
            if (synchronized)
            {
                if (init_worker == null)
                    InitFDControls();
            }
            else
            { 
                   if (init_worker == null)
                    {
                        init_worker = new BackgroundWorker();
                        init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                        init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                        // RunWorkerCompleted raises any loading error on the control's thread;
                        // InitFDControls is marshalled from the pool thread back through Invoke.
                        init_worker.RunWorkerAsync();
                    }
            }
        }
        #endregion

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A pool thread does not take the UI thread's culture, so it is set here to the
            // interface language rather than the machine default.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;

            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            // Once the control's handle exists, the pool thread needs Invoke. Invoke blocks until
            // InitFDControls has run on the UI thread and rethrows its exception here, so a
            // loading error ends up in RunWorkerCompleted's e.Error.
            if (this.InvokeRequired)
                this.Invoke(new OnEndHandler(InitFDControls));
            else
                InitFDControls();
        }

        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Clearing init_worker on failure lets a later ShowData call start a new load;
            // otherwise the non-null worker would block both paths for good.
            if (e.Error != null)
            {
                init_worker = null;
                throw new System.Reflection.TargetInvocationException(e.Error);
            }
        }

        /// <summary>
        /// If called off the UI thread, it re-enters itself through Invoke and returns, so the
        /// control updates below always run on the thread that owns the control.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler h = new OnEndHandler(OnEnd_Loading);
                this.Invoke(h);
                return;
            }    
        
            // Hiding the label and showing the grid, then setting loaded_, makes Loaded report
            // true only after the child grid has been initialised and wired.
            labelProcessInfo.Visible = false;
            rowCollectionControlPARTVIEW_LNK.Visible = true;
            loaded_ = true;
            this.Refresh();

            // If this control already has focus when loading ends, listeners are told it is now
            // the active row collection control, because no new focus event would report it.
            if (this.Focused)
                Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));

        }        

        private void InitFDControls()
        {
            this.typeName_ = "PARTVIEW_LNK";
            // The layout file depends on the type name, the document mode, the interface language
            // code and the session's layouts path. For example, the same grid opened in two
            // document modes can use two different files.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            SettingsFile = layoutHelper_.FileName;

            // Replaces the true value that InitializeComponent set with the base class's
            // ExternalRowEditor setting.
            rowCollectionControlPARTVIEW_LNK.ExternalRowEditor = ExternalRowEditor;
          
            rowCollectionControlPARTVIEW_LNK.SettingsFile = layoutHelper_.FileName;
            rowCollectionControlPARTVIEW_LNK.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PARTVIEW_LNKControlOnTab)); 
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTVIEW_LNKControlOnTab));
            

            // The collection, read-only and immediate-save values are read from base-class fields
            // at this point, so they must be set before ShowData triggers loading.
            rowCollectionControlPARTVIEW_LNK.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
            // Handlers are attached after Init, so anything the child raises while Init runs is
            // not forwarded by this control.
            rowCollectionControlPARTVIEW_LNK.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect); 
            rowCollectionControlPARTVIEW_LNK.OnAfterSelection += new RowEventHandler(rowCollectionControlPARTVIEW_LNK_OnAfterSelection);
            rowCollectionControlPARTVIEW_LNK.OnAfterAdd += new RowEventHandler(rowCollectionControlPARTVIEW_LNK_OnAfterAdd);
            rowCollectionControlPARTVIEW_LNK.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlPARTVIEW_LNK_OnAfterDelete);
            rowCollectionControlPARTVIEW_LNK.OnAfterEdit += new RowEventHandler(rowCollectionControlPARTVIEW_LNK_OnAfterEdit);
            rowCollectionControlPARTVIEW_LNK.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlPARTVIEW_LNK_OnBeforeAdd);
            rowCollectionControlPARTVIEW_LNK.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlPARTVIEW_LNK_OnBeforeDelete);
            rowCollectionControlPARTVIEW_LNK.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlPARTVIEW_LNK_OnBeforeEdit);
            rowCollectionControlPARTVIEW_LNK.OnCancelAdd += new RowEventHandler(rowCollectionControlPARTVIEW_LNK_OnCancelAdd);
            rowCollectionControlPARTVIEW_LNK.OnCancelDelete += new RowEventHandler(rowCollectionControlPARTVIEW_LNK_OnCancelDelete);
            rowCollectionControlPARTVIEW_LNK.OnCancelEdit += new RowEventHandler(rowCollectionControlPARTVIEW_LNK_OnCancelEdit);
            rowCollectionControlPARTVIEW_LNK.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlPARTVIEW_LNK_OnExternalCancelEdit);
            rowCollectionControlPARTVIEW_LNK.OnExternalStartEdit += new RowEventHandler(rowCollectionControlPARTVIEW_LNK_OnExternalStartEdit);
            rowCollectionControlPARTVIEW_LNK.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlPARTVIEW_LNK_OnExternalCancelAdd);
            rowCollectionControlPARTVIEW_LNK.OnExternalStartAdd += new RowEventHandler(rowCollectionControlPARTVIEW_LNK_OnExternalStartAdd);
            rowCollectionControlPARTVIEW_LNK.OnExternalCancelView += new RowEventHandler(rowCollectionControlPARTVIEW_LNK_OnExternalCancelView);
            rowCollectionControlPARTVIEW_LNK.OnExternalStartView += new RowEventHandler(rowCollectionControlPARTVIEW_LNK_OnExternalStartView);
            rowCollectionControlPARTVIEW_LNK.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlPARTVIEW_LNK_OnAfterRowCollectionSelection);
            rowCollectionControlPARTVIEW_LNK.OnItemSelect += new ActiveItemHandler(rowCollectionControlPARTVIEW_LNK_OnItemSelect);
            rowCollectionControlPARTVIEW_LNK.OnLanguageChanged += new LanguageChanged(rowCollectionControlPARTVIEW_LNK_OnLanguageChanged);

            
            (this as IControlLocalizable).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
            // Loading is finished only as the last step, after initialisation, event wiring and
            // localization are complete.
            lock (this)
            {
                OnEnd_Loading();
            }
            
        }

  private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// The label text is re-applied only when interface localization is requested. The child
        /// grid, however, gets a fresh resource set and the parameters on every call, so its own
        /// texts follow each change.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
         
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTVIEW_LNKControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
            rowCollectionControlPARTVIEW_LNK.InterfaceResourceSet = resources;
            rowCollectionControlPARTVIEW_LNK.Localize(localizeParameters);
        }

    

        #region Events
        /// <summary>
        /// Each handler in this region passes the child's event on through the base class's
        /// matching Rise_ method, so owners subscribe to this control rather than to the inner
        /// grid.
        /// </summary>
        private void rowCollectionControlPARTVIEW_LNK_OnAfterAdd(object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlPARTVIEW_LNK_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
         }
        private void rowCollectionControlPARTVIEW_LNK_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        /// <summary>
        /// The sender is cast to IRowCollectionControl so listeners get the inner grid as the
        /// source; a sender of any other type would make this cast throw.
        /// </summary>
        private void rowCollectionControlPARTVIEW_LNK_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTVIEW_LNK_OnAfterSelection(object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlPARTVIEW_LNK_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlPARTVIEW_LNK_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }
        private void rowCollectionControlPARTVIEW_LNK_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlPARTVIEW_LNK_OnCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlPARTVIEW_LNK_OnCancelDelete(object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlPARTVIEW_LNK_OnCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        /// <summary>
        /// The external add, edit and view handlers likewise pass the inner grid as the source, so
        /// the external editor can call FinishAdd or FinishEdit on the right control.
        /// </summary>
        private void rowCollectionControlPARTVIEW_LNK_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTVIEW_LNK_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTVIEW_LNK_OnExternalCancelView(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTVIEW_LNK_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTVIEW_LNK_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTVIEW_LNK_OnExternalStartView(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }
       
        private void rowCollectionControlPARTVIEW_LNK_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        private void rowCollectionControlPARTVIEW_LNK_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        #endregion

        #region IRowControl Members

        /// <summary>
        /// Completes an add that ran in the external row editor by handing the row and the dialog
        /// result to the child grid, which holds the displayed rows.
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
        {
            rowCollectionControlPARTVIEW_LNK.FinishAdd(row, result);
        }

        public override void FinishEdit(IRow row, DialogResult result)
        {
            rowCollectionControlPARTVIEW_LNK.FinishEdit(row, result);
        }

        /// <summary>
        /// Deletes are completed with row info rather than a row, passed on to the child grid
        /// unchanged.
        /// </summary>
        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
            rowCollectionControlPARTVIEW_LNK.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Only the child grid receives the new collection; the call is passed on as is.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            rowCollectionControlPARTVIEW_LNK.ChangeRowCollection(rowCollection);
        }
        #endregion
        
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the label and grid are in Controls and
            // are disposed by the base Control.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTVIEW_LNKControlOnTab));
            this.rowCollectionControlPARTVIEW_LNK = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlPARTVIEW_LNK
            // 
            resources.ApplyResources(this.rowCollectionControlPARTVIEW_LNK, "rowCollectionControlPARTVIEW_LNK");
            this.rowCollectionControlPARTVIEW_LNK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlPARTVIEW_LNK.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlPARTVIEW_LNK.Name = "rowCollectionControlPARTVIEW_LNK";
            this.rowCollectionControlPARTVIEW_LNK.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlPARTVIEW_LNK.TabIndex = 1;
            this.rowCollectionControlPARTVIEW_LNK.Visible = false;
            this.rowCollectionControlPARTVIEW_LNK.ShowEditPanel = false;
            this.rowCollectionControlPARTVIEW_LNK.ExternalRowEditor = true;
            this.rowCollectionControlPARTVIEW_LNK.RowLoadStyle = true;
            // 
            // labelProcessInfo
            // 
            resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
            this.labelProcessInfo.TabIndex = 3;
            this.labelProcessInfo.Text = "Loading...";
            // 
            // PARTVIEW_LNKControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlPARTVIEW_LNK);
            this.Name = "PARTVIEW_LNK";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
