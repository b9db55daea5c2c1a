/*
 * Hosts one row-collection grid on a tab and holds off building it until ShowData is called,
 * either on the calling thread or through a BackgroundWorker that hands the work back to the
 * control's thread. InitFDControls picks a layout file, initialises the inner grid from the row
 * collection and document state kept by the base class, subscribes to the grid's events and
 * finally calls OnEnd_Loading, which swaps the "Loading..." label for the grid and sets Loaded.
 * The subscribed handlers re-raise grid events through the base Rise_ methods. The Finish and
 * ChangeRowCollection overrides pass calls the other way, so owners deal only with this control.
 */
using System;
using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;


using System.ComponentModel;
using static BELLERIA.Common.IconManager;
using BELLERIA.BLL.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.STDAccount
{
    public partial class STDAcc_AccountControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Signature that OnEnd_Loading uses to re-invoke itself through Control.Invoke when it is
        /// reached off the UI thread.
        /// </summary>
        public delegate void OnEndHandler();

        public STDAcc_AccountControlOnTab() : this(null, null)
        {
            
        }
        /// <summary>
        /// Only stores documentControl here; InitFDControls later reads its Mode, so loading needs
        /// a non-null document control.
        /// </summary>
        public STDAcc_AccountControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            documentControl_ = documentControl;
            
            InitializeComponent();
            
            // With a manager, the grid keeps the Visible=false set by InitializeComponent until
            // loading ends, and the control is localized to the current culture straight away.
            if (!DesignMode && manager != null)
            {
                this.rowCollectionControlSTDAcc_Account.OnLanguageChanged += new GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else
                if (manager == null)
                {
                    // Without a manager, as with the parameterless constructor, nothing can load,
                    // so the grid is shown but disabled rather than leaving only the loading
                    // label.
                    this.rowCollectionControlSTDAcc_Account.Enabled = false;
                    this.rowCollectionControlSTDAcc_Account.Visible = true;
                }
        }
        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender,e);
        }
        /// <summary>
        /// Created by the first asynchronous ShowData and never cleared, so it also stops later
        /// asynchronous calls from starting a second load.
        /// </summary>
        private BackgroundWorker init_worker = null;
        protected LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Becomes true only in OnEnd_Loading, after the inner grid has been initialised, wired,
        /// localized and made visible.
        /// </summary>
        private bool loaded_=false;
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }
        public void ShowData()
        {
            ShowData(true);
        }
        
        /// <summary>
        /// Returns at once when already loaded. With synchronized true, all setup runs on the
        /// caller's thread and touches controls directly, so the caller is expected to be on the UI
        /// thread.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_) return;
            
            if (synchronized)
            {
                this.InitFDControls();                    
            }
            else
            {
                // A worker that already exists means a load was started, so the call does nothing,
                // even if that load failed.
                if (init_worker == null)
                {
                    
                    
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A worker thread does not take on the UI thread's culture. The grid controls belong
            // to the UI thread, so once the control has a handle InitFDControls is marshalled there
            // and localizes with the UI thread's Application.CurrentCulture.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
            if (this.InvokeRequired) this.Invoke(new MethodInvoker(InitFDControls)); else InitFDControls();
        }

        /// <summary>
        /// An exception from DoWork arrives here as e.Error, including one thrown by InitFDControls
        /// inside Invoke. Its message replaces the loading text so the tab shows why the grid never
        /// appeared. On success nothing is needed, because OnEnd_Loading has already swapped the
        /// controls.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                labelProcessInfo.Text = e.Error.Message;
                labelProcessInfo.Visible = true;
            }
        }

        private void OnEnd_Loading()
        {
            // May be reached on the worker thread when InitFDControls ran there. Invoke blocks
            // until the UI thread has run this same method, so the control updates below always
            // happen on the UI thread.
            if (this.InvokeRequired)
            {
                //Выполняем вызов через Invoke
                OnEndHandler method = new OnEndHandler(OnEnd_Loading);
                this.Invoke((Delegate)method);
            }
            else
            {
                labelProcessInfo.Visible = false;
                rowCollectionControlSTDAcc_Account.Visible = true;
                loaded_ = true;
                this.Refresh();
				
				
                // A tab that took focus while loading reports itself as the active item only once
                // the grid exists.
                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
                
            }

        }
		private void InitFDControls()
		{
			typeName_="STDAcc_Account";
			
            // The layout file is chosen from the type name, the document mode, the language code
            // and the session's layouts path. The same file becomes both this control's
            // SettingsFile and the inner grid's.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			SettingsFile = layoutHelper_.FileName;			
			
			((RowCollectionControlBase)rowCollectionControlSTDAcc_Account).ExternalRowEditor = ExternalRowEditor;
				
			((RowCollectionControlBase)rowCollectionControlSTDAcc_Account).SettingsFile = layoutHelper_.FileName;
			
			rowCollectionControlSTDAcc_Account.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDAcc_AccountControlOnTab));
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDAcc_AccountControlOnTab));
			
			((RowCollectionControlBase)rowCollectionControlSTDAcc_Account).Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
			((IActiveItem)rowCollectionControlSTDAcc_Account).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            // The grid passes itself as sender. The forwarders for the external and
            // collection-selection events cast that sender to IRowCollectionControl.
            rowCollectionControlSTDAcc_Account.OnAfterSelection += new RowEventHandler(rowCollectionControlSTDAcc_Account_OnAfterSelection);
      
            rowCollectionControlSTDAcc_Account.OnAfterAdd += new RowEventHandler(rowCollectionControlSTDAcc_Account_OnAfterAdd);            
            rowCollectionControlSTDAcc_Account.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlSTDAcc_Account_OnAfterDelete);
            rowCollectionControlSTDAcc_Account.OnAfterEdit += new RowEventHandler(rowCollectionControlSTDAcc_Account_OnAfterEdit);
            rowCollectionControlSTDAcc_Account.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlSTDAcc_Account_OnBeforeAdd);
            rowCollectionControlSTDAcc_Account.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlSTDAcc_Account_OnBeforeDelete);
            rowCollectionControlSTDAcc_Account.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlSTDAcc_Account_OnBeforeEdit);
            rowCollectionControlSTDAcc_Account.OnCancelAdd += new RowEventHandler(rowCollectionControlSTDAcc_Account_OnCancelAdd);
            rowCollectionControlSTDAcc_Account.OnCancelDelete += new RowEventHandler(rowCollectionControlSTDAcc_Account_OnCancelDelete);
            rowCollectionControlSTDAcc_Account.OnCancelEdit += new RowEventHandler(rowCollectionControlSTDAcc_Account_OnCancelEdit);
            rowCollectionControlSTDAcc_Account.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlSTDAcc_Account_OnExternalCancelEdit);
            rowCollectionControlSTDAcc_Account.OnExternalStartEdit += new RowEventHandler(rowCollectionControlSTDAcc_Account_OnExternalStartEdit);
            rowCollectionControlSTDAcc_Account.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlSTDAcc_Account_OnExternalCancelAdd);
            rowCollectionControlSTDAcc_Account.OnExternalStartAdd += new RowEventHandler(rowCollectionControlSTDAcc_Account_OnExternalStartAdd);
            rowCollectionControlSTDAcc_Account.OnExternalCancelView += new RowEventHandler(rowCollectionControlSTDAcc_Account_OnExternalCancelView);
            rowCollectionControlSTDAcc_Account.OnExternalStartView += new RowEventHandler(rowCollectionControlSTDAcc_Account_OnExternalStartView);
            rowCollectionControlSTDAcc_Account.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlSTDAcc_Account_OnAfterRowCollectionSelection);
            
            
			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture,false,true,false,manager_.MultiLanguage_System));

            // OnEnd_Loading comes last so that Loaded turns true only after every step above has
            // finished. It runs while holding the monitor on this instance.
            lock (this)
            {
                OnEnd_Loading();
            }
		}
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
            return;
        }
		/// <summary>
		/// The label text is re-applied only when the interface is localized, which also overwrites
		/// any error message left there by a failed load. The inner grid always gets a fresh
		/// resource manager for this type and is localized with the same parameters.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDAcc_AccountControlOnTab));
			if (localizeParameters.LocalizeInterface)
			{
				
				resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
			}
			
			rowCollectionControlSTDAcc_Account.InterfaceResourceSet = resources ;
			rowCollectionControlSTDAcc_Account.Localize(localizeParameters);
			
		}   
      
      
      
        /// <summary>
        /// Each forwarder from here on passes the grid's own argument object unchanged to the
        /// matching base Rise_ method, so subscribers of this control see the same row and cancel
        /// data the grid raised.
        /// </summary>
        private void rowCollectionControlSTDAcc_Account_OnAfterAdd(object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }
        private void rowCollectionControlSTDAcc_Account_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }
        private void rowCollectionControlSTDAcc_Account_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }
        private void rowCollectionControlSTDAcc_Account_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlSTDAcc_Account_OnAfterSelection(object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }
        private void rowCollectionControlSTDAcc_Account_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }
        private void rowCollectionControlSTDAcc_Account_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }
        private void rowCollectionControlSTDAcc_Account_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }
        private void rowCollectionControlSTDAcc_Account_OnCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }
        private void rowCollectionControlSTDAcc_Account_OnCancelDelete(object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }
        private void rowCollectionControlSTDAcc_Account_OnCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }
        private void rowCollectionControlSTDAcc_Account_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlSTDAcc_Account_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlSTDAcc_Account_OnExternalCancelView(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlSTDAcc_Account_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlSTDAcc_Account_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlSTDAcc_Account_OnExternalStartView(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlSTDAcc_Account_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
        private void rowCollectionControlSTDAcc_Account_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender,e);
        }
        /// <summary>
        /// Relayed to the inner grid, which owns the row operation begun by its external-start
        /// events. FinishEdit and FinishDelete below follow the same pattern with the row or row
        /// info and the dialog result.
        /// </summary>
        public override void FinishAdd(BELLERIA.BLL.Document.IRow row, DialogResult result)
        {
            rowCollectionControlSTDAcc_Account.FinishAdd(row, result);
        }
        public override void FinishEdit(BELLERIA.BLL.Document.IRow row, DialogResult result)
        {
            rowCollectionControlSTDAcc_Account.FinishEdit(row, result);
        }
        public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, DialogResult result)
        {
            rowCollectionControlSTDAcc_Account.FinishDelete(rowinfo, result);
        }
        /// <summary>
        /// Replaces the rows shown by the inner grid only. The base's rowCollection_, which
        /// InitFDControls passed to the grid at load time, is not changed here.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            rowCollectionControlSTDAcc_Account.ChangeRowCollection(rowCollection);
        }
    }
}
