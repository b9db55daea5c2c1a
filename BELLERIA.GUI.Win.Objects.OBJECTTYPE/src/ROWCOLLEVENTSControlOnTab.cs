/*
 * Shows a nested row collection inside a tab: a "Loading..." label stays visible until an inner
 * RowCollectionControl is configured, and then the grid replaces it. ShowData runs that setup
 * once, either on the caller's thread or on a BackgroundWorker, and OnEnd_Loading switches the
 * visible control and sets the loaded flag, marshalling to the UI thread when needed. After setup,
 * most events of the inner control are re-raised through the base class's Rise_ methods. The
 * Finish/Change calls go the other way and are passed down to the inner control unchanged.
 */
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
    /// Класс элемента управления для показа вложеннной коллекции строк Списка уведомлений
	/// </summary>
	public class ROWCOLLEVENTSControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Does the real grid work; InitializeComponent creates it hidden, and OnEnd_Loading makes
		/// it visible.
		/// </summary>
		private RowCollectionControl rowCollectionControlROWCOLLEVENTS;
		/// <summary>
		/// Covers the area while loading; doLocalize applies its resources only when interface
		/// localization is requested.
		/// </summary>
		private System.Windows.Forms.Label labelProcessInfo;
		/// <summary>
		/// Passes null for both arguments, so the constructor's null-manager branch disables the
		/// grid and shows it without loading.
		/// </summary>
		public ROWCOLLEVENTSControlOnTab()
		
			:this(null, null)
		{}

		/// <summary>
		/// Stays set while a load is running or has succeeded; only a failed run clears it, which
		/// lets a later asynchronous ShowData try again.
		/// </summary>
		private System.ComponentModel.BackgroundWorker init_worker = null;
         
    	/// <summary>
    	/// Built in InitFDControls; its FileName becomes the settings file for both this control
    	/// and the inner grid.
    	/// </summary>
    	protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Set only by OnEnd_Loading, so it turns true after a load has finished, and then ShowData
        /// does nothing more.
        /// </summary>
        private bool loaded_ = false;

        private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Calls InitializeComponent first, because the language subscription and Localize below
		/// need the inner grid to exist.
		/// </summary>
		public ROWCOLLEVENTSControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
		 : base(manager)
		{
			// устанавливаем элемент управления, обслуживающий документ
			documentControl_ = documentControl;
			InitializeComponent();
			// With a manager, the control is localized at once to the application culture; without
			// one, no data is ever loaded, so the grid is shown disabled.
			if (!DesignMode && manager != null)
			{
				rowCollectionControlROWCOLLEVENTS.OnLanguageChanged += rowControl_OnLanguageChanged;			
				Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
			}
			else if (manager == null)
			{
				rowCollectionControlROWCOLLEVENTS.Enabled = false;
				rowCollectionControlROWCOLLEVENTS.Visible = true;
			}
		}
		/// <summary>
		/// Forwards the inner grid's language change with its original sender.
		/// </summary>
		private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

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
        /// Synchronous mode runs the whole setup on the calling thread. Asynchronous mode starts
        /// one worker. For example, two quick calls with false create a single worker: the second
        /// sees init_worker is not null and returns.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
                return;
            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // The worker is kept unless its load fails. A second asynchronous ShowData call while the
                // first load is still running does not start another load.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    init_worker.RunWorkerAsync();
                }
            }
        }

		/// <summary>
		/// Runs on the worker thread, so the interface culture is applied to that thread before
		/// setup; otherwise resources loaded during setup would follow the worker's default
		/// culture.
		/// </summary>
		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
		}    

		/// <summary>
		/// Only errors are handled here; on success, InitFDControls has already ended the load
		/// through OnEnd_Loading.
		/// </summary>
		private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				((BackgroundWorker)sender).Dispose();
				// Clearing the field is what allows ShowData(false) to start a fresh worker after
				// a failure.
				init_worker = null;
				System.Windows.Forms.MessageBox.Show(this, e.Error.Message);
			}
		}

		public delegate void OnEndHandler();
		/// <summary>
		/// Can be called from the worker thread; it then re-enters itself through Invoke, so the
		/// visibility changes and the loaded flag are set on the UI thread.
		/// </summary>
		private void OnEnd_Loading()
		{
			if (this.InvokeRequired)
			{
				OnEndHandler c = OnEnd_Loading;
				this.Invoke(c);
			}
			else
			{
                labelProcessInfo.Visible = false;
                rowCollectionControlROWCOLLEVENTS.Visible = true;
				loaded_ = true;
				this.Refresh();

				// Selection is announced only when this control already has focus, so the grid
				// that just appeared becomes the active item.
				if (Focused) 
					Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}
		/// <summary>
		/// Needs documentControl_ to be set, since its Mode is read when the layout helper is
		/// built. The steps run in order: layout and settings file, then Init with the base's
		/// collection and flags, then event wiring, then localization, and the load ends last.
		/// </summary>
		private void InitFDControls()
		{
			typeName_ = "ROWCOLLEVENTS";
            	
			layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            SettingsFile = layoutHelper_.FileName;

			// Settings are copied onto the inner grid before Init so that the grid has them while
			// it initialises.
			rowCollectionControlROWCOLLEVENTS.ExternalRowEditor = ExternalRowEditor;
			rowCollectionControlROWCOLLEVENTS.SettingsFile = layoutHelper_.FileName; 
			rowCollectionControlROWCOLLEVENTS.InterfaceResourceSet = new ComponentResourceManager(typeof(ROWCOLLEVENTSControlOnTab));
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ROWCOLLEVENTSControlOnTab));

			rowCollectionControlROWCOLLEVENTS.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
			((IActiveItem)rowCollectionControlROWCOLLEVENTS).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			// Each subscription below maps one inner event to the matching Rise_ method, so
			// listeners of this control see the grid's row activity.
			rowCollectionControlROWCOLLEVENTS.OnAfterSelection += new RowEventHandler(rowCollectionControlROWCOLLEVENTS_OnAfterSelection);
			rowCollectionControlROWCOLLEVENTS.OnAfterAdd += new RowEventHandler(rowCollectionControlROWCOLLEVENTS_OnAfterAdd);
			rowCollectionControlROWCOLLEVENTS.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlROWCOLLEVENTS_OnAfterDelete);
			rowCollectionControlROWCOLLEVENTS.OnAfterEdit += new RowEventHandler(rowCollectionControlROWCOLLEVENTS_OnAfterEdit);
			rowCollectionControlROWCOLLEVENTS.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlROWCOLLEVENTS_OnBeforeAdd);
			rowCollectionControlROWCOLLEVENTS.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlROWCOLLEVENTS_OnBeforeDelete);
			rowCollectionControlROWCOLLEVENTS.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlROWCOLLEVENTS_OnBeforeEdit);
			rowCollectionControlROWCOLLEVENTS.OnCancelAdd += new RowEventHandler(rowCollectionControlROWCOLLEVENTS_OnCancelAdd);
			rowCollectionControlROWCOLLEVENTS.OnCancelDelete += new RowEventHandler(rowCollectionControlROWCOLLEVENTS_OnCancelDelete);
			rowCollectionControlROWCOLLEVENTS.OnCancelEdit += new RowEventHandler(rowCollectionControlROWCOLLEVENTS_OnCancelEdit);
			rowCollectionControlROWCOLLEVENTS.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlROWCOLLEVENTS_OnExternalCancelEdit);
			rowCollectionControlROWCOLLEVENTS.OnExternalStartEdit += new RowEventHandler(rowCollectionControlROWCOLLEVENTS_OnExternalStartEdit);
			rowCollectionControlROWCOLLEVENTS.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlROWCOLLEVENTS_OnExternalCancelAdd);
			rowCollectionControlROWCOLLEVENTS.OnExternalStartAdd += new RowEventHandler(rowCollectionControlROWCOLLEVENTS_OnExternalStartAdd);
			rowCollectionControlROWCOLLEVENTS.OnExternalCancelView += new RowEventHandler(rowCollectionControlROWCOLLEVENTS_OnExternalCancelView);
			rowCollectionControlROWCOLLEVENTS.OnExternalStartView += new RowEventHandler(rowCollectionControlROWCOLLEVENTS_OnExternalStartView);

			rowCollectionControlROWCOLLEVENTS.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlROWCOLLEVENTS_OnAfterRowCollectionSelection);

			rowCollectionControlROWCOLLEVENTS.OnItemSelect += new ActiveItemHandler(rowCollectionControlROWCOLLEVENTS_OnItemSelect);

			rowCollectionControlROWCOLLEVENTS.OnLanguageChanged += new LanguageChanged(rowCollectionControlROWCOLLEVENTS_OnLanguageChanged);

			// Passes false as the first flag where the constructor passed true.
			Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

			// The lock on this control is held while the load ends; from the worker thread, the
			// Invoke inside waits for the UI thread while still holding it.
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
		/// Builds a new resource manager for this type on each call and passes it to the inner
		/// grid, even when the label itself is not relocalized.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ROWCOLLEVENTSControlOnTab));
			// передаем информацию о локализации средствам локализации

			if (localizeParameters.LocalizeInterface)
			{
                resources.ApplyResources(labelProcessInfo, "labelProcessInfo");
			}

			rowCollectionControlROWCOLLEVENTS.InterfaceResourceSet = resources;
			rowCollectionControlROWCOLLEVENTS.Localize(localizeParameters);
		}

		private void rowCollectionControlROWCOLLEVENTS_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}
		private void rowCollectionControlROWCOLLEVENTS_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}
		private void rowCollectionControlROWCOLLEVENTS_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}
		/// <summary>
		/// This handler and the External ones pass the inner grid as the source, cast to
		/// IRowCollectionControl; the others pass only the event argument.
		/// </summary>
		private void rowCollectionControlROWCOLLEVENTS_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
		{
			Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
		}
		private void rowCollectionControlROWCOLLEVENTS_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}
		private void rowCollectionControlROWCOLLEVENTS_OnBeforeAdd(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeAdd(e);
		}
		private void rowCollectionControlROWCOLLEVENTS_OnBeforeDelete(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeDelete(e);
		}
		private void rowCollectionControlROWCOLLEVENTS_OnBeforeEdit(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeEdit(e);
		}
		private void rowCollectionControlROWCOLLEVENTS_OnCancelAdd(object sender, RowEventArgument e)
		{
			Rise_OnCancelAdd(e);
		}
		private void rowCollectionControlROWCOLLEVENTS_OnCancelDelete(object sender, RowEventArgument e)
		{
			Rise_OnCancelDelete(e);
		}
		private void rowCollectionControlROWCOLLEVENTS_OnCancelEdit(object sender, RowEventArgument e)
		{
			Rise_OnCancelEdit(e);
		}
		private void rowCollectionControlROWCOLLEVENTS_OnExternalCancelAdd(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
		}
		private void rowCollectionControlROWCOLLEVENTS_OnExternalCancelEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
		}
		private void rowCollectionControlROWCOLLEVENTS_OnExternalCancelView(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
		}
		private void rowCollectionControlROWCOLLEVENTS_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}
		private void rowCollectionControlROWCOLLEVENTS_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}
		private void rowCollectionControlROWCOLLEVENTS_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}
		private void rowCollectionControlROWCOLLEVENTS_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}
		private void rowCollectionControlROWCOLLEVENTS_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// Dialog results from an external row editor are passed to the inner grid, which completes
		/// the pending add.
		/// </summary>
		public override void FinishAdd(BELLERIA.BLL.Document.IRow row, DialogResult result)
		{
			rowCollectionControlROWCOLLEVENTS.FinishAdd(row, result);
		}
		public override void FinishEdit(BELLERIA.BLL.Document.IRow row, DialogResult result)
		{
			rowCollectionControlROWCOLLEVENTS.FinishEdit(row, result);
		}
		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlROWCOLLEVENTS.FinishDelete(rowinfo, result);
		}
		/// <summary>
		/// Swaps the data shown by the inner grid without re-running InitFDControls.
		/// </summary>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			rowCollectionControlROWCOLLEVENTS.ChangeRowCollection(rowCollection);
		}

		/// <summary>
		/// Frees the designer container, if there is one, before the base class disposes the child
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The grid is added after the label, so the label stays in front while both exist. The
		/// grid fills the control but starts hidden, uses an external row editor and has no edit
		/// panel.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ROWCOLLEVENTSControlOnTab));
            this.rowCollectionControlROWCOLLEVENTS = new RowCollectionControl(GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // rowCollectionControlROWCOLLEVENTS
            //
            resources.ApplyResources(this.rowCollectionControlROWCOLLEVENTS, "rowCollectionControlROWCOLLEVENTS");
            this.rowCollectionControlROWCOLLEVENTS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlROWCOLLEVENTS.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlROWCOLLEVENTS.Name = "rowCollectionControlROWCOLLEVENTS";
            this.rowCollectionControlROWCOLLEVENTS.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlROWCOLLEVENTS.TabIndex = 1;
            this.rowCollectionControlROWCOLLEVENTS.Visible = false;
            this.rowCollectionControlROWCOLLEVENTS.ShowEditPanel = false;
            this.rowCollectionControlROWCOLLEVENTS.ExternalRowEditor = true;
            this.rowCollectionControlROWCOLLEVENTS.RowLoadStyle = true;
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

            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlROWCOLLEVENTS);
            this.Name = "ROWCOLLEVENTS";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

	}
}
