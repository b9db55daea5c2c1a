/*
 * A WinForms tab control that hosts one row-collection grid for the "FIELD" type and relays that
 * grid's events through its own base-class Rise_ methods. The constructor builds the child
 * controls, which show a loading label instead of the grid. ShowData then runs InitFDControls,
 * either on the caller's thread or through a BackgroundWorker that marshals back to the UI thread.
 * InitFDControls configures the grid and subscribes to its events, then calls OnEnd_Loading, which
 * swaps the label for the grid and sets loaded_. Because loaded_ is checked first, a later
 * ShowData call does nothing once loading has finished.
 */
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using System.ComponentModel;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    public class FIELDControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// The hosted grid. Finish*, ChangeRowCollection and doLocalize all hand their work to it.
        /// </summary>
        private RowCollectionControl rowCollectionControlFIELD;
        /// <summary>
        /// Shows the loading text until OnEnd_Loading hides it.
        /// </summary>
        private Label labelProcessInfo;

        /// <summary>
        /// Chains with a null manager, so the constructor takes the branch that disables the grid.
        /// </summary>
        public FIELDControlOnTab()
            : this(null, null)
        {

        }

        /// <summary>
        /// Created on the first unsynchronized ShowData call and kept, so later unsynchronized
        /// calls do not start a second worker.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Built in InitFDControls; its FileName is used as the settings file for this control and
        /// for the grid.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Set only in OnEnd_Loading. It makes ShowData a no-op once initialization has completed.
        /// </summary>
        private bool loaded_ = false;


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// documentControl_ is stored before InitializeComponent because InitFDControls later reads
        /// its Mode. If DesignMode is true and a manager is given, neither branch runs.
        /// </summary>
        public FIELDControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            :
            base(manager)
        {
            this.documentControl_ = documentControl;

            InitializeComponent();
            if (!DesignMode && manager != null)
            {
                this.rowCollectionControlFIELD.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                // Localizes with the interface flag true, so labelProcessInfo receives its
                // resource text here. The later call in InitFDControls passes false.
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                // With no manager, the grid is disabled but made visible directly, instead of
                // being revealed by OnEnd_Loading.
                rowCollectionControlFIELD.Enabled = false;
                rowCollectionControlFIELD.Visible = true;
            }
        }

        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Becomes true only after OnEnd_Loading has run on the UI thread.
        /// </summary>
        public bool Loaded { get { return this.loaded_; } }
       
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// With synchronized true, the grid is initialized before the call returns. Otherwise the
        /// work is queued to a worker and the call returns at once.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (this.loaded_) return;
            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();

                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread, which does not inherit the UI thread's culture; the
            // interface culture is set here, and once the control has a handle InitFDControls is
            // run on the UI thread that owns the controls.
            System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
            // Invoke blocks the worker thread until InitFDControls has finished on the thread that
            // owns the control.
            if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }

        public delegate void OnEndHandler();

        /// <summary>
        /// If called from a non-UI thread, it re-enters itself through Invoke, so the control
        /// changes below always run on the owning thread.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler mih = new OnEndHandler(OnEnd_Loading);
                Invoke(mih, new object[] { });
            }
            else
            {
                this.labelProcessInfo.Visible = false;

                rowCollectionControlFIELD.Visible = true;
                // Set only after the grid becomes visible, so Loaded reports true only once the
                // grid is shown.
                this.loaded_ = true;
                Refresh();

                // Raises item selection only when this control already has focus, so listeners see
                // it as the active row-collection control.
                if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// The order matters. typeName_ feeds the LayoutHelper, the layout file is assigned before
        /// the grid's Init, and Localize runs after the event handlers are attached.
        /// </summary>
        private void InitFDControls()
        {
            this.typeName_ = "FIELD";

            // The layout depends on the type name, the document mode, the manager's language code
            // and its layout path. A null documentControl_ or manager_ would throw here.
            this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, this.typeName_, this.documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            this.SettingsFile = layoutHelper_.FileName;

            // Replaces the value true set in InitializeComponent with the base class's setting.
            this.rowCollectionControlFIELD.ExternalRowEditor = base.ExternalRowEditor;
            this.rowCollectionControlFIELD.SettingsFile = layoutHelper_.FileName;
            this.rowCollectionControlFIELD.InterfaceResourceSet = new ComponentResourceManager(typeof(FIELDControlOnTab));

            ComponentResourceManager resources = new ComponentResourceManager(typeof(FIELDControlOnTab));

            // Passes the base-class collection, the read-only flag and the immediate-save flag to
            // the grid.
            this.rowCollectionControlFIELD.Init(this.guiManager_, this.rowCollection_, this.documentControl_, this.readOnly_, this.immediatelySave_);
            this.rowCollectionControlFIELD.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            this.rowCollectionControlFIELD.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELD_OnAfterSelection);
            this.rowCollectionControlFIELD.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELD_OnAfterAdd);
            this.rowCollectionControlFIELD.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlFIELD_OnAfterDelete);
            this.rowCollectionControlFIELD.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELD_OnAfterEdit);
            this.rowCollectionControlFIELD.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFIELD_OnBeforeAdd);
            this.rowCollectionControlFIELD.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFIELD_OnBeforeDelete);
            this.rowCollectionControlFIELD.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFIELD_OnBeforeEdit);
            this.rowCollectionControlFIELD.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELD_OnCancelAdd);
            this.rowCollectionControlFIELD.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELD_OnCancelDelete);
            this.rowCollectionControlFIELD.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELD_OnCancelEdit);
            this.rowCollectionControlFIELD.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELD_OnExternalCancelEdit);
            this.rowCollectionControlFIELD.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELD_OnExternalStartEdit);
            this.rowCollectionControlFIELD.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELD_OnExternalCancelAdd);
            this.rowCollectionControlFIELD.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELD_OnExternalStartAdd);
            this.rowCollectionControlFIELD.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELD_OnExternalCancelView);
            this.rowCollectionControlFIELD.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELD_OnExternalStartView);
            this.rowCollectionControlFIELD.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(rowCollectionControlFIELD_OnAfterRowCollectionSelection);
            this.rowCollectionControlFIELD.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(rowCollectionControlFIELD_OnItemSelect);

            this.rowCollectionControlFIELD.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.rowCollectionControlFIELD_OnLanguageChanged);
            
            // The interface flag is false here, since the constructor has already applied the
            // label resources. The manager's multi-language setting is passed through.
            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
            lock (this)
            {
                this.OnEnd_Loading();
            }
        }
        
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Every call hands a fresh resource manager and the parameters to the grid. The loading
        /// label is updated only when LocalizeInterface is set.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FIELDControlOnTab));

            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
            this.rowCollectionControlFIELD.InterfaceResourceSet = resources;
            this.rowCollectionControlFIELD.Localize(localizeParameters);
        }

        /// <summary>
        /// Handlers from here to the end of the event section only pass the grid's arguments on to
        /// the matching Rise_ method of the base class.
        /// </summary>
        private void rowCollectionControlFIELD_OnAfterAdd(object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlFIELD_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlFIELD_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlFIELD_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            // The sender is cast to IRowCollectionControl. Any other sender type makes the cast
            // throw InvalidCastException.
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFIELD_OnAfterSelection(object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlFIELD_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlFIELD_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlFIELD_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlFIELD_OnCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlFIELD_OnCancelDelete(object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlFIELD_OnCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        /// <summary>
        /// The external add, edit and view handlers also pass the grid itself, cast from sender, to
        /// the base class.
        /// </summary>
        private void rowCollectionControlFIELD_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFIELD_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFIELD_OnExternalCancelView(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFIELD_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFIELD_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFIELD_OnExternalStartView(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFIELD_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        private void rowCollectionControlFIELD_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Finish* calls are handed straight to the grid along with the dialog result.
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
        {
            this.rowCollectionControlFIELD.FinishAdd(row, result);
        }

        public override void FinishEdit(IRow row, DialogResult result)
        {
            this.rowCollectionControlFIELD.FinishEdit(row, result);
        }

        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
            this.rowCollectionControlFIELD.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Only the grid's collection is replaced. The rowCollection_ field used at Init is not
        /// changed by this method.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            this.rowCollectionControlFIELD.ChangeRowCollection(rowCollection);
        }

        /// <summary>
        /// Disposes components when it is present, then lets the base class dispose the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {       
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid starts hidden and the label starts with "Loading..." until OnEnd_Loading swaps
        /// them. Each ApplyResources call comes before the explicit property settings, so those
        /// settings take precedence. The grid is built with this.GUIObjectManager, which the base
        /// constructor has already supplied.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDControlOnTab));
            this.rowCollectionControlFIELD = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlFIELD
            // 
            resources.ApplyResources(this.rowCollectionControlFIELD, "rowCollectionControlFIELD");
            this.rowCollectionControlFIELD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlFIELD.ExternalRowEditor = true;
            this.rowCollectionControlFIELD.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlFIELD.Name = "rowCollectionControlFIELD";
            this.rowCollectionControlFIELD.RowLoadStyle = true;
            this.rowCollectionControlFIELD.ShowEditPanel = false;
            this.rowCollectionControlFIELD.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlFIELD.TabIndex = 1;
            this.rowCollectionControlFIELD.Visible = false;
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
            // FIELDControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlFIELD);
            this.Name = "FIELD";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
