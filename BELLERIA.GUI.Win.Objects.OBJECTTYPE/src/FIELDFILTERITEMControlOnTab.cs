/*
 * Hosts one RowCollectionControl grid for FIELDFILTERITEM rows on a tab page, and builds that grid
 * only when ShowData is called. The build runs either on the caller's thread or on a
 * BackgroundWorker. Until loading ends, the process-info label is shown and the grid is hidden;
 * OnEnd_Loading swaps them and sets loaded_. InitFDControls configures the grid from the
 * base-class fields and subscribes handlers that re-raise each grid event through the base class's
 * Rise_ methods, so outer code listens to this wrapper. FinishAdd, FinishEdit, FinishDelete and
 * ChangeRowCollection pass calls the other way, into the grid.
 */
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	public class FIELDFILTERITEMControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// With a null manager the main constructor takes its else branch, which leaves the grid
        /// visible but disabled and skips localization.
        /// </summary>
        public FIELDFILTERITEMControlOnTab() : this(null, null) { }

        /// <summary>
        /// Null until the first asynchronous ShowData, and reset to null only when a load fails, so
        /// it doubles as the guard against starting a second worker.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;
        /// <summary>
        /// Created in InitFDControls; its FileName becomes the settings file for both this control
        /// and the grid.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Set only inside OnEnd_Loading on the UI thread; once true, every ShowData overload
        /// returns at once.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// documentControl_ is stored before InitializeComponent because InitFDControls later reads
        /// its Mode and hands it to the grid's Init.
        /// </summary>
        public FIELDFILTERITEMControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager)
        {
            documentControl_ = documentControl;
            InitializeComponent();

            if (!DesignMode && manager != null)
            {
                // InitFDControls subscribes a second handler to this same event, so after loading
                // each language change from the grid calls Rise_OnLanguageChanged twice.
                rowCollectionControlFIELDFILTERITEM.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
            }
            else
            {
                // Reached both in design mode and with a null manager, but only the null-manager
                // case changes the grid.
                if (manager == null)
                {
                    rowCollectionControlFIELDFILTERITEM.Enabled = false;
                    rowCollectionControlFIELDFILTERITEM.Visible = true;
                }
            }
        }
        

        void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }


        /// <summary>
        /// True once OnEnd_Loading has run, meaning the grid is initialized and shown.
        /// </summary>
        public bool Loaded
        {
            get { return loaded_; }
        }

        /// <summary>
        /// Loads on the caller's thread, so the call returns only after the grid is built and
        /// visible.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }
        
        /// <summary>
        /// When synchronized is false the work goes to a BackgroundWorker and the call returns
        /// immediately; check Loaded to learn when the grid is ready.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_) return;
            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // The worker is created and started only once and is reset only when a load
                // fails. A second asynchronous call made while a load is running, or after one
                // has succeeded, does nothing.
                if (init_worker == null)
                {
                    init_worker = new System.ComponentModel.BackgroundWorker();
                    init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, which does not inherit the UI culture. The manager's
        /// interface culture is set on it so that resource lookups and the Localize call inside
        /// InitFDControls use that culture. Every step of InitFDControls except OnEnd_Loading then
        /// runs on this worker thread.
        /// </summary>
        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
        	System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
        	System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        /// <summary>
        /// Raised after DoWork ends. On error the worker reference is cleared so a later
        /// asynchronous ShowData can start a fresh one, and the failure is rethrown with the
        /// original exception as InnerException. On success nothing is left to do, because
        /// OnEnd_Loading has already run.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                init_worker = null;
                throw new System.Reflection.TargetInvocationException(e.Error);
            }
        }

        /// <summary>
        /// Lets OnEnd_Loading queue itself onto the UI thread through Control.Invoke.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// When called from the worker thread, Invoke blocks that thread until the UI thread has
        /// run this same method, so loaded_ is always set on the UI thread. If the control has
        /// focus when loading ends, it announces itself as the active IRowCollectionControl.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(this.OnEnd_Loading);
                this.Invoke(d);
            }
            else            
            {
                this.labelProcessInfo.Visible = false;
                this.rowCollectionControlFIELDFILTERITEM.Visible = true;
                
                loaded_ = true;

                this.Refresh();

                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
            
        }
        
        /// <summary>
        /// Steps must stay in order: typeName_ feeds the LayoutHelper, whose FileName feeds both
        /// settings files, and the resource set and editor flag must be on the grid before Init.
        /// Handlers are attached only after Init. Piece_OnItemSelect and
        /// rowCollectionControlFIELDFILTERITEM_OnItemSelect both listen to OnItemSelect, so one
        /// grid selection calls Rise_OnItemSelect twice.
        /// </summary>
        private void InitFDControls()
        {
            typeName_ = "FIELDFILTERITEM";
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, this.manager_.LanguageSystemCode, this.manager_.SessionInfo.PathLayouts);
            this.SettingsFile = layoutHelper_.FileName;

            // Replaces the designer's ExternalRowEditor = true on the grid with this control's own
            // base-class value.
            rowCollectionControlFIELDFILTERITEM.ExternalRowEditor = ExternalRowEditor;

                
            rowCollectionControlFIELDFILTERITEM.SettingsFile = this.layoutHelper_.FileName;

            rowCollectionControlFIELDFILTERITEM.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDFILTERITEMControlOnTab));
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDFILTERITEMControlOnTab));
            // Passes the state the base class holds (manager, row collection, read-only and
            // immediate-save flags) into the grid.
            rowCollectionControlFIELDFILTERITEM.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
            rowCollectionControlFIELDFILTERITEM.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            rowCollectionControlFIELDFILTERITEM.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDFILTERITEM_OnAfterSelection);

            rowCollectionControlFIELDFILTERITEM.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDFILTERITEM_OnAfterAdd);
            rowCollectionControlFIELDFILTERITEM.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlFIELDFILTERITEM_OnAfterDelete);
            rowCollectionControlFIELDFILTERITEM.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDFILTERITEM_OnAfterEdit);
            rowCollectionControlFIELDFILTERITEM.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFIELDFILTERITEM_OnBeforeAdd);
            rowCollectionControlFIELDFILTERITEM.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFIELDFILTERITEM_OnBeforeDelete);
            rowCollectionControlFIELDFILTERITEM.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFIELDFILTERITEM_OnBeforeEdit);
            rowCollectionControlFIELDFILTERITEM.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDFILTERITEM_OnCancelAdd);
            rowCollectionControlFIELDFILTERITEM.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDFILTERITEM_OnCancelDelete);
            rowCollectionControlFIELDFILTERITEM.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDFILTERITEM_OnCancelEdit);
            rowCollectionControlFIELDFILTERITEM.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDFILTERITEM_OnExternalCancelEdit);
            rowCollectionControlFIELDFILTERITEM.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDFILTERITEM_OnExternalStartEdit);
            rowCollectionControlFIELDFILTERITEM.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDFILTERITEM_OnExternalCancelAdd);
            rowCollectionControlFIELDFILTERITEM.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDFILTERITEM_OnExternalStartAdd);
            rowCollectionControlFIELDFILTERITEM.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDFILTERITEM_OnExternalCancelView);
            rowCollectionControlFIELDFILTERITEM.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDFILTERITEM_OnExternalStartView);
            
            rowCollectionControlFIELDFILTERITEM.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(rowCollectionControlFIELDFILTERITEM_OnAfterRowCollectionSelection);
            
            rowCollectionControlFIELDFILTERITEM.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(rowCollectionControlFIELDFILTERITEM_OnItemSelect);
            rowCollectionControlFIELDFILTERITEM.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowCollectionControlFIELDFILTERITEM_OnLanguageChanged);

            // Runs after Init, unlike the constructor's call, and also passes the manager's
            // multi-language setting.
            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, this.manager_.MultiLanguage_System));

            // The lock is held across OnEnd_Loading, which may block in Invoke waiting for the UI
            // thread, so code on the UI thread must not try to take lock(this) while a background
            // load is finishing.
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
		/// Only the label's text depends on LocalizeInterface; the grid always receives this
		/// class's resource manager and its own Localize call, whatever the flags.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDFILTERITEMControlOnTab));
            
            if (localizeParameters.LocalizeInterface)
            {
	            resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo"); 
	        }

	        rowCollectionControlFIELDFILTERITEM.InterfaceResourceSet = resources;
            rowCollectionControlFIELDFILTERITEM.Localize(localizeParameters);

		}

        
        /// <summary>
        /// Each handler from here on re-raises one grid event through the matching base-class Rise_
        /// method and passes the argument object on unchanged.
        /// </summary>
        private void rowCollectionControlFIELDFILTERITEM_OnAfterAdd(object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlFIELDFILTERITEM_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlFIELDFILTERITEM_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        /// <summary>
        /// Reports the inner grid, not this wrapper, as the source control.
        /// </summary>
        private void rowCollectionControlFIELDFILTERITEM_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
        {
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }
         
        private void rowCollectionControlFIELDFILTERITEM_OnAfterSelection(object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        /// <summary>
        /// The Before handlers carry a RowCancelEventArgument and relay it as-is, so outer
        /// listeners receive the object the grid raised.
        /// </summary>
        private void rowCollectionControlFIELDFILTERITEM_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlFIELDFILTERITEM_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlFIELDFILTERITEM_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlFIELDFILTERITEM_OnCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlFIELDFILTERITEM_OnCancelDelete(object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlFIELDFILTERITEM_OnCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlFIELDFILTERITEM_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            // The external start and cancel relays name the inner grid as the control, unlike
            // OnEnd_Loading, which names this wrapper.
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFIELDFILTERITEM_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFIELDFILTERITEM_OnExternalCancelView(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFIELDFILTERITEM_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFIELDFILTERITEM_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFIELDFILTERITEM_OnExternalStartView(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFIELDFILTERITEM_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        private void rowCollectionControlFIELDFILTERITEM_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }



        /// <summary>
        /// The wrapper keeps no state for a pending add; the row and dialog result go straight to
        /// the grid, as in FinishEdit and FinishDelete.
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
        {
            this.rowCollectionControlFIELDFILTERITEM.FinishAdd(row, result);
        }

        public override void FinishEdit(IRow row, DialogResult result)
        {
            this.rowCollectionControlFIELDFILTERITEM.FinishEdit(row, result);
        }

        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
            this.rowCollectionControlFIELDFILTERITEM.FinishDelete(rowinfo, result);
        }

        
        /// <summary>
        /// Only the grid gets the new collection; the base rowCollection_ field that InitFDControls
        /// hands to Init is not touched here.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            rowCollectionControlFIELDFILTERITEM.ChangeRowCollection(rowCollection);
        }
        #region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer's components container is disposed here; the label and grid belong
			// to Controls and are disposed by the base Control.Dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDFILTERITEMControlOnTab));
            this.rowCollectionControlFIELDFILTERITEM = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlFIELDFILTERITEM
            // 
            resources.ApplyResources(this.rowCollectionControlFIELDFILTERITEM, "rowCollectionControlFIELDFILTERITEM");
            this.rowCollectionControlFIELDFILTERITEM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlFIELDFILTERITEM.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlFIELDFILTERITEM.Name = "rowCollectionControlFIELDFILTERITEM";
            this.rowCollectionControlFIELDFILTERITEM.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlFIELDFILTERITEM.TabIndex = 1;
            this.rowCollectionControlFIELDFILTERITEM.Visible = false;
            this.rowCollectionControlFIELDFILTERITEM.ShowEditPanel = false;
            this.rowCollectionControlFIELDFILTERITEM.ExternalRowEditor = true;
            this.rowCollectionControlFIELDFILTERITEM.RowLoadStyle = true;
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
            // FIELDFILTERITEMControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlFIELDFILTERITEM);
            this.Name = "FIELDFILTERITEM";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
				
        /// <summary>
        /// Created hidden in InitializeComponent; OnEnd_Loading makes it visible and hides
        /// labelProcessInfo.
        /// </summary>
        private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlFIELDFILTERITEM;
        private System.Windows.Forms.Label labelProcessInfo;
		#endregion
    }
}
