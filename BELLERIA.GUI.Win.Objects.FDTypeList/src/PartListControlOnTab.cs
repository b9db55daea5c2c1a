/*
 * Hosts a row-collection grid for the part list on a tab and shows a loading label until that grid
 * is set up. ShowData runs the setup either directly on the calling thread or through a
 * BackgroundWorker that marshals the same setup back onto the UI thread. Either way,
 * InitFDControls builds the layout settings file, initialises the grid with the base class's row
 * collection and flags, and subscribes to the grid's events. Grid events are forwarded unchanged
 * through the matching Rise_ methods of RowCollectionControlBase, and the Finish and
 * ChangeRowCollection overrides pass calls down to the grid. Loaded turns true once OnEnd_Loading
 * has swapped the label for the grid.
 */
using BELLERIA.GUI.GUIEvents;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common.ObjectRights;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
	public class PartListControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// The inner grid holding the rows. InitializeComponent creates it hidden, and it is shown
        /// only by OnEnd_Loading or, when there is no manager, by the constructor.
        /// </summary>
        private RowCollectionControl rowCollectionControlPartList;
        /// <summary>
        /// Text shown in the grid's place while loading; OnEnd_Loading hides it.
        /// </summary>
        private Label labelProcessInfo;

        /// <summary>
        /// Parameterless form; the null manager it passes sends the constructor into its
        /// disabled-grid branch.
        /// </summary>
        public PartListControlOnTab() : this(null, null)
        {}

		/// <summary>
		/// Конструктор
		/// </summary>
		public PartListControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
			: base(manager)
		{
            // InitFDControls reads documentControl_.Mode, so ShowData needs a non-null document
            // control here.
            documentControl_ = documentControl;

			InitializeComponent();

			// With a manager and outside design mode, grid language changes are forwarded and the
			// control is localized at once. Without a manager, the grid is shown but disabled,
			// overriding the hidden state InitializeComponent gave it.
			if (!DesignMode && manager != null)
			{
                rowCollectionControlPartList.OnLanguageChanged += new LanguageChanged(this.rowControl_OnLanguageChanged);
				this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
			}
			else if (manager == null)
			{
                rowCollectionControlPartList.Enabled = false;
                rowCollectionControlPartList.Visible = true;
			}
        }

		/// <summary>
		/// Set when an asynchronous load starts and cleared only on failure; while it is set,
		/// ShowData ignores further calls.
		/// </summary>
		private BackgroundWorker init_worker = null;
		/// <summary>
		/// Parameterless delegate used with Invoke to run InitFDControls and OnEnd_Loading on the
		/// UI thread.
		/// </summary>
		public delegate void OnEndHandler();
        /// <summary>
        /// Built in InitFDControls; its FileName becomes the settings file for both this control
        /// and the grid.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;

		/// <summary>
		/// Set to true only in OnEnd_Loading, on the UI thread, after the grid has been made
		/// visible.
		/// </summary>
		private bool loaded_ = false;
		public bool Loaded
		{
            get { return loaded_; }
		}

        private void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Defaults to the synchronous load on the caller's thread.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        public void ShowData(bool synchronized)
        {
            // After loading has finished, or while a background load runs, further calls return at
            // once, so the grid is not initialised again and its handlers are not attached twice.
            if (loaded_ || init_worker != null)
                return;

            // Setup runs directly on the calling thread; OnEnd_Loading still marshals its own part
            // if that thread is not the UI thread.
            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // Only one worker runs at a time; it is released only when loading fails, so a
                // later call can load again.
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
			// The worker thread does not start with the user's culture, so the manager's
			// interface culture is copied onto it. InitFDControls itself runs on the UI thread
			// that owns the controls, once the control has a window.
			Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;

			// Invoke blocks the worker until InitFDControls has finished, so the worker completes
			// only after setup, and an exception thrown by the setup surfaces as the worker's
			// e.Error.
			if (this.InvokeRequired)
				this.Invoke(new PartListControlOnTab.OnEndHandler(this.InitFDControls));
			else
				this.InitFDControls();
		}

		/// <summary>
		/// A failure in DoWork, including one from InitFDControls passed back through Invoke,
		/// arrives as e.Error. The worker is dropped so ShowData can try again, and the error is
		/// rethrown wrapped, with the original as InnerException. On success the worker is kept,
		/// and by then loaded_ is already true.
		/// </summary>
		void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				init_worker = null;
				throw new System.Reflection.TargetInvocationException(e.Error);
			}
		}

		private void OnEnd_Loading()
		{
			// OnEnd_Loading may be reached from a thread other than the UI thread. The
			// label and grid must be switched on the UI thread, so it re-enters itself through
			// Invoke, which blocks the worker until the switch is done.
			if (this.InvokeRequired)
			{
				PartListControlOnTab.OnEndHandler d = new PartListControlOnTab.OnEndHandler(this.OnEnd_Loading);
				this.Invoke(d, new object[] { });
			}
			else
			{
				// The label is hidden, the grid shown and loaded_ set together on the UI thread,
				// so Loaded never reports true while the label is still visible.
				labelProcessInfo.Visible = false;
                rowCollectionControlPartList.Visible = true;
				loaded_ = true;

				// Forces an immediate repaint so the revealed grid replaces the label without
				// waiting for the next paint cycle.
				this.Refresh();

                // Only a focused control announces itself as the active item, passing itself as
                // the IRowCollectionControl.
                if (this.Focused)
					Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		private void InitFDControls()
		{
			// Fixed type name. Together with the document mode, language code and session layout
			// path, it decides which grid layout file LayoutHelper names.
			typeName_ = "PartList";

			layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Grid,
			typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			// The same file is given to the grid below, so this control and the grid use one
			// layout file.
			SettingsFile = layoutHelper_.FileName;

            // Copies this control's own ExternalRowEditor setting onto the grid, replacing the
            // true value that InitializeComponent set.
            rowCollectionControlPartList.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlPartList.SettingsFile = layoutHelper_.FileName;
            rowCollectionControlPartList.InterfaceResourceSet = new ComponentResourceManager(typeof(PartListControlOnTab));
			ComponentResourceManager rm = new ComponentResourceManager(typeof(PartListControlOnTab));

            // The grid receives the managers, row collection, document control and the read-only
            // and immediate-save flags held by the base class.
            rowCollectionControlPartList.Init(guiManager_, rowCollection_, documentControl_,
				readOnly_, immediatelySave_);
            ((IActiveItem)rowCollectionControlPartList).OnItemSelect += Piece_OnItemSelect;
            rowCollectionControlPartList.OnAfterSelection += rowCollectionControlPartList_OnAfterSelection;
            rowCollectionControlPartList.OnAfterAdd += rowCollectionControlPartList_OnAfterAdd;
            rowCollectionControlPartList.OnAfterDelete += rowCollectionControlPartList_OnAfterDelete;
            rowCollectionControlPartList.OnAfterEdit += rowCollectionControlPartList_OnAfterEdit;
            rowCollectionControlPartList.OnBeforeAdd += rowCollectionControlPartList_OnBeforeAdd;
            rowCollectionControlPartList.OnBeforeDelete += rowCollectionControlPartList_OnBeforeDelete;
            rowCollectionControlPartList.OnBeforeEdit += rowCollectionControlPartList_OnBeforeEdit;
            rowCollectionControlPartList.OnCancelAdd += rowCollectionControlPartList_OnCancelAdd;
            rowCollectionControlPartList.OnCancelDelete += rowCollectionControlPartList_OnCancelDelete;
            rowCollectionControlPartList.OnCancelEdit += rowCollectionControlPartList_OnCancelEdit;
            rowCollectionControlPartList.OnExternalCancelEdit += rowCollectionControlPartList_OnExternalCancelEdit;
            rowCollectionControlPartList.OnExternalStartEdit += rowCollectionControlPartList_OnExternalStartEdit;
            rowCollectionControlPartList.OnExternalCancelAdd += rowCollectionControlPartList_OnExternalCancelAdd;
            rowCollectionControlPartList.OnExternalStartAdd += rowCollectionControlPartList_OnExternalStartAdd;
            rowCollectionControlPartList.OnExternalCancelView += rowCollectionControlPartList_OnExternalCancelView;
            rowCollectionControlPartList.OnExternalStartView += rowCollectionControlPartList_OnExternalStartView;
            rowCollectionControlPartList.OnAfterRowCollectionSelection += rowCollectionControlPartList_OnAfterRowCollectionSelection;
            ((RowCollectionControlBase)rowCollectionControlPartList).OnItemSelect += rowCollectionControlPartList_OnItemSelect;
            rowCollectionControlPartList.OnLanguageChanged += rowCollectionControlPartList_OnLanguageChanged;

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            lock (this)
            {
                OnEnd_Loading();
            }
		}

        void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            this.Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Creates a fresh resource manager on each call. Label text is reapplied only when
        /// interface localization is requested, but the grid always receives the resource set and
        /// is localized with the same parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PartListControlOnTab));
            if (localizeParameters.LocalizeInterface)
				resources.ApplyResources(labelProcessInfo, "labelProcessInfo");

            rowCollectionControlPartList.InterfaceResourceSet = resources;
            rowCollectionControlPartList.Localize(localizeParameters);
		}

        private void rowCollectionControlPartList_OnAfterAdd(object sender, RowEventArgument e)
        {
            this.Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlPartList_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            this.Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlPartList_OnAfterEdit(object sender, RowEventArgument e)
        {
            this.Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlPartList_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            this.Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPartList_OnAfterSelection(object sender, RowEventArgument e)
        {
            this.Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlPartList_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            this.Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlPartList_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            this.Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlPartList_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            this.Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlPartList_OnCancelAdd(object sender, RowEventArgument e)
        {
            this.Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlPartList_OnCancelDelete(object sender, RowEventArgument e)
        {
            this.Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlPartList_OnCancelEdit(object sender, RowEventArgument e)
        {
            this.Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlPartList_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            this.Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPartList_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            this.Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPartList_OnExternalCancelView(object sender, RowEventArgument e)
        {
            this.Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPartList_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            this.Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPartList_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            this.Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPartList_OnExternalStartView(object sender, RowEventArgument e)
        {
            this.Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPartList_OnItemSelect(object sender, ActiveItemArgument e)
        {
            this.Rise_OnItemSelect(e);
        }

        private void rowCollectionControlPartList_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }

        #region RowCollectionControlBase

        /// <summary>
        /// Passed unchanged to the inner grid, as are FinishEdit and FinishDelete below.
        /// </summary>
        public override void FinishAdd(BLL.Document.IRow row, DialogResult result)
        {
            rowCollectionControlPartList.FinishAdd(row, result);
        }

        public override void FinishEdit(BLL.Document.IRow row, DialogResult result)
        {
            rowCollectionControlPartList.FinishEdit(row, result);
        }

        public override void FinishDelete(BLL.Document.IRowInfo rowinfo, DialogResult result)
        {
            rowCollectionControlPartList.FinishDelete(rowinfo, result);
        }

        #endregion

        /// <summary>
        /// Swaps the rows shown by the inner grid only; this control's own rowCollection_ field is
        /// left as it was.
        /// </summary>
        public override void ChangeRowCollection(BLL.Document.IRowCollection rowCollection)
        {
            rowCollectionControlPartList.ChangeRowCollection(rowCollection);
        }

        /// <summary>
        /// Disposes the designer container; base.Dispose then disposes child controls, including
        /// the grid and the label.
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
        /// Designer container that stays null, because InitializeComponent adds nothing to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartListControlOnTab));
            rowCollectionControlPartList = new RowCollectionControl(GUIObjectManager);
            labelProcessInfo = new Label();
            SuspendLayout();
            // 
            // rowCollectionControlPartList
            // 
            resources.ApplyResources(rowCollectionControlPartList, "rowCollectionControlPartList");
            rowCollectionControlPartList.Dock = DockStyle.Fill;
            rowCollectionControlPartList.Location = new Point(0, 0);
            rowCollectionControlPartList.Name = "rowCollectionControlPartList";
            rowCollectionControlPartList.Size = new Size(639, 362);
            rowCollectionControlPartList.TabIndex = 1;
            rowCollectionControlPartList.Visible = false;
            rowCollectionControlPartList.ShowEditPanel = false;
            rowCollectionControlPartList.ExternalRowEditor = true;
            rowCollectionControlPartList.RowLoadStyle = true;
            // 
            // labelProcessInfo
            // 
            resources.ApplyResources(labelProcessInfo, "labelProcessInfo");
            labelProcessInfo.AutoSize = true;
            labelProcessInfo.Location = new Point(15, 15);
            labelProcessInfo.Name = "labelProcessInfo";
            labelProcessInfo.Size = new Size(54, 13);
            labelProcessInfo.TabIndex = 3;
            labelProcessInfo.Text = "Loading...";
            // 
            // PartListControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(labelProcessInfo);
            Controls.Add(rowCollectionControlPartList);
            Name = "PartList";
            Size = new Size(639, 362);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
