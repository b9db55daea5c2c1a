/*
 * A tab control that hosts one row grid for the "STDMail_To" row type and loads it either on the
 * calling thread or on a BackgroundWorker. ShowData chooses the path, and both paths end in
 * InitFDControls. That method builds the layout file name, initializes the inner grid from state
 * held by the base class, subscribes to the grid's events, localizes, and then calls
 * OnEnd_Loading. OnEnd_Loading swaps the "Loading..." label for the grid and sets loaded_. The
 * grid's events are re-raised through the base class's Rise_ methods, and FinishAdd, FinishEdit,
 * FinishDelete and ChangeRowCollection pass calls down to the grid.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.GUI.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.ObjectRights;
using BELLERIA.BLL.Common;
using System.Threading;

namespace BELLERIA.GUI.Win.Objects.STDMail
{
  	public partial class STDMail_ToControlOnTab: RowCollectionControlBase
	{
    /// <summary>
    /// Passing null for both arguments sends construction down the no-manager branch, so the grid
    /// ends up visible but disabled and no events are wired.
    /// </summary>
    public STDMail_ToControlOnTab() : this(null, null) { }

    /// <summary>
    /// Non-null once a background load has started and has not failed; ShowData(false) checks it so
    /// it does not start a second load.
    /// </summary>
    private BackgroundWorker init_worker = null;
    protected LayoutHelper layoutHelper_ = null;  // Object for work with layout file

    #region Constructor
    /// <summary>
    /// The base constructor runs first, so GUIObjectManager is already set when InitializeComponent
    /// passes it to the grid. InitFDControls later reads documentControl_.Mode, so a load needs a
    /// non-null documentControl.
    /// </summary>
    public STDMail_ToControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager)
    {

      documentControl_ = documentControl;

      InitializeComponent();

      // When DesignMode is true and a manager is given, neither branch runs, and the grid keeps
      // the designer's state: hidden and enabled.
      if (!DesignMode && (manager != null))
      {
        // Set up events
        rowCollectionControlSTDMail_To.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);

        // Initialize all controls for current language
        Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
      }
      else if (manager == null)
      {
        // The grid is not left hidden behind the loading label until OnEnd_Loading shows it. It is
        // shown at once but disabled.
        rowCollectionControlSTDMail_To.Enabled = false;
        rowCollectionControlSTDMail_To.Visible = true;
      }
    }
    #endregion

    #region rowControl_OnLanguageChanged
    private void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }
    #endregion

    #region Loaded
    /// <summary>
    /// Set only in OnEnd_Loading, after a load has finished. From then on, every ShowData call
    /// returns without doing anything.
    /// </summary>
    private bool loaded_ = false;
    public bool Loaded
    {
      get { return loaded_; }
    }
    #endregion

    #region ShowData
    /// <summary>
    /// The default path is the blocking load on the caller's thread.
    /// </summary>
    public void ShowData()
    {
			ShowData(true);
		}

		/// <summary>
		/// With synchronized true, InitFDControls runs before the call returns. With false, the
		/// call returns at once and the grid appears later, when the worker reaches OnEnd_Loading.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if (loaded_)
				return;

			if (synchronized)
			{
				// Show data with a blocking call
				InitFDControls();
			}
			else
			{
				// The worker is reset only when a load fails, so the background path runs at most
				// one load at a time and a failed load can be started again.
				if (init_worker == null)
				{
					// Both handlers are attached before RunWorkerAsync, so neither the work nor
					// the completion notice can run before they are in place.
					init_worker = new BackgroundWorker();
					init_worker.DoWork += init_worker_DoWork;
					init_worker.RunWorkerCompleted += init_worker_RunWorkerCompleted;
					init_worker.RunWorkerAsync();
				}
			}
		}
		#endregion

		#region init_worker_DoWork
		/// <summary>
		/// Runs on a thread-pool thread. That thread does not take on the UI thread's culture, so
		/// the interface culture is applied to it first, and resources and formatting during the
		/// load use the interface language.
		/// </summary>
		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// set the culture
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			InitFDControls();
		}
		#endregion

		#region init_worker_RunWorkerCompleted
		/// <summary>
		/// A failed load leaves loaded_ false and clears init_worker, so a later ShowData(false)
		/// can start a fresh worker. After a successful load the worker stays set, and loaded_
		/// already blocks any further load.
		/// </summary>
		private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				init_worker = null;
				System.Windows.Forms.MessageBox.Show(e.Error.Message);
			}
		}
		#endregion

		#region OnEndHandler
		public delegate void OnEndHandler();

		/// <summary>
		/// Marshals to the UI thread when called from the worker. Invoke is synchronous, so the
		/// worker waits, still inside the lock taken in InitFDControls, until the UI thread has
		/// finished this method.
		/// </summary>
		private void OnEnd_Loading()
		{
			if (InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				base.Invoke(d, new object[] { });
			}
			else
			{
				labelProcessInfo.Visible = false;
				rowCollectionControlSTDMail_To.Visible = true;

				// loaded_ is set only after the grid has been made visible, so Loaded never
				// reports true while the loading label is still showing.
				loaded_ = true;
				this.Refresh();

				// The item-select notice is raised only when this control has focus. A grid that
				// finishes loading in the background on an inactive tab does not become the active
				// item.
				if (this.Focused)
					Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}
		#endregion

		#region InitFDControls
		/// <summary>
		/// The order of steps matters. The settings file and ExternalRowEditor are copied to the
		/// grid before Init. The event subscriptions and localization follow Init, and
		/// OnEnd_Loading comes last.
		/// </summary>
		private void InitFDControls()
		{

			// typeName_ is the name LayoutHelper uses to find the grid layout.
			typeName_ = "STDMail_To";

			// The layout file depends on the row type, the document mode, the language code and
			// the session's layout folder. The same FileName is then given to this control and to
			// the grid.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_,  documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			SettingsFile = layoutHelper_.FileName;

			rowCollectionControlSTDMail_To.ExternalRowEditor = ExternalRowEditor;
			rowCollectionControlSTDMail_To.SettingsFile = layoutHelper_.FileName;

			rowCollectionControlSTDMail_To.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDMail_ToControlOnTab));
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMail_ToControlOnTab));



			// guiManager_, rowCollection_, readOnly_ and immediatelySave_ are fields of the base
			// class. The grid receives whatever values they hold when this call runs.
			rowCollectionControlSTDMail_To.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
            
			((IActiveItem)rowCollectionControlSTDMail_To).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

      rowCollectionControlSTDMail_To.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDMail_To_OnAfterSelection);
      rowCollectionControlSTDMail_To.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDMail_To_OnAfterAdd);
      rowCollectionControlSTDMail_To.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlSTDMail_To_OnAfterDelete);
      rowCollectionControlSTDMail_To.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDMail_To_OnAfterEdit);
      rowCollectionControlSTDMail_To.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlSTDMail_To_OnBeforeAdd);
      rowCollectionControlSTDMail_To.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlSTDMail_To_OnBeforeDelete);
      rowCollectionControlSTDMail_To.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlSTDMail_To_OnBeforeEdit);
      rowCollectionControlSTDMail_To.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDMail_To_OnCancelAdd);
      rowCollectionControlSTDMail_To.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDMail_To_OnCancelDelete);
      rowCollectionControlSTDMail_To.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDMail_To_OnCancelEdit);
      rowCollectionControlSTDMail_To.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDMail_To_OnExternalCancelEdit);
      rowCollectionControlSTDMail_To.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDMail_To_OnExternalStartEdit);
      rowCollectionControlSTDMail_To.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDMail_To_OnExternalCancelAdd);
      rowCollectionControlSTDMail_To.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDMail_To_OnExternalStartAdd);
      rowCollectionControlSTDMail_To.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDMail_To_OnExternalCancelView);
      rowCollectionControlSTDMail_To.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDMail_To_OnExternalStartView);
      rowCollectionControlSTDMail_To.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlSTDMail_To_OnAfterRowCollectionSelection);
      rowCollectionControlSTDMail_To.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(rowCollectionControlSTDMail_To_OnItemSelect);
      rowCollectionControlSTDMail_To.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowCollectionControlSTDMail_To_OnLanguageChanged);

			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

			lock (this)
			{
				OnEnd_Loading();
			}
		}
		#endregion

		#region Piece_OnItemSelect
		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}
		#endregion

		#region doLocalize
		/// <summary>
		/// The label text is reapplied only when interface localization is requested. The grid,
		/// however, always receives a fresh resource set and the same parameters.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMail_ToControlOnTab));
			if (localizeParameters.LocalizeInterface)
			{
				resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
			}

			rowCollectionControlSTDMail_To.InterfaceResourceSet = resources;
			rowCollectionControlSTDMail_To.Localize(localizeParameters);
		}
		#endregion

		#region rowCollectionControlSTDMail_To_OnAfterAdd
		/// <summary>
		/// This and the handlers below re-raise the grid's events through the base class, so
		/// listeners subscribe to this tab rather than to the inner grid. The argument objects are
		/// passed on as they are.
		/// </summary>
		private void rowCollectionControlSTDMail_To_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}
		#endregion

		#region rowCollectionControlSTDMail_To_OnAfterDelete
		private void rowCollectionControlSTDMail_To_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}
		#endregion

		#region rowCollectionControlSTDMail_To_OnAfterEdit
		private void rowCollectionControlSTDMail_To_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}
		#endregion

		#region rowCollectionControlSTDMail_To_OnAfterRowCollectionSelection
		/// <summary>
		/// The grid is passed on as the event source, cast to IRowCollectionControl.
		/// </summary>
		private void rowCollectionControlSTDMail_To_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
		{
			Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
		}
		#endregion

		#region rowCollectionControlSTDMail_To_OnAfterSelection
		private void rowCollectionControlSTDMail_To_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}
		#endregion

		#region rowCollectionControlSTDMail_To_OnBeforeAdd
		/// <summary>
		/// The same RowCancelEventArgument object reaches the listeners, so a cancel they set on it
		/// is visible to the grid that raised the event.
		/// </summary>
		private void rowCollectionControlSTDMail_To_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeAdd(e);
		}
		#endregion

		#region rowCollectionControlSTDMail_To_OnBeforeDelete
		private void rowCollectionControlSTDMail_To_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeDelete(e);
		}
		#endregion

		#region rowCollectionControlSTDMail_To_OnBeforeEdit
		private void rowCollectionControlSTDMail_To_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeEdit(e);
		}
		#endregion

		#region rowCollectionControlSTDMail_To_OnCancelAdd
		private void rowCollectionControlSTDMail_To_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelAdd(e);
		}
		#endregion

		#region rowCollectionControlSTDMail_To_OnCancelDelete
		private void rowCollectionControlSTDMail_To_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelDelete(e);
		}
		#endregion

		#region rowCollectionControlSTDMail_To_OnCancelEdit
		private void rowCollectionControlSTDMail_To_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelEdit(e);
		}
		#endregion

		#region rowCollectionControlSTDMail_To_OnExternalCancelAdd
		/// <summary>
		/// The external start and cancel events also pass the grid as the source. Listeners need it
		/// to know which grid to report back to through FinishAdd, FinishEdit or FinishDelete.
		/// </summary>
		private void rowCollectionControlSTDMail_To_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
		}
		#endregion

		#region rowCollectionControlSTDMail_To_OnExternalCancelEdit
		private void rowCollectionControlSTDMail_To_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
		}
		#endregion

		#region rowCollectionControlSTDMail_To_OnExternalCancelView
		private void rowCollectionControlSTDMail_To_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
		}
		#endregion

		#region rowCollectionControlSTDMail_To_OnExternalStartAdd
		private void rowCollectionControlSTDMail_To_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}
		#endregion

		#region rowCollectionControlSTDMail_To_OnExternalStartEdit
		private void rowCollectionControlSTDMail_To_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}
		#endregion

		#region rowCollectionControlSTDMail_To_OnExternalStartView
		private void rowCollectionControlSTDMail_To_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}
		#endregion

		#region rowCollectionControlSTDMail_To_OnItemSelect
		private void rowCollectionControlSTDMail_To_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}
		#endregion

		#region rowCollectionControlSTDMail_To_OnLanguageChanged
		private void rowCollectionControlSTDMail_To_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}
		#endregion

		#region FinishAdd
		/// <summary>
		/// Hands the outcome of an externally edited add back to the grid. The grid was set to use
		/// an external row editor in InitFDControls.
		/// </summary>
		public override void FinishAdd(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
		{
			rowCollectionControlSTDMail_To.FinishAdd(row, result);
		}
		#endregion

		#region FinishEdit
		public override void FinishEdit(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
		{
			rowCollectionControlSTDMail_To.FinishEdit(row, result);
		}
		#endregion

		#region FinishDelete
		/// <summary>
		/// Receives the row info rather than the row, matching the
		/// RowCollectionRowInfoEventArgument that OnAfterDelete carries.
		/// </summary>
		public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
		{
			rowCollectionControlSTDMail_To.FinishDelete(rowinfo, result);
		}
		#endregion

		#region ChangeRowCollection
		/// <summary>
		/// Only the grid gets the new collection. The base class's rowCollection_ field, which
		/// InitFDControls reads, is not changed here.
		/// </summary>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			rowCollectionControlSTDMail_To.ChangeRowCollection(rowCollection);
		}
		#endregion
	}
}
