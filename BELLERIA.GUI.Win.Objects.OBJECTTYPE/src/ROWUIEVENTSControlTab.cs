/*
 * Shows a row collection in a list control and switches to a tabbed single-row editor when the
 * list raises an external add, edit or view request. Loading goes through ShowData, either on the
 * calling thread or on a BackgroundWorker. InitFDControls creates the components, applies access
 * rules, builds the layout file path and fills the list, then OnEnd_Loading marks the control
 * loaded on the UI thread. The row editor is set up fully on the first request and only switched
 * to a new row afterwards. last_row, is_new and is_edit track the current editing session until
 * the editor closes, and localisation requested before the components exist is stored and replayed
 * once they are created.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;


using Enum = System.Enum;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	public partial class ROWUIEVENTSControlTab : RowCollectionControlBase
	{
		/// <summary>
		/// Created on the first unsynchronised ShowData and never reset, so later unsynchronised
		/// calls do not start a second load.
		/// </summary>
		private BackgroundWorker init_worker=null;

		/// <summary>
		/// Set by the first InitTabControls; it decides whether an external request sets up the
		/// editor fully or only changes its row.
		/// </summary>
		private bool tabControlsInited_=false;

		private IRow last_row=null;

		/// <summary>
		/// Lets FDInitializeComponents run its body once, even though the constructor,
		/// InitFDControls and InitTabControls all call it.
		/// </summary>
		private bool components_created=false;

		/// <summary>
		/// Holds the last parameters given to doLocalize, which laterDoLocalize applies once the
		/// components exist.
		/// </summary>
		private LocalizeParameters localizeParameters_in=null;

		private bool loaded_=false;

		/// <summary>
		/// Access rules for this collection, looked up and cached by checkAllows.
		/// </summary>
		private GUIRowCollectionAccess currentAllows=null;
		
		/// <summary>
		/// is_new decides whether a save finishes an add or an edit in the list.
		/// </summary>
		private bool is_new=false;
		private bool is_edit=false;

		public ROWUIEVENTSControlTab() : this(null,null)
		{
		}

		public ROWUIEVENTSControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl) 
		{
			GUIObjectManager_=guiObjectManager;
			documentControl_=documentControl;
			// Only with a manager and outside the designer does creation go through
			// FDInitializeComponents, which also localises and subscribes to language changes;
			// otherwise the controls are built with no event wiring.
			if (!DesignMode && GUIObjectManager_!=null)
			{
				FDInitializeComponents();
			}
			else
			{
				InitializeComponent();
			}
		}

		private void FDInitializeComponents() 
		{
			if (!components_created)
			{
				System.Diagnostics.Debug.WriteLine("ROWUIEVENTSControlTab - controls created");
				
				
				InitializeComponent();
				// Replays localisation requested before the controls existed; the Localize call
				// after it then applies the current culture.
				if (localizeParameters_in!=null) laterDoLocalize();
				Localize(new LocalizeParameters(Application.CurrentCulture,false,true,false));
				ROWUIEVENTSControl.OnLanguageChanged+=new LanguageChanged(Control_OnLanguageChanged);
				ROWUIEVENTSRowControl_onTab.OnLanguageChanged+=new LanguageChanged(Control_OnLanguageChanged);
				components_created=true;
				
				
			}

		}


		private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender,e);
		}


		#region IRowCollectionControl Members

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
		/// Once loaded, this only restores the list view. Before that, synchronized=true loads on
		/// the calling thread and false starts a background worker at most once.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if (loaded_) 
			{
				ROWUIEVENTSControl.Visible=true;
				tabControlMain.Visible=false;
			}
			else if (synchronized)
				InitFDControls();
			else 
			{
				if (init_worker==null) 
				{
					init_worker=new BackgroundWorker();
					init_worker.DoWork+=new DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerAsync();
				}
			}
		}

		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Gives the worker thread the interface culture, so resources loaded by InitFDControls
			// match the UI language.
			System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			InitFDControls();
		}


		/// <summary>
		/// When called from the worker thread it calls itself again through Invoke, so the
		/// visibility change, the loaded flag and the refresh happen on the UI thread. An
		/// item-select event is raised only if the control has focus.
		/// </summary>
		private void OnEnd_Loading() 
		{
			if (this.InvokeRequired) 
			{
				OnEndHandler OnEnd_h = new OnEndHandler(OnEnd_Loading);
				this.Invoke(OnEnd_h);
			}
			else
			{
				ROWUIEVENTSRowControl_onTab.Visible=true;
				loaded_=true;
				this.Refresh();
				
				if (this.Focused)
					Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		private void InitFDControls()
		{
			FDInitializeComponents();
			checkAllows();
			// Adds a backslash only when PathLayouts lacks a trailing one; for example, "layouts"
			// with Mode "X" gives "layouts\OBJECTTYPE.ROWUIEVENTSTabControl_X_.xml".
			SettingsFile=manager_.SessionInfo.PathLayouts.EndsWith("\\")?manager_.SessionInfo.PathLayouts+"OBJECTTYPE.ROWUIEVENTSTabControl_"+documentControl_.Mode+"_.xml":manager_.SessionInfo.PathLayouts+"\\OBJECTTYPE.ROWUIEVENTSTabControl_"+documentControl_.Mode+"_.xml";
			ROWUIEVENTSControl.InterfaceResourceSet	= new System.ComponentModel.ComponentResourceManager(typeof(ROWUIEVENTSControlTab));

			// checkAllows has already run, so readOnly_ passed here includes the AllowEdit rule.
			ROWUIEVENTSControl.Init(guiManager_,rowCollection_,documentControl_,readOnly_, true);
			ROWUIEVENTSControl.OnItemSelect+=new ActiveItemHandler(Piece_OnItemSelect);
			ROWUIEVENTSControl.OnExternalStartAdd+=new RowEventHandler(ROWUIEVENTSControl_OnExternalStartAdd);
			ROWUIEVENTSControl.OnExternalStartEdit+=new RowEventHandler(ROWUIEVENTSControl_OnExternalStartEdit);
			ROWUIEVENTSControl.OnExternalStartView+=new RowEventHandler(ROWUIEVENTSControl_OnExternalStartView);

			
			Localize(new LocalizeParameters(Application.CurrentCulture,true,true,false,false));
			
			ROWUIEVENTSControl.ShowData();

			lock(this)
			{
				OnEnd_Loading();
			}
		}

		/// <summary>
		/// Binds the editor to the row and subscribes to its close and save events. After this,
		/// tabControlsInited_ sends later requests through ChangeTabControls.
		/// </summary>
		private void InitTabControls(IRow row)
		{
			
			FDInitializeComponents();
			checkAllows();
			ROWUIEVENTSRowControl_onTab.InterfaceResourceSet	= new System.ComponentModel.ComponentResourceManager(typeof(ROWUIEVENTSControlTab));
            ROWUIEVENTSRowControl_onTab.ParentRowCollectionControl=this;
            ROWUIEVENTSRowControl_onTab.Init(guiManager_,row,rowCollection_,documentControl_,readOnly_);
			ROWUIEVENTSRowControl_onTab.OnItemSelect+=new ActiveItemHandler(Piece_OnItemSelect);
			ROWUIEVENTSRowControl_onTab.OnLanguageChanged+=new LanguageChanged(ROWUIEVENTSRowControl_onTab_OnLanguageChanged);
            ROWUIEVENTSRowControl_onTab.OnClose+=new EventHandler(ROWUIEVENTSRowControl_onTab_OnClose);
            ROWUIEVENTSRowControl_onTab.OnAfterSave+=new RowEventHandler(ROWUIEVENTSRowControl_onTab_OnAfterSave);
            
			
			Localize(new LocalizeParameters(Application.CurrentCulture,false,true,false,true));
			
			tabControlsInited_=true;
			OnEnd_Loading();
		}


        /// <summary>
        /// Reuses the editor that is already wired up: it changes its row using the current
        /// ReadOnly value and selects its tab.
        /// </summary>
        private void ChangeTabControls(IRow row)
		{
            ROWUIEVENTSRowControl_onTab.ChangeRow(row, ReadOnly);
			tabControlMain.SelectedTab=tabPageROWUIEVENTSControl;
		}

		/// <summary>
		/// Looks up the rules only while none are cached and a document control exists. It can only
		/// make the control read-only: readOnly_ becomes true when AllowEdit is false and never
		/// goes back to false. Returns whether rules are cached.
		/// </summary>
		private bool checkAllows()
		{
			if (currentAllows==null) {
				if (documentControl_!=null) {
					if (documentControl_.AllowedCollections.ContainsKey(typeName_)){
						currentAllows=documentControl_.AllowedCollections[rowCollection_.TypeName];
						if (!readOnly_) 
						{
							readOnly_=!currentAllows.AllowEdit;
						}
					}
				}
			}
			if ( currentAllows!=null) return true; else return false;
		}

		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		/// <summary>
		/// Before the components exist, the parameters are only stored, and FDInitializeComponents
		/// applies them later.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			localizeParameters_in=localizeParameters;
			if (components_created) 
			{
				laterDoLocalize();
			}
		}

		private void laterDoLocalize() 
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ROWUIEVENTSControlTab));

			ROWUIEVENTSControl.Localize(localizeParameters_in);
			resources.ApplyResources(tabPageROWUIEVENTSControl,"tabPageROWUIEVENTSControl");
			ROWUIEVENTSRowControl_onTab.Localize(localizeParameters_in);

		}


		#endregion

		/// <summary>
		/// Records the row and the add mode, prepares the editor, then hides the list and shows the
		/// editor tabs.
		/// </summary>
		private void ROWUIEVENTSControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			last_row=e.Row;
			is_new=true;
			is_edit=false;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            ROWUIEVENTSControl.Visible=false;
			tabControlMain.Visible=true;
			ROWUIEVENTSRowControl_onTab.Focus();
		}

		private void ROWUIEVENTSControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			last_row=e.Row;
			is_new=false;
			is_edit=true;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            ROWUIEVENTSControl.Visible=false;
			tabControlMain.Visible=true;
			ROWUIEVENTSRowControl_onTab.Focus();
		}

		/// <summary>
		/// View sets the same flags as edit, so a save after viewing is finished as an edit.
		/// </summary>
		private void ROWUIEVENTSControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			last_row=e.Row;
			is_new=false;
			is_edit=true;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            ROWUIEVENTSControl.Visible=false;
			tabControlMain.Visible=true;
			ROWUIEVENTSRowControl_onTab.Focus();
		}

		/// <summary>
		/// After an add is saved, is_new is cleared, so later saves of the same row are finished as
		/// edits.
		/// </summary>
		private void ROWUIEVENTSRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
		{
			if (is_new) 
			{
                ROWUIEVENTSControl.FinishAdd(e.Row,DialogResult.OK);
				is_new=false;
			}
			else
                ROWUIEVENTSControl.FinishEdit(e.Row,DialogResult.OK);
		}

		/// <summary>
		/// Closing the editor clears the session state and goes back to the list view.
		/// </summary>
		private void ROWUIEVENTSRowControl_onTab_OnClose(object sender, EventArgs e)
		{
			last_row=null;
			is_new=false;
			is_edit=false;
			ROWUIEVENTSControl.Visible=true;
			tabControlMain.Visible=false;
		}

		/// <summary>
		/// Validation always passes before loading finishes; after that, leaving the tab page is
		/// cancelled when the editor refuses to change row.
		/// </summary>
		private void tabPageROWUIEVENTSControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!loaded_) return;
			
			if (!ROWUIEVENTSRowControl_onTab.CanChangeRow()) e.Cancel=true;
		}

		private void tabControlMain_Click(object sender, EventArgs e)
		{
			
		}


		
		#region IRowCollectionControl Members

		/// <summary>
		/// Changing the collection or the row always goes back to the list view and hides any open
		/// editor.
		/// </summary>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			ROWUIEVENTSControl.ChangeRowCollection(rowCollection);
			ROWUIEVENTSControl.Visible=true;
			tabControlMain.Visible=false;
		}
		
		public override void ChangeRow(IRow row)
		{
			base.ChangeRow(row);
			ROWUIEVENTSControl.Visible=true;
			tabControlMain.Visible=false;
		}
		#endregion

		private void ROWUIEVENTSRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender,e);
		}

		
	}
}
