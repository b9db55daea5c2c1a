/*
 * Hosts a single RowCollectionControl for "ModeStructField" rows on a tab, loads it on demand and
 * relays its events and commands. ShowData either calls InitFDControls directly or starts a
 * BackgroundWorker whose DoWork sets the culture and then marshals InitFDControls onto the UI
 * thread with Invoke. InitFDControls builds a LayoutHelper from the document mode, language code
 * and layouts path, and passes that settings file and the base class's state into the inner grid.
 * It then subscribes the grid's events, localizes, and ends in OnEnd_Loading, which swaps the
 * "Loading..." label for the grid and sets loaded_. Grid events are re-raised through the base
 * class's Rise_ methods, and the Finish* and ChangeRowCollection overrides pass calls down to the
 * grid.
 */
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common;


using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    /// <summary>
    /// Reads state held by RowCollectionControlBase (manager_, guiManager_, rowCollection_,
    /// documentControl_, readOnly_, immediatelySave_, typeName_), so those must be set before a
    /// load starts.
    /// </summary>
    public class ModeStructFieldControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Created hidden in InitializeComponent and made visible only by OnEnd_Loading, or by the
        /// constructor when there is no manager.
        /// </summary>
        private RowCollectionControl rowCollectionControlModeStructField;
        /// <summary>
        /// Shows "Loading..." until the load ends, and the exception message if the background load
        /// fails.
        /// </summary>
        private System.Windows.Forms.Label labelProcessInfo;
        /// <summary>
        /// Parameterless delegate used with Invoke to run InitFDControls and OnEnd_Loading on the
        /// UI thread.
        /// </summary>
        public delegate void OnEndHandler();
        /// <summary>
        /// Created on an asynchronous ShowData call; cleared when loading fails so a later call retries.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;
        /// <summary>
        /// Built in InitFDControls; its FileName becomes the settings file of both this control and
        /// the inner grid.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Set only in OnEnd_Loading and never reset here, so a control loads at most once.
        /// </summary>
        private bool loaded_ = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Passes a null manager, which sends the constructor down its disabled-grid branch.
        /// </summary>
        public ModeStructFieldControlOnTab() : this(null, null) { }        
                
        /// <summary>
        /// documentControl_ is assigned before InitializeComponent, and the base constructor runs
        /// first, so InitializeComponent can read base.GUIObjectManager.
        /// </summary>
        public ModeStructFieldControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager)
        {
            documentControl_ = documentControl;
            InitializeComponent();
                        
            if (!DesignMode && manager != null)
            {
                rowCollectionControlModeStructField.OnLanguageChanged += new GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                // Localizes with the application's current culture at construction, before any
                // data is loaded.
                Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));                
            }
            else if (manager == null)
            {
                // Without a manager no load can run, so the grid is shown disabled instead of
                // staying hidden behind the label.
                rowCollectionControlModeStructField.Enabled = false;
                rowCollectionControlModeStructField.Visible = true;
            }
        }

        private void rowControl_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        

        /// <summary>
        /// True once OnEnd_Loading has run after a successful InitFDControls.
        /// </summary>
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }

        //Public
        public void ShowData()
        {
            // Defaults to the synchronous path.
            ShowData(true);
        }

        /// <summary>
        /// Returns at once after a finished load; a failed synchronous load leaves loaded_ false,
        /// so a later call tries again.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_) return;

            // Runs the whole initialization on the calling thread before returning.
            if (synchronized)
            {
                this.InitFDControls();
            }
            else
            {                
                // At most one worker exists at a time, so repeated asynchronous calls while
                // loading start no second load.
                if (init_worker == null)
                {
                    init_worker = new System.ComponentModel.BackgroundWorker();
                    init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    // DoWork runs on a pool thread; RunWorkerCompleted is raised through the
                    // synchronization context that was current when RunWorkerAsync was called.
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Sets the interface culture on the worker thread, then hands the control setup to the UI
        /// thread.
        /// </summary>
        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Worker threads run in their own culture, so the interface culture is set here; the
            // controls themselves are initialized on the UI thread once the control has a window.
            Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;

            // Invoke blocks the worker until InitFDControls returns, and an exception thrown there
            // comes back through Invoke into DoWork, which is how it reaches e.Error.
            if (InvokeRequired)
                Invoke(new OnEndHandler(InitFDControls));
            else
                InitFDControls();
        }        

        /// <summary>
        /// On success the worker is kept, and loaded_ already stops further loads.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                labelProcessInfo.Text = e.Error.Message;
                // Dropping the worker lets the next asynchronous ShowData start a fresh one.
                init_worker = null;
            }
        }

        /// <summary>
        /// Calls itself again through Invoke when reached off the UI thread, so the visibility and
        /// flag changes below always happen on the UI thread.
        /// </summary>
        private void OnEnd_Loading()
        {            
            if (InvokeRequired)
            {
                OnEndHandler c = new OnEndHandler(OnEnd_Loading);
                Invoke(c, new object[0]);
            }
            else
            {
                labelProcessInfo.Visible = false;
                rowCollectionControlModeStructField.Visible = true;
                // Set only after the grid is visible, so Loaded never reports true while the label
                // is still shown.
                loaded_ = true;
                this.Refresh();

                // Reports this control as the active item only if it already has focus, so a tab
                // loaded in the background does not take over the selection.
                if (this.Focused) this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// The order matters: the layout helper must exist before its FileName is read, and the
        /// grid is initialized before its handlers are attached, so events raised during Init are
        /// not forwarded.
        /// </summary>
        private void InitFDControls()
        {
            // typeName_ is the layout key that LayoutHelper combines with the document mode, the
            // language code and the layouts path.
            typeName_ = "ModeStructField";

            // Needs non-null documentControl_ and manager_, so it cannot run on an instance built
            // with the parameterless constructor.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);          
            this.SettingsFile = layoutHelper_.FileName;

            //Params
            rowCollectionControlModeStructField.ExternalRowEditor = this.ExternalRowEditor;
            rowCollectionControlModeStructField.SettingsFile = this.layoutHelper_.FileName;
            // The grid takes its interface texts from this control's resources.
            rowCollectionControlModeStructField.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(ModeStructFieldControlOnTab));
            //Interface languaje
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModeStructFieldControlOnTab));
            
            //Controles
            rowCollectionControlModeStructField.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
            
            
            // Re-raises the grid's item selection as this control's own.
            rowCollectionControlModeStructField.OnItemSelect += new ActiveItemHandler(this.Piece_OnItemSelect);        

            this.rowCollectionControlModeStructField.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlModeStructField_OnAfterSelection);
            this.rowCollectionControlModeStructField.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlModeStructField_OnAfterAdd);
            this.rowCollectionControlModeStructField.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlModeStructField_OnAfterDelete);
            this.rowCollectionControlModeStructField.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlModeStructField_OnAfterEdit);
            this.rowCollectionControlModeStructField.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlModeStructField_OnBeforeAdd);
            this.rowCollectionControlModeStructField.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlModeStructField_OnBeforeDelete);
            this.rowCollectionControlModeStructField.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlModeStructField_OnBeforeEdit);
            this.rowCollectionControlModeStructField.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlModeStructField_OnCancelAdd);
            this.rowCollectionControlModeStructField.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlModeStructField_OnCancelDelete);
            this.rowCollectionControlModeStructField.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlModeStructField_OnCancelEdit);
            this.rowCollectionControlModeStructField.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlModeStructField_OnExternalCancelEdit);
            this.rowCollectionControlModeStructField.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlModeStructField_OnExternalStartEdit);
            this.rowCollectionControlModeStructField.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlModeStructField_OnExternalCancelAdd);
            this.rowCollectionControlModeStructField.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlModeStructField_OnExternalStartAdd);
            this.rowCollectionControlModeStructField.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlModeStructField_OnExternalCancelView);
            this.rowCollectionControlModeStructField.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlModeStructField_OnExternalStartView);

            rowCollectionControlModeStructField.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlModeStructField_OnAfterRowCollectionSelection);
            rowCollectionControlModeStructField.OnItemSelect += new ActiveItemHandler(rowCollectionControlModeStructField_OnItemSelect);
            rowCollectionControlModeStructField.OnLanguageChanged += new LanguageChanged(rowCollectionControlModeStructField_OnLanguageChanged);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            // OnEnd_Loading runs inside a lock on this instance.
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
        /// Label text is reloaded only when the interface is being localized, while the grid always
        /// gets the resource set and the same parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModeStructFieldControlOnTab));

            //Localize labels
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");                
            }

            //Localize controls
            rowCollectionControlModeStructField.InterfaceResourceSet = resources;
            rowCollectionControlModeStructField.Localize(localizeParameters);            
        }
        #region OnAfterAdd
        //OnAfterAdd
        private void rowCollectionControlModeStructField_OnAfterAdd(object sender, RowEventArgument e)
        {
            // Completed operations are passed up with the grid's argument unchanged; the grid
            // itself is not named as the source.
            Rise_OnAfterAdd(e);
        }
        #endregion

        #region OnAfterDelete
        //OnAfterDelete
        private void rowCollectionControlModeStructField_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }
        #endregion

        #region OnAfterEdit
        //OnAfterEdit
        private void rowCollectionControlModeStructField_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }
        #endregion
        
        #region OnAfterRowCollectionSelection
        //OnAfterRowCollectionSelection
        private void rowCollectionControlModeStructField_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            // Passes the grid, not this control, as the source; the cast throws if the sender is
            // not an IRowCollectionControl.
            this.Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }
        #endregion

        #region OnAfterSelection
        //OnAfterSelection
        private void rowCollectionControlModeStructField_OnAfterSelection(object sender, GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }
        #endregion
        #region OnBeforeAdd
        //OnBeforeAdd
        private void rowCollectionControlModeStructField_OnBeforeAdd(object sender, GUIEvents.RowCancelEventArgument e)
        {
            // Forwards the same cancel argument, so listeners of this control see the argument the
            // grid raised.
            Rise_OnBeforeAdd(e);
        }
        #endregion

        #region OnBeforeDelete
        //OnBeforeDelete
        private void rowCollectionControlModeStructField_OnBeforeDelete(object sender, GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }
        #endregion

        #region OnBeforeEdit
        //OnBeforeEdit
        private void rowCollectionControlModeStructField_OnBeforeEdit(object sender, GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }
        #endregion

        #region OnCancelAdd
        //OnCancelAdd
        private void rowCollectionControlModeStructField_OnCancelAdd(object sender, GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }
        #endregion

        #region OnCancelDelete
        //OnCancelDelete
        private void rowCollectionControlModeStructField_OnCancelDelete(object sender, GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }
        #endregion

        #region OnCancelEdit
        //OnCancelEdit
        private void rowCollectionControlModeStructField_OnCancelEdit(object sender, GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }
        #endregion

        #region OnExternalCancelAdd
        //OnExternalCancelAdd
        private void rowCollectionControlModeStructField_OnExternalCancelAdd(object sender, GUIEvents.RowEventArgument e)
        {
            // External-editor notifications name the inner grid as the source, so listeners must
            // answer through this control's Finish* methods, which pass the result back to the
            // grid.
            this.Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }
        #endregion

        #region OnExternalCancelEdit
        //OnExternalCancelEdit
        private void rowCollectionControlModeStructField_OnExternalCancelEdit(object sender, GUIEvents.RowEventArgument e)
        {
            this.Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }
        #endregion

        #region OnExternalCancelView
        /// <summary>
        /// Same forwarding as the other external events, for the view action.
        /// </summary>
        private void rowCollectionControlModeStructField_OnExternalCancelView(object sender, RowEventArgument e)
        {
            this.Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }
        #endregion

        #region OnExternalStartAdd
        //OnExternalStartAdd
        private void rowCollectionControlModeStructField_OnExternalStartAdd(object sender, GUIEvents.RowEventArgument e)
        {
            this.Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }
        #endregion

        #region OnExternalStartEdit
        //OnExternalStartEdit
        private void rowCollectionControlModeStructField_OnExternalStartEdit(object sender, GUIEvents.RowEventArgument e)
        {
            this.Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }
        #endregion

        #region OnExternalStartView
        private void rowCollectionControlModeStructField_OnExternalStartView(object sender, RowEventArgument e)
        {
            this.Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }
        #endregion

        #region OnItemSelect
        /// <summary>
        /// Re-raises the grid's item selection through Rise_OnItemSelect with the grid's argument.
        /// </summary>
        private void rowCollectionControlModeStructField_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Passes the original sender up, so listeners see the grid as the source of the language
        /// change.
        /// </summary>
        private void rowCollectionControlModeStructField_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Returns the outcome of an externally edited add to the grid, which owns the row
        /// collection display.
        /// </summary>
        public override void FinishAdd(BELLERIA.BLL.Document.IRow row, DialogResult result)
        {
            this.rowCollectionControlModeStructField.FinishAdd(row, result);
        }
        public override void FinishEdit(BELLERIA.BLL.Document.IRow row, DialogResult result)
        {
            this.rowCollectionControlModeStructField.FinishEdit(row, result);
        }
        /// <summary>
        /// Deletes are completed with an IRowInfo rather than an IRow, matching the grid's delete
        /// event argument.
        /// </summary>
        public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, DialogResult result)
        {
            this.rowCollectionControlModeStructField.FinishDelete(rowinfo, result);
        }
        /// <summary>
        /// Only the grid's collection is replaced; rowCollection_ in the base class is left
        /// unchanged.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            this.rowCollectionControlModeStructField.ChangeRowCollection(rowCollection);
        }
        #endregion

        #region C?digo generado por el Diseador de Windows Forms

        /// <summary> 
        /// Limpiar los recursos que se est?n utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only components is disposed here; child controls are released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

                
        /// <summary>
        /// Builds the grid hidden with its edit panel off and docked to fill the control, plus a
        /// "Loading..." label that is added first so it sits in front of the grid. The name set at
        /// the end is "ModeStructField", not the class name.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModeStructFieldControlOnTab));
            this.rowCollectionControlModeStructField = new BELLERIA.GUI.Win.RowCollectionControl(base.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlModeStructField
            // 
            resources.ApplyResources(this.rowCollectionControlModeStructField, "rowCollectionControlModeStructField");
            this.rowCollectionControlModeStructField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlModeStructField.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlModeStructField.Name = "rowCollectionControlModeStructField";
            this.rowCollectionControlModeStructField.ShowEditPanel = false;
            this.rowCollectionControlModeStructField.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlModeStructField.TabIndex = 1;
            this.rowCollectionControlModeStructField.Visible = false;
            this.rowCollectionControlModeStructField.ExternalRowEditor = true;
            this.rowCollectionControlModeStructField.RowLoadStyle = true;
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
            // ModeStructFieldControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlModeStructField);
            this.Name = "ModeStructField";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
