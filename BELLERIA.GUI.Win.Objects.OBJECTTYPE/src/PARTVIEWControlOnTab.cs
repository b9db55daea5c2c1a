/*
 * Hosts a row-collection grid on a tab, keeping it hidden behind a loading label until ShowData
 * initializes it, either directly or from a BackgroundWorker whose work is sent back to the UI
 * thread with Invoke. Initialization builds the grid's layout settings file, calls the grid's Init
 * with the row collection and document control, and subscribes to the grid's row events. It then
 * swaps the label for the grid and marks the control loaded. Each subscribed grid event is
 * re-raised through the base class's Rise_ methods, and the Finish and ChangeRowCollection
 * overrides pass calls down to the grid, so outside code talks to this control rather than to the
 * grid.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	/// The fields manager_, documentControl_, rowCollection_, readOnly_, immediatelySave_,
	/// guiManager_ and typeName_ are not declared here, so they come from RowCollectionControlBase;
	/// InitFDControls reads and sets them.
	/// </summary>
	public class PARTVIEWControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Created lazily by the first asynchronous ShowData call and kept, so later asynchronous
		/// calls do not start a second worker.
		/// </summary>
		private BackgroundWorker init_worker = null;
		/// <summary>
		/// Stays null until InitFDControls runs; its FileName becomes the settings file for both
		/// this control and the grid.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Set to true only at the end of OnEnd_Loading; once true, every ShowData call returns at
		/// once.
		/// </summary>
		private bool loaded_ = false;

		private IContainer components = null;
		private RowCollectionControl rowCollectionControlPARTVIEW;
		private Label labelProcessInfo;

		/// <summary>
		/// The parameterless form passes a null manager, which takes the constructor's no-manager
		/// branch.
		/// </summary>
		public PARTVIEWControlOnTab()
			:
			this(null, null)
		{
		}

		public PARTVIEWControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
			: base(manager)
		{
			this.documentControl_ = documentControl;
			InitializeComponent();

			// With a manager, the grid's language changes are forwarded and the control is
			// localized right away with the application's current culture, before any data is
			// shown.
			if (!this.DesignMode && (manager != null))
			{
				rowCollectionControlPARTVIEW.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
				this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
			}
			else
			{
				// Without a manager the grid is disabled but made visible, instead of staying
				// hidden behind the loading label as set in InitializeComponent.
				if (manager == null)
				{
					rowCollectionControlPARTVIEW.Enabled = false;
					rowCollectionControlPARTVIEW.Visible = true;
				}
			}
		}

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

		/// <summary>
		/// Defaults to synchronous loading on the calling thread.
		/// </summary>
		public void ShowData()
		{
			ShowData(true);
		}

		public void ShowData(bool synchronized)
		{
			if (loaded_)
				return;
            // The synchronous path runs InitFDControls on the caller's thread; if that is not the
            // UI thread, InitFDControls marshals itself through Invoke.
            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // A second asynchronous call made while the first worker is still loading finds
                // init_worker set and does nothing.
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
			// Gives the worker thread the manager's interface culture before InitFDControls, which
			// then moves its control work to the UI thread through Invoke.
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

			InitFDControls();
		}

		public delegate void OnEndHandler();
		private void OnEnd_Loading()
		{
			// Invoke runs this method again on the UI thread and blocks the caller until it
			// finishes.
			if (InvokeRequired)
			{
				OnEndHandler da = new OnEndHandler(OnEnd_Loading);
				Invoke(da);
			}
			else
			{
				labelProcessInfo.Visible = false;
				rowCollectionControlPARTVIEW.Visible = true;
				loaded_ = true;
				this.Refresh();
				// Only when this control has focus does it announce itself as the active row
				// collection control, so listeners learn of it as soon as the grid appears.
				if(Focused)
					Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		/// <summary>
		/// Builds the layout helper, passes the per-user settings file to the grid, initializes the
		/// grid with the row collection and subscribes to all of its row events before the loading
		/// note is replaced by the grid. When called from the worker thread, it re-enters itself
		/// through Invoke so the controls are always changed on the thread that owns them.
		/// </summary>
		private void InitFDControls()
		{
			if (InvokeRequired)
			{
				// Invoke blocks the worker until the whole initialization has run on the UI
				// thread; the return keeps the worker from going on to touch the controls itself.
				Invoke(new OnEndHandler(InitFDControls));
				return;
			}

			// Must be set before the LayoutHelper is built, because the type name is one of its
			// inputs.
			typeName_ = "PARTVIEW";

			// The settings file depends on the grid layout type, this type name, the document's
			// mode, the language code and the session's layouts path.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// Copies this control's setting onto the grid, replacing the true value given in
			// InitializeComponent.
			rowCollectionControlPARTVIEW.ExternalRowEditor = this.ExternalRowEditor;
			rowCollectionControlPARTVIEW.SettingsFile = layoutHelper_.FileName;
			rowCollectionControlPARTVIEW.InterfaceResourceSet = new ComponentResourceManager(typeof(PARTVIEWControlOnTab));
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PARTVIEWControlOnTab));
			
			// Init runs before the event subscriptions below, so any events raised during Init are
			// not yet forwarded by this control.
			rowCollectionControlPARTVIEW.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

            ((IActiveItem)rowCollectionControlPARTVIEW).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			
			rowCollectionControlPARTVIEW.OnAfterSelection +=new RowEventHandler(rowCollectionControlPARTVIEW_OnAfterSelection);

            rowCollectionControlPARTVIEW.OnAfterAdd += new RowEventHandler(rowCollectionControlPARTVIEW_OnAfterAdd);
            rowCollectionControlPARTVIEW.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlPARTVIEW_OnAfterDelete);
            rowCollectionControlPARTVIEW.OnAfterEdit += new RowEventHandler(rowCollectionControlPARTVIEW_OnAfterEdit);
            rowCollectionControlPARTVIEW.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlPARTVIEW_OnBeforeAdd);
            rowCollectionControlPARTVIEW.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlPARTVIEW_OnBeforeDelete);
            rowCollectionControlPARTVIEW.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlPARTVIEW_OnBeforeEdit);
            rowCollectionControlPARTVIEW.OnCancelAdd += new RowEventHandler(rowCollectionControlPARTVIEW_OnCancelAdd);
            rowCollectionControlPARTVIEW.OnCancelDelete += new RowEventHandler(rowCollectionControlPARTVIEW_OnCancelDelete);
            rowCollectionControlPARTVIEW.OnCancelEdit += new RowEventHandler(rowCollectionControlPARTVIEW_OnCancelEdit);
            rowCollectionControlPARTVIEW.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlPARTVIEW_OnExternalCancelEdit);
            rowCollectionControlPARTVIEW.OnExternalStartEdit += new RowEventHandler(rowCollectionControlPARTVIEW_OnExternalStartEdit);
            rowCollectionControlPARTVIEW.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlPARTVIEW_OnExternalCancelAdd);
            rowCollectionControlPARTVIEW.OnExternalStartAdd += new RowEventHandler(rowCollectionControlPARTVIEW_OnExternalStartAdd);
            rowCollectionControlPARTVIEW.OnExternalCancelView += new RowEventHandler(rowCollectionControlPARTVIEW_OnExternalCancelView);
            rowCollectionControlPARTVIEW.OnExternalStartView += new RowEventHandler(rowCollectionControlPARTVIEW_OnExternalStartView);
            rowCollectionControlPARTVIEW.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlPARTVIEW_OnAfterRowCollectionSelection);
            rowCollectionControlPARTVIEW.OnItemSelect += new ActiveItemHandler(rowCollectionControlPARTVIEW_OnItemSelect);
            rowCollectionControlPARTVIEW.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowCollectionControlPARTVIEW_OnLanguageChanged);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            // By this point the code is on the UI thread, so OnEnd_Loading takes its direct branch
            // and does not call Invoke.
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
		/// Builds a fresh resource manager for this type and hands it to the grid on every call.
		/// The loading label's text is reapplied only when interface localization is requested.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PARTVIEWControlOnTab));

			if (localizeParameters.LocalizeInterface)
			{
				resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
			}

			rowCollectionControlPARTVIEW.InterfaceResourceSet = resources;
			rowCollectionControlPARTVIEW.Localize(localizeParameters);

		}

        #region rowCollectionControlPARTVIEW_OnX

        /// <summary>
        /// Every handler in this region re-raises the grid's event through the matching base-class
        /// Rise_ method; the selection and External handlers cast sender to IRowCollectionControl,
        /// which throws if the sender is of another type.
        /// </summary>
        void rowCollectionControlPARTVIEW_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        void rowCollectionControlPARTVIEW_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        void rowCollectionControlPARTVIEW_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        void rowCollectionControlPARTVIEW_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
        {
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlPARTVIEW_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        void rowCollectionControlPARTVIEW_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        void rowCollectionControlPARTVIEW_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        void rowCollectionControlPARTVIEW_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        void rowCollectionControlPARTVIEW_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        void rowCollectionControlPARTVIEW_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        void rowCollectionControlPARTVIEW_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        void rowCollectionControlPARTVIEW_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlPARTVIEW_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlPARTVIEW_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlPARTVIEW_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlPARTVIEW_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlPARTVIEW_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlPARTVIEW_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        void rowCollectionControlPARTVIEW_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        #endregion

		/// <summary>
		/// FinishAdd, FinishEdit, FinishDelete and ChangeRowCollection all pass straight to the
		/// grid, which applies the outcome of an add, edit or delete to its rows.
		/// </summary>
		public override void FinishAdd(BELLERIA.BLL.Document.IRow row, DialogResult result)
		{
			rowCollectionControlPARTVIEW.FinishAdd(row, result);
		}
		public override void FinishEdit(BELLERIA.BLL.Document.IRow row, DialogResult result)
		{
			rowCollectionControlPARTVIEW.FinishEdit(row, result);
		}
		public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlPARTVIEW.FinishDelete(rowinfo, result);
		}
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			rowCollectionControlPARTVIEW.ChangeRowCollection(rowCollection);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer components container is disposed here; base.Dispose disposes child
			// controls such as the grid and the label.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTVIEWControlOnTab));
			this.rowCollectionControlPARTVIEW = new BELLERIA.GUI.Win.RowCollectionControl(GUIObjectManager);
			this.labelProcessInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// rowCollectionControlPARTVIEW
			// 
			resources.ApplyResources(this.rowCollectionControlPARTVIEW, "rowCollectionControlPARTVIEW");
			this.rowCollectionControlPARTVIEW.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlPARTVIEW.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlPARTVIEW.Name = "rowCollectionControlPARTVIEW";
			this.rowCollectionControlPARTVIEW.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlPARTVIEW.TabIndex = 1;
			this.rowCollectionControlPARTVIEW.Visible = false;
			this.rowCollectionControlPARTVIEW.ShowEditPanel = false;
			this.rowCollectionControlPARTVIEW.ExternalRowEditor = true;
			this.rowCollectionControlPARTVIEW.RowLoadStyle = true;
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
			// PARTVIEW
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelProcessInfo);
			this.Controls.Add(this.rowCollectionControlPARTVIEW);
			this.Name = "PARTVIEW";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
