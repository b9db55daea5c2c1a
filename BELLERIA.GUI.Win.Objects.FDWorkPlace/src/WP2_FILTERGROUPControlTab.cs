/*
 * Shows a collection of filter-group rows in a list control and, when that list asks to add, edit
 * or view a row, hides the list and shows a two-page tab control in the same area. The first page
 * edits the single row, and the second lists that row's filter items. Loading is lazy. ShowData
 * either builds and binds the list on the UI thread or starts a BackgroundWorker that marshals the
 * same work back through Invoke, and OnEnd_Loading marks the control loaded. The row editor and
 * the item page are initialized on first use and rebound afterwards. The handlers share last_row,
 * is_new and is_edit, and checkAllows may force readOnly_ from the document's allowed collections.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using BELLERIA.Common;
using BELLERIA.BLL.Common;
using BELLERIA.Resources;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDWorkPlace;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
	/// <summary>
	/// The list control and tabControlMain are both docked Fill in the same area, and every view
	/// switch sets Visible on one and clears it on the other.
	/// </summary>
	public class WP2_FILTERGROUPControlTab : RowCollectionControlBase
	{
		private WP2_FILTERGROUPControlOnTab	   WP2_FILTERGROUPControl;
		private System.Windows.Forms.TabControl   tabControlMain;
		private System.Windows.Forms.TabPage       tabPageWP2_FILTERGROUPControl;
		private WP2_FILTERGROUPRowControl WP2_FILTERGROUPRowControl_onTab;
		private System.Windows.Forms.TabPage       tabPageWP2_FILTERITEM;
		private WP2_FILTERITEMControlTab WP2_FILTERITEMControl_onTab;
		/// <summary>
		/// Passing a null manager makes the other constructor take the designer path, which builds
		/// the layout only.
		/// </summary>
		public WP2_FILTERGROUPControlTab() : this( null, null )
		{
		}
		
		#region Init

		/// <summary>
		/// Stays null until the first unsynchronized ShowData, and is reset to null only when a
		/// background load fails.
		/// </summary>
		private BackgroundWorker init_worker = null;

		/// <summary>
		/// The row last opened for add, edit or view; the item page reads its item collection from
		/// it, and closing the editor clears it.
		/// </summary>
		private BELLERIA.BLL.Document.IRow last_row = null;

		/// <summary>
		/// Set by InitTabControls so that later add, edit or view requests only rebind the editor
		/// through ChangeTabControls.
		/// </summary>
		private bool tabControlsInited_ = false ;
		/// <summary>
		/// Guards FDInitializeComponents so the language handlers are attached once, and tells
		/// doLocalize whether the child controls exist yet.
		/// </summary>
		private bool components_created = false ;
		/// <summary>
		/// The last parameters passed to doLocalize, kept so they can be applied once the child
		/// controls exist.
		/// </summary>
		private LocalizeParameters localizeParameters_in = null;
		private bool WP2_FILTERITEMTabInited = false;

		public WP2_FILTERGROUPControlTab( IGUIObjectManager guiObjectManager, IDocumentControl documentControl )
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;
			// With a manager, the full setup runs, including localization and language-change
			// forwarding; without one, only InitializeComponent builds the layout.
			if( !this.DesignMode && GUIObjectManager_!=null )
			{
				FDInitializeComponents();
			}
			else
			{
				InitializeComponent();
			}

		}

		/// <summary>
		/// Runs its body once. Any parameters stored by an earlier doLocalize are applied first,
		/// then the current culture is applied, and each child's language change is forwarded
		/// through this control's own event.
		/// </summary>
		private void FDInitializeComponents()
		{
			if( !components_created )
			{
				Debug.WriteLine("WP2_FILTERGROUPControlTab - controls created");
				// The constructor without a manager has already built them.
				if (WP2_FILTERGROUPControl == null) InitializeComponent();
				if (localizeParameters_in != null) laterDoLocalize();
				Localize( new LocalizeParameters( System.Windows.Forms.Application.CurrentCulture, false, true, false ) );
				WP2_FILTERGROUPControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				WP2_FILTERGROUPRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				WP2_FILTERITEMControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}
		}

		private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		private bool loaded_ = false ;
		/// <summary>
		/// Becomes true only when OnEnd_Loading has run on the UI thread.
		/// </summary>
		public bool Loaded
		{
			get
			{
				return loaded_;
			}
		}

		public void ShowData()
		{
			ShowData( true );
		}

		/// <summary>
		/// A synchronized call that finds a worker still busy pumps messages with DoEvents instead
		/// of blocking, because the worker's Invoke needs this UI thread free to run
		/// InitFDControls. A blocking wait would never end.
		/// </summary>
		public void ShowData( bool synchronized )
		{
			// Once loaded, ShowData only switches back to the list view and hides any open row
			// editor.
			if( loaded_ )
			{
				WP2_FILTERGROUPControl.Visible = true;
				tabControlMain.Visible = false;
			}
			else if( synchronized )
			{
				// A background load that is still running is waited for rather than run twice.
				if ( init_worker == null || !init_worker.IsBusy )
					InitFDControls();
				else
					while ( !loaded_ && init_worker.IsBusy )
						System.Windows.Forms.Application.DoEvents();
			}
			else
			{
				// Only one worker is started at a time, and again only after a failed load; later
				// unsynchronized calls while it runs, or after it finishes, do nothing here.
				if ( init_worker == null )
				{
					init_worker = new System.ComponentModel.BackgroundWorker();
					init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
					// The work itself runs on the UI thread through Invoke in init_worker_DoWork,
					// so the worker thread mainly carries the culture setup.
					init_worker.RunWorkerAsync();
				}
			}
		}

		/// <summary>
		/// Runs on a worker thread, which does not inherit the interface culture, so the culture is
		/// set first; InitFDControls touches controls, so it is run on the UI thread through Invoke.
		/// </summary>
		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

			// Invoke keeps the worker waiting until InitFDControls has finished on the UI thread.
			if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls));
			else InitFDControls();
		}

		/// <summary>
		/// A failed load is reported and the worker released, so a later call can load again.
		/// </summary>
		private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if ( e.Error != null )
			{
				init_worker = null;
				// Hands the error to the application's ThreadException handling, because it
				// surfaced on a completion callback rather than on a caller's stack.
				System.Windows.Forms.Application.OnThreadException(e.Error);
			}
		}

		/// <summary>
		/// Used both to marshal InitFDControls from the worker and for OnEnd_Loading to re-invoke
		/// itself.
		/// </summary>
		public delegate void OnEndHandler();

		/// <summary>
		/// Called from worker-driven code as well as UI code, so it re-enters itself on the UI
		/// thread before touching controls or setting loaded_.
		/// </summary>
		private void OnEnd_Loading()
		{
			if (InvokeRequired)
			{
				OnEndHandler DJ = new OnEndHandler(OnEnd_Loading);
				Invoke(DJ);
			}
			else
			{
				WP2_FILTERGROUPRowControl_onTab.Visible = true;
				loaded_=true;
				this.Refresh();
				// Raised only when focused, so a load that finishes in the background does not
				// change the active item.
				if( this.Focused ) Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		/// <summary>
		/// checkAllows runs before Init so that the readOnly_ passed to the list already reflects
		/// the document's edit permission.
		/// </summary>
		private void InitFDControls()
		{
			FDInitializeComponents();

			checkAllows();

			// Joins the layout folder and file name with exactly one separator. For example, a
			// PathLayouts of L or L\ with mode M both give
			// L\FDWorkPlace.WP2_FILTERGROUPTabControl_M_.xml.
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")?manager_.SessionInfo.PathLayouts+"FDWorkPlace.WP2_FILTERGROUPTabControl_"+documentControl_.Mode+"_.xml":manager_.SessionInfo.PathLayouts+"\\FDWorkPlace.WP2_FILTERGROUPTabControl_"+documentControl_.Mode+"_.xml";
			WP2_FILTERGROUPControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(WP2_FILTERGROUPControlTab)); 
			WP2_FILTERGROUPControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true );
			WP2_FILTERGROUPControl.OnItemSelect+=new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			WP2_FILTERGROUPControl.OnExternalStartAdd+=new BELLERIA.GUI.GUIEvents.RowEventHandler(WP2_FILTERGROUPControl_OnExternalStartAdd);
			WP2_FILTERGROUPControl.OnExternalStartEdit+=new BELLERIA.GUI.GUIEvents.RowEventHandler(WP2_FILTERGROUPControl_OnExternalStartEdit);
			WP2_FILTERGROUPControl.OnExternalStartView+=new BELLERIA.GUI.GUIEvents.RowEventHandler(WP2_FILTERGROUPControl_OnExternalStartView);
			Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,true,true,false,false));
			WP2_FILTERGROUPControl.ShowData();

			lock (this)
			{
				OnEnd_Loading();
			}
		}

		/// <summary>
		/// Runs on the first add, edit or view request. It binds the row editor to the row and this
		/// collection and hooks its select, language, close and after-save events.
		/// </summary>
		private void InitTabControls(BELLERIA.BLL.Document.IRow row)
		{

			FDInitializeComponents();

			checkAllows();

			WP2_FILTERGROUPRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(WP2_FILTERGROUPControlTab)) ;
			WP2_FILTERGROUPRowControl_onTab.ParentRowCollectionControl = this;
			WP2_FILTERGROUPRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			WP2_FILTERGROUPRowControl_onTab.OnItemSelect+= new ActiveItemHandler(Piece_OnItemSelect);
			WP2_FILTERGROUPRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(WP2_FILTERGROUPRowControl_onTab_OnLanguageChanged);
			WP2_FILTERGROUPRowControl_onTab.OnClose +=new EventHandler(WP2_FILTERGROUPRowControl_onTab_OnClose);
			WP2_FILTERGROUPRowControl_onTab.OnAfterSave +=new BELLERIA.GUI.GUIEvents.RowEventHandler(WP2_FILTERGROUPRowControl_onTab_OnAfterSave);
			Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,false,true,false,true));
			tabControlsInited_ = true ;
			OnEnd_Loading();
		}

		/// <summary>
		/// Casts the row to WP2_FILTERGROUP, so last_row must be one. The item list is bound to
		/// that row's WP2_FILTERITEMCollection and uses its own layout file built the same way as
		/// the list's.
		/// </summary>
		private void InitWP2_FILTERITEMTab(BELLERIA.BLL.Document.IRow                                        row)
		{
			WP2_FILTERITEMControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")?manager_.SessionInfo.PathLayouts+"FDWorkPlace.WP2_FILTERITEMOnTab_"+documentControl_.Mode+"_.xml":manager_.SessionInfo.PathLayouts+"\\FDWorkPlace.WP2_FILTERITEMOnTab_"+documentControl_.Mode+"_.xml";
			WP2_FILTERITEMControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(WP2_FILTERITEMControlTab)); 
			WP2_FILTERITEMControl_onTab.TypeName = "WP2_FILTERITEM";
			WP2_FILTERITEMControl_onTab.Init(guiManager_, ((WP2_FILTERGROUP)row).WP2_FILTERITEMCollection, documentControl_, readOnly_, immediatelySave_ );
			WP2_FILTERITEMControl_onTab.OnItemSelect+=new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

			// Items can be opened only for a row that is no longer new. For a new synthetic row,
			// the answer is taken from the row that GetLocalized returns instead.
			if( row.IsNew && row.IsSynthetic )
			{
				BELLERIA.BLL.Document.IRow originalrow = row.GetLocalized( "" ); 
				tabPageWP2_FILTERITEM.Enabled = !originalrow.IsNew ; 
			}
			else
				tabPageWP2_FILTERITEM.Enabled = !row.IsNew ; 
			WP2_FILTERITEMTabInited = true ;
		}

		/// <summary>
		/// Same enable rule as InitWP2_FILTERITEMTab, but it only swaps the collection on the
		/// already initialized item list.
		/// </summary>
		private void ChangeWP2_FILTERITEMTab(BELLERIA.BLL.Document.IRow                                        row)
		{
			WP2_FILTERITEMControl_onTab.ChangeRowCollection(((WP2_FILTERGROUP)row).WP2_FILTERITEMCollection);

			if( row.IsNew && row.IsSynthetic )
			{
				BELLERIA.BLL.Document.IRow originalrow = row.GetLocalized( "" ); 
				tabPageWP2_FILTERITEM.Enabled = !originalrow.IsNew ; 
			}
			else
				tabPageWP2_FILTERITEM.Enabled = !row.IsNew ; 
		}

		/// <summary>
		/// Reuses the existing editor and always returns to the row page, even if the item page was
		/// last selected.
		/// </summary>
		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			WP2_FILTERGROUPRowControl_onTab.ChangeRow( row, ReadOnly);
			tabControlMain.SelectedTab = tabPageWP2_FILTERGROUPControl;
		}


		private GUIRowCollectionAccess currentAllows = null;

		/// <summary>
		/// Looks up this collection's access entry by type name and caches it. A missing entry
		/// leaves currentAllows null, so the lookup is retried on the next call. AllowEdit can turn
		/// readOnly_ on but never turns it off.
		/// </summary>
		private bool checkAllows()
		{
			if ( currentAllows == null )
			{
				if ( documentControl_ != null )
				{
					if ( documentControl_.AllowedCollections.ContainsKey(rowCollection_.TypeName) )
					{
						currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
						if ( ! readOnly_ )
						{
							readOnly_ = ! currentAllows.AllowEdit ;
						}
					}
				}
			}
			
			if (currentAllows != null)
				return true;
			else 
				return false;
		}

		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}
		#endregion
		#region Localization
		/// <summary>
		/// Stores the parameters and applies them right away only once the child controls exist.
		/// Otherwise FDInitializeComponents applies them later.
		/// </summary>
		protected override void doLocalize( LocalizeParameters localizeParameters )
		{
			localizeParameters_in = localizeParameters;
			if ( components_created ) laterDoLocalize();

		}

		/// <summary>
		/// Passes the stored parameters to the list, the row editor and the item list, and loads
		/// both tab-page texts from this type's resources.
		/// </summary>
		private void laterDoLocalize()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WP2_FILTERGROUPControlTab));
			WP2_FILTERGROUPControl.Localize(localizeParameters_in);
			resources.ApplyResources( this.tabPageWP2_FILTERGROUPControl        , "tabPageWP2_FILTERGROUPControl"        );
			WP2_FILTERGROUPRowControl_onTab.Localize(localizeParameters_in);
			WP2_FILTERITEMControl_onTab.Localize(localizeParameters_in);
			resources.ApplyResources( this.tabPageWP2_FILTERITEM                , "tabPageWP2_FILTERITEM"                );
		}
		#endregion

		/// <summary>
		/// Marks the row as new so that the first save finishes an add, then swaps to the tab view
		/// with the editor focused.
		/// </summary>
		private void WP2_FILTERGROUPControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = true ;
			is_edit = false;
			if( tabControlsInited_ ) ChangeTabControls(e.Row); else InitTabControls(e.Row);
			WP2_FILTERGROUPControl.Visible = false ;
			tabControlMain.Visible = true;
			
			WP2_FILTERGROUPRowControl_onTab.Focus();

		}

		private void WP2_FILTERGROUPControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false ;
			is_edit = true;
			if( tabControlsInited_ ) ChangeTabControls(e.Row); else InitTabControls(e.Row);
			WP2_FILTERGROUPControl.Visible = false ;
			tabControlMain.Visible = true;
			
			WP2_FILTERGROUPRowControl_onTab.Focus();

		}

		/// <summary>
		/// Sets the same flags as edit, so a save made from a viewed row is finished through
		/// FinishEdit.
		/// </summary>
		private void WP2_FILTERGROUPControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false ;
			is_edit = true;
			if( tabControlsInited_ ) ChangeTabControls(e.Row); else InitTabControls(e.Row);
			WP2_FILTERGROUPControl.Visible = false ;
			tabControlMain.Visible = true;
			
			WP2_FILTERGROUPRowControl_onTab.Focus();

		}

		private bool is_new = false;
		private bool is_edit = false ;

		/// <summary>
		/// A first save of a new row completes the add and enables the item page now that the row
		/// exists. Clearing is_new sends later saves of the same row to FinishEdit.
		/// </summary>
		private void WP2_FILTERGROUPRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			if( is_new ) 
			{
				tabPageWP2_FILTERITEM.Enabled = true ;
				WP2_FILTERGROUPControl.FinishAdd(e.Row, DialogResult.OK);
				is_new = false ;
			}
			else
				WP2_FILTERGROUPControl.FinishEdit(e.Row, DialogResult.OK);
		}

		/// <summary>
		/// Forgets the open row and both flags and returns to the list view.
		/// </summary>
		private void WP2_FILTERGROUPRowControl_onTab_OnClose(object sender, EventArgs e)
		{
			last_row = null;
			is_new = false;
			is_edit = false;
			WP2_FILTERGROUPControl.Visible = true;
			tabControlMain.Visible = false;
		}		

		/// <summary>
		/// Reads last_row, so it relies on an add, edit or view having opened a row. If the item
		/// control has not reported itself initialized, a full init runs again instead of a rebind.
		/// </summary>
		private void tabPageWP2_FILTERITEM_Enter(object sender, System.EventArgs e)
		{

			if( this.WP2_FILTERITEMTabInited  && WP2_FILTERITEMControl_onTab.Initialized ) ChangeWP2_FILTERITEMTab(last_row); else InitWP2_FILTERITEMTab(last_row);
			WP2_FILTERITEMControl_onTab.ShowData( true );
			WP2_FILTERITEMControl_onTab.Focus();
		}

		/// <summary>
		/// Before loading finishes, no check is made. Afterwards, leaving the row page is cancelled
		/// whenever the editor's CanChangeRow returns false.
		/// </summary>
		private void tabPageWP2_FILTERGROUPControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!loaded_) return;

			if( !WP2_FILTERGROUPRowControl_onTab.CanChangeRow() ) e.Cancel = true;
		}

		/// <summary>
		/// A click on the tab strip while the item page is selected repeats the page's entry logic,
		/// which rebinds and reloads the item list.
		/// </summary>
		private void tabControlMain_Click(object sender, EventArgs e)
		{
			if(tabControlMain.SelectedTab.Equals(tabPageWP2_FILTERITEM))
			{
				tabPageWP2_FILTERITEM_Enter(sender, e);
			}
		}

		/// <summary>
		/// Rebinds both this control and its list, then falls back to the list view. The tab editor
		/// keeps its old row until the next add, edit or view.
		/// </summary>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			WP2_FILTERGROUPControl.ChangeRowCollection(rowCollection);
			WP2_FILTERGROUPControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// Only the view is reset here; the row itself is handled by the base class.
		/// </summary>
		public override void ChangeRow(IRow row)
		{
			base.ChangeRow(row);
			WP2_FILTERGROUPControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void WP2_FILTERGROUPRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WP2_FILTERGROUPControlTab));
			this.WP2_FILTERGROUPControl = new WP2_FILTERGROUPControlOnTab(GUIObjectManager, DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageWP2_FILTERGROUPControl = new System.Windows.Forms.TabPage();
			this.tabPageWP2_FILTERGROUPControl.SuspendLayout();
			this.tabPageWP2_FILTERITEM                = new System.Windows.Forms.TabPage();
			this.tabPageWP2_FILTERITEM                .SuspendLayout();
			this.WP2_FILTERITEMControl_onTab = new WP2_FILTERITEMControlTab(GUIObjectManager, DocumentControl);
			this.WP2_FILTERGROUPRowControl_onTab = new WP2_FILTERGROUPRowControl(GUIObjectManager);
			this.tabControlMain.SuspendLayout();

			this.SuspendLayout();
			// 
			// WP2_FILTERGROUPControl
			// 
			this.WP2_FILTERGROUPControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WP2_FILTERGROUPControl.Location = new System.Drawing.Point(0, 0);
			this.WP2_FILTERGROUPControl.Name = "WP2_FILTERGROUPControl";
			this.WP2_FILTERGROUPControl.Visible = true;
			this.WP2_FILTERGROUPControl.Size = new System.Drawing.Size(518, 258);
			this.WP2_FILTERGROUPControl.TabIndex = 0;
			this.WP2_FILTERGROUPControl.ExternalRowEditor = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageWP2_FILTERGROUPControl);
			this.tabControlMain.Controls.Add(this.tabPageWP2_FILTERITEM                );
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageWP2_FILTERGROUPControl
			// 
			this.tabPageWP2_FILTERGROUPControl.Controls.Add(this.WP2_FILTERGROUPRowControl_onTab);
			this.tabPageWP2_FILTERGROUPControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageWP2_FILTERGROUPControl.Name = "tabPageWP2_FILTERGROUPControl";
			this.tabPageWP2_FILTERGROUPControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageWP2_FILTERGROUPControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageWP2_FILTERGROUPControl.TabIndex = 0;
			this.tabPageWP2_FILTERGROUPControl.Text = "tabPageWP2_FILTERGROUPControl";
			this.tabPageWP2_FILTERGROUPControl.UseVisualStyleBackColor = true;
			this.tabPageWP2_FILTERGROUPControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageWP2_FILTERGROUPControl_Validating);
			// 
			// tabPageWP2_FILTERITEM
			// 
			this.tabPageWP2_FILTERITEM.Controls.Add(this.WP2_FILTERITEMControl_onTab);
			this.tabPageWP2_FILTERITEM                .Location = new System.Drawing.Point(4, 22);
			this.tabPageWP2_FILTERITEM                .Name = "tabPageWP2_FILTERITEM";
			this.tabPageWP2_FILTERITEM                .Padding = new System.Windows.Forms.Padding(3);
			this.tabPageWP2_FILTERITEM                .Size = new System.Drawing.Size(510, 232);
			this.tabPageWP2_FILTERITEM                .TabIndex = 1;
			this.tabPageWP2_FILTERITEM                .Text = "tabPageWP2_FILTERITEM";
			this.tabPageWP2_FILTERITEM                .UseVisualStyleBackColor = true;
			this.tabPageWP2_FILTERITEM                .Enter += new System.EventHandler(this.tabPageWP2_FILTERITEM_Enter);
			// 
			// WP2_FILTERGROUPRowControl_onTab
			// 
			this.WP2_FILTERGROUPRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WP2_FILTERGROUPRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.WP2_FILTERGROUPRowControl_onTab.Name = "WP2_FILTERGROUPRowControl_onTab";
			this.WP2_FILTERGROUPRowControl_onTab.ShowClose = true;
			this.WP2_FILTERGROUPRowControl_onTab.ShowSave = true;
			this.WP2_FILTERGROUPRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.WP2_FILTERGROUPRowControl_onTab.TabIndex = 0;
			// 
			// WP2_FILTERITEMControl_onTab
			//
			this.WP2_FILTERITEMControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WP2_FILTERITEMControl_onTab.ExternalRowEditor = true;
			this.WP2_FILTERITEMControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.WP2_FILTERITEMControl_onTab.Name = "WP2_FILTERITEMControl_onTab";
			this.WP2_FILTERITEMControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.WP2_FILTERITEMControl_onTab.TabIndex = 0;
			// 
			// WP2_FILTERGROUPControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.WP2_FILTERGROUPControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "WP2_FILTERGROUPControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.WP2_FILTERGROUPControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageWP2_FILTERGROUPControl.ResumeLayout(false);
			this.tabPageWP2_FILTERITEM                .ResumeLayout(false);

			this.ResumeLayout(false);
		}
		#endregion
	}
}
