#define DEBUG
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;

using System.Threading;

using BELLERIA.GUI.GUIEvents;

using BELLERIA.BLL.Document;

using BELLERIA.BLL.Objects.OBJECTTYPE;

using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	/// Summary description for STRUCTRESTRICTIONControlTab.
	/// </summary>

	public class STRUCTRESTRICTIONControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
	{
		#region Private fields

		STRUCTRESTRICTIONControlOnTab STRUCTRESTRICTIONControl ;

		System.Windows.Forms.TabControl tabControlMain;

		System.Windows.Forms.TabPage tabPageSTRUCTRESTRICTIONControl;

		STRUCTRESTRICTIONRowControl STRUCTRESTRICTIONRowControl_onTab ;

		System.Windows.Forms.TabPage tabPageFIELDRESTRICTION;

		FIELDRESTRICTIONControlTab FIELDRESTRICTIONControl_onTab ;

		System.Windows.Forms.TabPage tabPagePARTCOLLMENURESTRICT;

		PARTCOLLMENURESTRICTControlTab PARTCOLLMENURESTRICTControl_onTab ;

		System.Windows.Forms.TabPage tabPagePARTMENURESTRICT;

		PARTMENURESTRICTControlTab PARTMENURESTRICTControl_onTab ;

		#endregion Private fields

		public STRUCTRESTRICTIONControlTab(): this((IGUIObjectManager) null, (IDocumentControl) null)
		{
		}

		// Initialize worker
		//
		BackgroundWorker init_worker = null;




		// Flag means that tab controls was initialized
		bool tabControlsInited_ = false;

		// The actual row
		IRow last_row = null;

		// Flag means that components created
		private bool components_created = false;

		// Local variables for localization
		LocalizeParameters localizeParameters_in = null;

		// Delegate for calling OnEnd_Loading on the main thread.
		public delegate void OnEndHandler();

		// Flag tab for FIELDRESTRICTION was initialized
		private bool FIELDRESTRICTIONTabInited =  false;

		// Flag tab for PARTCOLLMENURESTRICT was initialized
		private bool PARTCOLLMENURESTRICTTabInited =  false;

		// Flag tab for PARTMENURESTRICT was initialized
		private bool PARTMENURESTRICTTabInited =  false;

		// Flag means that all window controls has initialized
		private bool loaded_ =  false;

		// Reference to current allows object
		GUIRowCollectionAccess currentAllows = null;

		// Flag to indicate that in add mode
		private bool is_new = false;

		// Flag to indicate that in edit mode
		private bool is_edit = false;

		// Required designer variable.
		private System.ComponentModel.IContainer components = null;

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="guiObjectManager">IGUIObjectManager</param>
		/// <param name="documentControl">IDocumentControl</param>
		public  STRUCTRESTRICTIONControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			this.GUIObjectManager_ = guiObjectManager;
			this.documentControl_ = documentControl;
			// Required for Windows Form Designer support

			if ((!(this.DesignMode)) && this.GUIObjectManager_  != null)
			{
				FDInitializeComponents(); 
			}
			else 
			{
				InitializeComponent();
			}
			
		}

		// Create components
		private void FDInitializeComponents()
		{
			if (!this.components_created)
			{
			#if DEBUG
			Debug.WriteLine("STRUCTRESTRICTIONControlTab - controls created");
			#endif
				InitializeComponent();
				if (localizeParameters_in != null)
					laterDoLocalize();
				
				// Localize controls after initialization
				this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
				// Set events handlers
				STRUCTRESTRICTIONControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				STRUCTRESTRICTIONRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				FIELDRESTRICTIONControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				PARTCOLLMENURESTRICTControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				PARTMENURESTRICTControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				components_created = true;		
			}
		}

		private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		#endregion Constructors

		/// <summary>
		/// Flag. Indicates that control has initialized
		/// </summary>
		public bool Loaded
		{
			get	{ return loaded_;  }
		}

		/// <summary>
		/// Create controls and shows data
		/// </summary>
		public void ShowData()
		{
			ShowData(true);
		}

		/// <summary>
		/// Create controls and shows data
		/// </summary>
		/// <param name="synchronized">Flag. Indicates whether to perform synchronous initialization.</param>
		public void ShowData(bool synchronized)
		{
			if (loaded_)
			{
				STRUCTRESTRICTIONControl.Visible = true;
				tabControlMain.Visible = false;
			}
			else
				if (synchronized)
			{
				InitFDControls();
			}
			else
			{
				if (init_worker == null) 
				{
					init_worker = new BackgroundWorker();
					init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerAsync();
				}
			}
		}

		// Execute 
		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
			InitFDControls();
		}

		// Finishes loading on the main thread.
		private void OnEnd_Loading()
		{
			if (InvokeRequired == false)
			{
				STRUCTRESTRICTIONRowControl_onTab.Visible = true;
				loaded_ = true;
				
				this.Refresh();

				if (this.Focused)
					Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
			else
			{ 
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				this.Invoke(d, new object[0]);
			}
		}

		// Initiate controls
		private void InitFDControls()
		{
			FDInitializeComponents();

			checkAllows();

			SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith(@"\") ? manager_.SessionInfo.PathLayouts : manager_.SessionInfo.PathLayouts + @"\") + 
				"OBJECTTYPE.STRUCTRESTRICTIONTabControl_" + documentControl_.Mode + "_.xml";

			STRUCTRESTRICTIONControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.STRUCTRESTRICTIONControlTab));
			STRUCTRESTRICTIONControl.Init(this.guiManager_, rowCollection_, documentControl_, readOnly_, true );
			STRUCTRESTRICTIONControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			STRUCTRESTRICTIONControl.OnExternalStartAdd += new RowEventHandler(STRUCTRESTRICTIONControl_OnExternalStartAdd);
			STRUCTRESTRICTIONControl.OnExternalStartEdit += new RowEventHandler(STRUCTRESTRICTIONControl_OnExternalStartEdit);
			STRUCTRESTRICTIONControl.OnExternalStartView += new RowEventHandler(STRUCTRESTRICTIONControl_OnExternalStartView);

			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));

			STRUCTRESTRICTIONControl.ShowData();

			lock (this)
			{
				OnEnd_Loading();				
			}


		}

		// Init tab controls
		private void InitTabControls(IRow row)
		{
			FDInitializeComponents();
			checkAllows();

			STRUCTRESTRICTIONRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.STRUCTRESTRICTIONControlTab));
			STRUCTRESTRICTIONRowControl_onTab.ParentRowCollectionControl = this;
			STRUCTRESTRICTIONRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_ );
			STRUCTRESTRICTIONRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			STRUCTRESTRICTIONRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(STRUCTRESTRICTIONRowControl_onTab_OnLanguageChanged);
			STRUCTRESTRICTIONRowControl_onTab.OnClose += new System.EventHandler(STRUCTRESTRICTIONRowControl_onTab_OnClose);
			STRUCTRESTRICTIONRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(STRUCTRESTRICTIONRowControl_onTab_OnAfterSave);
 
			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
			tabControlsInited_ =  true;

			OnEnd_Loading();
		}

		// Init tab FIELDRESTRICTION
		private void InitFIELDRESTRICTIONTab(IRow row)
		{

			FIELDRESTRICTIONControl_onTab.SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith(@"\") ? manager_.SessionInfo.PathLayouts : manager_.SessionInfo.PathLayouts + @"\") + 
				"OBJECTTYPE.FIELDRESTRICTIONOnTab_" + documentControl_.Mode + "_.xml";
			FIELDRESTRICTIONControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.FIELDRESTRICTIONControlTab));
			FIELDRESTRICTIONControl_onTab.TypeName = "FIELDRESTRICTION";
			FIELDRESTRICTIONControl_onTab.Init(guiManager_, ((STRUCTRESTRICTION)row).FIELDRESTRICTIONCollection, documentControl_, readOnly_, immediatelySave_ );
			FIELDRESTRICTIONControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			if (row.IsNew && row.IsSynthetic)
			{
				IRow my_row_localized = row.GetLocalized(string.Empty);
				this.tabPageFIELDRESTRICTION.Enabled = my_row_localized.IsNew ? false : true;
			}
			else
				this.tabPageFIELDRESTRICTION.Enabled = row.IsNew ? false : true;

			FIELDRESTRICTIONTabInited = true;
		}

		// Change rowcollection on tab FIELDRESTRICTION
		private void ChangeFIELDRESTRICTIONTab(IRow row)
		{
			FIELDRESTRICTIONControl_onTab.ChangeRowCollection(((STRUCTRESTRICTION)row).FIELDRESTRICTIONCollection);
			if (row.IsNew && row.IsSynthetic)
			{
				IRow my_row_localized = row.GetLocalized(string.Empty);
				this.tabPageFIELDRESTRICTION.Enabled = my_row_localized.IsNew ? false : true;
			}
			else 
				this.tabPageFIELDRESTRICTION.Enabled = row.IsNew ? false : true;

		}

		// Init tab PARTCOLLMENURESTRICT
		private void InitPARTCOLLMENURESTRICTTab(IRow row)
		{

			PARTCOLLMENURESTRICTControl_onTab.SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith(@"\") ? manager_.SessionInfo.PathLayouts : manager_.SessionInfo.PathLayouts + @"\") + 
				"OBJECTTYPE.PARTCOLLMENURESTRICTOnTab_" + documentControl_.Mode + "_.xml";
			PARTCOLLMENURESTRICTControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.PARTCOLLMENURESTRICTControlTab));
			PARTCOLLMENURESTRICTControl_onTab.TypeName = "PARTCOLLMENURESTRICT";
			PARTCOLLMENURESTRICTControl_onTab.Init(guiManager_, ((STRUCTRESTRICTION)row).PARTCOLLMENURESTRICTCollection, documentControl_, readOnly_, immediatelySave_ );
			PARTCOLLMENURESTRICTControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			if (row.IsNew && row.IsSynthetic)
			{
				IRow my_row_localized = row.GetLocalized(string.Empty);
				this.tabPagePARTCOLLMENURESTRICT.Enabled = my_row_localized.IsNew ? false : true;
			}
			else
				this.tabPagePARTCOLLMENURESTRICT.Enabled = row.IsNew ? false : true;

			PARTCOLLMENURESTRICTTabInited = true;
		}

		// Change rowcollection on tab PARTCOLLMENURESTRICT
		private void ChangePARTCOLLMENURESTRICTTab(IRow row)
		{
			PARTCOLLMENURESTRICTControl_onTab.ChangeRowCollection(((STRUCTRESTRICTION)row).PARTCOLLMENURESTRICTCollection);
			if (row.IsNew && row.IsSynthetic)
			{
				IRow my_row_localized = row.GetLocalized(string.Empty);
				this.tabPagePARTCOLLMENURESTRICT.Enabled = my_row_localized.IsNew ? false : true;
			}
			else 
				this.tabPagePARTCOLLMENURESTRICT.Enabled = row.IsNew ? false : true;

		}

		// Init tab PARTMENURESTRICT
		private void InitPARTMENURESTRICTTab(IRow row)
		{

			PARTMENURESTRICTControl_onTab.SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith(@"\") ? manager_.SessionInfo.PathLayouts : manager_.SessionInfo.PathLayouts + @"\") + 
				"OBJECTTYPE.PARTMENURESTRICTOnTab_" + documentControl_.Mode + "_.xml";
			PARTMENURESTRICTControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.PARTMENURESTRICTControlTab));
			PARTMENURESTRICTControl_onTab.TypeName = "PARTMENURESTRICT";
			PARTMENURESTRICTControl_onTab.Init(guiManager_, ((STRUCTRESTRICTION)row).PARTMENURESTRICTCollection, documentControl_, readOnly_, immediatelySave_ );
			PARTMENURESTRICTControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			if (row.IsNew && row.IsSynthetic)
			{
				IRow my_row_localized = row.GetLocalized(string.Empty);
				this.tabPagePARTMENURESTRICT.Enabled = my_row_localized.IsNew ? false : true;
			}
			else
				this.tabPagePARTMENURESTRICT.Enabled = row.IsNew ? false : true;

			PARTMENURESTRICTTabInited = true;
		}

		// Change rowcollection on tab PARTMENURESTRICT
		private void ChangePARTMENURESTRICTTab(IRow row)
		{
			PARTMENURESTRICTControl_onTab.ChangeRowCollection(((STRUCTRESTRICTION)row).PARTMENURESTRICTCollection);
			if (row.IsNew && row.IsSynthetic)
			{
				IRow my_row_localized = row.GetLocalized(string.Empty);
				this.tabPagePARTMENURESTRICT.Enabled = my_row_localized.IsNew ? false : true;
			}
			else 
				this.tabPagePARTMENURESTRICT.Enabled = row.IsNew ? false : true;

		}


		// Redraw tab controls
		private void ChangeTabControls(IRow row)
		{

			STRUCTRESTRICTIONRowControl_onTab.ChangeRow(row, base.ReadOnly);
			tabControlMain.SelectedTab = tabPageSTRUCTRESTRICTIONControl;
		}



		// Check settings, to allow opening of collection.
		bool checkAllows()
		{
			if (currentAllows == null)
			{
				if (documentControl_ != null)
				{
					if (documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
						currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];

						if (! readOnly_)
						{
							readOnly_ = ! currentAllows.AllowEdit;
						}
					}
				}
			}
			if (currentAllows == null)
				return false;
			else
				return true;
		}

		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			localizeParameters_in = localizeParameters;
			if (components_created)
				laterDoLocalize();
		}

		private void laterDoLocalize()
		{

			System.ComponentModel.ComponentResourceManager resources = 
				new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.STRUCTRESTRICTIONControlTab));
			this.STRUCTRESTRICTIONControl.Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPageSTRUCTRESTRICTIONControl, "tabPageSTRUCTRESTRICTIONControl");
			this.STRUCTRESTRICTIONRowControl_onTab.Localize(localizeParameters_in);
			this.FIELDRESTRICTIONControl_onTab.Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPageFIELDRESTRICTION, "tabPageFIELDRESTRICTION");
			this.PARTCOLLMENURESTRICTControl_onTab.Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPagePARTCOLLMENURESTRICT, "tabPagePARTCOLLMENURESTRICT");
			this.PARTMENURESTRICTControl_onTab.Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPagePARTMENURESTRICT, "tabPagePARTMENURESTRICT");
		}

		private void STRUCTRESTRICTIONControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = true; // Set flag to indicate new row
			is_edit = false;
			
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			STRUCTRESTRICTIONControl.Visible = false;
			tabControlMain.Visible = true;
			STRUCTRESTRICTIONRowControl_onTab.Focus();
		}

		private void STRUCTRESTRICTIONControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;

			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			STRUCTRESTRICTIONControl.Visible = false;
			tabControlMain.Visible = true;
			STRUCTRESTRICTIONRowControl_onTab.Focus();
		}

		private void STRUCTRESTRICTIONControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			STRUCTRESTRICTIONControl.Visible = false;
			tabControlMain.Visible = true;
			STRUCTRESTRICTIONRowControl_onTab.Focus();
		}


		private void STRUCTRESTRICTIONRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			if (is_new)
			{
				this.tabPageFIELDRESTRICTION.Enabled = true;
				this.tabPagePARTCOLLMENURESTRICT.Enabled = true;
				this.tabPagePARTMENURESTRICT.Enabled = true;
				STRUCTRESTRICTIONControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
				is_new = false;
			}
			else
				STRUCTRESTRICTIONControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
		}

		private void STRUCTRESTRICTIONRowControl_onTab_OnClose(object sender, System.EventArgs e)
		{
			last_row = null;
			is_new = false;
			is_edit = false;
			STRUCTRESTRICTIONControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void tabPageFIELDRESTRICTION_Enter(object sender, System.EventArgs e)
		{
			if (FIELDRESTRICTIONTabInited && FIELDRESTRICTIONControl_onTab.Initialized)
				ChangeFIELDRESTRICTIONTab(last_row);
			else
				InitFIELDRESTRICTIONTab(last_row);
				
			FIELDRESTRICTIONControl_onTab.ShowData(true);
			this.FIELDRESTRICTIONControl_onTab.Focus();
		}

		private void tabPagePARTCOLLMENURESTRICT_Enter(object sender, System.EventArgs e)
		{
			if (PARTCOLLMENURESTRICTTabInited && PARTCOLLMENURESTRICTControl_onTab.Initialized)
				ChangePARTCOLLMENURESTRICTTab(last_row);
			else
				InitPARTCOLLMENURESTRICTTab(last_row);
				
			PARTCOLLMENURESTRICTControl_onTab.ShowData(true);
			this.PARTCOLLMENURESTRICTControl_onTab.Focus();
		}

		private void tabPagePARTMENURESTRICT_Enter(object sender, System.EventArgs e)
		{
			if (PARTMENURESTRICTTabInited && PARTMENURESTRICTControl_onTab.Initialized)
				ChangePARTMENURESTRICTTab(last_row);
			else
				InitPARTMENURESTRICTTab(last_row);
				
			PARTMENURESTRICTControl_onTab.ShowData(true);
			this.PARTMENURESTRICTControl_onTab.Focus();
		}

		private void tabPageSTRUCTRESTRICTIONControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (! loaded_)
				return;

			if (! STRUCTRESTRICTIONRowControl_onTab.CanChangeRow())
			{
				e.Cancel = true;
				return;
			}

		}

		private void tabControlMain_Click(object sender, System.EventArgs e)
		{

			if (tabControlMain.SelectedTab.Equals(tabPageFIELDRESTRICTION))
			{
				tabPageFIELDRESTRICTION_Enter(sender, e);
			}
			else if (tabControlMain.SelectedTab.Equals(tabPagePARTCOLLMENURESTRICT))
			{
				tabPagePARTCOLLMENURESTRICT_Enter(sender, e);
			}
			else if (tabControlMain.SelectedTab.Equals(tabPagePARTMENURESTRICT))
			{
				tabPagePARTMENURESTRICT_Enter(sender, e);
			}
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			STRUCTRESTRICTIONControl.ChangeRowCollection(rowCollection);
			this.STRUCTRESTRICTIONControl.Visible = true;
			tabControlMain.Visible = false;

		}

		public override void ChangeRow(IRow row)
		{
			base.ChangeRow(row);
			this.STRUCTRESTRICTIONControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void STRUCTRESTRICTIONRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STRUCTRESTRICTIONControlTab));
			this.STRUCTRESTRICTIONControl = new STRUCTRESTRICTIONControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageSTRUCTRESTRICTIONControl = new System.Windows.Forms.TabPage();
			this.tabPageSTRUCTRESTRICTIONControl.SuspendLayout();
			this.tabPageFIELDRESTRICTION = new System.Windows.Forms.TabPage();
			this.tabPageFIELDRESTRICTION.SuspendLayout();
			this.FIELDRESTRICTIONControl_onTab = new FIELDRESTRICTIONControlTab(this.GUIObjectManager, this.DocumentControl);
			this.tabPagePARTCOLLMENURESTRICT = new System.Windows.Forms.TabPage();
			this.tabPagePARTCOLLMENURESTRICT.SuspendLayout();
			this.PARTCOLLMENURESTRICTControl_onTab = new PARTCOLLMENURESTRICTControlTab(this.GUIObjectManager, this.DocumentControl);
			this.tabPagePARTMENURESTRICT = new System.Windows.Forms.TabPage();
			this.tabPagePARTMENURESTRICT.SuspendLayout();
			this.PARTMENURESTRICTControl_onTab = new PARTMENURESTRICTControlTab(this.GUIObjectManager, this.DocumentControl);
			this.STRUCTRESTRICTIONRowControl_onTab = new STRUCTRESTRICTIONRowControl(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// STRUCTRESTRICTIONControl
			// 
			this.STRUCTRESTRICTIONControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STRUCTRESTRICTIONControl.Location = new System.Drawing.Point(0, 0);
			this.STRUCTRESTRICTIONControl.Name = "STRUCTRESTRICTIONControl";
			this.STRUCTRESTRICTIONControl.Visible = true;
			this.STRUCTRESTRICTIONControl.Size = new System.Drawing.Size(518, 258);
			this.STRUCTRESTRICTIONControl.TabIndex = 0;
			this.STRUCTRESTRICTIONControl.ExternalRowEditor = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageSTRUCTRESTRICTIONControl);
			this.tabControlMain.Controls.Add(this.tabPageFIELDRESTRICTION);
			this.tabControlMain.Controls.Add(this.tabPagePARTCOLLMENURESTRICT);
			this.tabControlMain.Controls.Add(this.tabPagePARTMENURESTRICT);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageSTRUCTRESTRICTIONControl
			// 
			this.tabPageSTRUCTRESTRICTIONControl.Controls.Add(this.STRUCTRESTRICTIONRowControl_onTab);
			this.tabPageSTRUCTRESTRICTIONControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageSTRUCTRESTRICTIONControl.Name = "tabPageSTRUCTRESTRICTIONControl";
			this.tabPageSTRUCTRESTRICTIONControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSTRUCTRESTRICTIONControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageSTRUCTRESTRICTIONControl.TabIndex = 0;
			this.tabPageSTRUCTRESTRICTIONControl.Text = "tabPageSTRUCTRESTRICTIONControl";
			this.tabPageSTRUCTRESTRICTIONControl.UseVisualStyleBackColor = true;
			this.tabPageSTRUCTRESTRICTIONControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTRUCTRESTRICTIONControl_Validating);
			// 
			// tabPageFIELDRESTRICTION
			// 
			this.tabPageFIELDRESTRICTION.Controls.Add(this.FIELDRESTRICTIONControl_onTab);
			this.tabPageFIELDRESTRICTION.Location = new System.Drawing.Point(4, 22);
			this.tabPageFIELDRESTRICTION.Name = "tabPageFIELDRESTRICTION";
			this.tabPageFIELDRESTRICTION.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageFIELDRESTRICTION.Size = new System.Drawing.Size(510, 232);
			this.tabPageFIELDRESTRICTION.TabIndex = 1;
			this.tabPageFIELDRESTRICTION.Text = "tabPageFIELDRESTRICTION";
			this.tabPageFIELDRESTRICTION.UseVisualStyleBackColor = true;
			this.tabPageFIELDRESTRICTION.Enter += new System.EventHandler(this.tabPageFIELDRESTRICTION_Enter);
			// 
			// tabPagePARTCOLLMENURESTRICT
			// 
			this.tabPagePARTCOLLMENURESTRICT.Controls.Add(this.PARTCOLLMENURESTRICTControl_onTab);
			this.tabPagePARTCOLLMENURESTRICT.Location = new System.Drawing.Point(4, 22);
			this.tabPagePARTCOLLMENURESTRICT.Name = "tabPagePARTCOLLMENURESTRICT";
			this.tabPagePARTCOLLMENURESTRICT.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePARTCOLLMENURESTRICT.Size = new System.Drawing.Size(510, 232);
			this.tabPagePARTCOLLMENURESTRICT.TabIndex = 1;
			this.tabPagePARTCOLLMENURESTRICT.Text = "tabPagePARTCOLLMENURESTRICT";
			this.tabPagePARTCOLLMENURESTRICT.UseVisualStyleBackColor = true;
			this.tabPagePARTCOLLMENURESTRICT.Enter += new System.EventHandler(this.tabPagePARTCOLLMENURESTRICT_Enter);
			// 
			// tabPagePARTMENURESTRICT
			// 
			this.tabPagePARTMENURESTRICT.Controls.Add(this.PARTMENURESTRICTControl_onTab);
			this.tabPagePARTMENURESTRICT.Location = new System.Drawing.Point(4, 22);
			this.tabPagePARTMENURESTRICT.Name = "tabPagePARTMENURESTRICT";
			this.tabPagePARTMENURESTRICT.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePARTMENURESTRICT.Size = new System.Drawing.Size(510, 232);
			this.tabPagePARTMENURESTRICT.TabIndex = 1;
			this.tabPagePARTMENURESTRICT.Text = "tabPagePARTMENURESTRICT";
			this.tabPagePARTMENURESTRICT.UseVisualStyleBackColor = true;
			this.tabPagePARTMENURESTRICT.Enter += new System.EventHandler(this.tabPagePARTMENURESTRICT_Enter);
			// 
			// STRUCTRESTRICTIONRowControl_onTab
			// 
			this.STRUCTRESTRICTIONRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STRUCTRESTRICTIONRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.STRUCTRESTRICTIONRowControl_onTab.Name = "STRUCTRESTRICTIONRowControl_onTab";
			this.STRUCTRESTRICTIONRowControl_onTab.ShowClose = true;
			this.STRUCTRESTRICTIONRowControl_onTab.ShowSave = true;
			this.STRUCTRESTRICTIONRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.STRUCTRESTRICTIONRowControl_onTab.TabIndex = 0;
			// 
			// FIELDRESTRICTIONControl_onTab
			// 
			this.FIELDRESTRICTIONControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FIELDRESTRICTIONControl_onTab.ExternalRowEditor = true;
			this.FIELDRESTRICTIONControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.FIELDRESTRICTIONControl_onTab.Name = "FIELDRESTRICTIONControl_onTab";
			this.FIELDRESTRICTIONControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.FIELDRESTRICTIONControl_onTab.TabIndex = 0;
			// 
			// PARTCOLLMENURESTRICTControl_onTab
			// 
			this.PARTCOLLMENURESTRICTControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PARTCOLLMENURESTRICTControl_onTab.ExternalRowEditor = true;
			this.PARTCOLLMENURESTRICTControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.PARTCOLLMENURESTRICTControl_onTab.Name = "PARTCOLLMENURESTRICTControl_onTab";
			this.PARTCOLLMENURESTRICTControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.PARTCOLLMENURESTRICTControl_onTab.TabIndex = 0;
			// 
			// PARTMENURESTRICTControl_onTab
			// 
			this.PARTMENURESTRICTControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PARTMENURESTRICTControl_onTab.ExternalRowEditor = true;
			this.PARTMENURESTRICTControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.PARTMENURESTRICTControl_onTab.Name = "PARTMENURESTRICTControl_onTab";
			this.PARTMENURESTRICTControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.PARTMENURESTRICTControl_onTab.TabIndex = 0;
			// 
			// STRUCTRESTRICTIONControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STRUCTRESTRICTIONControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "STRUCTRESTRICTIONControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.STRUCTRESTRICTIONControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageSTRUCTRESTRICTIONControl.ResumeLayout(false);
			this.tabPageFIELDRESTRICTION.ResumeLayout(false);
			this.tabPagePARTCOLLMENURESTRICT.ResumeLayout(false);
			this.tabPagePARTMENURESTRICT.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

	}
}
