/*
 * Shows a PARTMENU row collection in a list control and, when that list raises an external add,
 * edit or view event, swaps it for a tab control that holds a single-row editor and a page for the
 * row's PARTPARAMMAP sub-collection. Child controls are built lazily by FDInitializeComponents,
 * and localization requested before they exist is stored and applied once they are built. ShowData
 * loads either on the calling thread or on a BackgroundWorker, and both paths end in
 * OnEnd_Loading, which marks the control loaded on the UI thread. Save and close events from the
 * row editor complete the add or edit on the list and switch the view back.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;

using Document = BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	/// PARTMENUControl and tabControlMain share the same area, and every switch sets one visible
	/// and the other hidden: the list by default, the tab control while a row is open in the
	/// editor.
	/// </summary>
	public class PARTMENUControlTab : RowCollectionControlBase
	{
		/// <summary>
		/// Lets OnEnd_Loading re-invoke itself through Control.Invoke when it is reached from the
		/// worker thread.
		/// </summary>
		public delegate void OnEndHandler();
		
		PARTMENUControlOnTab PARTMENUControl = null;

		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPagePARTMENUControl;
		PARTMENURowControl PARTMENURowControl_onTab = null;
		private System.Windows.Forms.TabPage tabPagePARTPARAMMAP;
		PARTPARAMMAPControlTab PARTPARAMMAPControl_onTab = null;

		private System.ComponentModel.IContainer components = null;

		public PARTMENUControlTab()
			: this(null, null)
		{ }
        
		/// <summary>
		/// Created once by the first asynchronous ShowData call; while it is non-null, later
		/// asynchronous calls start nothing, so loading cannot run twice in parallel.
		/// </summary>
		System.ComponentModel.BackgroundWorker init_worker = null;
		/// <summary>
		/// Set by InitTabControls; once true, the open handlers reuse the editor through
		/// ChangeTabControls, so its event handlers are attached only once.
		/// </summary>
		bool tabControlsInited_ = false;
		/// <summary>
		/// Row currently in the editor; the PARTPARAMMAP page reads its sub-collection from it, and
		/// it is cleared when the editor closes.
		/// </summary>
		BELLERIA.BLL.Document.IRow last_row = null;

		bool components_created = false;

		/// <summary>
		/// Last parameters passed to doLocalize, kept so they can be applied after the child
		/// controls are created.
		/// </summary>
		LocalizeParameters localizeParameters_in = null;

		public PARTMENUControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;
			// With a manager, creation goes through FDInitializeComponents so the creation flag
			// and language-change hookups are set; otherwise only the bare layout is built.
			if (!DesignMode && GUIObjectManager_ != null)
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
				Debug.WriteLine("PARTMENUControlTab - controls created");
				InitializeComponent();
				// Applies any localization requested through doLocalize before the child controls
				// existed.
				if (localizeParameters_in != null) laterDoLocalize();
				this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
				PARTMENUControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
				PARTMENURowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
				PARTPARAMMAPControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}
		}

		private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		private bool loaded_ = false;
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
			// Once loaded, a second ShowData only returns the view to the list.
			if (loaded_)
			{
				PARTMENUControl.Visible = true;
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
					init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerAsync();
				}
			}
		}

		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker thread gets the interface culture before initialization so that resources
			// loaded there match the UI language.
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			InitFDControls();
		}

		private void OnEnd_Loading()
		{
			// When loading ran on the init worker, this call arrives off the UI thread and is
			// marshalled back before touching controls.
			if (InvokeRequired)
			{
				OnEndHandler h = new OnEndHandler(OnEnd_Loading);
				this.Invoke(h);
			}
			else
			{
				PARTMENURowControl_onTab.Visible = true;
				loaded_ = true;
				this.Refresh();
				
				// Announces this control as the active item only if it already has focus.
				if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		private void InitFDControls()
		{
			FDInitializeComponents();
			checkAllows();
			// Joins the layout folder and file name with exactly one backslash: "layouts" and
			// "layouts\" both give "layouts\OBJECTTYPE.PARTMENUTabControl_<Mode>_.xml".
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
				manager_.SessionInfo.PathLayouts + "OBJECTTYPE.PARTMENUTabControl_" + documentControl_.Mode + "_.xml"
				: manager_.SessionInfo.PathLayouts + "\\OBJECTTYPE.PARTMENUTabControl_" + documentControl_.Mode + "_.xml";

			PARTMENUControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PARTMENUControlTab));
			PARTMENUControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			((IActiveItem)PARTMENUControl).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			// these events need for Tab control redefine		
			PARTMENUControl.OnExternalStartAdd += new RowEventHandler(PARTMENUControl_OnExternalStartAdd);
			// Together with ExternalRowEditor set in InitializeComponent, these handlers show the
			// row in this control's tab editor.
			PARTMENUControl.OnExternalStartEdit += new RowEventHandler(PARTMENUControl_OnExternalStartEdit);
			PARTMENUControl.OnExternalStartView += new RowEventHandler(PARTMENUControl_OnExternalStartView);

			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
			PARTMENUControl.ShowData();
			lock (this)
			{
				OnEnd_Loading();
			}
		}

		/// <summary>
		/// First-time setup of the row editor; callers run it only while tabControlsInited_ is
		/// false, since a second run would attach every handler again.
		/// </summary>
		private void InitTabControls(BELLERIA.BLL.Document.IRow row)
		{
			FDInitializeComponents();
			checkAllows();

			PARTMENURowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PARTMENUControlTab));
			PARTMENURowControl_onTab.ParentRowCollectionControl = this;
			PARTMENURowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			((IActiveItem)PARTMENURowControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			PARTMENURowControl_onTab.OnLanguageChanged += new LanguageChanged(PARTMENURowControl_onTab_OnLanguageChanged);
			// these events need for Tab control redefine		
			PARTMENURowControl_onTab.OnClose += new EventHandler(PARTMENURowControl_onTab_OnClose);
			PARTMENURowControl_onTab.OnAfterSave += new RowEventHandler(PARTMENURowControl_onTab_OnAfterSave);

			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
			tabControlsInited_ = true;
			OnEnd_Loading();

		}

		private bool PARTPARAMMAPTabInited = false;
		private void InitPARTPARAMMAPTab(BELLERIA.BLL.Document.IRow row)
		{
            // Same single-backslash path rule as the list's settings file.
            PARTPARAMMAPControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
				manager_.SessionInfo.PathLayouts + "OBJECTTYPE.PARTPARAMMAPOnTab_" + documentControl_.Mode + "_.xml" :
				manager_.SessionInfo.PathLayouts + "\\OBJECTTYPE.PARTPARAMMAPOnTab_" + documentControl_.Mode + "_.xml";
			PARTPARAMMAPControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PARTPARAMMAPControlTab));
			PARTPARAMMAPControl_onTab.TypeName = "PARTPARAMMAP";
            PARTPARAMMAPControl_onTab.Init(guiManager_, ((PARTMENU)row).PARTPARAMMAPCollection, documentControl_, readOnly_, immediatelySave_);
			((IActiveItem)PARTPARAMMAPControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

			// The PARTPARAMMAP page is enabled only when the row is not new; for a new synthetic
			// row the check uses the row returned by GetLocalized(string.Empty) instead.
			if (row.IsNew && row.IsSynthetic)
			{
				BELLERIA.BLL.Document.IRow row_default = row.GetLocalized(string.Empty);
				tabPagePARTPARAMMAP.Enabled = !row_default.IsNew;
			}
			else tabPagePARTPARAMMAP.Enabled = !row.IsNew;
			PARTPARAMMAPTabInited = true;
		}

		/// <summary>
		/// Reuse path for an already initialized page: swaps in the new row's collection and
		/// applies the same enable rule as InitPARTPARAMMAPTab.
		/// </summary>
		private void ChangePARTPARAMMAPTab(BELLERIA.BLL.Document.IRow row)
		{
			PARTPARAMMAPControl_onTab.ChangeRowCollection(((PARTMENU)row).PARTPARAMMAPCollection);

			if (row.IsNew && row.IsSynthetic)
			{
				BELLERIA.BLL.Document.IRow row_default = row.GetLocalized(string.Empty);
				tabPagePARTPARAMMAP.Enabled = !row_default.IsNew;
			}
			else tabPagePARTPARAMMAP.Enabled = !row.IsNew;
		}

		/// <summary>
		/// Resets to the first page so each newly opened row starts in the editor, not on the
		/// sub-collection page.
		/// </summary>
		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			PARTMENURowControl_onTab.ChangeRow(row, ReadOnly);
			tabControlMain.SelectedTab = tabPagePARTMENUControl;
		}

		private GUIRowCollectionAccess currentAllows = null;

		/// <summary>
		/// Looks up the collection's permissions once and caches them; returns true only when an
		/// entry was found.
		/// </summary>
		private bool checkAllows()
		{
			if (currentAllows == null)
			{
				if (documentControl_ != null)
				{
					if (documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
						currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
						if (!readOnly_)
						{
							// Permissions can only make the control read-only: an already
							// read-only control stays so, and an editable one becomes read-only
							// when AllowEdit is false.
							readOnly_ = !currentAllows.AllowEdit;
						}
					}
				}
			}

			if (currentAllows != null) return true;
			else return false;

		}

		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		/// <summary>
		/// Applies localization immediately only if the child controls exist; otherwise
		/// FDInitializeComponents applies the stored parameters later.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			localizeParameters_in = localizeParameters;
			if (components_created) laterDoLocalize();
		}

		private void laterDoLocalize()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTMENUControlTab));

			PARTMENUControl.Localize(localizeParameters_in);

			resources.ApplyResources(this.tabPagePARTMENUControl, "tabPagePARTMENUControl");
			PARTMENURowControl_onTab.Localize(localizeParameters_in);

			PARTPARAMMAPControl_onTab.Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPagePARTPARAMMAP, "tabPagePARTPARAMMAP");
		}

		private bool is_new = false;
		private bool is_edit = false;

		/// <summary>
		/// Marks the open row as new, so the first save finishes an add rather than an edit.
		/// </summary>
		private void PARTMENUControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = true;
			is_edit = false;
			if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
			PARTMENUControl.Visible = false;
			tabControlMain.Visible = true;
			PARTMENURowControl_onTab.Focus();
		}

		private void PARTMENUControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
			PARTMENUControl.Visible = false;
			tabControlMain.Visible = true;
			PARTMENURowControl_onTab.Focus();
		}

		/// <summary>
		/// View sets the same flags as edit, so a save made while viewing finishes through
		/// FinishEdit.
		/// </summary>
		private void PARTMENUControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
			PARTMENUControl.Visible = false;
			tabControlMain.Visible = true;
			PARTMENURowControl_onTab.Focus();
		}

		/// <summary>
		/// The first save of a new row enables the PARTPARAMMAP page, completes the add and clears
		/// is_new, so later saves of the same row finish as edits.
		/// </summary>
		private void PARTMENURowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
		{
			if (is_new) 
			{
				tabPagePARTPARAMMAP.Enabled = true;
				PARTMENUControl.FinishAdd(e.Row, DialogResult.OK);
				is_new = false;
			}
			else PARTMENUControl.FinishEdit(e.Row, DialogResult.OK);

		}

		/// <summary>
		/// Clears the open-row state and returns to the list view.
		/// </summary>
		private void PARTMENURowControl_onTab_OnClose(object sender, EventArgs e)
		{
			last_row = null;
			is_new = false;
			is_edit = false;
			PARTMENUControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// Initializes the page the first time, or again if the child reports it is not
		/// initialized; otherwise it only switches the page to last_row's collection.
		/// </summary>
		private void tabPagePARTPARAMMAP_Enter(object sender, EventArgs e)
		{
			if (PARTPARAMMAPTabInited && PARTPARAMMAPControl_onTab.Initialized) ChangePARTPARAMMAPTab(last_row); else InitPARTPARAMMAPTab(last_row);
			PARTPARAMMAPControl_onTab.ShowData(true);
			PARTPARAMMAPControl_onTab.Focus();
		}

		/// <summary>
		/// Before loading there is no editor state to protect; after it, the editor can veto
		/// leaving the page, for example while the row cannot be changed.
		/// </summary>
		private void tabPagePARTMENUControl_Validating(object sender, CancelEventArgs e)
		{
			if (!loaded_) return;
			if (!PARTMENURowControl_onTab.CanChangeRow()) e.Cancel = true;
		}

		/// <summary>
		/// Clicking the tab strip while the PARTPARAMMAP page is selected refreshes it through the
		/// same path as entering it.
		/// </summary>
		private void tabControlMain_Click(object sender, EventArgs e)
		{
			if (tabControlMain.SelectedTab.Equals(tabPagePARTPARAMMAP))
			{
				tabPagePARTPARAMMAP_Enter(sender, e);
			}
		}

		/// <summary>
		/// Passes the new collection to the list and returns to the list view.
		/// </summary>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			PARTMENUControl.ChangeRowCollection(rowCollection);
			PARTMENUControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// Returns to the list view after the base class has taken the new row.
		/// </summary>
		public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
		{
			base.ChangeRow(row);
			PARTMENUControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void PARTMENURowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases designer-created components only during explicit disposal, not from a
			// finalizer.
			if (disposing && (components != null))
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTMENUControlTab));
			this.PARTMENUControl = new PARTMENUControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPagePARTMENUControl = new System.Windows.Forms.TabPage();
			this.tabPagePARTPARAMMAP = new System.Windows.Forms.TabPage();
			this.PARTPARAMMAPControl_onTab = new PARTPARAMMAPControlTab(this.GUIObjectManager, this.DocumentControl);
			this.PARTMENURowControl_onTab = new PARTMENURowControl(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.tabPagePARTMENUControl.SuspendLayout();
			this.tabPagePARTPARAMMAP.SuspendLayout();
			this.SuspendLayout();

			// PARTMENUControl
			this.PARTMENUControl.Dock = DockStyle.Fill;
			this.PARTMENUControl.Location = new System.Drawing.Point(0, 0);
			this.PARTMENUControl.Name = "PARTMENUControl";
			this.PARTMENUControl.Visible = true;
			this.PARTMENUControl.Size = new System.Drawing.Size(518, 258);
			this.PARTMENUControl.TabIndex = 0;
			PARTMENUControl.ExternalRowEditor = true;

			// tabControlMain
			this.tabControlMain.Controls.Add(this.tabPagePARTMENUControl);
			this.tabControlMain.Controls.Add(this.tabPagePARTPARAMMAP);
			this.tabControlMain.Dock = DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);

			// tabPagePARTMENUControl
			this.tabPagePARTMENUControl.Controls.Add(this.PARTMENURowControl_onTab);
			this.tabPagePARTMENUControl.Location = new System.Drawing.Point(4, 22);
			this.tabPagePARTMENUControl.Name = "tabPagePARTMENUControl";
			this.tabPagePARTMENUControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePARTMENUControl.Size = new System.Drawing.Size(510, 232);
			this.tabPagePARTMENUControl.TabIndex = 0;
			this.tabPagePARTMENUControl.Text = "tabPagePARTMENUControl";
			this.tabPagePARTMENUControl.UseVisualStyleBackColor = true;
			this.tabPagePARTMENUControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPagePARTMENUControl_Validating);

			// tabPagePARTPARAMMAP
			this.tabPagePARTPARAMMAP.Controls.Add(this.PARTPARAMMAPControl_onTab);
			this.tabPagePARTPARAMMAP.Location = new System.Drawing.Point(4, 22);
			this.tabPagePARTPARAMMAP.Name = "tabPagePARTPARAMMAP";
			this.tabPagePARTPARAMMAP.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePARTPARAMMAP.Size = new System.Drawing.Size(510, 232);
			this.tabPagePARTPARAMMAP.TabIndex = 1;
			this.tabPagePARTPARAMMAP.Text = "tabPagePARTPARAMMAP";
			this.tabPagePARTPARAMMAP.UseVisualStyleBackColor = true;
			this.tabPagePARTPARAMMAP.Enter += new System.EventHandler(this.tabPagePARTPARAMMAP_Enter);

			// PARTMENURowControl_onTab
			this.PARTMENURowControl_onTab.Dock = DockStyle.Fill;
			this.PARTMENURowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.PARTMENURowControl_onTab.Name = "PARTMENURowControl_onTab";
			this.PARTMENURowControl_onTab.ShowClose = true;
			this.PARTMENURowControl_onTab.ShowSave = true;
			this.PARTMENURowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.PARTMENURowControl_onTab.TabIndex = 0;

			// PARTPARAMMAPControl_onTab
			this.PARTPARAMMAPControl_onTab.Dock = DockStyle.Fill;
			this.PARTPARAMMAPControl_onTab.ExternalRowEditor = true;
			this.PARTPARAMMAPControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.PARTPARAMMAPControl_onTab.Name = "PARTPARAMMAPControl_onTab";
			this.PARTPARAMMAPControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.PARTPARAMMAPControl_onTab.TabIndex = 0;

			// Self
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PARTMENUControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "PARTMENUControlTab";
			this.Size = new System.Drawing.Size(518, 258);

			this.PARTMENUControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPagePARTMENUControl.ResumeLayout(false);
			this.tabPagePARTPARAMMAP.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
