/*
 * A tab page that wraps one RowCollectionControl grid, shows a loading label until the grid is
 * initialised, and then relays the grid's events upward through the base class's Rise_ methods.
 * The constructor only localises the page and hooks the language event. The real set-up happens in
 * InitFDControls, which ShowData runs either directly or from a BackgroundWorker that marshals it
 * back to the control's thread. InitFDControls builds the layout helper, passes the base class's
 * state into the grid and subscribes the handlers. It ends in OnEnd_Loading, which swaps the label
 * for the grid and sets loaded_, so later ShowData calls do nothing.
 */
#region using

using System.Drawing;
using System.Windows.Forms;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

#endregion

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	/// Most public behaviour is delegated to the inner grid; the state it is initialised with
	/// (manager, row collection, read-only and immediate-save flags, external editor) comes from
	/// fields held by RowCollectionControlBase.
	/// </summary>
	public class OBJECTMODEControlOnTab : RowCollectionControlBase
	{
        /// <summary>
        /// Starts hidden (the designer sets Visible false) and becomes visible in OnEnd_Loading, or
        /// at once but disabled when no manager is given.
        /// </summary>
        private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlOBJECTMODE;
        /// <summary>
        /// Shows the designer's "Loading..." text until loading ends; after a failed asynchronous
        /// load it shows the exception message instead and stays visible.
        /// </summary>
        private System.Windows.Forms.Label labelProcessInfo;

        #region Constructors
        /// <summary>
        /// Passes null for both manager and document control, so the constructor takes the branch
        /// that disables the grid and does no localisation.
        /// </summary>
        public OBJECTMODEControlOnTab()
            : this(null, null)
        {
        }

        /// <summary>
        /// Created on the first ShowData(false) call; reset to null only in the completion handler
        /// when the work failed, which lets a later call start a new attempt.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;
        /// <summary>
        /// Built in InitFDControls; its FileName becomes the settings file of both this control and
        /// the inner grid.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Set only in OnEnd_Loading, on the control's thread; ShowData returns at once when it is
        /// true.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// base(manager) runs before this body, so the manager is already stored when
        /// InitializeComponent creates the grid; with a manager outside design mode the page is
        /// localised here, and the grid itself is localised again by InitFDControls.
        /// </summary>
        public OBJECTMODEControlOnTab(BELLERIA.GUI.Win.IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            this.documentControl_ = documentControl;
            InitializeComponent();

            // When a manager is given but DesignMode is true, neither branch runs and the grid
            // stays hidden and enabled.
            if (!this.DesignMode && manager != null)
            {
                this.rowCollectionControlOBJECTMODE.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.rowControl_OnLanguageChanged);
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                this.rowCollectionControlOBJECTMODE.Enabled = false;
                this.rowCollectionControlOBJECTMODE.Visible = true;
            }
        }	
        #endregion
        
        /// <summary>
        /// Subscribed in the constructor; InitFDControls later subscribes
        /// rowCollectionControlOBJECTMODE_OnLanguageChanged to the same event, so after loading
        /// each change from the grid is raised by both handlers.
        /// </summary>
        private void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Becomes true only after OnEnd_Loading has run; a failed load leaves it false.
        /// </summary>
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }

        /// <summary>
        /// Loads on the calling thread; it should be called from the thread that owns the control.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// With synchronized true, InitFDControls runs on the caller's thread before this returns;
        /// with false, the call returns at once and the grid appears when the worker's init
        /// finishes.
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
                // The worker is created at most once and cleared only when a load fails. Repeated
                // asynchronous calls therefore start no second load, even after the first has finished.
                if (init_worker == null)
                {
                    init_worker = new System.ComponentModel.BackgroundWorker();
                    init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    // DoWork runs on a thread-pool thread; RunWorkerCompleted is raised on the
                    // synchronisation context of the thread that called RunWorkerAsync, which is
                    // the UI thread when ShowData is called from it.
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// A BackgroundWorker thread starts with the default culture, not the UI thread's. The
        /// interface culture is copied onto it first; once the control has a handle, the init itself
        /// runs on the control's thread.
        /// </summary>
        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            // Invoke blocks the worker until InitFDControls returns, and an exception thrown there
            // is rethrown on the worker, so it ends up in e.Error of the completion handler.
            if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls));
            else InitFDControls();
        }

        /// <summary>
        /// Only failures are handled: the worker is dropped so ShowData(false) may try again, and
        /// the message replaces the loading text because OnEnd_Loading, which would hide the label,
        /// did not run.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                init_worker = null;
                this.labelProcessInfo.Text = e.Error.Message;
            }
        }

        /// <summary>
        /// Matches the parameterless void methods passed to Invoke, namely InitFDControls and
        /// OnEnd_Loading.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// The final UI changes are marshalled to the control's thread when called from another
        /// thread. Invoke is synchronous, so the worker waits until the
        /// label is hidden and loaded_ is set.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler c = new OnEndHandler(OnEnd_Loading);
                Invoke(c);
            }
            else
            {
                this.labelProcessInfo.Visible = false;
                this.rowCollectionControlOBJECTMODE.Visible = true;
                // Set before Refresh and the item-select event, so handlers reacting to them
                // already see Loaded as true.
                loaded_ = true;
                this.Refresh();
                // A page that already has focus while loading announces itself as the active
                // row-collection control only now, once the grid can be used.
                if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Runs once per successful load because ShowData checks loaded_; the base-class fields it
        /// reads must be assigned before ShowData is called.
        /// </summary>
        private void InitFDControls()
        {
            // Must be set before the LayoutHelper is built, since the type name is one of its
            // inputs.
            this.typeName_ = "OBJECTMODE";

            // The layout file is chosen from the grid layout type, the type name, the document
            // control's mode, the manager's language code and the session's layouts path, so two
            // pages differing in any of these use different settings files.
            this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, this.typeName_, this.documentControl_.Mode, base.manager_.LanguageSystemCode, base.manager_.SessionInfo.PathLayouts);
            base.SettingsFile = this.layoutHelper_.FileName;

            // Replaces the value true set by the designer with whatever the base class holds.
            this.rowCollectionControlOBJECTMODE.ExternalRowEditor = base.ExternalRowEditor;
            this.rowCollectionControlOBJECTMODE.SettingsFile = this.layoutHelper_.FileName;

            this.rowCollectionControlOBJECTMODE.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.OBJECTMODEControlOnTab));

            System.ComponentModel.ComponentResourceManager interfaceResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(OBJECTMODEControlOnTab));
            // The grid receives the row collection and the read-only and immediate-save flags as
            // they are at this moment; later changes to these base fields are not seen by it
            // unless passed on separately, as ChangeRowCollection does.
            this.rowCollectionControlOBJECTMODE.Init(this.guiManager_, this.rowCollection_, this.documentControl_, this.readOnly_, this.immediatelySave_);
            // Together with rowCollectionControlOBJECTMODE_OnItemSelect, subscribed below, this
            // gives the grid's OnItemSelect two handlers that both call Rise_OnItemSelect.
            this.rowCollectionControlOBJECTMODE.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);
            this.rowCollectionControlOBJECTMODE.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlOBJECTMODE_OnAfterSelection);
            this.rowCollectionControlOBJECTMODE.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlOBJECTMODE_OnAfterAdd);
            this.rowCollectionControlOBJECTMODE.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(this.rowCollectionControlOBJECTMODE_OnAfterDelete);
            this.rowCollectionControlOBJECTMODE.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlOBJECTMODE_OnAfterEdit);
            this.rowCollectionControlOBJECTMODE.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlOBJECTMODE_OnBeforeAdd);
            this.rowCollectionControlOBJECTMODE.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlOBJECTMODE_OnBeforeDelete);
            this.rowCollectionControlOBJECTMODE.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlOBJECTMODE_OnBeforeEdit);
            this.rowCollectionControlOBJECTMODE.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlOBJECTMODE_OnCancelAdd);
            this.rowCollectionControlOBJECTMODE.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlOBJECTMODE_OnCancelDelete);
            this.rowCollectionControlOBJECTMODE.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlOBJECTMODE_OnCancelEdit);
            this.rowCollectionControlOBJECTMODE.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlOBJECTMODE_OnExternalCancelEdit);
            this.rowCollectionControlOBJECTMODE.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlOBJECTMODE_OnExternalStartEdit);
            this.rowCollectionControlOBJECTMODE.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlOBJECTMODE_OnExternalCancelAdd);
            this.rowCollectionControlOBJECTMODE.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlOBJECTMODE_OnExternalStartAdd);
            this.rowCollectionControlOBJECTMODE.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlOBJECTMODE_OnExternalCancelView);
            this.rowCollectionControlOBJECTMODE.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlOBJECTMODE_OnExternalStartView);
            this.rowCollectionControlOBJECTMODE.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(this.rowCollectionControlOBJECTMODE_OnAfterRowCollectionSelection);
            this.rowCollectionControlOBJECTMODE.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.rowCollectionControlOBJECTMODE_OnItemSelect);
            this.rowCollectionControlOBJECTMODE.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.rowCollectionControlOBJECTMODE_OnLanguageChanged);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            // Holds this instance's monitor while the label is hidden and loaded_ is set;
            // OnEnd_Loading marshals to the control's thread itself when needed.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Relays the grid's active-item notification unchanged to listeners of this page.
        /// </summary>
        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            base.Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Label texts are reapplied only when LocalizeInterface is set, while the resource set and
        /// the localise call are always passed to the grid with the same parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters) 
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.OBJECTMODEControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }

			this.rowCollectionControlOBJECTMODE.InterfaceResourceSet    = resources;

            this.rowCollectionControlOBJECTMODE.Localize(localizeParameters);
        }

        #region Forwarding events
        /// <summary>
        /// Each handler in this region raises the matching base event with the grid's argument
        /// unchanged, so cancel flags set by listeners on Before events reach the grid through the
        /// same object.
        /// </summary>
        private void rowCollectionControlOBJECTMODE_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            this.Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlOBJECTMODE_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
        {
            this.Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlOBJECTMODE_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            this.Rise_OnAfterEdit(e);
        }

        /// <summary>
        /// The sender is cast to IRowCollectionControl; any sender that does not implement it makes
        /// the cast throw InvalidCastException.
        /// </summary>
        private void rowCollectionControlOBJECTMODE_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
        {
            this.Rise_OnAfterRowCollectionSelection((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlOBJECTMODE_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            this.Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlOBJECTMODE_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            this.Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlOBJECTMODE_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            this.Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlOBJECTMODE_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            this.Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlOBJECTMODE_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            this.Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlOBJECTMODE_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            this.Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlOBJECTMODE_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            this.Rise_OnCancelEdit(e);
        }

        /// <summary>
        /// The External handlers pass the grid, not this page, as the source control along with the
        /// row argument.
        /// </summary>
        private void rowCollectionControlOBJECTMODE_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            this.Rise_OnExternalCancelAdd((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlOBJECTMODE_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            this.Rise_OnExternalCancelEdit((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlOBJECTMODE_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            this.Rise_OnExternalCancelView((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlOBJECTMODE_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            this.Rise_OnExternalStartAdd((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlOBJECTMODE_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            this.Rise_OnExternalStartEdit((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlOBJECTMODE_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            this.Rise_OnExternalStartView((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlOBJECTMODE_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            this.Rise_OnItemSelect(e);
        }

        private void rowCollectionControlOBJECTMODE_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }
        #endregion

        #region Base class implementation
        /// <summary>
        /// The Finish overrides hand the row and dialog result straight to the grid; this page
        /// keeps no row state of its own.
        /// </summary>
        public override void FinishAdd(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
        {
            this.rowCollectionControlOBJECTMODE.FinishAdd(row, result);
        }

        public override void FinishEdit(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
        {
            this.rowCollectionControlOBJECTMODE.FinishEdit(row, result);
        }

        public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
        {
            this.rowCollectionControlOBJECTMODE.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Only the grid receives the new collection; this override does not call the base
        /// implementation.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            this.rowCollectionControlOBJECTMODE.ChangeRowCollection(rowCollection);
        }
        #endregion

        /// <summary>
        /// Never assigned in the code shown, so Dispose skips it; the child controls are disposed
        /// by base.Dispose through the Controls collection.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.OBJECTMODEControlOnTab));
            this.rowCollectionControlOBJECTMODE = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlOBJECTMODE
            // 
            resources.ApplyResources(this.rowCollectionControlOBJECTMODE, "rowCollectionControlOBJECTMODE");
            this.rowCollectionControlOBJECTMODE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlOBJECTMODE.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlOBJECTMODE.Name = "rowCollectionControlOBJECTMODE";
            this.rowCollectionControlOBJECTMODE.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlOBJECTMODE.TabIndex = 1;
            this.rowCollectionControlOBJECTMODE.Visible = false;
            this.rowCollectionControlOBJECTMODE.ShowEditPanel = false;
            this.rowCollectionControlOBJECTMODE.ExternalRowEditor = true;
            this.rowCollectionControlOBJECTMODE.RowLoadStyle = true;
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
            // OBJECTMODEControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlOBJECTMODE);
            this.Name = "OBJECTMODE";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
	}
}
