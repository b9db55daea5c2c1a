using System.ComponentModel;
using System.Windows.Forms;


using BELLERIA.BLL.Objects.STDMessage;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;


using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.STDMessage {
    public partial class STDMessageFilesControlOnTab : RowCollectionControlBase {
        
        /// <summary>
        /// Created in InitializeComponent; it starts hidden and is only made visible by
        /// OnEnd_Loading, or by the constructor when no manager is given.
        /// </summary>
        private RowCollectionControl rowCollectionControlSTDMessageFiles;
        /// <summary>
        /// Shows "Loading..." until OnEnd_Loading hides it.
        /// </summary>
        private Label labelProcessInfo;
        /// <summary>
        /// With a null manager the constructor takes the else-if branch, so the grid is shown
        /// disabled and nothing is localized or subscribed.
        /// </summary>
        public STDMessageFilesControlOnTab() : this(null, null) { }
        /// <summary>
        /// The document control is stored before InitializeComponent, and InitFDControls later
        /// reads its Mode, so a control built with a null document control cannot complete
        /// ShowData.
        /// </summary>
        public STDMessageFilesControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            this.documentControl_ = documentControl;
            this.InitializeComponent();
            // If DesignMode is true while a manager is given, neither branch runs and the grid
            // keeps its designer state: invisible and enabled.
            if (!this.DesignMode && manager != null) {
                this.rowCollectionControlSTDMessageFiles.OnLanguageChanged += new GUIEvents.LanguageChanged(this.rowControl_OnLanguageChanged);
                // This early localization uses different flags from the one at the end of
                // InitFDControls, so the label text is already localized while loading is in
                // progress.
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));

            } else if(manager == null) {
                this.rowCollectionControlSTDMessageFiles.Enabled = false;
                this.rowCollectionControlSTDMessageFiles.Visible = true;
            }
        }

        /// <summary>
        /// Re-raises the grid's language change with the grid as sender; this subscription exists
        /// from construction, before InitFDControls adds its own handlers.
        /// </summary>
        private void rowControl_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e) {
            this.Rise_OnLanguageChanged(sender, e);
        }

  
        /// <summary>
        /// Created at most once per asynchronous load; RunWorkerCompleted clears it only on error,
        /// so a later ShowData(false) can retry.
        /// </summary>
        BackgroundWorker init_worker = null;
        /// <summary>
        /// Built in InitFDControls from the type name, the document mode, the language code and the
        /// session's layout path; only its FileName is used here.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Set only by OnEnd_Loading; once true, every ShowData call returns immediately.
        /// </summary>
        bool loaded_ = false;
        public bool Loaded { get { return this.loaded_; } }
        /// <summary>
        /// Loads on the caller's thread, which must be the UI thread because InitFDControls touches
        /// controls directly.
        /// </summary>
        public void ShowData() {            
            this.ShowData(true);            
        }

        /// <summary>
        /// With synchronized false, a second call made while the worker is still running does
        /// nothing, because init_worker is already set.
        /// </summary>
        public void ShowData(bool synchronized) {
            if (this.loaded_) return;
            if (synchronized){
                this.InitFDControls();
            }            
            else {
                if (init_worker == null) {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    init_worker.RunWorkerAsync();
                }
            }
        }
        
        /// <summary>
        /// Runs on a thread-pool thread, which does not carry the UI thread's culture. The
        /// interface culture is copied onto this thread first; InitFDControls itself is invoked
        /// on the UI thread, because it touches controls.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e) {             
                System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
                System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
                System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
                // Invoke blocks the worker until InitFDControls has finished on the UI thread, and
                // an exception thrown there comes back through Invoke into DoWork, so it reaches
                // RunWorkerCompleted as e.Error.
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(this.InitFDControls));
                else
                    this.InitFDControls();
        }

        /// <summary>
        /// On failure the worker reference is dropped so the next ShowData(false) builds a new one;
        /// on success it is kept, and loaded_ stops any repeat.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (e.Error != null) init_worker = null;
        }

        /// <summary>
        /// Used by OnEnd_Loading to marshal itself onto the UI thread.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// When called off the UI thread it re-invokes itself synchronously on the UI thread, so
        /// the visibility changes and loaded_ are only written there.
        /// </summary>
        private void OnEnd_Loading() {
            if (this.InvokeRequired) {
                OnEndHandler d = new OnEndHandler(this.OnEnd_Loading);
                this.Invoke(d, new object[] {});
            } else {
                this.labelProcessInfo.Visible = false;
                this.rowCollectionControlSTDMessageFiles.Visible = true;
                this.loaded_ = true;
                this.Refresh();
       // Reports this control as the active IRowCollectionControl if it already has focus, because
       // that focus arrived before the grid was ready to be shown.
       if(this.Focused) this.Rise_OnItemSelect(new GUIEvents.ActiveItemArgument(GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));   
            }        
        }
        
        /// <summary>
        /// The reads of documentControl_ and manager_ below require both to be non-null, and the
        /// fields passed to Init are read once, at this moment.
        /// </summary>
        private void InitFDControls() {
            // The type name is the key the LayoutHelper uses to find the grid layout file.
            this.typeName_ = "STDMessageFiles";

             this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Grid, this.typeName_, 
                 documentControl_.Mode,manager_.LanguageSystemCode,manager_.SessionInfo.PathLayouts);
   
             // This control and the inner grid are given the same layout file name, so both work
             // with one settings file.
             this.SettingsFile = this.layoutHelper_.FileName;
             
            // Replaces the designer's value of true with this control's own ExternalRowEditor
            // setting.
            this.rowCollectionControlSTDMessageFiles.ExternalRowEditor = this.ExternalRowEditor;
            this.rowCollectionControlSTDMessageFiles.SettingsFile = this.layoutHelper_.FileName;
            // The grid uses this control's resources, not its own, for interface strings.
            this.rowCollectionControlSTDMessageFiles.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.STDMessage.STDMessageFilesControlOnTab));
		    // Init runs before any of the handlers below are attached, so events the grid raises
		    // during Init are not forwarded.
		    this.rowCollectionControlSTDMessageFiles.Init(this.guiManager_, this.rowCollection_, this.documentControl_, 
                this.readOnly_,this.immediatelySave_);
            this.rowCollectionControlSTDMessageFiles.OnItemSelect += new GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);
            this.rowCollectionControlSTDMessageFiles.OnAfterSelection += new GUIEvents.RowEventHandler(this.rowCollectionControlSTDMessageFiles_OnAfterSelection);
   
            this.rowCollectionControlSTDMessageFiles.OnAfterAdd += new GUIEvents.RowEventHandler(this.rowCollectionControlSTDMessageFiles_OnAfterAdd);
    
            this.rowCollectionControlSTDMessageFiles.OnAfterDelete += new GUIEvents.RowCollectionRowInfoEventHandler(this.rowCollectionControlSTDMessageFiles_OnAfterDelete);
 
            this.rowCollectionControlSTDMessageFiles.OnAfterEdit += new GUIEvents.RowEventHandler(this.rowCollectionControlSTDMessageFiles_OnAfterEdit);
  
            this.rowCollectionControlSTDMessageFiles.OnBeforeAdd += new GUIEvents.RowCancelEventHandler(this.rowCollectionControlSTDMessageFiles_OnBeforeAdd);
   
            this.rowCollectionControlSTDMessageFiles.OnBeforeDelete += new GUIEvents.RowCancelEventHandler(this.rowCollectionControlSTDMessageFiles_OnBeforeDelete);
  
            this.rowCollectionControlSTDMessageFiles.OnBeforeEdit += new GUIEvents.RowCancelEventHandler(this.rowCollectionControlSTDMessageFiles_OnBeforeEdit);
  
            this.rowCollectionControlSTDMessageFiles.OnCancelAdd += new GUIEvents.RowEventHandler(this.rowCollectionControlSTDMessageFiles_OnCancelAdd);
     
            this.rowCollectionControlSTDMessageFiles.OnCancelDelete += new GUIEvents.RowEventHandler(this.rowCollectionControlSTDMessageFiles_OnCancelDelete);
    
            this.rowCollectionControlSTDMessageFiles.OnCancelEdit += new GUIEvents.RowEventHandler(this.rowCollectionControlSTDMessageFiles_OnCancelEdit);
 
            this.rowCollectionControlSTDMessageFiles.OnExternalCancelEdit += new GUIEvents.RowEventHandler(this.rowCollectionControlSTDMessageFiles_OnExternalCancelEdit);
 
            this.rowCollectionControlSTDMessageFiles.OnExternalStartEdit += new GUIEvents.RowEventHandler(this.rowCollectionControlSTDMessageFiles_OnExternalStartEdit);
 
            this.rowCollectionControlSTDMessageFiles.OnExternalCancelAdd += new GUIEvents.RowEventHandler(this.rowCollectionControlSTDMessageFiles_OnExternalCancelAdd);
  
            this.rowCollectionControlSTDMessageFiles.OnExternalStartAdd += new GUIEvents.RowEventHandler(this.rowCollectionControlSTDMessageFiles_OnExternalStartAdd);
  
            this.rowCollectionControlSTDMessageFiles.OnExternalCancelView += new GUIEvents.RowEventHandler(this.rowCollectionControlSTDMessageFiles_OnExternalCancelView);
 
            this.rowCollectionControlSTDMessageFiles.OnExternalStartView += new GUIEvents.RowEventHandler(this.rowCollectionControlSTDMessageFiles_OnExternalStartView);
 
            this.rowCollectionControlSTDMessageFiles.OnAfterRowCollectionSelection += new GUIEvents.RowCollectionEventHandler(this.rowCollectionControlSTDMessageFiles_OnAfterRowCollectionSelection);
 
            this.rowCollectionControlSTDMessageFiles.OnItemSelect += new GUIEvents.ActiveItemHandler(this.rowCollectionControlSTDMessageFiles_OnItemSelect);
 
            this.rowCollectionControlSTDMessageFiles.OnLanguageChanged += new GUIEvents.LanguageChanged(this.rowCollectionControlSTDMessageFiles_OnLanguageChanged);
            // A second localization pass, now passing the manager's multi-language setting, runs
            // once the grid has been initialised.
            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
            // Revealing the grid and setting loaded_ comes last, so the grid becomes visible only
            // after it is initialised, subscribed and localized.
            lock (this) this.OnEnd_Loading();            
        }  

        /// <summary>
        /// Re-raises the grid's item selection as this control's own.
        /// </summary>
        private void Piece_OnItemSelect(object sender, GUIEvents.ActiveItemArgument e) {
            this.Rise_OnItemSelect(e);
        }

        /// <summary>
        /// A new resource manager is built on each call; the label is re-localized only when the
        /// interface flag is set, while the grid always gets the resources and the same parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters) {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.STDMessage.STDMessageFilesControlOnTab));
            if (localizeParameters.LocalizeInterface) {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
            this.rowCollectionControlSTDMessageFiles.InterfaceResourceSet = resources;
            this.rowCollectionControlSTDMessageFiles.Localize(localizeParameters);
        }

        /// <summary>
        /// Each of the following handlers passes the grid's argument object on unchanged, so
        /// listeners on this control receive the same row data.
        /// </summary>
        private void rowCollectionControlSTDMessageFiles_OnAfterAdd(object sender, GUIEvents.RowEventArgument e) {
            this.Rise_OnAfterAdd(e);
        }
        
        private void rowCollectionControlSTDMessageFiles_OnAfterDelete(object sender, GUIEvents.RowCollectionRowInfoEventArgument e) {
            this.Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlSTDMessageFiles_OnAfterEdit(object sender, GUIEvents.RowEventArgument e) {
            this.Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlSTDMessageFiles_OnAfterRowCollectionSelection(object sender, GUIEvents.RowCollectionEventArgument e) {
            // The sender (the inner grid) is cast and forwarded as the source, not this wrapper; a
            // sender of any other type would throw InvalidCastException.
            this.Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDMessageFiles_OnAfterSelection(object sender, GUIEvents.RowEventArgument e) {
            this.Rise_OnAfterSelection(e);
        }

        /// <summary>
        /// The same cancel argument object is passed on, so a cancel set by a listener of this
        /// control is held in the object the grid raised.
        /// </summary>
        private void rowCollectionControlSTDMessageFiles_OnBeforeAdd(object sender, GUIEvents.RowCancelEventArgument e) {
            this.Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlSTDMessageFiles_OnBeforeDelete(object sender, GUIEvents.RowCancelEventArgument e) {
            this.Rise_OnBeforeDelete(e);
        }
        
        private void rowCollectionControlSTDMessageFiles_OnBeforeEdit(object sender, GUIEvents.RowCancelEventArgument e) {
            this.Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlSTDMessageFiles_OnCancelAdd(object sender, GUIEvents.RowEventArgument e) {
            this.Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlSTDMessageFiles_OnCancelDelete(object sender, GUIEvents.RowEventArgument e) {
            this.Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlSTDMessageFiles_OnCancelEdit(object sender, GUIEvents.RowEventArgument e) {
            this.Rise_OnCancelEdit(e);
        }

        /// <summary>
        /// The External* events name the inner grid as the source, and the matching FinishAdd,
        /// FinishEdit and FinishDelete below pass completion back to that same grid.
        /// </summary>
        private void rowCollectionControlSTDMessageFiles_OnExternalCancelAdd(object sender, GUIEvents.RowEventArgument e) {
            this.Rise_OnExternalCancelAdd((IRowCollectionControl)sender,e);
        }

        private void rowCollectionControlSTDMessageFiles_OnExternalCancelEdit(object sender, GUIEvents.RowEventArgument e) {
            this.Rise_OnExternalCancelEdit((IRowCollectionControl)sender,e);
        }

        private void rowCollectionControlSTDMessageFiles_OnExternalCancelView(object sender, GUIEvents.RowEventArgument e) {
            this.Rise_OnExternalCancelView((IRowCollectionControl)sender,e);
        }

        private void rowCollectionControlSTDMessageFiles_OnExternalStartAdd(object sender, GUIEvents.RowEventArgument e) {
            this.Rise_OnExternalStartAdd((IRowCollectionControl)sender,e);
        }

        private void rowCollectionControlSTDMessageFiles_OnExternalStartEdit(object sender, GUIEvents.RowEventArgument e) {
            this.Rise_OnExternalStartEdit((IRowCollectionControl)sender,e);
        }

        private void rowCollectionControlSTDMessageFiles_OnExternalStartView(object sender, GUIEvents.RowEventArgument e) {
            this.Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDMessageFiles_OnItemSelect(object sender, GUIEvents.ActiveItemArgument e) {
            this.Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Subscribed in InitFDControls, in addition to the constructor's handler for the same grid
        /// event.
        /// </summary>
        private void rowCollectionControlSTDMessageFiles_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e) {
            this.Rise_OnLanguageChanged(sender, e);
        }
		
		/// <summary>
		/// Completes an externally edited add by giving the row and the dialog result to the inner
		/// grid, which owns the pending operation.
		/// </summary>
		public override void FinishAdd(IRow row, System.Windows.Forms.DialogResult result) {
		    this.rowCollectionControlSTDMessageFiles.FinishAdd(row, result);
		}
		
		public override void FinishEdit(IRow row, System.Windows.Forms.DialogResult result) {
		    this.rowCollectionControlSTDMessageFiles.FinishEdit(row, result);
		}
		
		/// <summary>
		/// Takes row info rather than a row, matching the grid's OnAfterDelete argument type.
		/// </summary>
		public override void FinishDelete(IRowInfo rowinfo, System.Windows.Forms.DialogResult result) {
		    this.rowCollectionControlSTDMessageFiles.FinishDelete(rowinfo, result);
		}

        /// <summary>
        /// Only the inner grid gets the new collection; this control's own row collection field,
        /// used earlier by InitFDControls, is not changed here.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection) {
            this.rowCollectionControlSTDMessageFiles.ChangeRowCollection(rowCollection);
        }
	
}
}
