// ReSharper disable All
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;  

using BELLERIA.Resources;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Objects.OBJECTTYPE;
using BELLERIA.GUI.Win.Common.ObjectRights;


namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	/// A user control that shows a row collection in a list control and, when that list raises an
	/// external add, edit or view event, hides the list and shows a single-row editor on a tab page
	/// in the same docked area. ShowData loads the list either on the calling thread or on a
	/// BackgroundWorker. In both cases loading ends in OnEnd_Loading, which moves onto the UI
	/// thread before it sets loaded_. The row editor is set up on the first add, edit or view, and
	/// later requests only change its row. After a save, the is_new flag decides whether the list
	/// gets FinishAdd or FinishEdit. Localization that arrives before the child controls exist is
	/// stored and applied once they are created.
	/// </summary>
	public class FIELDUIEVENTSControlTab : RowCollectionControlBase
{
	private FIELDUIEVENTSControlOnTab FIELDUIEVENTSControl;
	private TabControl tabControlMain;
	private TabPage tabPageFIELDUIEVENTSControl;
	private FIELDUIEVENTSRowControl FIELDUIEVENTSRowControl_onTab;

	/// <summary>
	/// Passes nulls, so GUIObjectManager_ is null and the other constructor only runs
	/// InitializeComponent, with no localization or event wiring.
	/// </summary>
	public FIELDUIEVENTSControlTab() : this(null, null)
	{

	}

	/// <summary>
	/// Created only by the first unsynchronized ShowData call and never replaced, so later
	/// unsynchronized calls start no second load.
	/// </summary>
	private BackgroundWorker init_worker = null;
	/// <summary>
	/// Set by InitTabControls; the add, edit and view handlers use it to choose between setting up
	/// the editor and just switching its row.
	/// </summary>
	private bool tabControlsInited_ = false;
	/// <summary>
	/// Holds the row opened in the editor by add, edit or view, and is reset to null when the
	/// editor closes.
	/// </summary>
	private IRow last_row = null;
	/// <summary>
	/// Guards FDInitializeComponents, which the constructor, InitFDControls and InitTabControls all
	/// call, so the child controls are built once.
	/// </summary>
	private bool components_created = false;
	/// <summary>
	/// Latest parameters given to doLocalize; laterDoLocalize reads them, so they must be stored
	/// before it runs.
	/// </summary>
	private LocalizeParameters localizeParameters_in = null;
    
	/// <summary>
	/// Becomes true only inside OnEnd_Loading on the UI thread; ShowData and the tab page
	/// validation test it.
	/// </summary>
	private bool loaded_ = false;
	public delegate void OnEndHandler();
            
	/// <summary>
	/// Rights cached by checkAllows; if the document has no entry it stays null and the lookup is
	/// repeated on the next call.
	/// </summary>
	private GUIRowCollectionAccess currentAllows = null;
//---------------------------------------------------------------------
	public FIELDUIEVENTSControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
	{
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // In the designer, or without a manager, only the raw controls are built, with no
            // localization or event hookup.
            if(!base.DesignMode && GUIObjectManager_ != null)
            {
                  FDInitializeComponents();
            }
            else
            {
                  InitializeComponent();
            }

	}
//---------------------------------------------------------------------
	private void FDInitializeComponents()
	{
		if(!components_created)
		{

                    Debug.WriteLine("FIELDUIEVENTSControlTab - controls created");
			InitializeComponent();
			// Applies a localization request that came in through doLocalize before the controls
			// existed.
			if(localizeParameters_in != null) laterDoLocalize();

                    this.Localize(new LocalizeParameters(Application.CurrentCulture,false,true,false));

                    // Language changes from both child controls are passed on as this control's
                    // own event.
                    FIELDUIEVENTSControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                    FIELDUIEVENTSRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);


                    components_created = true;
		}
	}
//------------------------------------------------------

	private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
	{
		base.Rise_OnLanguageChanged(sender, e);
	}

