using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Diagnostics;

using BELLERIA.Common;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;


namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
	/// <summary>
	/// Description of RALDEVIK_COMMENTSControlTab.
	/// </summary>
	public partial class RALDEVIK_COMMENTSControlTab_APPROVE : RowCollectionControlBase
	{
	    public delegate void OnEndHandler();

BackgroundWorker init_worker = null;
		bool tabControlsInited_ = false;
		BELLERIA.BLL.Document.IRow last_row = null;
		/// <summary>
		/// Create itself
		/// </summary>
		public RALDEVIK_COMMENTSControlTab_APPROVE() : this((IGUIObjectManager)null, (IDocumentControl)null)
		{
		}
		
		/// <summary>
		/// Create with parameters
		/// </summary>
		/// <param name="guiObjectManager">Manager of sub-controls</param>
		public RALDEVIK_COMMENTSControlTab_APPROVE(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			// save parameters
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;
			// In the designer, or without a manager, only the bare controls are created, with no
			// localization or language hookups.
			if (!this.DesignMode && GUIObjectManager_ != null)
			{
				// and call external initialization
				FDInitializeComponents();
			}
			else 
			{
				InitializeComponent();
			}
		}
		
		bool components_created = false;

		/// <summary>
		/// Callback for outer initialization
		/// </summary>
		private void FDInitializeComponents()
		{
			// Both InitFDControls and InitTabControls call this, and the constructor may already
			// have. The flag keeps controls and event hookups from being created twice.
			if (!components_created)
			{
				System.Diagnostics.Debug.WriteLine("RALDEVIK_COMMENTSControlTab_APPROVE - controls created");
				InitializeComponent();	// create itself

				// localize avail
				if (localizeParameters_in != null)
					laterDoLocalize();

				// localize created fine
				this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

				// Language changes from either child are re-raised from this control.
				RALDEVIK_COMMENTSControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				RALDEVIK_COMMENTSRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}
		}

		
		private LocalizeParameters localizeParameters_in = null;
		
		void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}
		
		
		#region load functions
		
		
		bool loaded_ = false;
		/// <summary>
		/// Loaded or not
		/// </summary>
		public bool Loaded 
		{
			get { return loaded_; }
		}
		
		public void ShowData()
		{
			ShowData(true);
		}
		
		/// <summary>
		/// Use ShowData() method to load on form
		/// </summary>
		public void ShowData(bool synchronized)
		{
			// Once loaded, showing again does not re-initialize. It only switches back to the
			// comment list.
			if (loaded_)
			{
				RALDEVIK_COMMENTSControl.Visible = true;
				tabControlMain.Visible = false;
			} else
			if (synchronized)
				InitFDControls();
			else
			{
				// Only one background load is ever started. Later non-synchronized calls made
				// before loading ends do nothing, because the worker is never reset.
				if (init_worker == null)
				{
				        init_worker = new BackgroundWorker();
				        init_worker.DoWork += init_worker_DoWork;
				        init_worker.RunWorkerCompleted += (s, ev) => InitFDControls();
				        init_worker.RunWorkerAsync();
				}
			}
		}
		
		void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker thread starts with default cultures. These three settings give this
			// thread the interface language. InitFDControls runs on the UI thread once the worker completes.
			System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo; // CurrentUICulture must be explicitly set
		}
		
		private void OnEnd_Loading()
		{
                // The background load reaches this on the UI thread, once the worker completes.
                // A call from another thread is run on the UI thread through Invoke, which blocks
                // until it finishes, so loaded_ is set and the editor shown only on the UI thread.
                if (InvokeRequired) // Not on same thread.
                {
                        var del = new OnEndHandler(this.OnEnd_Loading);
                        Invoke(del);
                }
				else
				{
					RALDEVIK_COMMENTSRowControl_onTab.Visible = true;
					loaded_ = true;
					this.Refresh();
					// wake up!
					if (Focused)
						Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
				}
			}
		
		
		/// <summary>
		/// Init Piece with parameters
		/// </summary>
		private void InitFDControls()
		{
			FDInitializeComponents();
			// Must run before Init, so readOnly_ already reflects the user's edit rights when it
			// is passed to the list.
			checkAllows();
			// Both "C:\Layouts" and "C:\Layouts\" give
			// "C:\Layouts\RALDEVIK.RALDEVIK_COMMENTSTabControl_" + Mode + "_.xml", so each
			// document mode has its own layout file.
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
				manager_.SessionInfo.PathLayouts + "RALDEVIK.RALDEVIK_COMMENTSTabControl_" + documentControl_.Mode + "_.xml" :
				manager_.SessionInfo.PathLayouts + "\\RALDEVIK.RALDEVIK_COMMENTSTabControl_" + documentControl_.Mode + "_.xml";
			// Resources come from RALDEVIK_COMMENTSControlTab, not from this class.
			RALDEVIK_COMMENTSControl.InterfaceResourceSet = new ComponentResourceManager(typeof(RALDEVIK_COMMENTSControlTab));
			RALDEVIK_COMMENTSControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			RALDEVIK_COMMENTSControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			RALDEVIK_COMMENTSControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_COMMENTSControl_OnExternalStartAdd);
			RALDEVIK_COMMENTSControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_COMMENTSControl_OnExternalStartEdit);
			RALDEVIK_COMMENTSControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_COMMENTSControl_OnExternalStartView);
			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,true, true, false, false));
			RALDEVIK_COMMENTSControl.ShowData();
			lock (this)
			{
				OnEnd_Loading();
			}
		}
		
		/// <summary>
		/// Init Piece with parameters
		/// </summary>
		/// <param name="row">BELLERIA RowCollection</param>
		private void InitTabControls(BELLERIA.BLL.Document.IRow row)
		{
			FDInitializeComponents();
			checkAllows();
			RALDEVIK_COMMENTSRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(RALDEVIK_COMMENTSControlTab));
			RALDEVIK_COMMENTSRowControl_onTab.ParentRowCollectionControl = this;
			RALDEVIK_COMMENTSRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			RALDEVIK_COMMENTSRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			RALDEVIK_COMMENTSRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(RALDEVIK_COMMENTSRowControl_onTab_OnLanguageChanged);
			RALDEVIK_COMMENTSRowControl_onTab.OnClose += new EventHandler(RALDEVIK_COMMENTSRowControl_onTab_OnClose);
			RALDEVIK_COMMENTSRowControl_onTab.OnAfterSave += new RowEventHandler(RALDEVIK_COMMENTSRowControl_onTab_OnAfterSave);
			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,false, true, false,true));
			
			// From now on, opening a row goes through ChangeTabControls.
			tabControlsInited_ = true;
			OnEnd_Loading();
		}

		void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			RALDEVIK_COMMENTSRowControl_onTab.ChangeRow(row, ReadOnly);
			tabControlMain.SelectedTab = tabPageRALDEVIK_COMMENTSControl;
		}


		GUIRowCollectionAccess currentAllows = null;

		bool checkAllows()
		{
			// Rights are looked up once and cached. readOnly_ can only be switched on here, never
			// back off.
			if (currentAllows == null)
				if (documentControl_ != null)
					if (documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
						currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
						if (!readOnly_)
							readOnly_ = !currentAllows.AllowEdit;
					}
			// False when there is no document control or no entry for this collection, and then
			// readOnly_ stays as it was.
			if (currentAllows != null) return true; else return false;
		}
		
		/// <summary>
		/// Check parent collection - if select Piece - emit Collection
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">EventArguments</param>
		void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}
		
		
		/// <summary>
		/// Localize itself and call later localize for sub-controls
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Parameters are always kept. They are applied now only if the sub-controls exist,
			// otherwise FDInitializeComponents applies them later.
			localizeParameters_in = localizeParameters;
			if (components_created)
				laterDoLocalize();
		}
		
		/// <summary>
		/// Localize components on localizeParameters_in
		/// </summary>
		void laterDoLocalize()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIK_COMMENTSControlTab));
			RALDEVIK_COMMENTSControl.Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPageRALDEVIK_COMMENTSControl, "tabPageRALDEVIK_COMMENTSControl");
			RALDEVIK_COMMENTSRowControl_onTab.Localize(localizeParameters_in);
		}


		void RALDEVIK_COMMENTSControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = true;
			is_edit = false;
			// The first add, edit or view initializes the editor, and later ones only swap its
			// row.
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);

			// List and editor both fill the same area, so exactly one of them is kept visible.
			RALDEVIK_COMMENTSControl.Visible = false;
			tabControlMain.Visible = true;
			RALDEVIK_COMMENTSRowControl_onTab.Focus();
		}

		void RALDEVIK_COMMENTSControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else 
				InitTabControls(e.Row);

			RALDEVIK_COMMENTSControl.Visible = false;
			tabControlMain.Visible = true;
			RALDEVIK_COMMENTSRowControl_onTab.Focus();
		}

		void RALDEVIK_COMMENTSControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);

			RALDEVIK_COMMENTSControl.Visible = false;
			tabControlMain.Visible = true;
			RALDEVIK_COMMENTSRowControl_onTab.Focus();
		}

		void RALDEVIK_COMMENTSRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
		{
			// Cleared after the first save, so saving the same row again goes to FinishEdit.
			if (is_new)
			{
				RALDEVIK_COMMENTSControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
				is_new = false;
			}
			else
				RALDEVIK_COMMENTSControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
		}
		bool is_new = false;
		bool is_edit = false;

		void RALDEVIK_COMMENTSRowControl_onTab_OnClose(object sender, EventArgs e)
		{
			// Closing drops the row and the mode and returns to the list.
			last_row = null;
			is_new = false;
			is_edit = false;
			RALDEVIK_COMMENTSControl.Visible = true;
			tabControlMain.Visible = false;
		}

		void tabPageRALDEVIK_COMMENTSControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Before loading the editor has not been set up, so leaving is always allowed.
			// Afterwards, CanChangeRow returning false cancels the focus change and keeps the user
			// in the editor.
			if (!loaded_) return;
			if (!RALDEVIK_COMMENTSRowControl_onTab.CanChangeRow())
				e.Cancel = true;
		}


		
		void tabControlMain_Click(object sender, System.EventArgs e)
		{
		
		}
		#endregion
		
		/// <summary>
		/// Init itself with RowCollection
		/// </summary>
		/// <param name="rowCollection">BELLERIA RowCollection</param>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			// A new collection always returns to the list, leaving any open editor hidden.
			base.ChangeRowCollection(rowCollection);
			RALDEVIK_COMMENTSControl.ChangeRowCollection(rowCollection);
			RALDEVIK_COMMENTSControl.Visible = true;
			tabControlMain.Visible = false;
		}
		
		/// <summary>
		/// If is at choice the same as control - mark as active
		/// </summary>
		/// <param name="row">BELLERIA Row</param>
		public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
		{
			// A new row also returns to the list view.
			base.ChangeRow(row);
			RALDEVIK_COMMENTSControl.Visible = true;
			tabControlMain.Visible = false;
		}
		void RALDEVIK_COMMENTSRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}
	}
}
