using BELLERIA.GUI.Win.Common;
using System.Windows.Forms;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Objects;
using System.ComponentModel;
using System.Threading;
using BELLERIA.Common;

using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    /// <summary>
    /// Document control to represent mode struct methods collection on main tab.
    /// </summary>
    public partial class ModeStructMethodsControlOnTab : BELLERIA.GUI.Win.RowCollectionControlBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ModeStructMethodsControlOnTab" /> class.
		/// </summary>
		public ModeStructMethodsControlOnTab() : this(null, null)
		{ }

		BackgroundWorker init_worker = null;
		/// <summary>
		/// Protected laylout helper.
		/// </summary>
		protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;

		/// <summary>
		/// Flag to indicate user or design control status.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// Creates instance of FDControl with reference to database object manager.
		/// </summary>
		/// <param name="manager">Data access object manager.</param>
		/// <param name="documentControl">Parent document control.</param>
		public ModeStructMethodsControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager)
		{
			documentControl_ = documentControl;
			InitializeComponent();
			// With a null manager, InitFDControls is not expected to run. The list is then shown
			// disabled at once instead of staying hidden behind the "Loading..." label.
			if (!DesignMode && manager != null)
			{
				// Subscribed here, before any data is loaded, so language changes are passed on to
				// the host before ShowData is called.
				rowCollectionControlModeStructMethods.OnLanguageChanged += new GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
				// Localized at construction so the "Loading..." label appears in the current
				// culture while data is still loading.
				this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
			}
			else if (manager == null)
			{
				rowCollectionControlModeStructMethods.Enabled = false;
				rowCollectionControlModeStructMethods.Visible = true;
			}
		}

		#endregion

		#region Events

		#region OnLanguageChanged

		/// <summary>
		/// Riser for event language changed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rowControl_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
		{
			// The original sender is kept when the event is passed on to the host.
			Rise_OnLanguageChanged(sender, e);
		}

		#endregion

		#region OnEndHandler Method to indicate control is loaded
		/// <summary>
		/// Method to show that the control is loaded.
		/// </summary>
		/// 
		public delegate void OnEndHandler();


		/// <summary>
		/// Sets control to the loaded mode.
		/// </summary>
		private void OnEnd_Loading()
		{
			// InitFDControls can run on the background worker thread. Invoke runs this method
			// again on the UI thread and waits for it, so the label, the list and loaded_ are only
			// changed on the UI thread.
			if (InvokeRequired)
			{
				OnEndHandler del = new OnEndHandler(OnEnd_Loading);
				Invoke(del);
			}
			else
			{
				labelProcessInfo.Visible = false;
				rowCollectionControlModeStructMethods.Visible = true;
				// Loaded reports this flag, so it turns true only after the list has been made
				// visible.
				loaded_ = true;
				Refresh();
				// The item-select event is raised only if the tab has focus, so the host learns
				// the active item once its list is visible.
				if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}
		#endregion

		#endregion

		#region TabCustomLoad implementation

		/// <summary>
		/// Flag indicating that the tab is loaded.
		/// </summary>
		public bool Loaded
		{
			get
			{
				return loaded_;
			}
		}

		/// <summary>
		/// This method is called before first use of the tab.
		/// </summary>
		public void ShowData()
		{
			// The parameterless overload loads on the calling thread.
			ShowData(true);
		}

		/// <summary>
		/// This method is called before first use of the tab.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			// Loading is one-shot. Once OnEnd_Loading has set loaded_, later calls return at once.
			if (loaded_)
				return;

			if (synchronized)
			{
                InitFDControls();
            }
			else
			{
				// Only one worker is ever created. Further asynchronous calls while it is still
				// loading do nothing.
				if (init_worker == null)
				{
					init_worker = new BackgroundWorker();
					init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
					// The end of loading is signalled only through OnEnd_Loading. If
					// InitFDControls throws on the worker, the exception is raised again on the
					// UI thread when the worker completes.
					init_worker.RunWorkerAsync();
				}
			}
		}

		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker thread does not take the UI thread's culture. Setting it here makes the
			// Localize call at the end of InitFDControls, which reads Application.CurrentCulture,
			// use the interface language.
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

		private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
				throw new System.Reflection.TargetInvocationException(e.Error);
		}

		#endregion

		#region Class implementation

		private void InitFDControls()
		{
			// This type name is a key for the layout file.
			typeName_ = "ModeStructMethods";

			// The layout file is chosen by type name, document mode, system language code and the
			// session's layouts path.
			layoutHelper_ =
				new LayoutHelper(
					LayoutHelper.LayoutTypeEnum.Grid,
					typeName_,
					documentControl_.Mode,
					manager_.LanguageSystemCode,
					manager_.SessionInfo.PathLayouts);
            // The base control and the inner list use the same file, so they share one saved
            // layout.
            base.SettingsFile = layoutHelper_.FileName;

			rowCollectionControlModeStructMethods.ExternalRowEditor = this.ExternalRowEditor;
			rowCollectionControlModeStructMethods.SettingsFile = layoutHelper_.FileName;
			rowCollectionControlModeStructMethods.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(ModeStructMethodsControlOnTab));
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModeStructMethodsControlOnTab));
			// Init reads guiManager_, rowCollection_, readOnly_ and immediatelySave_ from the base
			// control, so these must be set before ShowData.
			rowCollectionControlModeStructMethods.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			((IActiveItem)rowCollectionControlModeStructMethods).OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			// These handlers are attached after Init, so events the list raises during Init are
			// not passed on to the host.
			rowCollectionControlModeStructMethods.OnAfterSelection += new GUIEvents.RowEventHandler(rowCollectionControlModeStructMethods_OnAfterSelection);
			rowCollectionControlModeStructMethods.OnAfterAdd += new GUIEvents.RowEventHandler(rowCollectionControlModeStructMethods_OnAfterAdd);
			rowCollectionControlModeStructMethods.OnAfterDelete += new GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlModeStructMethods_OnAfterDelete);
			rowCollectionControlModeStructMethods.OnAfterEdit += new GUIEvents.RowEventHandler(rowCollectionControlModeStructMethods_OnAfterEdit);
			rowCollectionControlModeStructMethods.OnBeforeAdd += new GUIEvents.RowCancelEventHandler(rowCollectionControlModeStructMethods_OnBeforeAdd);
			rowCollectionControlModeStructMethods.OnBeforeDelete += new GUIEvents.RowCancelEventHandler(rowCollectionControlModeStructMethods_OnBeforeDelete);
			rowCollectionControlModeStructMethods.OnBeforeEdit += new GUIEvents.RowCancelEventHandler(rowCollectionControlModeStructMethods_OnBeforeEdit);
			rowCollectionControlModeStructMethods.OnCancelAdd += new GUIEvents.RowEventHandler(rowCollectionControlModeStructMethods_OnCancelAdd);
			rowCollectionControlModeStructMethods.OnCancelDelete += new GUIEvents.RowEventHandler(rowCollectionControlModeStructMethods_OnCancelDelete);
			rowCollectionControlModeStructMethods.OnCancelEdit += new GUIEvents.RowEventHandler(rowCollectionControlModeStructMethods_OnCancelEdit);
			rowCollectionControlModeStructMethods.OnExternalCancelEdit += new GUIEvents.RowEventHandler(rowCollectionControlModeStructMethods_OnExternalCancelEdit);
			rowCollectionControlModeStructMethods.OnExternalStartEdit += new GUIEvents.RowEventHandler(rowCollectionControlModeStructMethods_OnExternalStartEdit);
			rowCollectionControlModeStructMethods.OnExternalCancelAdd += new GUIEvents.RowEventHandler(rowCollectionControlModeStructMethods_OnExternalCancelAdd);
			rowCollectionControlModeStructMethods.OnExternalStartAdd += new GUIEvents.RowEventHandler(rowCollectionControlModeStructMethods_OnExternalStartAdd);
			rowCollectionControlModeStructMethods.OnExternalCancelView += new GUIEvents.RowEventHandler(rowCollectionControlModeStructMethods_OnExternalCancelView);
			rowCollectionControlModeStructMethods.OnExternalStartView += new GUIEvents.RowEventHandler(rowCollectionControlModeStructMethods_OnExternalStartView);
			rowCollectionControlModeStructMethods.OnAfterRowCollectionSelection += new GUIEvents.RowCollectionEventHandler(rowCollectionControlModeStructMethods_OnAfterRowCollectionSelection);
			rowCollectionControlModeStructMethods.OnItemSelect += new GUIEvents.ActiveItemHandler(rowCollectionControlModeStructMethods_OnItemSelect);
			rowCollectionControlModeStructMethods.OnLanguageChanged -= new GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
			rowCollectionControlModeStructMethods.OnLanguageChanged += new GUIEvents.LanguageChanged(rowCollectionControlModeStructMethods_OnLanguageChanged);

			((BELLERIA.GUI.Win.IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
			// Called last, so the list is revealed and loaded_ set only after the layout, the
			// handlers and the localization are in place.
			lock (this) { OnEnd_Loading(); }
		}

		#region IControlLocalizable Members

		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			// Item selection inside the list is reported to the host as selection of this tab's
			// content.
			Rise_OnItemSelect(e);
		}

		#endregion

		#region UserControl Members

		/// <summary>
		/// Function is called thru localize interface.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The label is localized only when LocalizeInterface is set, but the inner list always
			// gets the resource set and the localize call.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModeStructMethodsControlOnTab));
			if (localizeParameters.LocalizeInterface)
			{
				resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");

			}
			rowCollectionControlModeStructMethods.InterfaceResourceSet = resources;
			rowCollectionControlModeStructMethods.Localize(localizeParameters);
		}

		#endregion

		#region Row collection control Process row collection movement
		/// <summary>
		/// Rowcollection control event handler On After add
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rowCollectionControlModeStructMethods_OnAfterAdd(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}


		/// <summary>
		/// Rowcollection control event handler on after delete
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rowCollectionControlModeStructMethods_OnAfterDelete(object sender, GUIEvents.RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		/// <summary>
		/// Rowcollection control event handler on after edit
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rowCollectionControlModeStructMethods_OnAfterEdit(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		/// <summary>
		/// Rowcollection control event handler On After Row collection selection
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rowCollectionControlModeStructMethods_OnAfterRowCollectionSelection(object sender, GUIEvents.RowCollectionEventArgument e)
		{
			// The sender is passed on as the source, so the host sees the inner list, not this
			// tab.
			Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
		}

		/// <summary>
		/// Rowcollection control event handler On After selection
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rowCollectionControlModeStructMethods_OnAfterSelection(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		/// <summary>
		/// Rowcollection control event handler On Before add
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rowCollectionControlModeStructMethods_OnBeforeAdd(object sender, GUIEvents.RowCancelEventArgument e)
		{
			// The same cancel argument object is passed on, so a cancel set by the host reaches
			// the list that raised the event.
			Rise_OnBeforeAdd(e);


		}

		/// <summary>
		/// Rowcollection control event handler on Before Delete
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rowCollectionControlModeStructMethods_OnBeforeDelete(object sender, GUIEvents.RowCancelEventArgument e)
		{
			// The same cancel argument object is passed on, so a cancel set by the host reaches
			// the list that raised the event.
			Rise_OnBeforeDelete(e);


		}

		/// <summary>
		/// Rowcollection control event handler On Before Edit
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rowCollectionControlModeStructMethods_OnBeforeEdit(object sender, GUIEvents.RowCancelEventArgument e)
		{
			// The same cancel argument object is passed on, so a cancel set by the host reaches
			// the list that raised the event.
			Rise_OnBeforeEdit(e);
		}

		/// <summary>
		/// Rowcollection control event handler On Cancel Add
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rowCollectionControlModeStructMethods_OnCancelAdd(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelAdd(e);
		}

		/// <summary>
		/// Rowcollection control event handler On Cancel Delete
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rowCollectionControlModeStructMethods_OnCancelDelete(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelDelete(e);
		}

		/// <summary>
		/// Rowcollection control event handler On Cancel Edit
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rowCollectionControlModeStructMethods_OnCancelEdit(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelEdit(e);
		}

		/// <summary>
		/// Rowcollection control event handler On External cancel add
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rowCollectionControlModeStructMethods_OnExternalCancelAdd(object sender, GUIEvents.RowEventArgument e)
		{
			// External add, edit and view events come from the inner list. The host gets that list
			// as the source, and it is where the matching Finish call must arrive.
			Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
		}

		/// <summary>
		/// Rowcollection control event handler On External cancel edit
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rowCollectionControlModeStructMethods_OnExternalCancelEdit(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
		}

		/// <summary>
		/// Rowcollection control event handler On External cancel view
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rowCollectionControlModeStructMethods_OnExternalCancelView(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
		}

		/// <summary>
		/// Rowcollection control event handler On External start add
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rowCollectionControlModeStructMethods_OnExternalStartAdd(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		/// <summary>
		/// Rowcollection control event handler On External start edit
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rowCollectionControlModeStructMethods_OnExternalStartEdit(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		/// <summary>
		/// Rowcollection control event handler on external start view
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rowCollectionControlModeStructMethods_OnExternalStartView(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		/// <summary>
		/// Row collection control event handler on item select
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rowCollectionControlModeStructMethods_OnItemSelect(object sender, GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		/// <summary>
		/// Row collection control event handler on language change
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rowCollectionControlModeStructMethods_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
		{
			// The original sender is kept when the event is passed on to the host.
			Rise_OnLanguageChanged(sender, e);
		}
		#endregion

		#endregion

		#region RowCollectionControlBase Members

		/// <summary>
		/// Function to finish add when is implemented externlaly.
		/// </summary>
		/// <param name="row"></param>
		/// <param name="result"></param>
		public override void FinishAdd(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
		{
			// External add, edit and delete are finished on the inner list, which is the list that
			// started them.
			rowCollectionControlModeStructMethods.FinishAdd(row, result);
		}


		/// <summary>
		/// Function to finish edit when is implemented externlaly.
		/// </summary>
		/// <param name="row"></param>
		/// <param name="result"></param>
		public override void FinishEdit(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
		{
			rowCollectionControlModeStructMethods.FinishEdit(row, result);
		}


		/// <summary>
		/// Function to finish delete when is implemented externlaly.
		/// </summary>
		/// <param name="rowinfo"></param>
		/// <param name="result"></param>
		public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
		{
			rowCollectionControlModeStructMethods.FinishDelete(rowinfo, result);
		}

		/// <summary>
		/// Function to change rowCollection.
		/// </summary>
		/// <param name="rowCollection"></param>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The new collection goes to the inner list, which shows the rows.
			rowCollectionControlModeStructMethods.ChangeRowCollection(rowCollection);
		}

		#endregion
	}
}
