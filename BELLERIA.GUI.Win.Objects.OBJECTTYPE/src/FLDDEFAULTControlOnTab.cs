/*
 * Hosts one row-collection grid for the FLDDEFAULT type and shows a loading label until the grid
 * is set up, then passes the grid's events and finish calls through as its own. The constructor
 * only localizes and hooks language changes; the grid is set up later by ShowData. ShowData runs
 * InitFDControls either directly or from a background worker, and InitFDControls always marshals
 * itself onto the UI thread before it touches any control. InitFDControls builds the layout file
 * name, passes base-class state into the grid's Init, wires the event forwarders, localizes, and
 * ends with OnEnd_Loading, which swaps the label for the grid and sets Loaded.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;

using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.GUI;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.Resources;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	public class FLDDEFAULTControlOnTab: RowCollectionControlBase
	{
        #region Private Variables
        /// <summary>
        /// The grid that displays and edits the rows; this control only configures it and forwards
        /// its events. It starts hidden and is shown by OnEnd_Loading.
        /// </summary>
        private RowCollectionControl rowCollectionControlFLDDEFAULT;
        /// <summary>
        /// Shown while loading and hidden by OnEnd_Loading.
        /// </summary>
        private Label labelProcessInfo;
        private System.ComponentModel.IContainer components = null;
        #endregion
        /// <summary>
        /// Parameterless delegate used with Invoke to move OnEnd_Loading and InitFDControls onto
        /// the UI thread.
        /// </summary>
        public delegate void OnEndHandler();
        #region Constructors

        /// <summary>
        /// Passing a null manager makes the other constructor skip localization and show the grid
        /// disabled.
        /// </summary>
        public FLDDEFAULTControlOnTab():this(null, null)
		{
		}

        /// <summary>
        /// Created only on the first asynchronous ShowData and never reset, so further asynchronous
        /// calls before Loaded is true start no new work.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;

        /// <summary>
        /// Built in InitFDControls; its FileName becomes the settings file of both this control and
        /// the grid.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;

        public FLDDEFAULTControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl): base(manager)
        {
            // Kept because InitFDControls later reads its Mode for the layout and passes it to the
            // grid's Init.
            documentControl_ = documentControl;
            InitializeComponent();

            // With a manager, language changes from the grid are forwarded and the label is
            // localized right away; the grid itself waits for ShowData.
            if (!DesignMode && manager != null)
            {
                rowCollectionControlFLDDEFAULT.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.rowControl_OnLanguageChanged);
                this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                // Without a manager the grid is never initialized, so it is shown disabled instead
                // of staying hidden behind the loading label.
                this.rowCollectionControlFLDDEFAULT.Enabled = false;
                this.rowCollectionControlFLDDEFAULT.Visible = true;
            }
        }
        private void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }
        /// <summary>
        /// Set only by OnEnd_Loading; once true, ShowData returns at once.
        /// </summary>
        private bool loaded_ = false;
        public bool Loaded
        {
            get { return this.loaded_; }
        }

        public void ShowData()
        {
            this.ShowData(true);
        }

        /// <summary>
        /// With synchronized false the caller returns at once, but the loading still ends up on the
        /// UI thread because InitFDControls invokes itself there.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (this.loaded_)
                return;
            if (synchronized)
            {
                this.InitFDControls();
            }
            else
            {
                if (this.init_worker == null)
                {
                    this.init_worker = new System.ComponentModel.BackgroundWorker();
                    this.init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.init_worker_DoWork);
                    this.init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The worker thread gets the manager's interface culture for formatting and UI
            // resources before InitFDControls runs.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            
            // InitFDControls immediately invokes itself on the UI thread, so this worker blocks in
            // Invoke until loading is done.
            InitFDControls();
        }
        private void OnEnd_Loading()
        {
            // Invoke blocks the calling thread until the UI thread has run this method.
            if (this.InvokeRequired == true)
            {
                OnEndHandler d = new OnEndHandler(this.OnEnd_Loading);
                this.Invoke(d);
            }
            else
            {
                labelProcessInfo.Visible = false;
                this.rowCollectionControlFLDDEFAULT.Visible = true;
                this.loaded_ = true;
                this.Refresh();
                // The item-select is raised with this control as the active item only when it has
                // focus, so a focused tab that finishes loading still reports itself.
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
                

            }
        }

        private void InitFDControls()
        {
            // Re-enters on the UI thread through Invoke; the return keeps the calling thread from
            // running the body a second time.
            if (this.InvokeRequired)
            {
                this.Invoke(new OnEndHandler(this.InitFDControls));
                return;
            }
            // The type name, document mode, language system code and layouts path together give
            // the layout file name.
            typeName_ = "FLDDEFAULT";

            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode,
                manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            SettingsFile = layoutHelper_.FileName;
            // These grid properties are set before the grid's Init is called with the base-class
            // collection, document control, read-only and immediate-save flags.
            this.rowCollectionControlFLDDEFAULT.ExternalRowEditor = this.ExternalRowEditor;
            this.rowCollectionControlFLDDEFAULT.SettingsFile = this.layoutHelper_.FileName;
            this.rowCollectionControlFLDDEFAULT.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FLDDEFAULTControlOnTab));
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLDDEFAULTControlOnTab));

            this.rowCollectionControlFLDDEFAULT.Init(guiManager_,
                rowCollection_, documentControl_, readOnly_, immediatelySave_);
            // Handlers are added only after Init, so events the grid raises during Init are not
            // forwarded.
            this.rowCollectionControlFLDDEFAULT.OnItemSelect += new ActiveItemHandler(this.Piece_OnItemSelect);
            this.rowCollectionControlFLDDEFAULT.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFLDDEFAULT_OnAfterSelection);
            this.rowCollectionControlFLDDEFAULT.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFLDDEFAULT_OnAfterAdd);
            this.rowCollectionControlFLDDEFAULT.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(this.rowCollectionControlFLDDEFAULT_OnAfterDelete);
            this.rowCollectionControlFLDDEFAULT.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFLDDEFAULT_OnAfterEdit);
            this.rowCollectionControlFLDDEFAULT.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlFLDDEFAULT_OnBeforeAdd);
            this.rowCollectionControlFLDDEFAULT.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlFLDDEFAULT_OnBeforeDelete);
            this.rowCollectionControlFLDDEFAULT.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlFLDDEFAULT_OnBeforeEdit);
            this.rowCollectionControlFLDDEFAULT.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFLDDEFAULT_OnCancelAdd);
            this.rowCollectionControlFLDDEFAULT.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFLDDEFAULT_OnCancelDelete);
            this.rowCollectionControlFLDDEFAULT.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFLDDEFAULT_OnCancelEdit);
            this.rowCollectionControlFLDDEFAULT.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFLDDEFAULT_OnExternalCancelEdit);
            this.rowCollectionControlFLDDEFAULT.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFLDDEFAULT_OnExternalStartEdit);
            this.rowCollectionControlFLDDEFAULT.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFLDDEFAULT_OnExternalCancelAdd);
            this.rowCollectionControlFLDDEFAULT.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFLDDEFAULT_OnExternalStartAdd);
            this.rowCollectionControlFLDDEFAULT.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFLDDEFAULT_OnExternalCancelView);
            this.rowCollectionControlFLDDEFAULT.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFLDDEFAULT_OnExternalStartView);
            this.rowCollectionControlFLDDEFAULT.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(this.rowCollectionControlFLDDEFAULT_OnAfterRowCollectionSelection);
            this.rowCollectionControlFLDDEFAULT.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.rowCollectionControlFLDDEFAULT_OnItemSelect);
            this.rowCollectionControlFLDDEFAULT.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.rowCollectionControlFLDDEFAULT_OnLanguageChanged);

            // Localizes again now that the grid is initialized, this time passing the manager's
            // multi-language setting.
            this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false,
                manager_.MultiLanguage_System));

            // OnEnd_Loading runs while holding a lock on this instance.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Reports an item selected in the grid as selected in this control.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            this.Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Label text is reapplied only when LocalizeInterface is set; the grid always receives a
        /// new resource manager and is localized with the same parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLDDEFAULTControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
            this.rowCollectionControlFLDDEFAULT.InterfaceResourceSet = resources;
            this.rowCollectionControlFLDDEFAULT.Localize(localizeParameters);

        }
        #endregion

        #region Rowcollection changes rising
        /// <summary>
        /// Each handler in this region raises this control's event of the same name with the grid's
        /// argument unchanged.
        /// </summary>
        private void rowCollectionControlFLDDEFAULT_OnAfterAdd(object sender, RowEventArgument e)
        {
                Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlFLDDEFAULT_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
                Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlFLDDEFAULT_OnAfterEdit(object sender, RowEventArgument e)
        {
                Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlFLDDEFAULT_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
                // The sender is cast to IRowCollectionControl; a sender of another type would
                // throw InvalidCastException.
                Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFLDDEFAULT_OnAfterSelection(object sender, RowEventArgument e)
        {
                Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlFLDDEFAULT_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
                Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlFLDDEFAULT_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
                Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlFLDDEFAULT_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
                Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlFLDDEFAULT_OnCancelAdd(object sender, RowEventArgument e)
        {
                Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlFLDDEFAULT_OnCancelDelete(object sender, RowEventArgument e)
        {
                Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlFLDDEFAULT_OnCancelEdit(object sender, RowEventArgument e)
        {
                Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlFLDDEFAULT_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
                // The external start and cancel forwarders also cast the sender to
                // IRowCollectionControl, so listeners get the grid, not this control.
                Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFLDDEFAULT_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
                Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFLDDEFAULT_OnExternalCancelView(object sender, RowEventArgument e)
        {
                Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFLDDEFAULT_OnExternalStartAdd(object sender, RowEventArgument e)
        {
                Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFLDDEFAULT_OnExternalStartEdit(object sender, RowEventArgument e)
        {
                Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFLDDEFAULT_OnExternalStartView(object sender, RowEventArgument e)
        {
                Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFLDDEFAULT_OnItemSelect(object sender, ActiveItemArgument e)
        {
                Rise_OnItemSelect(e);
        }

        private void rowCollectionControlFLDDEFAULT_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
                Rise_OnLanguageChanged(sender, e);
        }
        #endregion

        #region IRowCollectionControl Members

        /// <summary>
        /// The grid uses an external row editor, so the editor's dialog result for an add comes
        /// back through here to the grid.
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
              {
                this.rowCollectionControlFLDDEFAULT.FinishAdd(row, result);
              }

        /// <summary>
        /// Passes the external editor's dialog result for an edit to the grid.
        /// </summary>
        public override void FinishEdit(IRow row, DialogResult result)
              {
                this.rowCollectionControlFLDDEFAULT.FinishEdit(row, result);
              }

        /// <summary>
        /// Passes the dialog result for a delete, identified by row info, to the grid.
        /// </summary>
        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
              {
                this.rowCollectionControlFLDDEFAULT.FinishDelete(rowinfo, result);
              }

        /// <summary>
        /// Only the grid's collection changes here; the rowCollection_ field given to Init is left
        /// as it was.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            this.rowCollectionControlFLDDEFAULT.ChangeRowCollection(rowCollection);
        }

        #endregion

        #region Code generated by Compiler

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // When disposing, the components container is disposed; the child controls are
            // disposed by the base class.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// Builds the grid with the GUI object manager, hidden, with an external row editor and no
        /// edit panel, plus a "Loading..." label; the label is added first, so it sits in front of
        /// the docked grid.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLDDEFAULTControlOnTab));
            this.rowCollectionControlFLDDEFAULT = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlFLDDEFAULT
            // 
            resources.ApplyResources(this.rowCollectionControlFLDDEFAULT, "rowCollectionControlFLDDEFAULT");
            this.rowCollectionControlFLDDEFAULT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlFLDDEFAULT.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlFLDDEFAULT.Name = "rowCollectionControlFLDDEFAULT";
            this.rowCollectionControlFLDDEFAULT.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlFLDDEFAULT.TabIndex = 1;
            this.rowCollectionControlFLDDEFAULT.Visible = false;
            this.rowCollectionControlFLDDEFAULT.ShowEditPanel = false;
            this.rowCollectionControlFLDDEFAULT.ExternalRowEditor = true;
            this.rowCollectionControlFLDDEFAULT.RowLoadStyle = true;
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
            // FLDDEFAULTControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlFLDDEFAULT);
            this.Name = "FLDDEFAULT";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