//------------------------------------------------------
	public bool Loaded
	{
		get { return loaded_; }
	}


	public void ShowData()
	{
		ShowData(true);
	}

	public void ShowData(bool synchronized)
	{
		// Once loaded, showing data only switches back from the editor to the list.
		if (loaded_)
		{
			FIELDUIEVENTSControl.Visible = true;
			tabControlMain.Visible = false;
		}
		else if (synchronized)
		{
			InitFDControls();
		}
		else
		{
			// A second unsynchronized call while the worker exists does nothing.
			if (init_worker == null)
			{
				init_worker = new System.ComponentModel.BackgroundWorker();
                            init_worker.DoWork +=new DoWorkEventHandler(init_worker_DoWork);
				init_worker.RunWorkerAsync();
			}

		}

	}

	private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
	{
		// The worker thread does not start with the interface culture, so it is set first; the
		// controls and resources built by InitFDControls then use it.
		Application.CurrentCulture = Manager.InterfaceCultureInfo;
		System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
		System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

		InitFDControls();
	}

//---------------------------------------------------------------------
	private void OnEnd_Loading()
	{
		// Loading may finish on the background worker, so the state change and Refresh are
		// posted to the UI thread with BeginInvoke.
		if (this.InvokeRequired)
		{
			OnEndHandler doEnd = new OnEndHandler(OnEnd_Loading);
			this.BeginInvoke(doEnd);
		}
		else
		{
            // UI-thread branch: shows the editor control, marks the control as loaded and repaints
            // it.
            FIELDUIEVENTSRowControl_onTab.Visible = true;

			loaded_ = true;

			this.Refresh();

			// Raises selection only if this control has focus at the end of loading.
			if(this.Focused) Rise_OnItemSelect(new GUIEvents.ActiveItemArgument(GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl,this));
		}
	}

//---------------------------------------------------------

	private void InitFDControls()
	{
		FDInitializeComponents();
		// Must run before Init below, because it can switch readOnly_ to true when the document
		// forbids editing.
		checkAllows();

		// Adds a backslash only when one is missing; for example, PathLayouts C:\L with a Mode
		// that prints as View gives C:\L\OBJECTTYPE.FIELDUIEVENTSTabControl_View_.xml.
		this.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "OBJECTTYPE.FIELDUIEVENTSTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\OBJECTTYPE.FIELDUIEVENTSTabControl_" + documentControl_.Mode + "_.xml";
		FIELDUIEVENTSControl.InterfaceResourceSet = new ComponentResourceManager(typeof(FIELDUIEVENTSControlTab));
		FIELDUIEVENTSControl.Init(guiManager_, rowCollection_, documentControl_, this.readOnly_, true);

		((IActiveItem)FIELDUIEVENTSControl).OnItemSelect +=new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
		FIELDUIEVENTSControl.OnExternalStartAdd +=new BELLERIA.GUI.GUIEvents.RowEventHandler(FIELDUIEVENTSControl_OnExternalStartAdd);
		FIELDUIEVENTSControl.OnExternalStartEdit +=new BELLERIA.GUI.GUIEvents.RowEventHandler(FIELDUIEVENTSControl_OnExternalStartEdit);
		FIELDUIEVENTSControl.OnExternalStartView +=new BELLERIA.GUI.GUIEvents.RowEventHandler(FIELDUIEVENTSControl_OnExternalStartView);

		((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture,true,true,false,false));

		// Localization runs before this call, so the list first shows its data with localized
		// resources.
		FIELDUIEVENTSControl.ShowData();

		// Off the UI thread, OnEnd_Loading only posts itself with BeginInvoke, so the state change
		// happens later on the UI thread.
		lock (this)
		{
			OnEnd_Loading();
		}
	}
//---------------------------------------------------------
	private void InitTabControls(IRow row)
	{
            // Safe to repeat because of the components_created guard; checkAllows runs again so
            // that readOnly_ reflects the rights before the editor is initialized.
            FDInitializeComponents();
            checkAllows();

            FIELDUIEVENTSRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(FIELDUIEVENTSControlTab));
            FIELDUIEVENTSRowControl_onTab.ParentRowCollectionControl = this;
            
            FIELDUIEVENTSRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);

            ((IActiveItem)FIELDUIEVENTSRowControl_onTab).OnItemSelect +=new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            FIELDUIEVENTSRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(FIELDUIEVENTSRowControl_onTab_OnLanguageChanged);	
            FIELDUIEVENTSRowControl_onTab.OnClose+=new EventHandler(FIELDUIEVENTSRowControl_onTab_OnClose);
            FIELDUIEVENTSRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(FIELDUIEVENTSRowControl_onTab_OnAfterSave);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture,false,true,false,true));

            // From now on add, edit and view reuse the editor through ChangeTabControls.
            tabControlsInited_ = true;

            // Also runs when the editor is first opened, so loaded_ becomes true here even if
            // ShowData never ran.
            OnEnd_Loading();
	}
