/*
 * Hosts a list of WP2_2EntryPoints rows and, when the list raises an external add, edit or view,
 * swaps it for a tab control holding a row editor and two tabs for the row's WP2_FILTERGROUP and
 * WP2_EXTENDERS child collections. ShowData fills the list either on the calling thread or through
 * a BackgroundWorker whose DoWork sends InitFDControls back to the UI thread; OnEnd_Loading then
 * sets Loaded. The row editor is built on the first external start and afterwards only handed the
 * next row, and each child tab is built on its first entry in the same way. Saving or closing in
 * the editor hands control back to the list. Localization requested before the child controls
 * exist is held in localizeParameters_in until FDInitializeComponents applies it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Resources;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources;
using BELLERIA.BLL.Objects.FDWorkPlace;
using BELLERIA.BLL.Document;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
	/// <summary>
	/// Summary description for WP2_2EntryPointsControlTab.
	/// </summary>
	public class WP2_2EntryPointsControlTab: BELLERIA.GUI.Win.RowCollectionControlBase
	{
		/// <summary>
		/// The row list shown while no row is open; it fills the same area as tabControlMain, and
		/// the code keeps exactly one of the two visible.
		/// </summary>
		private WP2_2EntryPointsControlOnTab WP2_2EntryPointsControl;
		/// <summary>
		/// Hidden by the layout code and shown only while a row is open in the editor.
		/// </summary>
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageWP2_2EntryPointsControl;
		private WP2_2EntryPointsRowControl WP2_2EntryPointsRowControl_onTab;
		private System.Windows.Forms.TabPage tabPageWP2_FILTERGROUP;
		private WP2_FILTERGROUPControlTab WP2_FILTERGROUPControl_onTab;
		private System.Windows.Forms.TabPage tabPageWP2_EXTENDERS;
		private WP2_EXTENDERSControlTab WP2_EXTENDERSControl_onTab;

		/// <summary>
		/// Passing a null manager sends the main constructor down the InitializeComponent-only
		/// branch, so no localization or event wiring happens.
		/// </summary>
		public WP2_2EntryPointsControlTab() : this (null, null)
		{
		}

		/// <summary>
		/// async and sequence init variable
		/// </summary>
		System.ComponentModel.BackgroundWorker init_worker = null;

		/// <summary>
		/// indicates tabcontrol's children were created
		/// </summary>
		private bool tabControlsInited_ = false;


		/// <summary>
		/// The row last opened by an external add, edit or view; the child tabs take their
		/// collections from it, and closing the editor clears it.
		/// </summary>
		private BELLERIA.BLL.Document.IRow last_row = null;
		/// <summary>
		/// Set once FDInitializeComponents has done its work, so the language handlers are
		/// subscribed only once and doLocalize knows whether the children can be localized yet.
		/// </summary>
		private bool components_created = false;
		/// <summary>
		/// The parameters of the latest doLocalize call; laterDoLocalize reads this field, so it
		/// must be set before that method runs.
		/// </summary>
		private LocalizeParameters localizeParameters_in = null;
		/// <summary>
		/// Set by the Init method of the child tab; together with the child's own Initialized flag
		/// it chooses between Init and Change when the tab is entered.
		/// </summary>
		private bool WP2_FILTERGROUPTabInited = false;
		private bool WP2_EXTENDERSTabInited = false;
		/// <summary>
		/// True from an external add until the first save or a close; OnAfterSave uses it to pick
		/// FinishAdd over FinishEdit.
		/// </summary>
		private bool is_new = false;
		private bool is_edit = false;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The manager and document control are stored before any child control is built.
		/// </summary>
		public WP2_2EntryPointsControlTab (IGUIObjectManager guiObjectManager, IDocumentControl documentControl) : base()
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;

			// At run time with a manager, FDInitializeComponents builds the children and also
			// localizes and wires them; otherwise only the designer layout is built.
			if (!DesignMode && GUIObjectManager_ != null)
				FDInitializeComponents();
			else
				InitializeComponent();
		}


		/// <summary>
		/// Initilize of controls
		/// </summary>
		private void FDInitializeComponents()
		{
			// FDInitializeComponents is called from InitFDControls and InitTabControls, so this
			// guard stops the language handlers being added twice, which would forward each change
			// twice.
			if(!components_created)
			{
				System.Diagnostics.Debug.WriteLine("WP2_2EntryPointsControlTab - controls created");
				// The constructor without a manager has already built them.
				if (WP2_2EntryPointsControl == null) InitializeComponent();
				// Applies localization that doLocalize stored before the children existed.
				if (localizeParameters_in!=null) laterDoLocalize();
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
				// Language changes from all four children are re-raised as this control's own,
				// keeping the child as sender.
				WP2_2EntryPointsControl.OnLanguageChanged+=new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				WP2_2EntryPointsRowControl_onTab.OnLanguageChanged+=new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				WP2_FILTERGROUPControl_onTab.OnLanguageChanged+=new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				WP2_EXTENDERSControl_onTab.OnLanguageChanged+=new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}

		}

		private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}


		/// <summary>
		/// Set by OnEnd_Loading once the list has shown its data; after that ShowData only switches
		/// visibility.
		/// </summary>
		private bool loaded_=false;
		
		/// <summary>
		/// indicates if childs' show data was finished
		/// </summary>
		public bool Loaded 
		{ 
			get 
			{ 
				return loaded_; 
			} 
		}

		/// <summary>
		/// calling send ShowData(true)
		/// </summary>
		public void ShowData ()
		{
			ShowData(true);
		}


		/// <summary>
		/// if shown without id - new row. Implementation of
		/// asynchron load
		/// </summary>
		public void ShowData (bool synchronized)
		{
			// Once loaded, ShowData shows the list and hides the tabs but leaves last_row and the
			// editor as they are.
			if(loaded_)
			{
				WP2_2EntryPointsControl.Visible = true;
				tabControlMain.Visible = false;
			}
			else
			if(synchronized)
			{
				// A background load that is still running is waited for rather than run twice.
				if (init_worker == null || !init_worker.IsBusy)
					InitFDControls();
				else
					while (!loaded_ && init_worker.IsBusy)
						System.Windows.Forms.Application.DoEvents();
			}
			else
			{
				// The worker is cleared only after a failed load, so an asynchronous load runs at
				// most once at a time.
				if(init_worker==null)
				{
					init_worker = new System.ComponentModel.BackgroundWorker();
					init_worker.DoWork+= new DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
					// DoWork runs on a thread-pool thread; RunWorkerCompleted is raised
					// afterwards.
					init_worker.RunWorkerAsync();
				}
			}
		}

		/// <summary>
		/// Runs on a thread-pool thread, so the interface culture is set on this thread;
		/// InitFDControls touches the controls, so it runs on the UI thread through Invoke.
		/// </summary>
		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// setting culture in async thread (!)
			System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
			// Culture is per thread, so the pool thread gets the interface culture for its own
			// formatting and resource lookups.
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			// Invoke blocks this thread until InitFDControls ends, so the worker stays busy for
			// the whole load, and the wait loop in ShowData relies on that; an exception from
			// InitFDControls comes back through Invoke and ends up in e.Error.
			if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
		}

		/// <summary>
		/// A failed load is reported and the worker released, so a later call can load again.
		/// </summary>
		private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A successful load needs nothing here, because OnEnd_Loading has already set loaded_.
			if (e.Error != null)
			{
				init_worker = null;
				// Hands the error to the application's ThreadException handling instead of letting
				// it pass unseen.
				System.Windows.Forms.Application.OnThreadException(e.Error);
			}
		}

		private void OnEnd_Loading ()
		{
			// Marshals itself to the UI thread; the empty argument array matches the parameterless
			// OnEndHandler.
			if ( this.InvokeRequired == true )
			{
				BELLERIA.GUI.Win.Objects.FDWorkPlace.WP2_2EntryPointsControlTab.OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				this.Invoke(d, new object [] {});
			}
			else 
			{
				// before show rows
				WP2_2EntryPointsRowControl_onTab.Visible = true; 
	            
				// The synchronous wait loop in ShowData polls this flag.
				loaded_ = true;
				this.Refresh();
				// If this control has focus it announces itself as the active row-collection
				// control.
				if (Focused==true) Rise_OnItemSelect (new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		/// <summary>
		/// computes controls finally and shows
		/// </summary>
		private void InitFDControls()
		{
			FDInitializeComponents();
            
			// checkAllows may turn readOnly_ on, so it must run before readOnly_ is passed to the
			// list's Init.
			this.checkAllows();

			// The layout path adds a backslash only when PathLayouts lacks one: PathLayouts
			// "Layouts" and mode M give "Layouts\FDWorkPlace.WP2_2EntryPointsTabControl_M_.xml",
			// and "Layouts\" gives the same name with no doubled separator.
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts+@"FDWorkPlace.WP2_2EntryPointsTabControl_"+documentControl_.Mode+@"_.xml" : manager_.SessionInfo.PathLayouts+@"\FDWorkPlace.WP2_2EntryPointsTabControl_"+documentControl_.Mode+@"_.xml";
			this.WP2_2EntryPointsControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.FDWorkPlace.WP2_2EntryPointsControlTab));

			WP2_2EntryPointsControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			WP2_2EntryPointsControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

			// These three events are what move a row from the list into the tab editor below.
			WP2_2EntryPointsControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(WP2_2EntryPointsControl_OnExternalStartAdd);
			WP2_2EntryPointsControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(WP2_2EntryPointsControl_OnExternalStartEdit);
			WP2_2EntryPointsControl.OnExternalStartView+=new BELLERIA.GUI.GUIEvents.RowEventHandler(WP2_2EntryPointsControl_OnExternalStartView);

			Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
			// The list is filled before OnEnd_Loading marks the control as loaded.
			WP2_2EntryPointsControl.ShowData();
			// The worker runs this method on the UI thread through Invoke, so the lock is never
			// held by a thread that waits for the UI thread.
			lock (this) 
			{
				OnEnd_Loading();
			}
		}

		/// <summary>
		/// Inits controls on tab
		/// </summary>
		/// <param name="row"></param>
		private void InitTabControls(BELLERIA.BLL.Document.IRow row)
		{
			// Runs only on the first external start; later starts go through ChangeTabControls.
			FDInitializeComponents();
			this.checkAllows();
			
			WP2_2EntryPointsRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.FDWorkPlace.WP2_2EntryPointsControlTab));
			WP2_2EntryPointsRowControl_onTab.ParentRowCollectionControl = this;
			// The editor gets readOnly_ after checkAllows has had its chance to turn it on.
			WP2_2EntryPointsRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_); 
			WP2_2EntryPointsRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			WP2_2EntryPointsRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(WP2_2EntryPointsRowControl_onTab_OnLanguageChanged);
			WP2_2EntryPointsRowControl_onTab.OnClose += new EventHandler(WP2_2EntryPointsRowControl_onTab_OnClose);
			WP2_2EntryPointsRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(WP2_2EntryPointsRowControl_onTab_OnAfterSave);

			Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

			// From now on external starts reuse the editor, so the handlers above are subscribed
			// once.
			tabControlsInited_ = true;
			// Also makes the row editor visible and marks the control loaded.
			OnEnd_Loading();
		}


		/// <summary>
		/// Inits WP2_FILTERGROUP tab controls
		/// </summary>
		/// <param name="row"></param>
		private void InitWP2_FILTERGROUPTab(BELLERIA.BLL.Document.IRow row)
		{

		    
			// Same path rule as the list's layout file, with the WP2_FILTERGROUPOnTab_ prefix.
			WP2_FILTERGROUPControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts+@"FDWorkPlace.WP2_FILTERGROUPOnTab_"+documentControl_.Mode+@"_.xml" : manager_.SessionInfo.PathLayouts+@"\FDWorkPlace.WP2_FILTERGROUPOnTab_"+documentControl_.Mode+@"_.xml";
			this.WP2_FILTERGROUPControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.FDWorkPlace.WP2_FILTERGROUPControlTab));
			WP2_FILTERGROUPControl_onTab.TypeName = "WP2_FILTERGROUP";

			// The row must be a WP2_2EntryPoints; its WP2_FILTERGROUPCollection becomes the child
			// list's collection.
			WP2_FILTERGROUPControl_onTab.Init(guiManager_, ((WP2_2EntryPoints)row).WP2_FILTERGROUPCollection, documentControl_, readOnly_, immediatelySave_);
			WP2_FILTERGROUPControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			// A row that is still new keeps this tab disabled until OnAfterSave enables it. For
			// example, a new row that is not synthetic has IsNew true, so Enabled becomes false; a
			// synthetic new row follows the IsNew of the row that GetLocalized returns.
			if (row.IsNew && row.IsSynthetic)
			{
				BELLERIA.BLL.Document.IRow loc = row.GetLocalized(""); // getting Basic localization
				tabPageWP2_FILTERGROUP.Enabled = !loc.IsNew; // and changing enabled
			}
			else tabPageWP2_FILTERGROUP.Enabled = !row.IsNew;

			WP2_FILTERGROUPTabInited = true;
		}

		/// <summary>
		/// Change WP2_FILTERGROUPControl on tab
		/// </summary>
		/// <param name="row"></param>
		private void ChangeWP2_FILTERGROUPTab(BELLERIA.BLL.Document.IRow row)
		{
			// Reuses the built child control, swapping only its collection and recomputing whether
			// the tab is enabled.
			WP2_FILTERGROUPControl_onTab.ChangeRowCollection(((WP2_2EntryPoints)row).WP2_FILTERGROUPCollection);
			if (row.IsNew && row.IsSynthetic)
			{
				BELLERIA.BLL.Document.IRow loc = row.GetLocalized(""); // getting Basic localization
				tabPageWP2_FILTERGROUP.Enabled = !loc.IsNew; // and changing enabled
			}
			else tabPageWP2_FILTERGROUP.Enabled = !row.IsNew;
		}


		/// <summary>
		/// Inits WP2_EXTENDERS tab controls
		/// </summary>
		/// <param name="row"></param>
		private void InitWP2_EXTENDERSTab(BELLERIA.BLL.Document.IRow row)
		{
		    
			// Same path rule, with the WP2_EXTENDERSOnTab_ prefix.
			WP2_EXTENDERSControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts+@"FDWorkPlace.WP2_EXTENDERSOnTab_"+documentControl_.Mode+@"_.xml" : manager_.SessionInfo.PathLayouts+@"\FDWorkPlace.WP2_EXTENDERSOnTab_"+documentControl_.Mode+@"_.xml";
			this.WP2_EXTENDERSControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.FDWorkPlace.WP2_EXTENDERSControlTab));
			WP2_EXTENDERSControl_onTab.TypeName = "WP2_EXTENDERS";

			// Same cast as the filter-group tab; the row's WP2_EXTENDERSCollection feeds this
			// child list.
			WP2_EXTENDERSControl_onTab.Init(guiManager_, ((WP2_2EntryPoints)row).WP2_EXTENDERSCollection, documentControl_, readOnly_, immediatelySave_);
			WP2_EXTENDERSControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			// Same enabling rule as the filter-group tab.
			if (row.IsNew && row.IsSynthetic)
			{
				BELLERIA.BLL.Document.IRow loc = row.GetLocalized(""); // getting Basic localization
				tabPageWP2_EXTENDERS.Enabled = !loc.IsNew; // and changing enabled
			}
			else tabPageWP2_EXTENDERS.Enabled = !row.IsNew;

			WP2_EXTENDERSTabInited = true;
		}

		/// <summary>
		/// Change WP2_EXTENDERSControl on tab
		/// </summary>
		/// <param name="row"></param>
		private void ChangeWP2_EXTENDERSTab(BELLERIA.BLL.Document.IRow row)
		{
			WP2_EXTENDERSControl_onTab.ChangeRowCollection(((WP2_2EntryPoints)row).WP2_EXTENDERSCollection);
			if (row.IsNew && row.IsSynthetic)
			{
				BELLERIA.BLL.Document.IRow loc = row.GetLocalized(""); // getting Basic localization
				tabPageWP2_EXTENDERS.Enabled = !loc.IsNew; // and changing enabled
			}
			else tabPageWP2_EXTENDERS.Enabled = !row.IsNew;
		}

		/// <summary>
		/// Changes controls on tab
		/// </summary>
		/// <param name="row"></param>
		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			// The existing editor takes the new row, with ReadOnly passed as it stands.
			WP2_2EntryPointsRowControl_onTab.ChangeRow(row,ReadOnly);
			
			// Reselects the editor page, so each opened row starts there rather than on a child
			// tab left over from the previous row.
			tabControlMain.SelectedTab = tabPageWP2_2EntryPointsControl;
		}
	
		/// <summary>
		/// Cached access rights for this collection's type name; it stays null while no entry has
		/// been found, so the lookup is retried on each call.
		/// </summary>
		private GUIRowCollectionAccess currentAllows = null;
		/// <summary>
		/// Compute allowes - readonly and editable
		/// </summary>
		/// <returns></returns>
		private bool checkAllows()
		{
			// readOnly_ can only go from false to true here. With readOnly_ false and AllowEdit
			// false it becomes true; with readOnly_ already true it stays true whatever AllowEdit
			// is.
			if(currentAllows==null)
			if(documentControl_ != null)
				if (documentControl_.AllowedCollections.ContainsKey(rowCollection_.TypeName))
				{
					currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
					if(!readOnly_)
					{
						readOnly_ = !currentAllows.AllowEdit;
					}
				}

			// Reports whether rights were found; the callers here ignore the result.
			if (currentAllows != null)
				return true;
			else 
				return false;
		}

		/// <summary>
		/// if item selected
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			// A selection inside any child is raised as a selection of this control.
			Rise_OnItemSelect(e);
		}

		/// <summary>
		/// called on localize
		/// </summary>
		/// <param name="localizeParameters"></param>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The parameters are always stored, but applied now only if the children exist;
			// otherwise FDInitializeComponents applies them later.
			localizeParameters_in = localizeParameters;
			if(components_created) laterDoLocalize();
		}

		/// <summary>
		/// called on localize
		/// </summary>
		private void laterDoLocalize()
		{
			// ApplyResources sets each tab page's properties from this type's resources, keyed by
			// the page name.
			System.ComponentModel.ComponentResourceManager resManager = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.FDWorkPlace.WP2_2EntryPointsControlTab));
                                        
			// Each child localizes itself with the same parameters.
			WP2_2EntryPointsControl.Localize(localizeParameters_in);
			resManager.ApplyResources(this.tabPageWP2_2EntryPointsControl, "tabPageWP2_2EntryPointsControl"); 
			this.WP2_2EntryPointsRowControl_onTab.Localize(localizeParameters_in);
		
			WP2_FILTERGROUPControl_onTab.Localize(localizeParameters_in);
			resManager.ApplyResources(this.tabPageWP2_FILTERGROUP, "tabPageWP2_FILTERGROUP");
			
			WP2_EXTENDERSControl_onTab.Localize(localizeParameters_in);
			resManager.ApplyResources(this.tabPageWP2_EXTENDERS, "tabPageWP2_EXTENDERS");
			                        
		}

		/// <summary>
		/// row method delegate
		/// external start add
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void WP2_2EntryPointsControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// An add marks the session as new, so the next save finishes it as an add.
			last_row = e.Row;
			is_new = true;
			is_edit = false;
			// The first start builds the editor; later starts only hand it the row.
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);

			// Both controls fill the same area, so hiding the list and showing the tabs swaps what
			// the user sees.
			WP2_2EntryPointsControl.Visible = false;
			tabControlMain.Visible = true;
			this.WP2_2EntryPointsRowControl_onTab.Focus();

		}



		/// <summary>
		/// row method delegate
		/// external start edit
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void WP2_2EntryPointsControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// An edit clears is_new, so a save finishes it through FinishEdit.
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);

			WP2_2EntryPointsControl.Visible = false;
			tabControlMain.Visible = true;
			this.WP2_2EntryPointsRowControl_onTab.Focus();
		}

		/// <summary>
		/// row method delegate
		/// external start view
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void WP2_2EntryPointsControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// A view sets the same flags as an edit, so a save after a view also goes through
			// FinishEdit.
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);

			WP2_2EntryPointsControl.Visible = false;
			tabControlMain.Visible = true;
			this.WP2_2EntryPointsRowControl_onTab.Focus();
		}

		/// <summary>
		/// method on save
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void WP2_2EntryPointsRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// After the first save of a new row the child tabs are enabled and the list completes
			// the add; clearing is_new makes later saves in the same session finish as edits.
			if(is_new)
			{
				tabPageWP2_FILTERGROUP.Enabled = true;
				tabPageWP2_EXTENDERS.Enabled = true;
				WP2_2EntryPointsControl.FinishAdd(e.Row, DialogResult.OK);
				is_new = false;
			}
			else
				WP2_2EntryPointsControl.FinishEdit(e.Row, DialogResult.OK);
		}

		/// <summary>
		/// row procedure on close (cancel) button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void WP2_2EntryPointsRowControl_onTab_OnClose(object sender, EventArgs e)
		{
			// Closing clears the open row and the flags and returns to the list, with no FinishAdd
			// or FinishEdit call.
			last_row = null;
			is_new = false;
			is_edit = false;
			WP2_2EntryPointsControl.Visible = true;
			tabControlMain.Visible = false;
		}


		/// <summary>
		/// The child tab is built on first entry and reused afterwards; if the child reports it is
		/// not Initialized, Init runs again.
		/// </summary>
		private void tabPageWP2_FILTERGROUP_Enter(object sender, System.EventArgs e)
		{
			if (WP2_FILTERGROUPTabInited && WP2_FILTERGROUPControl_onTab.Initialized)
				ChangeWP2_FILTERGROUPTab(last_row);
			else
				InitWP2_FILTERGROUPTab(last_row);
			// The child list loads synchronously on each entry, so it reflects last_row's
			// collection.
			WP2_FILTERGROUPControl_onTab.ShowData(true);
			this.WP2_FILTERGROUPControl_onTab.Focus();
		}

		private void tabPageWP2_EXTENDERS_Enter(object sender, System.EventArgs e)
		{
			if (WP2_EXTENDERSTabInited && WP2_EXTENDERSControl_onTab.Initialized)
				ChangeWP2_EXTENDERSTab(last_row);
			else
				InitWP2_EXTENDERSTab(last_row);
				
			WP2_EXTENDERSControl_onTab.ShowData(true);
			this.WP2_EXTENDERSControl_onTab.Focus();
		}

		/// <summary>
		/// Before loading nothing is checked; afterwards, if the editor refuses to change rows,
		/// validation is cancelled and focus stays on the editor page.
		/// </summary>
		private void tabPageWP2_2EntryPointsControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!loaded_) return;
			if (!WP2_2EntryPointsRowControl_onTab.CanChangeRow()) e.Cancel = true;		
		}

		/// <summary>
		/// A click on the tab strip runs the same handler as entering the selected child tab, so
		/// that tab is reloaded from last_row.
		/// </summary>
		private void tabControlMain_Click(object sender, System.EventArgs e)
		{
			if(tabControlMain.SelectedTab.Equals(tabPageWP2_FILTERGROUP))
			{
				tabPageWP2_FILTERGROUP_Enter(sender, e);
			}
			else if (tabControlMain.SelectedTab.Equals(tabPageWP2_EXTENDERS))
			{
				tabPageWP2_EXTENDERS_Enter(sender, e);
			}
		}

		/// <summary>
		/// The new collection goes to both the base and the list, and the view returns to the list.
		/// </summary>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			WP2_2EntryPointsControl.ChangeRowCollection(rowCollection);
			WP2_2EntryPointsControl.Visible=true;
			tabControlMain.Visible=false;
		}

		/// <summary>
		/// Changing the row also returns the view to the list.
		/// </summary>
		public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
		{
			base.ChangeRow(row);
			WP2_2EntryPointsControl.Visible=true;
			tabControlMain.Visible=false;
		}

		private void WP2_2EntryPointsRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender,e);
		}

		/// <summary>
		/// disposer
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// Only the components container is disposed here; the child controls are disposed by
			// base.Dispose along with the rest of Controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.FDWorkPlace.WP2_2EntryPointsControlTab));
			this.WP2_2EntryPointsControl = new WP2_2EntryPointsControlOnTab(GUIObjectManager, DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageWP2_2EntryPointsControl = new System.Windows.Forms.TabPage();
			this.tabPageWP2_FILTERGROUP = new System.Windows.Forms.TabPage();
			this.WP2_FILTERGROUPControl_onTab = new WP2_FILTERGROUPControlTab(GUIObjectManager, DocumentControl);
			this.tabPageWP2_EXTENDERS = new System.Windows.Forms.TabPage();
			this.WP2_EXTENDERSControl_onTab = new WP2_EXTENDERSControlTab(GUIObjectManager, DocumentControl);
			this.WP2_2EntryPointsRowControl_onTab = new WP2_2EntryPointsRowControl(GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.tabPageWP2_2EntryPointsControl.SuspendLayout();
			this.tabPageWP2_FILTERGROUP.SuspendLayout();
			this.tabPageWP2_EXTENDERS.SuspendLayout();
			this.SuspendLayout();
			// 
			// WP2_2EntryPointsControl
			// 
			this.WP2_2EntryPointsControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WP2_2EntryPointsControl.ExternalRowEditor = true;
			this.WP2_2EntryPointsControl.Location = new System.Drawing.Point(0, 0);
			this.WP2_2EntryPointsControl.Name = "WP2_2EntryPointsControl";
			this.WP2_2EntryPointsControl.Size = new System.Drawing.Size(518, 258);
			this.WP2_2EntryPointsControl.TabIndex = 0;
			this.WP2_2EntryPointsControl.Visible = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageWP2_2EntryPointsControl);
			this.tabControlMain.Controls.Add(this.tabPageWP2_FILTERGROUP);
			this.tabControlMain.Controls.Add(this.tabPageWP2_EXTENDERS);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageWP2_2EntryPointsControl
			// 
			this.tabPageWP2_2EntryPointsControl.Controls.Add(this.WP2_2EntryPointsRowControl_onTab);
			this.tabPageWP2_2EntryPointsControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageWP2_2EntryPointsControl.Name = "tabPageWP2_2EntryPointsControl";
			this.tabPageWP2_2EntryPointsControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageWP2_2EntryPointsControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageWP2_2EntryPointsControl.TabIndex = 0;
			this.tabPageWP2_2EntryPointsControl.Text = "tabPageWP2_2EntryPointsControl";
			this.tabPageWP2_2EntryPointsControl.UseVisualStyleBackColor = true;
			this.tabPageWP2_2EntryPointsControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageWP2_2EntryPointsControl_Validating);
			// 
			// tabPageWP2_FILTERGROUP
			// 
			this.tabPageWP2_FILTERGROUP.Controls.Add(this.WP2_FILTERGROUPControl_onTab);
			this.tabPageWP2_FILTERGROUP.Location = new System.Drawing.Point(4, 22);
			this.tabPageWP2_FILTERGROUP.Name = "tabPageWP2_FILTERGROUP";
			this.tabPageWP2_FILTERGROUP.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageWP2_FILTERGROUP.Size = new System.Drawing.Size(510, 232);
			this.tabPageWP2_FILTERGROUP.TabIndex = 1;
			this.tabPageWP2_FILTERGROUP.Text = "tabPageWP2_FILTERGROUP";
			this.tabPageWP2_FILTERGROUP.UseVisualStyleBackColor = true;
			this.tabPageWP2_FILTERGROUP.Enter += new System.EventHandler(this.tabPageWP2_FILTERGROUP_Enter);
			// 
			// WP2_FILTERGROUPControl_onTab
			// 
			this.WP2_FILTERGROUPControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WP2_FILTERGROUPControl_onTab.ExternalRowEditor = true;
			this.WP2_FILTERGROUPControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.WP2_FILTERGROUPControl_onTab.Name = "WP2_FILTERGROUPControl_onTab";
			this.WP2_FILTERGROUPControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.WP2_FILTERGROUPControl_onTab.TabIndex = 0;
			// 
			// tabPageWP2_EXTENDERS
			// 
			this.tabPageWP2_EXTENDERS.Controls.Add(this.WP2_EXTENDERSControl_onTab);
			this.tabPageWP2_EXTENDERS.Location = new System.Drawing.Point(4, 22);
			this.tabPageWP2_EXTENDERS.Name = "tabPageWP2_EXTENDERS";
			this.tabPageWP2_EXTENDERS.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageWP2_EXTENDERS.Size = new System.Drawing.Size(510, 232);
			this.tabPageWP2_EXTENDERS.TabIndex = 1;
			this.tabPageWP2_EXTENDERS.Text = "tabPageWP2_EXTENDERS";
			this.tabPageWP2_EXTENDERS.UseVisualStyleBackColor = true;
			this.tabPageWP2_EXTENDERS.Enter += new System.EventHandler(this.tabPageWP2_EXTENDERS_Enter);
			// 
			// WP2_EXTENDERSControl_onTab
			// 
			this.WP2_EXTENDERSControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WP2_EXTENDERSControl_onTab.ExternalRowEditor = true;
			this.WP2_EXTENDERSControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.WP2_EXTENDERSControl_onTab.Name = "WP2_EXTENDERSControl_onTab";
			this.WP2_EXTENDERSControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.WP2_EXTENDERSControl_onTab.TabIndex = 0;
			// 
			// WP2_2EntryPointsRowControl_onTab
			// 
			this.WP2_2EntryPointsRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WP2_2EntryPointsRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.WP2_2EntryPointsRowControl_onTab.Name = "WP2_2EntryPointsRowControl_onTab";
			this.WP2_2EntryPointsRowControl_onTab.ShowClose = true;
			this.WP2_2EntryPointsRowControl_onTab.ShowSave = true;
			this.WP2_2EntryPointsRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.WP2_2EntryPointsRowControl_onTab.TabIndex = 0;
			// 
			// WP2_2EntryPointsControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.WP2_2EntryPointsControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "WP2_2EntryPointsControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.WP2_2EntryPointsControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageWP2_2EntryPointsControl.ResumeLayout(false);
			this.tabPageWP2_FILTERGROUP.ResumeLayout(false);
			this.tabPageWP2_EXTENDERS.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Parameterless delegate used to marshal InitFDControls and OnEnd_Loading to the UI thread
		/// through Invoke.
		/// </summary>
		public delegate void OnEndHandler();
	}
}
