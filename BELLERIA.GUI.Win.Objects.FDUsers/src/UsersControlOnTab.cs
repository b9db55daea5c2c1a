/*
 * A Windows Forms tab control that shows a users row collection in a child RowCollectionControl,
 * with a loading label in its place until setup finishes. ShowData runs InitFDControls either on
 * the calling thread or on a BackgroundWorker. InitFDControls builds a LayoutHelper, configures
 * the grid and subscribes to its events. It then calls OnEnd_Loading, which moves to the UI thread
 * to swap the label for the grid and set loaded_. The grid's events are passed on through the base
 * class Rise_ methods, and the Finish and ChangeRowCollection overrides hand calls down to the
 * grid.
 */
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources;
using BELLERIA.BLL.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.FDUsers
{
	/// <summary>
	/// Summary description for UsersControlOnTab.
	/// </summary>
    public class UsersControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Stays null until the first asynchronous ShowData call. It is set back to null only when
        /// the load fails, so a later call can try again.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Created in InitFDControls. Its FileName becomes the settings file for both this control
        /// and the grid.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// Parameterless delegate that OnEnd_Loading uses to call itself again through Invoke on
        /// the UI thread.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Set to true only in OnEnd_Loading, after the grid is shown, and never reset in this
        /// class.
        /// </summary>
        private bool loaded_ = false;
        /// <summary>
        /// The new modifier hides the base member, so callers that hold this type read loaded_
        /// instead.
        /// </summary>
        public new bool Loaded { get { return loaded_; } }

        public void ShowData()
        {
            // The parameterless overload always loads on the calling thread.
            ShowData(true);
        }

        public void ShowData(bool synchronized)
        {
            // Once the list has been shown, or while the background load runs, later calls do
            // nothing, so the data is built only once.
            if (loaded_ || (init_worker != null && init_worker.IsBusy)) return;

            // Synchronous path: InitFDControls runs here, and by the time it returns the grid is
            // visible.
            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // The worker is kept unless loading fails, so repeated asynchronous calls during
                // loading do not start a second load.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    // Returns at once; InitFDControls then runs on a thread-pool thread through
                    // init_worker_DoWork.
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Culture is a per-thread setting, so the worker thread takes the interface culture before
        /// it builds the grid. Resource lookups and formatting during setup then match the UI
        /// thread.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        /// <summary>
        /// Runs after DoWork ends. On success there is nothing left to do, because OnEnd_Loading
        /// has already shown the grid. On error, dropping the worker lets the next ShowData start a
        /// new one, and the exception goes to Application.OnThreadException.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                init_worker = null;
                Application.OnThreadException(e.Error);
            }
        }

        /// <summary>
        /// Called at the end of InitFDControls, which may be on the worker thread. There
        /// InvokeRequired is true, so the method calls itself again on the thread that owns the
        /// handle and waits for it. Only that second pass changes the controls.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                Invoke(d, new object[0]);
            }
            else
            {
                labelProcessInfo.Visible = false;
                rowCollectionControlUsers.Visible = true;

                loaded_ = true;
                Refresh();

                // Announces itself as the active item only when it has focus, so a tab that
                // finishes loading in the background does not take the selection.
                if (Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Passes a null manager and document control. The other constructor then shows the grid
        /// disabled and skips event wiring and localization.
        /// </summary>
        public UsersControlOnTab()
            : this(null, null)
        {
        }
        public UsersControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            // Stored before InitializeComponent because InitFDControls later reads its Mode when
            // building the layout.
            documentControl_ = documentControl;

            InitializeComponent();

            // Language-change forwarding and the first localization happen only at run time and
            // only with a manager.
            if ((!DesignMode) && (manager != null))
            {
                rowCollectionControlUsers.OnLanguageChanged += new LanguageChanged(rowControl_OnLanguageChanged); ;
                Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else
            {
                // Without a manager the grid cannot be initialized, so it is shown disabled and no
                // data is loaded.
                if (manager == null)
                {
                    rowCollectionControlUsers.Enabled = false;
                    rowCollectionControlUsers.Visible = true;
                }
            }
        }

        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Sets up the grid before it is first shown. The layout file name is assigned before Init
        /// is called, and the event handlers are attached after Init. The method ends in
        /// OnEnd_Loading, which reveals the grid.
        /// </summary>
        private void InitFDControls()
        {
            // Passed to LayoutHelper together with the document mode, language code and layout
            // path, and these together give the layout file name.
            typeName_ = "Users";

            // FormLayout - Objects.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            SettingsFile = layoutHelper_.FileName;

            // rowCollectionControlUsers.
            rowCollectionControlUsers.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlUsers.SettingsFile = layoutHelper_.FileName;
            // Gives the grid this control's resources so it can look up its interface texts.
            rowCollectionControlUsers.InterfaceResourceSet = new ComponentResourceManager(typeof(UsersControlOnTab));
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UsersControlOnTab));
            // The base class fields for the GUI manager, row collection, document control,
            // read-only flag and immediate-save flag are all handed to the grid.
            rowCollectionControlUsers.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

            ((IActiveItem)rowCollectionControlUsers).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            // Each grid event gets a handler below that raises the matching event of this control,
            // so listeners subscribe to this tab rather than to the inner grid.
            rowCollectionControlUsers.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlUsers_OnAfterSelection);
            rowCollectionControlUsers.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlUsers_OnAfterAdd);
            rowCollectionControlUsers.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlUsers_OnAfterDelete);
            rowCollectionControlUsers.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlUsers_OnAfterEdit);
            rowCollectionControlUsers.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlUsers_OnBeforeAdd);
            rowCollectionControlUsers.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlUsers_OnBeforeDelete);
            rowCollectionControlUsers.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlUsers_OnBeforeEdit);
            rowCollectionControlUsers.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlUsers_OnCancelAdd);
            rowCollectionControlUsers.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlUsers_OnCancelDelete);
            rowCollectionControlUsers.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlUsers_OnCancelEdit);
            rowCollectionControlUsers.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlUsers_OnExternalCancelEdit);
            rowCollectionControlUsers.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlUsers_OnExternalStartEdit);
            rowCollectionControlUsers.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlUsers_OnExternalCancelAdd);
            rowCollectionControlUsers.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlUsers_OnExternalStartAdd);
            rowCollectionControlUsers.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlUsers_OnExternalCancelView);
            rowCollectionControlUsers.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlUsers_OnExternalStartView);
            rowCollectionControlUsers.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlUsers_OnAfterRowCollectionSelection);



            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false,
                   true, false, manager_.MultiLanguage_System));


            // OnEnd_Loading runs while holding the monitor on this instance. When called from the
            // worker, the Invoke inside it blocks until the UI thread has finished.
            lock (this)
            {
                OnEnd_Loading();
            }

        }

        /// <summary>
        /// Passes the grid's item selection on as this control's own OnItemSelect.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// The label text is reapplied only when LocalizeInterface is set. The grid always receives
        /// a new resource manager and the same parameters, so its texts follow the language.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UsersControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }

            rowCollectionControlUsers.InterfaceResourceSet = resources;
            rowCollectionControlUsers.Localize(localizeParameters);
        }

        private void rowCollectionControlUsers_OnAfterAdd(object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlUsers_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlUsers_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlUsers_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            // The sender is cast to IRowCollectionControl so listeners know which grid raised the
            // event. A sender that is not one would throw InvalidCastException.
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlUsers_OnAfterSelection(object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlUsers_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlUsers_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlUsers_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlUsers_OnCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlUsers_OnCancelDelete(object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlUsers_OnCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlUsers_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            // The external start and cancel events carry the grid as sender, so a row editor
            // outside the grid can tell which collection it is working on.
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlUsers_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlUsers_OnExternalCancelView(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlUsers_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlUsers_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlUsers_OnExternalStartView(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlUsers_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        private void rowCollectionControlUsers_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Hands the outside editor's result for a new row to the grid, which finishes the pending
        /// add.
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
        {
            rowCollectionControlUsers.FinishAdd(row, result);
        }

        /// <summary>
        /// Same as FinishAdd, but for an edit of an existing row.
        /// </summary>
        public override void FinishEdit(IRow row, DialogResult result)
        {
            rowCollectionControlUsers.FinishEdit(row, result);
        }

        /// <summary>
        /// Passes the row info and result to the grid to finish a pending delete.
        /// </summary>
        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
            rowCollectionControlUsers.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Replaces the data shown in the grid only. The base rowCollection_ field is not assigned
        /// here.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            rowCollectionControlUsers.ChangeRowCollection(rowCollection);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UsersControlOnTab));
            this.rowCollectionControlUsers = new RowCollectionControl(GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlUsers
            // 
            resources.ApplyResources(this.rowCollectionControlUsers, "rowCollectionControlUsers");
            this.rowCollectionControlUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlUsers.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlUsers.Name = "rowCollectionControlUsers";
            this.rowCollectionControlUsers.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlUsers.TabIndex = 1;
            this.rowCollectionControlUsers.Visible = false;
            this.rowCollectionControlUsers.ShowEditPanel = false;
            this.rowCollectionControlUsers.ExternalRowEditor = true;
            this.rowCollectionControlUsers.RowLoadStyle = true;
            resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            this.labelProcessInfo.AutoSize = true; 
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
            this.labelProcessInfo.TabIndex = 3;
            this.labelProcessInfo.Text = "Loading...";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlUsers);
            this.Name = "Users";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Not assigned in this class, so while it stays null Dispose only calls the base method.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private RowCollectionControl rowCollectionControlUsers;
        private System.Windows.Forms.Label labelProcessInfo;

        /// <summary>
        /// Releases components when disposing, then lets the base class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


    }
}