//---------------------------------------------------------
	private void ChangeTabControls(IRow row)
	{
            // Reads the ReadOnly property rather than the readOnly_ field, then brings the editor
            // tab to the front.
            FIELDUIEVENTSRowControl_onTab.ChangeRow(row, this.ReadOnly);
            tabControlMain.SelectedTab = tabPageFIELDUIEVENTSControl;
	}
//---------------------------------------------------------
	private bool checkAllows()
	{
		if(currentAllows == null)
		{
			if(documentControl_ != null)
			{
				if(documentControl_.AllowedCollections.ContainsKey(typeName_))
				{
					currentAllows = ((GUIRowCollectionAccess)(documentControl_.AllowedCollections[rowCollection_.TypeName]));

					// Rights can only make the control more restricted: a control that is already
					// read-only stays read-only even if editing is allowed.
					if(!readOnly_)
					{
						readOnly_ = !currentAllows.AllowEdit;
					}
				}
			}
		}

		if(currentAllows != null) return true; else return false;

	}
//--------------------------------------------------------------------------

	private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
	{
		base.Rise_OnItemSelect(e);
	}
//---------------------------------------------------------------------

	protected override void doLocalize(LocalizeParameters localizeParameters)
	{
		// Always stored; it is applied now only if the controls exist, otherwise
		// FDInitializeComponents applies it later.
		localizeParameters_in = localizeParameters;
			
		if(components_created) laterDoLocalize();
	}

	private void laterDoLocalize()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(FIELDUIEVENTSControlTab));

		FIELDUIEVENTSControl.Localize(localizeParameters_in);

		resources.ApplyResources(this.tabPageFIELDUIEVENTSControl, "tabPageFIELDUIEVENTSControl");

		FIELDUIEVENTSRowControl_onTab.Localize(localizeParameters_in);
	}

//---------------------------------------------------------------------	
	private void FIELDUIEVENTSControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
	{
            last_row = e.Row;
            // is_new makes the next OnAfterSave report the row to the list with FinishAdd.
            is_new = true;
            is_edit = false;

            if (tabControlsInited_)
            {
                ChangeTabControls(e.Row);
            }
            else
            {
                InitTabControls(e.Row);
            }

            // The list and the tab control fill the same area, so exactly one of them is made
            // visible.
            FIELDUIEVENTSControl.Visible = false;
            tabControlMain.Visible = true;

            FIELDUIEVENTSRowControl_onTab.Focus();
	}
//-------------------------------------------------
	private void FIELDUIEVENTSControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
	{
            last_row = e.Row;
            is_new=false;
            is_edit=true;

            if (tabControlsInited_)
            {
                ChangeTabControls(e.Row);
            }
            else
            {
                InitTabControls(e.Row);
            }

            FIELDUIEVENTSControl.Visible = false;
            tabControlMain.Visible = true;

            FIELDUIEVENTSRowControl_onTab.Focus();
	}
//-------------------------------------------------
	private void FIELDUIEVENTSControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
	{
            last_row = e.Row;
            is_new = false;
            // View sets the flags the same way as edit, so a save from view is reported with
            // FinishEdit.
            is_edit = true;

            if (tabControlsInited_)
            {
                ChangeTabControls(e.Row);
            }
            else
            {
                InitTabControls(e.Row);
            }

            FIELDUIEVENTSControl.Visible = false;
            tabControlMain.Visible = true;

            FIELDUIEVENTSRowControl_onTab.Focus();
	}
//-------------------------------------------------
	private void FIELDUIEVENTSRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
	{
            // is_new is cleared after the first save, so further saves of the same row go through
            // FinishEdit.
            if(is_new)
            {
                FIELDUIEVENTSControl.FinishAdd(e.Row, DialogResult.OK);
                is_new=false;
            }
            else
                FIELDUIEVENTSControl.FinishEdit(e.Row, DialogResult.OK);
	}
//-------------------------------------------------
	private void FIELDUIEVENTSRowControl_onTab_OnClose(object sender, EventArgs e)
	{
            // Resets the editing state and returns to the list; the editor keeps its last row
            // until the next ChangeRow.
            last_row=null;
            is_new=false;
            is_edit=false;

            FIELDUIEVENTSControl.Visible=true;
            tabControlMain.Visible=false;
	}
//-------------------------------------------------
	private void tabPageFIELDUIEVENTSControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
	{
            // Before loading, leaving the tab page is always allowed; afterwards the editor can
            // block it.
            if(!loaded_) return;
            if(!FIELDUIEVENTSRowControl_onTab.CanChangeRow()) e.Cancel = true;
	}

	private void tabControlMain_Click(object sender, EventArgs e)
	{

	}
	/// <summary>
	/// Set by the add, edit and view handlers, and cleared on close (is_new also after the first
	/// save).
	/// </summary>
	bool is_new = false;
	bool is_edit = false;
//---------------------------------------------------------
	public override void ChangeRowCollection(IRowCollection rowCollection)
	{
		base.ChangeRowCollection(rowCollection);

		FIELDUIEVENTSControl.ChangeRowCollection(rowCollection);

		// Switching collections always returns to the list, hiding any open editor without asking
		// CanChangeRow.
		FIELDUIEVENTSControl.Visible=true;
		tabControlMain.Visible=false;
	}
//---------------------------------------------------------
	public override void ChangeRow(IRow row)
	{
		base.ChangeRow(row);

		// Like ChangeRowCollection, this returns to the list view without asking the editor.
		FIELDUIEVENTSControl.Visible=true;
		tabControlMain.Visible=false;
	}

//------------------------------------------------------
	private void FIELDUIEVENTSRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
	{	
			base.Rise_OnLanguageChanged(sender,e);
	}
//---------------------------------------------------------
//---------------------------------------------------------
	private IContainer components = null;

	protected override void Dispose(bool disposing)
	{
            // Disposes the container only when it was assigned; the base class disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
	}
        
	/// <summary>
	/// Both top-level controls are docked Fill in the same area, and the tab control starts hidden.
	/// ExternalRowEditor is set on the list, and its OnExternalStart events are what open the tab
	/// editor here.
	/// </summary>
	private void InitializeComponent()
	{
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDUIEVENTSControlTab));
            this.FIELDUIEVENTSControl = new FIELDUIEVENTSControlOnTab(this.GUIObjectManager,this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageFIELDUIEVENTSControl = new System.Windows.Forms.TabPage();
            this.FIELDUIEVENTSRowControl_onTab = new FIELDUIEVENTSRowControl(GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.tabPageFIELDUIEVENTSControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // FIELDUIEVENTSControl
            // 
            this.FIELDUIEVENTSControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FIELDUIEVENTSControl.Location = new System.Drawing.Point(0, 0);
            this.FIELDUIEVENTSControl.Name = "FIELDUIEVENTSControl";
            this.FIELDUIEVENTSControl.Visible = true;
            this.FIELDUIEVENTSControl.Size = new System.Drawing.Size(518, 258);
            this.FIELDUIEVENTSControl.TabIndex = 0;
            this.FIELDUIEVENTSControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageFIELDUIEVENTSControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageFIELDUIEVENTSControl
            // 
            this.tabPageFIELDUIEVENTSControl.Controls.Add(this.FIELDUIEVENTSRowControl_onTab);
            this.tabPageFIELDUIEVENTSControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageFIELDUIEVENTSControl.Name = "tabPageFIELDUIEVENTSControl";
            this.tabPageFIELDUIEVENTSControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFIELDUIEVENTSControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageFIELDUIEVENTSControl.TabIndex = 0;
            this.tabPageFIELDUIEVENTSControl.Text = "tabPageFIELDUIEVENTSControl";
            this.tabPageFIELDUIEVENTSControl.UseVisualStyleBackColor = true;
            this.tabPageFIELDUIEVENTSControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFIELDUIEVENTSControl_Validating);
            // 
            // FIELDUIEVENTSRowControl_onTab
            // 
            this.FIELDUIEVENTSRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FIELDUIEVENTSRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FIELDUIEVENTSRowControl_onTab.Name = "FIELDUIEVENTSRowControl_onTab";
            this.FIELDUIEVENTSRowControl_onTab.ShowClose = true;
            this.FIELDUIEVENTSRowControl_onTab.ShowSave = true;
            this.FIELDUIEVENTSRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FIELDUIEVENTSRowControl_onTab.TabIndex = 0;
            // 
            // FIELDUIEVENTSControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FIELDUIEVENTSControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FIELDUIEVENTSControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.FIELDUIEVENTSControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageFIELDUIEVENTSControl.ResumeLayout(false);
            this.ResumeLayout(false);
	}
}

}
